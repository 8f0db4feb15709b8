// Stands in for Mono.Android on an xhdpi device; Activity holds the entry point, which opens the
// app as a device does.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;

namespace Android.App
{
    public class ActivityAttribute : Attribute
    {
        public bool MainLauncher;
    }

    public static class Application
    {
        public static Context Context = new Context();
    }

    public class Activity : Context
    {
        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        static void Main()
        {
            Type launcher = typeof(Activity).Assembly.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            ((Activity)Activator.CreateInstance(launcher)).OnCreate(null);
        }
    }
}

namespace Android.Content
{
    public class Context
    {
        /// <summary>
        /// The density is fixed at 2 here, whereas on Android it is read from the device's display.
        /// </summary>
        public Resources Resources = new Resources(new DisplayMetrics(2));
        public string FilesDir = Path.GetTempPath() + "KSP.MobileApp";
    }

    public record Resources(DisplayMetrics DisplayMetrics);
}

namespace Android.OS
{
    public class Bundle
    {
    }

    public static class Build
    {
        public static string Model = Environment.MachineName;
    }
}

namespace Android.Util
{
    public record DisplayMetrics(float Density);

    public enum ComplexUnitType
    {
        Dip = 1
    }

    public static class TypedValue
    {
        /// <summary>
        /// The unit argument is ignored and every value is multiplied by the density, unlike
        /// Android, which converts by unit and returns pixel values unchanged.
        /// </summary>
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics) => value * metrics.Density;
    }
}

namespace Android.Graphics
{
    public record struct Color(byte A, byte R, byte G, byte B);

    public class Paint
    {
        public Color Color;
    }

    // The screen.
    public class Canvas
    {
        /// <summary>
        /// Prints the rectangle and paint colour to the console instead of drawing pixels.
        /// </summary>
        public void DrawRoundRect(float left, float top, float right, float bottom, float rx, float ry, Paint paint) => Console.WriteLine(new { RoundRect = (left, top, right, bottom), rx, ry, paint.Color });
    }
}

namespace Android.Graphics.Drawables
{
    public record GradientDrawable
    {
        public int StrokeWidth;
        public Color StrokeColor;
        public float CornerRadius;

        public void SetStroke(int width, Color color) => (StrokeWidth, StrokeColor) = (width, color);
        public void SetCornerRadius(float radius) => CornerRadius = radius;
    }
}

namespace Android.Widget
{
    // Laid out at 360 x 48 dp.
    public record EditText
    {
        public int Width = 720, Height = 96, PaddingLeft, PaddingTop, PaddingRight, PaddingBottom;
        public GradientDrawable Background;

        public void SetPadding(int left, int top, int right, int bottom) => (PaddingLeft, PaddingTop, PaddingRight, PaddingBottom) = (left, top, right, bottom);
        public void SetBackground(GradientDrawable background) => Background = background;
    }
}
