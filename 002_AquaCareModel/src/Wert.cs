/*
 * Holds one timestamped water reading of temperature, pH, nitrate and ammonia as settable values.
 */
using System;

namespace AquaCare.Model;

public class Wert
{
    public DateTime Datum { get; set; }
    public double Temperatur { get; set; }
    public double PhWert { get; set; }
    public double Nitrat { get; set; }
    public double Ammoniak { get; set; }
}
