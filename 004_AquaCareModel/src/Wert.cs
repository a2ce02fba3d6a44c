using System;

namespace AquaCare.Model
{
    /// <summary>
    /// Beschreibt das Model für Wasserwerte.
    /// </summary>
    public class Wert
    {
        /// <summary>
        /// Temperatur in Grad Celsius.
        /// </summary>
        public double Temperatur { get; set; }

        /// <summary>
        /// pH-Wert.
        /// </summary>
        public double PhWert { get; set; }

        /// <summary>
        /// Nitratwert.
        /// </summary>
        public double Nitrat { get; set; }

        /// <summary>
        /// Ammoniakwert.
        /// </summary>
        public double Ammoniak { get; set; }

        /// <summary>
        /// Zeitpunkt der Wertmessung.
        /// </summary>
        public DateTime Datum { get; set; } = DateTime.Now;
    }
}
