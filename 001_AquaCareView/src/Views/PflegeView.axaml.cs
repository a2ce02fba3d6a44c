using AquaCare.Persistence;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Media;

namespace AquaCare.View.Views;

internal partial class PflegeView : UserControl
{
    /// <summary>
    /// Null when created through the parameterless constructor.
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
    /// Bound by name from Click in PflegeView.axaml; rename both together.
    /// </summary>
    private void SaveClick(object sender, RoutedEventArgs e)
    {
    }

    private void CancelClick(object sender, RoutedEventArgs e)
    {
    }
}
