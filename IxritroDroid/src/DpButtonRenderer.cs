/*
 * Android renderer for the shared DpButton that sets the native text size in dp, so it ignores the
 * system font scale. The size is applied when the element attaches and again whenever the Font
 * property changes. On every property change it rebuilds the background as a ripple drawn over the
 * element's background colour in the DpButton's rippleColor.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using Android.Graphics;
using Android.Content.Res;
using Android.Graphics.Drawables;
using System.ComponentModel;
using Android.Content;
using Ixritro.Droid;

[assembly: ExportRenderer(typeof(Ixritro.DpButton), typeof(DpButtonRenderer))]

namespace Ixritro.Droid
{
    public class DpButtonRenderer : ButtonRenderer
    {
        public DpButtonRenderer(Context context) : base(context) { }


        protected void setFontSizeAgain()
        {
            var control = Control;
            var element = Element;

            if (control != null && element != null)
            {
                // Dip is used because ToScaledPixel gives a size in device-independent units, not
                // pixels; unlike sp, dp does not follow the user's font scale.
                control.SetTextSize(Android.Util.ComplexUnitType.Dip, Element.Font.ToScaledPixel());
            }
        }
        protected override void OnElementChanged(ElementChangedEventArgs<Button> e)
        {
            base.OnElementChanged(e);
            
            setFontSizeAgain();

        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);   
            // The cast holds because the assembly attribute maps only DpButton to this renderer.
            var dpbutton = (DpButton)Element;

            // The same PaintDrawable serves as both content and mask, so the ripple stays inside
            // the button's rectangle.
            var rippleShape = new PaintDrawable(Element.BackgroundColor.ToAndroid());
            
            // Color.ParseColor throws on a string it cannot parse, so rippleColor must hold a
            // valid colour such as "#RRGGBB".
            var rippleDrawable = new RippleDrawable(
                ColorStateList.ValueOf(Android.Graphics.Color.ParseColor(dpbutton.rippleColor)),
                rippleShape,
                rippleShape);

            // This runs for any property change, not only colour changes, so each update allocates
            // a new drawable.
            Control.SetBackground(rippleDrawable);

            if(e.PropertyName == Button.FontProperty.PropertyName)
            {
                setFontSizeAgain();
            }
        }
    }
}
