// Stand-in for Silverlight 2, which cannot be had here: the controls, shapes and brushes that SL_ACO
// uses (System.Windows.Controls, .Shapes, .Media). Called members only, holding plain state:
// a Panel's Children is a list, a Polyline's Points a list of Point; nothing is laid out or drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Media;

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
        public UIElement Content { get; set; }
    }

    public class Panel : FrameworkElement
    {
        /// <summary>
        /// Adding an element that already has a parent is accepted here, where Silverlight's
        /// collection throws an InvalidOperationException.
        /// </summary>
        public List<UIElement> Children { get; } = new List<UIElement>();
    }

    public class Canvas : Panel
    {
        public static readonly DependencyProperty LeftProperty = new DependencyProperty();
        public static readonly DependencyProperty TopProperty = new DependencyProperty();
    }

    public class Grid : Panel { }

    public class StackPanel : Panel { }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
        /// <summary>
        /// Defaults to 0 here, where Silverlight's TextBlock defaults to 11.
        /// </summary>
        public double FontSize { get; set; }
        public Brush Foreground { get; set; }
    }

    public class TextChangedEventArgs : RoutedEventArgs { }

    public class TextBox : FrameworkElement
    {
        string text = "";
        public event EventHandler<TextChangedEventArgs> TextChanged;
        public string Text
        {
            get { return text; }
            set
            {   // as in Silverlight, only a real change raises TextChanged
                if (value == text) return;
                text = value;
                TextChanged?.Invoke(this, new TextChangedEventArgs());
            }
        }
    }

    public class Button : FrameworkElement
    {
        public event EventHandler<RoutedEventArgs> Click;
        internal void OnClick() { Click?.Invoke(this, new RoutedEventArgs()); }
    }

    public class OpenFileDialog
    {
        /// <summary>
        /// Stored but never read: ShowDialog always gives at most one file, and there is no Files
        /// list as in Silverlight.
        /// </summary>
        public bool Multiselect { get; set; }
        public FileInfo File { get; private set; }

        // the user gives the file's path on the next input line; an empty line cancels
        public bool? ShowDialog()
        {
            string path = Plugin.Input.ReadLine();
            File = string.IsNullOrEmpty(path) ? null : new FileInfo(path);
            return File != null;
        }
    }
}

namespace System.Windows.Shapes
{
    public class Shape : FrameworkElement
    {
        public Brush Stroke { get; set; }
        public Brush Fill { get; set; }
        /// <summary>
        /// Defaults to 0 here, where Silverlight's Shape.StrokeThickness defaults to 1.
        /// </summary>
        public double StrokeThickness { get; set; }
    }

    public class Polyline : Shape
    {
        public List<Point> Points { get; } = new List<Point>();
    }

    public class Line : Shape
    {
        public double X1 { get; set; }
        public double X2 { get; set; }
        public double Y1 { get; set; }
        public double Y2 { get; set; }
    }

    public class Ellipse : Shape { }

    public class Rectangle : Shape { }
}

namespace System.Windows.Media
{
    public class Brush { }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color) { Color = color; }
        public Color Color { get; set; }
    }

    public struct Color
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }
    }

    public static class Colors
    {
        static Color Rgb(byte r, byte g, byte b) { return new Color { A = 255, R = r, G = g, B = b }; }
        public static Color Black { get { return Rgb(0, 0, 0); } }
        public static Color Blue { get { return Rgb(0, 0, 255); } }
        public static Color Brown { get { return Rgb(165, 42, 42); } }
        public static Color Gray { get { return Rgb(128, 128, 128); } }
        public static Color Green { get { return Rgb(0, 128, 0); } }
        public static Color Orange { get { return Rgb(255, 165, 0); } }
        public static Color Purple { get { return Rgb(128, 0, 128); } }
        public static Color Red { get { return Rgb(255, 0, 0); } }
        public static Color Yellow { get { return Rgb(255, 255, 0); } }
    }
}
