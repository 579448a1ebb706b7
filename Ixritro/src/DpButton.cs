using Xamarin.Forms;

namespace Ixritro
{
    /// <summary>
    /// A Button with an extra rippleColor property held as a string.
    /// </summary>
    public class DpButton : Button
    {
        public string rippleColor
        {
            // The value is stored as text; no parsing into a color happens here.
            get { return (string)GetValue(rippleColorProperty); }
            set { SetValue(rippleColorProperty, value); }
        }

        // Using a BindableProperty as the backing store for rippleColor.  This enables animation, styling, binding, etc...
        public static readonly BindableProperty rippleColorProperty =
            BindableProperty.Create("rippleColor", typeof(string), typeof(DpButton), null);

    }
}
