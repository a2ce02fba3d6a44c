/*
 * Builds the main window headlessly and checks the database file, the single embedded care form
 * and the Tutorials button.
 */
using System.IO;
using System.Linq;
using AquaCare.View;
using AquaCare.View.Views;
using Avalonia.Headless.XUnit;
using Avalonia.LogicalTree;
using Xunit;

namespace AquaCare.Tests;

public class MainWindowTests : InTempDirectory
{
    [AvaloniaFact]
    public void MainWindowHoldsPflegeFormAndOpensTutorials()
    {
        var window = App.CreateMainWindow();
        window.Show();

        Assert.True(File.Exists("AquaCare.db"));
        Assert.Single(window.GetLogicalDescendants().OfType<PflegeView>());

        Ui.Press(window, "Tutorials");
        // Show(this) makes the tutorials window owned, so it is listed in OwnedWindows.
        Assert.IsType<TutorialsWindow>(Assert.Single(window.OwnedWindows));
    }
}
