/*
 * Plain data holder for one reading row, filled by GetValuesAsObjects.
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
