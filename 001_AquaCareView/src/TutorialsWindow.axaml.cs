/*
 * Shows tutorial pictures as a slideshow. A topic button calls LoadTutorialImages, which builds
 * asset paths from that topic's picture count, resets to the first picture and swaps the intro
 * text for the image. The next and previous buttons move a shared index through that list with
 * wrap-around. UpdateTutorialContent then loads the indexed picture from embedded assets and
 * updates the "Bild n von m" counter.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using Avalonia.Media.Imaging;
using System;
using System.Collections.Generic;
using Avalonia.Platform;
using System.Diagnostics;

namespace AquaCare.View
{
    public partial class TutorialsWindow : Window
    {
        /// <summary>
        /// Pictures per topic. Keys double as asset folder names, and files are numbered from 1.jpg
        /// up to the count, so "Wasser wechseln" yields 1.jpg through 7.jpg.
        /// </summary>
        private readonly Dictionary<string, int> _imageCountPerFolder = new Dictionary<string, int>
        {
            { "Fische füttern", 3 },
            { "Wasser wechseln", 7 },
            { "Filter reinigen", 8 }
        };

        private List<string> _images;
        private TextBlock _imageIndexTextBlock;
        private TextBlock _initialText;
        /// <summary>
        /// Zero-based position in _images; the counter text shows it plus one.
        /// </summary>
        private int _currentImageIndex;

        public TutorialsWindow()
        {
            InitializeComponent();

            _images = new List<string>();
            _imageIndexTextBlock = this.Find<TextBlock>("imageIndexTextBlock") ?? throw new InvalidOperationException("imageIndexTextBlock not found");
            _initialText = this.Find<TextBlock>("initialText") ?? throw new InvalidOperationException("initialText not found");
        }

        private void LoadTutorialImages(string folderName)
        {
            if (_initialText == null || tutorialImage == null) return;

            // An unknown topic leaves the current slideshow as it is.
            if (!_imageCountPerFolder.ContainsKey(folderName)) return;

            int imageCount = _imageCountPerFolder[folderName];
            _images = new List<string>();

            for (int i = 1; i <= imageCount; i++)
            {
                _images.Add($"Ressourcen/BilderTutorials/{folderName}/{i}.jpg");
            }

            _currentImageIndex = 0;
            _initialText.IsVisible = false;
            tutorialImage.IsVisible = true;
            UpdateTutorialContent();
        }

        private void UpdateTutorialContent()
        {
            try
            {
                if (_imageIndexTextBlock == null || _initialText == null || tutorialImage == null) return;

                if (_images.Count > 0 && _currentImageIndex >= 0 && _currentImageIndex < _images.Count)
                {
                    // The avares scheme resolves the relative path among the resources embedded in
                    // the AquaCare.View assembly.
                    string imagePath = $"avares://AquaCare.View/{_images[_currentImageIndex]}";
                    Debug.WriteLine($"Lade Bild: {imagePath}");
                    // The Bitmap is built while the stream is open; the using declaration disposes
                    // the stream when the block ends.
                    using var stream = AssetLoader.Open(new Uri(imagePath));
                    tutorialImage.Source = new Bitmap(stream);
                    _imageIndexTextBlock.Text = $"Bild {_currentImageIndex + 1} von {_images.Count}";
                    _initialText.IsVisible = false;
                    tutorialImage.IsVisible = true;
                }
            }
            catch (Exception ex)
            {
                // Load failures go only to debug output, and the previous picture and counter stay
                // as they were.
                Debug.WriteLine($"Fehler beim Laden des Bildes: {ex.Message}");
            }
        }

        private void NavigateImages(bool forward)
        {
            // With 3 pictures, forward from index 2 goes to 0 and back from 0 goes to 2. Before
            // any topic is chosen, back sets the index to -1, which UpdateTutorialContent's range
            // check skips.
            if (forward)
            {
                _currentImageIndex = (_currentImageIndex < _images.Count - 1) ? _currentImageIndex + 1 : 0;
            }
            else
            {
                _currentImageIndex = (_currentImageIndex > 0) ? _currentImageIndex - 1 : _images.Count - 1;
            }
            UpdateTutorialContent();
        }

        private void FischeFütternClick(object sender, RoutedEventArgs e) => LoadTutorialImages("Fische füttern");
        private void WasserWechselnClick(object sender, RoutedEventArgs e) => LoadTutorialImages("Wasser wechseln");
        private void FilterReinigenClick(object sender, RoutedEventArgs e) => LoadTutorialImages("Filter reinigen");
        private void NextImageClick(object sender, RoutedEventArgs e) => NavigateImages(true);
        private void PreviousImageClick(object sender, RoutedEventArgs e) => NavigateImages(false);
        private void CloseClick(object sender, RoutedEventArgs e) => Close();
    }
}
