/*
 * Hosts the care form on the database passed in, and opens the tutorials as a window owned by this
 * one.
 */
using AquaCare.Persistence;
using AquaCare.View.Views;
using Avalonia.Controls;
using Avalonia.Interactivity;

namespace AquaCare.View;

public partial class MainWindow : Window
{
    public MainWindow(Datenbank datenbank)
    {
        InitializeComponent();
        PflegeContent.Content = new PflegeView(datenbank);
    }

    private void TutorialsClick(object sender, RoutedEventArgs e) => new TutorialsWindow().Show(this);
}
