/*
 * Chooses the root visual from the host page's init parameters and reports unhandled exceptions to
 * the browser. If a "basic" key is present, a BasicPlayer gets only the video URL. Otherwise the
 * URL, image, title and description are copied into TelerikPlayer's static properties before it is
 * constructed, so they are already set when its Loaded handler reads them.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Telerik.MediaPlayer
{
    public partial class App : Application
    {

        public App()
        {
            this.Startup += this.Application_Startup;
            this.Exit += this.Application_Exit;
            this.UnhandledException += this.Application_UnhandledException;
            this.InitializeComponent();
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // url stays empty when "videoUrl" is absent, and is passed on in either branch as is.
            string url = string.Empty;
            if (e.InitParams.ContainsKey("videoUrl"))
            {
                url = e.InitParams["videoUrl"];
            }

            if (e.InitParams.ContainsKey("basic"))
            {
                BasicPlayer player = new BasicPlayer();
                player.Url = url;
                this.RootVisual = player;
            }
            else
            {
                TelerikPlayer.InitUrl = url;

                if (e.InitParams.ContainsKey("imageUrl"))
                {
                    // An empty "imageUrl" is skipped, so ImageSrc keeps its empty default.
                    if (!string.IsNullOrEmpty(e.InitParams["imageUrl"]))
                    {
                        TelerikPlayer.ImageSrc = e.InitParams["imageUrl"];
                    }
                }

                if (e.InitParams.ContainsKey("title"))
                {
                    TelerikPlayer.Title = e.InitParams["title"];
                }

                if (e.InitParams.ContainsKey("description"))
                {
                    TelerikPlayer.Description = e.InitParams["description"];
                }

                this.RootVisual = new TelerikPlayer();
            }
        }

        private void Application_Exit(object sender, EventArgs e)
        {

        }

        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // With a debugger attached, the exception is left unhandled. Otherwise it is marked
            // handled and reported on a later dispatcher pass.
            if (!System.Diagnostics.Debugger.IsAttached)
            {
                e.Handled = true;
                Deployment.Current.Dispatcher.BeginInvoke(delegate ()
                {
                    this.ReportErrorToDOM(e);
                });
            }
        }

        private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
        {
            try
            {
                string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
                // Double quotes become single quotes and CRLF becomes a literal \n, so the text
                // fits inside the double-quoted JavaScript string built below.
                errorMsg = errorMsg.Replace('"', '\'').Replace("\r\n", "\\n");

                // The page script throws an Error carrying the message and stack trace.
                System.Windows.Browser.HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight 2 Application " + errorMsg + "\");");
            }
            catch (Exception)
            {
            }
        }
    }
}
