/*
 * Holds one measurement row read from the Werte table, with the date kept as text.
 */
namespace AquaCare.Persistence
{
    public class Wert
    {
        public string Datum { get; set; }
        public double Temperatur { get; set; }
        public double PHWert { get; set; }
        public double Nitrat { get; set; }
        public double Ammoniak { get; set; }
    }
}
