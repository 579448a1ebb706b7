// Stand-in for Android's Android.Content, Android.Content.PM, Android.Content.Res and
// Android.Util: the context and the resources of a device whose screen is 1080 x 1920 px at
// density 3.
using System;
using Android.Util;
using AColor = Android.Graphics.Color;

namespace Android.Content
{
    public class Context
    {
        public Android.Content.Res.Resources Resources { get; } = new Android.Content.Res.Resources();

        public Context ApplicationContext => Android.App.Application.Context;

        /// <summary>No window is drawn here, so a theme has nothing to change.</summary>
        public void SetTheme(int resid)
        {
        }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Portrait = 1
    }

    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenSize = 0x400
    }
}

namespace Android.Content.Res
{
    public class Resources
    {
        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics { WidthPixels = 1080, HeightPixels = 1920, Density = 3 };
    }

    public class ColorStateList
    {
        ColorStateList(AColor defaultColor)
        {
            DefaultColor = defaultColor;
        }

        public AColor DefaultColor { get; }

        public static ColorStateList ValueOf(AColor color) => new ColorStateList(color);
    }
}

namespace Android.Util
{
    public class DisplayMetrics
    {
        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
        public float Density { get; set; }
    }

    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1
    }
}
