// Stand-in for Google Play Services Ads (MobileAds): it keeps the app id; no ad is served.
using Android.Content;

namespace Android.Gms.Ads
{
    public static class MobileAds
    {
        public static string AppId { get; private set; }

        public static void Initialize(Context context, string applicationCode) => AppId = applicationCode;
    }
}
