// Stand-in for Android's Android.Graphics and Android.Graphics.Drawables: colours, and
// drawables that nothing draws here; a ripple keeps its colour.
using System;
using System.Globalization;
using Android.Content.Res;

namespace Android.Graphics
{
    public readonly record struct Color(byte R, byte G, byte B, byte A)
    {
        public static Color Rgb(int red, int green, int blue) => new Color((byte)red, (byte)green, (byte)blue, 255);

        /// <summary>Reads "#RRGGBB" and "#AARRGGBB"; anything else throws.</summary>
        public static Color ParseColor(string colorString)
        {
            // Names such as "red" throw here, unlike Android, which accepts a few colour names.
            if (colorString != null && colorString.StartsWith("#") && (colorString.Length == 7 || colorString.Length == 9)
                && uint.TryParse(colorString.Substring(1), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out uint argb))
            {
                if (colorString.Length == 7)
                {
                    argb |= 0xFF000000;
                }
                return new Color((byte)(argb >> 16), (byte)(argb >> 8), (byte)argb, (byte)(argb >> 24));
            }
            throw new ArgumentException("Unknown color");
        }
    }
}

namespace Android.Graphics.Drawables
{
    public abstract class Drawable
    {
    }

    public class PaintDrawable : Drawable
    {
        /// <summary>
        /// The colour is ignored here; Android's PaintDrawable paints with it.
        /// </summary>
        public PaintDrawable(Android.Graphics.Color color)
        {
        }
    }

    public class RippleDrawable : Drawable
    {
        public RippleDrawable(ColorStateList color, Drawable content, Drawable mask)
        {
            Color = color;
        }

        public ColorStateList Color { get; }
    }
}
