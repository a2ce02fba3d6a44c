using AquaCare.Persistence;
using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Markup.Xaml;

namespace AquaCare.View;

public partial class App : Application
{
    public override void Initialize()
    {
        AvaloniaXamlLoader.Load(this);
    }

    public override void OnFrameworkInitializationCompleted()
    {
        if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
        {
            desktop.MainWindow = CreateMainWindow();
        }

        base.OnFrameworkInitializationCompleted();
    }

    /// <summary>
    /// Creates the program's database (AquaCare.db in the working directory) and the main window on it.
    /// </summary>
    public static MainWindow CreateMainWindow()
    {
        var datenbank = new Datenbank();
        datenbank.InitializeDatabase();
        return new MainWindow(datenbank);
    }
}
