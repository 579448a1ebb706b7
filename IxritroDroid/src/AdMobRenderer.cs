/*
 * Renders the shared AdmobControl on Android as a native smart-banner AdView. On the first element
 * change, while no native control exists yet, it builds the view, copies the element's ad unit id,
 * starts loading an ad and sets the element's height request from the screen's height in dp, so
 * the shared layout reserves room for the banner.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Content;
using AdView = Android.Gms.Ads.AdView;
using AdRequest = Android.Gms.Ads.AdRequest;
using AdSize = Android.Gms.Ads.AdSize;
using Ixritro.Droid;

[assembly: ExportRenderer(typeof(Ixritro.AdmobControl), typeof(AdMobRenderer))]

namespace Ixritro.Droid
{
    public class AdMobRenderer : ViewRenderer<Ixritro.AdmobControl, AdView>
    {
        public AdMobRenderer(Context context) : base(context)
        {
        }
        private int GetSmartBannerDpHeight()
        {
            // Pixels divided by density gives dp; for example 1920 px at density 3 is 640 dp,
            // which falls in the middle band and returns 62.
            var dpHeight = Resources.DisplayMetrics.HeightPixels / Resources.DisplayMetrics.Density;

            if (dpHeight <= 400)
            {
                return 40;
            }
            else if (dpHeight <= 720)
            {
                return 62;
            }
            else
            {
                return 102;
            }
               
        }
        protected override void OnElementChanged(ElementChangedEventArgs<AdmobControl> e)
        {
            base.OnElementChanged(e);

            // Control is null only until SetNativeControl runs, so a later element change keeps
            // the first AdView and never reads the new element's ad unit id.
            if (Control == null)
            {
                AdView adView = new AdView(Context);

                adView.AdSize = AdSize.SmartBanner;
                adView.AdUnitId = e.NewElement.AdUnitId;
                adView.LoadAd(new AdRequest.Builder().Build());
                e.NewElement.HeightRequest = GetSmartBannerDpHeight();
                SetNativeControl(adView);
            }
        }
    }
}
