/*
 * Plays a single URL that is set before the control loads, either by App at startup or through the
 * scriptable Url setter.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Browser;

namespace Telerik.MediaPlayer
{
    public partial class BasicPlayer : UserControl
    {
        private string url = string.Empty;

        public BasicPlayer()
        {
            InitializeComponent();
        }

        #region Methods from Silverlight to JS
        [ScriptableMember()]
        public string Url
        {
            set
            {
                // The value is only stored here. The source Uri is built from it on Loaded, so it
                // must hold an absolute URI by then.
                url = value;
            }
        }
        #endregion

        #region Events
        private void simplePlayer_Loaded(object sender, RoutedEventArgs e)
        {
            simplePlayer.Source = new Uri(url);
        }
        #endregion
    }
}
