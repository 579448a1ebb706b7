/*
 * Xamarin.Forms application class that loads its XAML and shows a new MainPage as the root page;
 * the lifecycle overrides do nothing.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Ixritro
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();

            MainPage = new MainPage();
        }

        protected override void OnStart()
        {
            // Handle when your app starts
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }
    }
}
