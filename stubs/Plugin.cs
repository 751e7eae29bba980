// Stand-in for the Silverlight 2 browser plug-in, which cannot be had here, and the program's start:
// it creates SL_ACO.App, raises Startup, and hands the user's actions to the page, one a line:
//   NAME           clicks the Button NAME, or empties the TextBox NAME
//   NAME text      types text into the TextBox NAME
//   NAME x y       a left mouse click at (x, y) on that element
// After each action it prints every named TextBox and what each Canvas holds.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace System.Windows
{
    public static class Plugin
    {
        public static TextReader Input = Console.In; // OpenFileDialog reads the file's path from here too
        static Application app;

        public static void Main()
        {
            Start();
            Console.Write(Show());
            string line;
            while ((line = Input.ReadLine()) != null)
            {
                Act(line);
                Console.Write(Show());
            }
            app.OnExit();
        }

        public static Application Start()
        {
            app = new SL_ACO.App();
            Run(app.OnStartup);
            return app;
        }

        public static void Act(string line)
        {
            string[] words = line.Split(' ');
            object element = ((FrameworkElement)app.RootVisual).FindName(words[0]);
            Run(delegate
            {
                if (element is Button) ((Button)element).OnClick();
                else if (element is TextBox) ((TextBox)element).Text = words.Length > 1 ? line.Substring(words[0].Length + 1) : "";
                else if (element is UIElement && words.Length == 3)
                    ((UIElement)element).OnMouseLeftButtonUp(new Point(double.Parse(words[1], CultureInfo.InvariantCulture), double.Parse(words[2], CultureInfo.InvariantCulture)));
                else Console.WriteLine("No action: " + line);
            });
        }

        // an exception out of a handler goes to Application.UnhandledException; unhandled, it ends the program
        static void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                if (!app.OnUnhandledException(exception)) throw;
            }
            Deployment.Current.Dispatcher.RunQueued();
        }

        public static string Show()
        {
            StringWriter page = new StringWriter();
            foreach (KeyValuePair<string, object> named in ((FrameworkElement)app.RootVisual).Names)
            {
                if (named.Value is TextBox) page.WriteLine(named.Key + ": " + ((TextBox)named.Value).Text);
                if (named.Value is Canvas) page.WriteLine(named.Key + ": " + string.Join(", ", ((Canvas)named.Value).Children.GroupBy(c => c.GetType().Name).Select(Kind)));
            }
            page.WriteLine();
            return page.ToString();
        }

        static string Kind(IGrouping<string, UIElement> kind)
        {
            string text = kind.Count() + " " + kind.Key;
            if (kind.Key == nameof(Polyline)) text += " (" + string.Join(", ", kind.Select(p => ((Polyline)p).Points.Count)) + " points)";
            return text;
        }
    }
}
