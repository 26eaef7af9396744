/*
 * Starts the real App through the stub plug-in with an initParams string and checks the root
 * visual it builds. A basic key is expected to give a BasicPlayer and its absence a TelerikPlayer.
 * Full screen must follow between player and host in both directions, keeping sizes and play head.
 * A startup error must reach the page as script.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Media.Imaging;
using Xunit;

namespace Telerik.MediaPlayer.Tests
{
    // One class: App.Current, TelerikPlayer's statics and the console are shared.
    public class PlayerTests
    {
        /// <summary>
        /// Collects console output, which the stubs use for page script and playback messages; only
        /// the error test reads it.
        /// </summary>
        private readonly StringWriter page = new StringWriter();

        private UIElement Start(string initParams)
        {
            // Redirected before the App exists so that output written during startup is captured
            // too.
            Console.SetOut(page);
            App app = new App();
            Plugin.Start(app, initParams);
            return app.RootVisual;
        }

        [Fact]
        public void BasicPlaysVideoUrlInMediaElement()
        {
            BasicPlayer player = (BasicPlayer)Start("basic=,videoUrl=http://media.test/a.wmv");

            Assert.Equal(new Uri("http://media.test/a.wmv"), player.simplePlayer.Source);
        }

        [Fact]
        public void TelerikPlaysVideoUrlWithTitleDescriptionAndImage()
        {
            TelerikPlayer player = (TelerikPlayer)Start("videoUrl=http://media.test/b.wmv,imageUrl=http://media.test/b.png,title=Intro,description=First clip");

            Assert.Equal(new Uri("http://media.test/b.wmv"), player.mediaPlayer.MediaElement.Source);
            Assert.Equal("Intro", player.player.Title);
            Assert.Equal("First clip", player.player.Description);
            Assert.Equal(new Uri("http://media.test/b.png"), ((BitmapImage)player.player.ImageSource).UriSource);
        }

        [Fact]
        public void FullScreenSizesPlayerToHostAndKeepsPlayHead()
        {
            TelerikPlayer player = (TelerikPlayer)Start("videoUrl=http://media.test/b.wmv");
            var host = Application.Current.Host.Content;
            host.ActualWidth = 1920;
            host.ActualHeight = 1080;
            player.mediaPlayer.Width = 640;
            player.mediaPlayer.Height = 360;
            // The stub's IsFullScreen setter reopens the item, and MediaElement.Source resets
            // Position to zero, so the asserts below require the player to restore the 42 seconds
            // itself.
            player.mediaPlayer.MediaElement.Position = TimeSpan.FromSeconds(42);

            player.mediaPlayer.IsFullScreen = true;

            Assert.True(host.IsFullScreen);
            Assert.Equal(1920, player.mediaPlayer.Width);
            Assert.Equal(1080, player.mediaPlayer.Height);
            Assert.Equal(TimeSpan.FromSeconds(42), player.mediaPlayer.MediaElement.Position);

            // Reverse direction: the host leaving full screen must clear the player's flag and
            // restore its 640 by 360 size.
            host.IsFullScreen = false;

            Assert.False(player.mediaPlayer.IsFullScreen);
            Assert.Equal(640, player.mediaPlayer.Width);
            Assert.Equal(360, player.mediaPlayer.Height);
            Assert.Equal(TimeSpan.FromSeconds(42), player.mediaPlayer.MediaElement.Position);
        }

        [Fact]
        public void UnhandledErrorIsReportedToThePage()
        {
            // An empty videoUrl value becomes an empty string, and Uri rejects it; Start must not
            // throw, so the App has to mark the error handled after reporting it through
            // HtmlPage.Window.Eval, which this stub prints.
            Start("basic=,videoUrl=");

            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight 2 Application Invalid URI: The URI is empty.", page.ToString());
        }
    }
}
