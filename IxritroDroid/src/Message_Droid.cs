/*
 * Android IToastMessage registered with the Forms DependencyService, showing text as a short toast
 * on the application context.
 */
using Android.App;
using Android.Widget;
using Ixritro.Droid;

[assembly: Xamarin.Forms.Dependency(typeof(Message_Droid))]

namespace Ixritro.Droid
{
    public class Message_Droid : IToastMessage
    {
        public void DisplayMessage(string message)
        {
            Toast.MakeText(Application.Context, message, ToastLength.Short).Show();
        }
    }
}
