// Stand-in for Silverlight 2, which cannot be had here: the core of System.Windows that SL_ACO calls
// (Application, Deployment, Point, MessageBox, the element base classes), System.Windows.Input,
// System.Windows.Threading (the Dispatcher) and System.Windows.Browser (HtmlPage).
// Called members only, holding plain state: no layout, no drawing.
using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows.Threading;

namespace System.Windows
{
    public class StartupEventArgs : EventArgs { }

    public class RoutedEventArgs : EventArgs { }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        internal ApplicationUnhandledExceptionEventArgs(Exception exception) { ExceptionObject = exception; }
        public Exception ExceptionObject { get; private set; }
        public bool Handled { get; set; }
    }

    public partial class Application
    {
        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;
        public UIElement RootVisual { get; set; }

        internal void OnStartup() { Startup?.Invoke(this, new StartupEventArgs()); }
        internal void OnExit() { Exit?.Invoke(this, EventArgs.Empty); }
        internal bool OnUnhandledException(Exception exception)
        {
            ApplicationUnhandledExceptionEventArgs e = new ApplicationUnhandledExceptionEventArgs(exception);
            UnhandledException?.Invoke(this, e);
            return e.Handled;
        }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();
        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public struct Point
    {
        public Point(double x, double y) { X = x; Y = y; }
        public double X { get; set; }
        public double Y { get; set; }
        public static bool operator ==(Point a, Point b) { return a.X == b.X && a.Y == b.Y; }
        public static bool operator !=(Point a, Point b) { return !(a == b); }
        public override bool Equals(object o) { return o is Point && (Point)o == this; }
        public override int GetHashCode() { return X.GetHashCode() ^ Y.GetHashCode(); }
    }

    public static class MessageBox
    {
        /// <summary>
        /// Prints the text and returns at once, where Silverlight shows a modal box and returns a
        /// MessageBoxResult.
        /// </summary>
        public static void Show(string messageBoxText) { Console.WriteLine(messageBoxText); }
    }

    public class DependencyProperty { }

    public class DependencyObject
    {
        readonly Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();
        /// <summary>
        /// Values are only stored: nothing reads them back, so Canvas.Left and Top change nothing
        /// here.
        /// </summary>
        public void SetValue(DependencyProperty dp, object value) { values[dp] = value; }
    }

    public class UIElement : DependencyObject
    {
        /// <summary>
        /// Defaults to 0 here, where Silverlight's defaults to 1.
        /// </summary>
        public double Opacity { get; set; }
        public event EventHandler<MouseButtonEventArgs> MouseLeftButtonUp;
        internal void OnMouseLeftButtonUp(Point position) { MouseLeftButtonUp?.Invoke(this, new MouseButtonEventArgs(position)); }
    }

    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>(); // x:Name of the XAML loaded into this element
        public double Width { get; set; }
        public double Height { get; set; }
        public object FindName(string name) { return Names.TryGetValue(name, out object found) ? found : null; }
    }
}

namespace System.Windows.Input
{
    public class MouseButtonEventArgs : RoutedEventArgs
    {
        readonly Point position;
        internal MouseButtonEventArgs(Point position) { this.position = position; }
        /// <summary>
        /// Ignores relativeTo, where Silverlight converts the point to that element's coordinates.
        /// </summary>
        public Point GetPosition(UIElement relativeTo) { return position; }
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        readonly Queue<Action> queue = new Queue<Action>();
        /// <summary>
        /// Returns nothing, not a DispatcherOperation; queued actions run only when Plugin.Run
        /// calls RunQueued after startup or an action.
        /// </summary>
        public void BeginInvoke(Action a) { queue.Enqueue(a); }
        internal void RunQueued() { while (queue.Count > 0) queue.Dequeue()(); }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        // a browser ran the script; its console showed the error that it throws
        public object Eval(string code) { Console.Error.WriteLine(code); return null; }
    }
}

// imported by src/, nothing of them used
namespace System.Windows.Ink { }
namespace System.Windows.Media.Animation { }
namespace System.Windows.Resources { }
