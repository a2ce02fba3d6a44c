/*
 * Checks that readings survive a second InitializeDatabase call and come back ordered by day, with
 * the time of day dropped from the date.
 */
using System;
using System.Linq;
using AquaCare.Persistence;
using Xunit;

namespace AquaCare.Tests;

public class DatenbankTests : InTempDirectory
{
    [Fact]
    public void ReadingsComeBackSortedByDayAndOutliveInitialize()
    {
        var datenbank = new Datenbank();
        datenbank.InitializeDatabase();
        // The readings are added out of date order and with times of day, so both the sorting and
        // the date-only storage are tested.
        datenbank.AddValue(new DateTime(2024, 11, 1, 18, 30, 0), 25.5, 7.2, 10, 0.05);
        datenbank.AddValue(new DateTime(2024, 3, 5), 24, 6.8, 20, 0.1);
        datenbank.AddValue(new DateTime(2024, 3, 5, 9, 0, 0), 23, 6.9, 15, 0.2);
        datenbank.InitializeDatabase();

        var werte = datenbank.GetValuesAsObjects();
        Assert.Equal(new[] { "2024-03-05", "2024-03-05", "2024-11-01" }, werte.Select(w => w.Datum));
        var spaet = werte[2];
        Assert.Equal((25.5, 7.2, 10.0, 0.05), (spaet.Temperatur, spaet.PHWert, spaet.Nitrat, spaet.Ammoniak));

        var zeilen = datenbank.GetValues();
        Assert.Equal(3, zeilen.Count);
        // The numbers are interpolated in the current culture, so the expected row text matches
        // however the decimals are formatted.
        Assert.Contains($"Datum: 2024-11-01, Temperatur: {25.5}°C, pH-Wert: {7.2}, Nitrat: {10.0} mg/L, Ammoniak: {0.05} mg/L", zeilen);
    }
}
