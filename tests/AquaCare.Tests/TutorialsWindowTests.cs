/*
 * Pages through the seven pictures of the Wasser wechseln tutorial in a headless tutorials window.
 * It checks that paging wraps at both ends and that Schließen hides the window.
 */
using AquaCare.View;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Xunit;

namespace AquaCare.Tests;

public class TutorialsWindowTests
{
    [AvaloniaFact]
    public void TaskPicturesPageAroundAndWindowCloses()
    {
        var window = new TutorialsWindow();
        window.Show();
        var bild = window.FindControl<Image>("tutorialImage")!;
        var zaehler = window.FindControl<TextBlock>("imageIndexTextBlock")!;

        // Paging before a task is chosen shows nothing.
        Ui.Press(window, "Zurück");
        Assert.False(bild.IsVisible);
        Assert.Equal("", zaehler.Text);

        Ui.Press(window, "Wasser wechseln");
        Assert.True(bild.IsVisible);
        Assert.NotNull(bild.Source);
        Assert.Equal("Bild 1 von 7", zaehler.Text);
        // Going back from the first picture wraps to the last, and going forward from the last
        // wraps to the first.
        Ui.Press(window, "Zurück");
        Assert.Equal("Bild 7 von 7", zaehler.Text);
        Ui.Press(window, "Weiter");
        Assert.Equal("Bild 1 von 7", zaehler.Text);

        Ui.Press(window, "Schließen");
        Assert.False(window.IsVisible);
    }
}
