// Stand-in for the Silverlight plug-in and its API: only what the player calls; nothing is drawn or decoded.
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Threading;

namespace System.Windows
{
    public class Application
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }
        public SilverlightHost Host { get; } = new SilverlightHost();
        public UIElement RootVisual { get; set; }
        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        internal void Start(StartupEventArgs args)
        {
            try
            {
                Startup?.Invoke(this, args);
                (RootVisual as FrameworkElement)?.Load();
            }
            catch (Exception exception)
            {
                var e = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = exception };
                UnhandledException?.Invoke(this, e);
                if (!e.Handled)
                {
                    throw;
                }
            }
        }
    }

    // The plug-in's own part: it starts the application with the page's initParams (key=value,key=value).
    public static class Plugin
    {
        public static void Start(Application app, string initParams)
        {
            var args = new StartupEventArgs();
            foreach (string pair in initParams.Split(',', StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = pair.Split('=', 2);
                args.InitParams[parts[0]] = parts.Length > 1 ? parts[1] : string.Empty;
            }
            app.Start(args);
        }
    }

    public class StartupEventArgs : EventArgs
    {
        public IDictionary<string, string> InitParams { get; } = new Dictionary<string, string>();
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();
        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        public double Width { get; set; }
        public double Height { get; set; }
        public event RoutedEventHandler Loaded;

        internal virtual void Load()
        {
            Loaded?.Invoke(this, new RoutedEventArgs());
        }
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
        public UIElement Content { get; set; }

        internal override void Load()
        {
            base.Load();
            (Content as FrameworkElement)?.Load();
        }
    }

    public class Panel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();

        internal override void Load()
        {
            base.Load();
            foreach (FrameworkElement child in Children)
            {
                child.Load();
            }
        }
    }

    public class Grid : Panel
    {
    }

    public class MediaElement : FrameworkElement
    {
        private Uri source;

        public TimeSpan Position { get; set; }
        public event RoutedEventHandler MediaOpened;

        /// <summary>
        /// MediaOpened fires at once inside the setter, while Silverlight raises it asynchronously
        /// once the media has actually opened.
        /// </summary>
        public Uri Source
        {
            get { return source; }
            set
            {
                source = value;
                Position = TimeSpan.Zero;
                Console.WriteLine("Playing " + value);
                MediaOpened?.Invoke(this, new RoutedEventArgs());
            }
        }
    }
}

namespace System.Windows.Interop
{
    public class SilverlightHost
    {
        public Content Content { get; } = new Content();
    }

    public class Content
    {
        private bool isFullScreen;

        /// <summary>
        /// Settable here so tests can fake a plug-in size; in Silverlight these are read-only and
        /// report the plug-in's rendered size.
        /// </summary>
        public double ActualWidth { get; set; }
        public double ActualHeight { get; set; }
        public event EventHandler FullScreenChanged;

        /// <summary>
        /// Any caller may switch full screen here, while Silverlight allows entering it only from a
        /// user-initiated action such as a click.
        /// </summary>
        public bool IsFullScreen
        {
            get { return isFullScreen; }
            set
            {
                if (isFullScreen != value)
                {
                    isFullScreen = value;
                    FullScreenChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        /// <summary>
        /// Runs the action synchronously on the calling thread, whereas Silverlight queues it to
        /// run later on the UI thread.
        /// </summary>
        public void BeginInvoke(Action action)
        {
            action();
        }
    }
}

namespace System.Windows.Browser
{
    public class ScriptableMemberAttribute : Attribute
    {
    }

    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        /// <summary>
        /// The script is only printed, not run in the browser as Silverlight does.
        /// </summary>
        public void Eval(string script)
        {
            Console.WriteLine(script);
        }
    }
}

namespace System.Windows.Media
{
    public abstract class ImageSource
    {
    }
}

namespace System.Windows.Media.Imaging
{
    public class BitmapImage : ImageSource
    {
        public BitmapImage(Uri uriSource)
        {
            UriSource = uriSource;
        }

        public Uri UriSource { get; set; }
    }
}

// Named by the player's usings only.
namespace System.Windows.Ink
{
    public class Stroke
    {
    }
}

namespace System.Windows.Media.Animation
{
    public class Storyboard
    {
    }
}
