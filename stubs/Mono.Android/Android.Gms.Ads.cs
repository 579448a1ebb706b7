// Stand-in for Google Play Services Ads: no ad service is reached. Initialize keeps the app id,
// and LoadAd loads no ad; it prints "ad: <unit id>".
using System;
using Android.Content;

namespace Android.Gms.Ads
{
    public static class MobileAds
    {
        public static string ApplicationId { get; private set; }

        public static void Initialize(Context context, string applicationId)
        {
            ApplicationId = applicationId;
        }
    }

    public class AdSize
    {
        AdSize()
        {
        }

        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class AdRequest
    {
        AdRequest()
        {
        }

        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdView : Android.Views.View
    {
        public AdView(Context context) : base(context)
        {
        }

        public AdSize AdSize { get; set; }

        public string AdUnitId { get; set; }

        public void LoadAd(AdRequest request)
        {
            Console.WriteLine("ad: " + AdUnitId);
        }
    }
}
