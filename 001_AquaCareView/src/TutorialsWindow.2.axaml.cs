using System.Collections.Generic;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Media.Imaging;

namespace AquaCare.View;

public partial class TutorialsWindow : Window
{
    private List<string> _images;
    private int _currentImageIndex;

    public TutorialsWindow()
    {
        _images = new List<string>();
        // Must run before InitializeTutorial, which sets the Source of the named tutorialImage
        // control.
        InitializeComponent();
        InitializeTutorial();
    }

    private void InitializeTutorial()
    {
        // Standard: Fisch füttern
        _images = new List<string>
        {
            "Ressourcen/BilderTutorials/Beispiele/1.jpg",
            "Ressourcen/BilderTutorials/Beispiele/2.jpg",
            "Ressourcen/BilderTutorials/Beispiele/3.jpg"
        };
        _currentImageIndex = 0;
        UpdateTutorialContent();
    }

    private void UpdateTutorialContent()
    {
        // Leaves the shown picture unchanged for an empty list or an out-of-range index instead of
        // throwing.
        if (_images.Count > 0 && _currentImageIndex >= 0 && _currentImageIndex < _images.Count)
        {
            // A relative path resolves against the working directory; a missing file throws here.
            tutorialImage.Source = new Bitmap(_images[_currentImageIndex]);
        }
    }

    private void PreviousImageClick(object? sender, RoutedEventArgs e)
    {
        if (_currentImageIndex > 0)
        {
            _currentImageIndex--;
            UpdateTutorialContent();
        }
    }

    private void NextImageClick(object? sender, RoutedEventArgs e)
    {
        // Stops at the last picture: with three paths the index never passes 2.
        if (_currentImageIndex < _images.Count - 1)
        {
            _currentImageIndex++;
            UpdateTutorialContent();
        }
    }

    private void FischeFütternClick(object? sender, RoutedEventArgs? e)
    {
        _images = new List<string>
        {
            "Ressourcen/BilderTutorials/Beispiele/1.jpg",
            "Ressourcen/BilderTutorials/Beispiele/2.jpg",
            "Ressourcen/BilderTutorials/Beispiele/3.jpg"
        };

        // Each task starts at its first picture; an index kept from a longer list could be out of
        // range.
        _currentImageIndex = 0;
        UpdateTutorialContent();
    }

    private void WasserWechselnClick(object? sender, RoutedEventArgs? e)
    {
        _images = new List<string>
        {
            "Ressourcen/BilderTutorials/Beispiele/1.jpg",
            "Ressourcen/BilderTutorials/Beispiele/2.jpg",
            "Ressourcen/BilderTutorials/Beispiele/3.jpg"
        };

        _currentImageIndex = 0;
        UpdateTutorialContent();
    }

    private void FilterReinigenClick(object? sender, RoutedEventArgs? e)
    {
        _images = new List<string>
        {
            "Ressourcen/BilderTutorials/Beispiele/1.jpg",
            "Ressourcen/BilderTutorials/Beispiele/2.jpg",
            "Ressourcen/BilderTutorials/Beispiele/3.jpg"
        };

        _currentImageIndex = 0;
        UpdateTutorialContent();
    }
}
