// Stand-in for Telerik's RadMediaPlayer, which no registry serves: it plays its first item in a MediaElement.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Telerik.Windows
{
    public class RadRoutedEventArgs : RoutedEventArgs
    {
    }
}

namespace Telerik.Windows.Controls
{
    public class RadMediaItem
    {
        public Uri Source { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public ImageSource ImageSource { get; set; }
    }

    public class RadMediaPlayer : FrameworkElement
    {
        private bool isFullScreen;

        public RadMediaPlayer()
        {
            MediaElement.MediaOpened += (sender, e) => MediaOpened?.Invoke(this, new RadRoutedEventArgs());
        }

        public List<RadMediaItem> Items { get; } = new List<RadMediaItem>();
        public MediaElement MediaElement { get; } = new MediaElement();
        public event EventHandler FullScreenChanged;
        public event EventHandler<RadRoutedEventArgs> MediaOpened;

        // Switching re-creates the media view, which opens the item anew from position zero.
        public bool IsFullScreen
        {
            get { return isFullScreen; }
            set
            {
                if (isFullScreen != value)
                {
                    isFullScreen = value;
                    FullScreenChanged?.Invoke(this, EventArgs.Empty);
                    Open();
                }
            }
        }

        internal override void Load()
        {
            base.Load();
            Open();
        }

        /// <summary>
        /// Only Items[0] is ever opened, and unlike Telerik's control nothing is drawn: title,
        /// description and image URI are only written to the console.
        /// </summary>
        private void Open()
        {
            RadMediaItem item = Items[0];
            if (item.Source != null)
            {
                Console.WriteLine(item.Title + ": " + item.Description + " " + (item.ImageSource as BitmapImage)?.UriSource);
                MediaElement.Source = item.Source;
            }
        }
    }
}
