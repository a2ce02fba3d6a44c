using System;
using System.IO;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Interactivity;
using Avalonia.LogicalTree;
using Microsoft.Data.Sqlite;
using Xunit;

[assembly: AvaloniaTestApplication(typeof(AquaCare.Tests.TestAppBuilder))]
// Each test changes the process's working directory, where AquaCare.db lands.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AquaCare.Tests;

public class TestAppBuilder
{
    public static AppBuilder BuildAvaloniaApp() =>
        AppBuilder.Configure<AquaCare.View.App>().UseHeadless(new AvaloniaHeadlessPlatformOptions());
}

/// <summary>
/// Runs each test in a new temporary working directory, so each sees its own AquaCare.db.
/// </summary>
public abstract class InTempDirectory : IDisposable
{
    private readonly string _previous = Directory.GetCurrentDirectory();
    private readonly string _temp = Directory.CreateTempSubdirectory("aquacare").FullName;

    protected InTempDirectory() => Directory.SetCurrentDirectory(_temp);

    public void Dispose()
    {
        Directory.SetCurrentDirectory(_previous);
        SqliteConnection.ClearAllPools();
        Directory.Delete(_temp, true);
    }
}

public static class Ui
{
    /// <summary>
    /// Clicks the button with this caption, as a user would.
    /// </summary>
    public static void Press(ILogical root, string caption) =>
        root.GetLogicalDescendants().OfType<Button>().Single(b => (string?)b.Content == caption)
            .RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
}
