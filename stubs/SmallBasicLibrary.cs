// Stand-in for Microsoft.SmallBasic.Library, which no registry serves: only the members that the
// program calls. Its graphics window is standard output, where the lines come out as an SVG picture.
using System;
using System.Globalization;

namespace Microsoft.SmallBasic.Library
{
    public sealed class Primitive
    {
        private readonly string text;
        private Primitive(string text) { this.text = text; }
        internal double Number => double.Parse(text, CultureInfo.InvariantCulture);
        public static implicit operator Primitive(string text) => new Primitive(text);
        public static implicit operator Primitive(double number) => number.ToString(CultureInfo.InvariantCulture);
        public static bool ConvertToBoolean(Primitive value) => value.text == "True";
        public static Primitive operator +(Primitive a, Primitive b) => a.Number + b.Number;
        public static Primitive operator <(Primitive a, Primitive b) => Of(a.Number < b.Number);
        public static Primitive operator >(Primitive a, Primitive b) => Of(a.Number > b.Number);
        public static Primitive operator <=(Primitive a, Primitive b) => Of(a.Number <= b.Number);
        public static Primitive operator >=(Primitive a, Primitive b) => Of(a.Number >= b.Number);
        private static Primitive Of(bool value) => value ? "True" : "False";
        public override string ToString() => text;
    }

    public static class GraphicsWindow
    {
        public static Primitive PenColor { get; set; }
    }

    public static class Turtle
    {
        private static double heading;
        public static Primitive X { get; set; }
        public static Primitive Y { get; set; }
        // Kept only, as the stand-in draws at once.
        public static Primitive Speed { get; set; }
        public static void Turn(Primitive angle) => heading += angle.Number;

        // Heading 0 points up the window; y grows downward.
        public static void Move(Primitive distance)
        {
            double x = X.Number, y = Y.Number, length = distance.Number, radians = heading * Math.PI / 180;
            double toX = x + length * Math.Sin(radians), toY = y - length * Math.Cos(radians);
            X = toX;
            Y = toY;
            Console.WriteLine($"<line x1=\"{Round(x)}\" y1=\"{Round(y)}\" x2=\"{Round(toX)}\" y2=\"{Round(toY)}\" stroke=\"{GraphicsWindow.PenColor}\"/>");
        }

        private static Primitive Round(double value) => Math.Round(value, 2);
    }

    public static class TextWindow
    {
        // Nothing in the program shows the text window, so it is never visible: this returns at once.
        public static void PauseIfVisible() { }
    }
}

namespace Microsoft.SmallBasic.Library.Internal
{
    public static class SmallBasicApplication
    {
        public static void BeginProgram() => Console.WriteLine("<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"640\" height=\"480\">");
        public static void EndProgram() => Console.WriteLine("</svg>");
    }
}
