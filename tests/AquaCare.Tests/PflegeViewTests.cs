/*
 * Drives the care form through its buttons on a headless main window and checks the results with a
 * fresh Datenbank on the same AquaCare.db. A valid reading is stored and clears the form. An empty
 * box is marked red and stops the save. Abbrechen resets the form, and a save with no date picked
 * stores today's date.
 */
using System;
using System.Linq;
using AquaCare.Persistence;
using AquaCare.View;
using AquaCare.View.Views;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.LogicalTree;
using Avalonia.Media;
using Xunit;

namespace AquaCare.Tests;

public class PflegeViewTests : InTempDirectory
{
    /// <summary>
    /// Each call builds a new main window, which creates and initializes AquaCare.db in the current
    /// temporary directory.
    /// </summary>
    private static PflegeView Form() =>
        App.CreateMainWindow().GetLogicalDescendants().OfType<PflegeView>().Single();

    private static TextBox[] Boxes(PflegeView view) =>
        new[] { view.TemperaturBox, view.PhBox, view.NitratBox, view.AmmoniakBox };

    private static void Fill(PflegeView view, params string[] texte)
    {
        // Fills the boxes in the order Temperatur, pH, Nitrat, Ammoniak; if fewer texts are given,
        // the later boxes are left unchanged.
        for (int i = 0; i < texte.Length; i++) Boxes(view)[i].Text = texte[i];
    }

    private static void AssertCleared(PflegeView view)
    {
        Assert.Null(view.DatumPicker.SelectedDate);
        Assert.All(Boxes(view), b => Assert.True(string.IsNullOrEmpty(b.Text) && b.BorderBrush != Brushes.Red));
    }

    [AvaloniaFact]
    public void SpeichernStoresReadingAndClearsForm()
    {
        var view = Form();
        view.DatumPicker.SelectedDate = new DateTimeOffset(new DateTime(2024, 3, 5));
        // The decimals are interpolated, so their separator matches the current culture.
        Fill(view, "25", $"{7.2}", "10", $"{0.05}");

        Ui.Press(view, "Speichern");

        var wert = Assert.Single(new Datenbank().GetValuesAsObjects());
        Assert.Equal(("2024-03-05", 25.0, 7.2, 10.0, 0.05), (wert.Datum, wert.Temperatur, wert.PHWert, wert.Nitrat, wert.Ammoniak));
        AssertCleared(view);
    }

    [AvaloniaFact]
    public void BoxWithoutNumberIsMarkedUntilAbbrechen()
    {
        var view = Form();
        view.DatumPicker.SelectedDate = new DateTimeOffset(new DateTime(2024, 3, 5));
        Fill(view, "25", "7", "", "0");

        Ui.Press(view, "Speichern");

        Assert.Empty(new Datenbank().GetValuesAsObjects());
        // Only the empty Nitrat box is marked red; the valid boxes are not.
        Assert.Equal(Brushes.Red, view.NitratBox.BorderBrush);
        Assert.NotEqual(Brushes.Red, view.TemperaturBox.BorderBrush);

        Ui.Press(view, "Abbrechen");
        AssertCleared(view);

        // With no date picked the reading is stored for today.
        Fill(view, "25", "7", "10", "0");
        Ui.Press(view, "Speichern");
        Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), Assert.Single(new Datenbank().GetValuesAsObjects()).Datum);
    }
}
