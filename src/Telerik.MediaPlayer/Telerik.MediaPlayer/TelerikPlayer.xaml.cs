/*
 * Shows a media player whose source, poster image, title and description come from static
 * properties that App fills in before construction, and applies them on load. The player and the
 * plug-in host are kept in step on full screen. A player toggle sets the host flag and saves the
 * play position. The host change then resizes the player to the screen or restores its saved size.
 * The saved position is reapplied when media opens.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using Telerik.Windows.Controls;

namespace Telerik.MediaPlayer
{
    public partial class TelerikPlayer : UserControl
    {
        /// <summary>
        /// These are static, so values set before construction are shared by every instance.
        /// </summary>
        private static string initUrl = string.Empty;
        private static string initTitle = string.Empty;
        private static string description = string.Empty;
        private static string imageSrc = string.Empty;
        /// <summary>
        /// Captured on each player full-screen toggle. It stays zero until then, so MediaOpened
        /// leaves the position alone.
        /// </summary>
        private TimeSpan playHeadPosition;

        /// <summary>
        /// The player's size, saved on entering full screen and restored on leaving it.
        /// </summary>
        double width;
        double height;

        public TelerikPlayer()
        {
            InitializeComponent();
            Application.Current.Host.Content.FullScreenChanged += new EventHandler(Content_FullScreenChanged);
        }

        #region FullScreen
        private void Content_FullScreenChanged(object sender, System.EventArgs e)
        {
            if (Application.Current.Host.Content.IsFullScreen)
            {
                // Saved before being overwritten, because the exit branch restores these values.
                width = mediaPlayer.Width;
                height = mediaPlayer.Height;
                mediaPlayer.Width = Application.Current.Host.Content.ActualWidth;
                mediaPlayer.Height = Application.Current.Host.Content.ActualHeight;

                foreach (UIElement element in LayoutRoot.Children)
                {
                    if (element is RadMediaPlayer)
                    {
                        (element as RadMediaPlayer).IsFullScreen = true;
                    }
                }
            }
            else
            {
                mediaPlayer.Width = width;
                mediaPlayer.Height = height;

                // The player is re-added to LayoutRoot if it is no longer a child, before its flag
                // is cleared.
                if (!LayoutRoot.Children.Contains(mediaPlayer))
                {
                     LayoutRoot.Children.Add(mediaPlayer);
                }
               
                mediaPlayer.IsFullScreen = false;
            }
        }
        #endregion

        #region Properties
        public static string ImageSrc
        {
            get { return TelerikPlayer.imageSrc; }
            set { TelerikPlayer.imageSrc = value; }
        }

        public static string InitUrl
        {
            get { return TelerikPlayer.initUrl; }
            set { TelerikPlayer.initUrl = value; }
        }

        public static string Title
        {
            get { return TelerikPlayer.initTitle; }
            set { TelerikPlayer.initTitle = value; }
        }

        public static string Description
        {
            get { return TelerikPlayer.description; }
            set { TelerikPlayer.description = value; }
        }
        #endregion

        #region Events
        private void mediaPlayer_Loaded(object sender, RoutedEventArgs e)
        {
            // Empty URL and image values are skipped. Title and description are assigned even when
            // empty.
            if (!string.IsNullOrEmpty(initUrl))
            {
                player.Source = new Uri(initUrl);
            }

            if (!string.IsNullOrEmpty(imageSrc))
            {
                player.ImageSource = new BitmapImage(new Uri(imageSrc));
            }

            player.Title = Title;
            player.Description = Description;
        }

        private void mediaPlayer_FullScreenChanged(object sender, EventArgs e)
        {
            // Setting the host flag raises Content_FullScreenChanged, which resizes the player.
            Application.Current.Host.Content.IsFullScreen = mediaPlayer.IsFullScreen;
            playHeadPosition = mediaPlayer.MediaElement.Position;
        }

        private void mediaPlayer_MediaOpened(object sender, Telerik.Windows.RadRoutedEventArgs e)
        {
            if (playHeadPosition > TimeSpan.Zero)
                mediaPlayer.MediaElement.Position = playHeadPosition;
        }
        #endregion
    }
}
