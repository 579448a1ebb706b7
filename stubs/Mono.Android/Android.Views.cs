// Stand-in for Android's Android.Views and Android.Widget: views that keep their state, a
// window, and toasts that print "toast: <text>" instead of showing on a screen.
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Util;
using AColor = Android.Graphics.Color;

namespace Android.Views
{
    public class View
    {
        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public Resources Resources => Context.Resources;

        public Drawable Background { get; private set; }

        public void SetBackground(Drawable background)
        {
            Background = background;
        }
    }

    public enum WindowFeatures
    {
        ActionBar = 8
    }

    public class Window
    {
        public AColor StatusBarColor { get; private set; }

        /// <summary>Every feature is granted; no action bar is drawn here.</summary>
        public bool RequestFeature(WindowFeatures featureId) => true;

        public void SetStatusBarColor(AColor color)
        {
            StatusBarColor = color;
        }
    }
}

namespace Android.Widget
{
    public class TextView : Android.Views.View
    {
        public TextView(Context context) : base(context)
        {
        }

        /// <summary>The text size in pixels.</summary>
        public float TextSize { get; private set; }

        public void SetTextSize(ComplexUnitType unit, float size)
        {
            TextSize = unit == ComplexUnitType.Dip ? size * Resources.DisplayMetrics.Density : size;
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }
    }

    public enum ToastLength
    {
        Short = 0
    }

    public class Toast
    {
        readonly string text;

        Toast(string text)
        {
            this.text = text;
        }

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        public void Show()
        {
            Console.WriteLine("toast: " + text);
        }
    }
}
