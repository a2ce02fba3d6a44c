/*
 * Starts the Avalonia desktop app with App as its application class, platform detection, the Inter
 * font and trace logging.
 */
using System;
using Avalonia;

namespace AquaCare.View;

class Program
{
    [STAThread]
    public static void Main(string[] args) => BuildAvaloniaApp()
        .StartWithClassicDesktopLifetime(args);

    public static AppBuilder BuildAvaloniaApp()
        => AppBuilder.Configure<App>()
            .UsePlatformDetect()
            .WithInterFont()
            .LogToTrace();
}
