/*
 * Static ad settings: app and banner ID strings, where both platform branches return the same
 * value, and ShowAds, which lets every fifth read through.
 */
using Xamarin.Forms;

namespace Ixritro
{
    public class AppConstants
    {
        public static string AppId
        {
            get
            {
                switch (Device.RuntimePlatform)
                {
                    case Device.Android:
                        return "YOUR_ADMOB_APP_ID";
                    default:
                        return "YOUR_ADMOB_APP_ID";
                }
            }
        }

        public static string BannerId
        {
            get
            {
                switch (Device.RuntimePlatform)
                {
                    case Device.Android:
                        return "YOUR_ADMOB_BANNER_ID";
                    default:
                        return "YOUR_ADMOB_BANNER_ID";
                }
            }
        }

        /// <summary>
        /// Static, so the five-read cycle is shared by every caller.
        /// </summary>
        private static int _adCounter;

        /// <summary>
        /// Each read increments the shared counter first, so reads 1 to 4 return false, read 5
        /// returns true, and then the cycle repeats.
        /// </summary>
        public static bool ShowAds
        {
            get
            {
                //increaser the variable
                _adCounter++;

                //this will only return true every 5th call
                if (_adCounter % 5 == 0) return true; else return false;
            }
        }
    }
}
