/*
 * Launcher activity that hosts the Forms app in portrait. It sets the tab and toolbar layouts and
 * the theme, initializes Forms and Mobile Ads, loads the shared App, and then tints the status
 * bar.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

using Xamarin.Forms;
using System.Runtime.CompilerServices;
using Android.Gms.Ads;
using Xamarin.Forms.Platform.Android;
using Ixritro.Droid;
using Android.Graphics;

namespace Ixritro.Droid
{
    [Activity(Label = "Ixritro", Icon = "@drawable/ixritroIcon_2_4_x512",
    ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Orientation, MainLauncher = true, Theme = "@style/splashscreen")]
    public class MainActivity : FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            // These layouts are assigned before base.OnCreate, because the Forms activity uses
            // them while it sets up.
            FormsAppCompatActivity.TabLayoutResource = Resource.Layout.Tabbar;
            FormsAppCompatActivity.ToolbarResource = Resource.Layout.Toolbar;

            this.Window.RequestFeature(WindowFeatures.ActionBar);
            // This swaps out the splashscreen theme named in the Activity attribute before
            // base.OnCreate builds the views.
            base.SetTheme(Resource.Style.Theme_AppCompat_Light_NoActionBar);
            base.OnCreate(bundle);
            // Forms.Init must run before the App is constructed and loaded, or Forms pages cannot
            // be created.
            Xamarin.Forms.Forms.Init(this, bundle);
            MobileAds.Initialize(ApplicationContext, AppConstants.AppId);
            LoadApplication(new App());
            Window.SetStatusBarColor(Android.Graphics.Color.Rgb(169, 32, 62));

        }
    }
}
