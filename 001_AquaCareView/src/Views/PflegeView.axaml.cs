/*
 * Avalonia form that checks four text boxes for numbers and, if all parse, stores them with a date
 * through Datenbank.AddValue. Saving and cancelling both end in ClearForm.
 */
using AquaCare.Persistence;
using System;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Media;

namespace AquaCare.View.Views;

internal partial class PflegeView : UserControl
{
    /// <summary>
    /// Stays null with the parameterless constructor, so SaveClick still marks bad input but stores
    /// nothing.
    /// </summary>
    private readonly Datenbank? _datenbank;

    //Erstelle die Felder für Pflegewerte
    public PflegeView()
    {
        InitializeComponent();
    }

    //Übergabe der Datenbankconnection
    public PflegeView(Datenbank database)
    {
        _datenbank = database;
        InitializeComponent();
    }

    /// <summary>
    /// The box order must match the AddValue argument order (temperature, pH, nitrate, ammonia).
    /// </summary>
    private TextBox[] WertBoxen => new[] { TemperaturBox, PhBox, NitratBox, AmmoniakBox };

    private void SaveClick(object sender, RoutedEventArgs e)
    {
        var boxes = WertBoxen;
        var werte = new double[boxes.Length];
        bool gueltig = true;

        // Jede Box ohne Zahl wird rot markiert; gespeichert wird nur, wenn alle vier eine Zahl enthalten.
        for (int i = 0; i < boxes.Length; i++)
        {
            // Parsing uses the current culture, so the decimal separator depends on the system.
            if (double.TryParse(boxes[i].Text, out werte[i]))
            {
                // Resets a red border from an earlier failed save.
                boxes[i].ClearValue(TextBox.BorderBrushProperty);
            }
            else
            {
                boxes[i].BorderBrush = Brushes.Red;
                gueltig = false;
            }
        }

        // Checked after the loop so that every invalid box is marked, not just the first.
        if (!gueltig || _datenbank == null) return;

        // With no date picked this falls back to today, and the time part is dropped.
        DateTime datum = DatumPicker.SelectedDate?.Date ?? DateTime.Today;
        _datenbank.AddValue(datum, werte[0], werte[1], werte[2], werte[3]);
        ClearForm();
    }

    private void CancelClick(object sender, RoutedEventArgs e) => ClearForm();

    private void ClearForm()
    {
        DatumPicker.SelectedDate = null;
        foreach (var box in WertBoxen)
        {
            box.Clear();
            box.ClearValue(TextBox.BorderBrushProperty);
        }
    }
}
