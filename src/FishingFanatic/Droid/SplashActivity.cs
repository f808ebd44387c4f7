/*
 * Launcher activity, shown with the splash theme, that starts MainActivity at once and forwards
 * any launch extras to it. On phones it also locks the screen to portrait. Because NoHistory is
 * set, it leaves the back stack once the user moves on, so pressing Back in MainActivity does not
 * return here.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;

using Xamarin.Forms.Platform.Android;

namespace FishingFanatic.Droid
{
    [Activity(Theme = "@style/Theme.Splash", MainLauncher = true, NoHistory = true)]
    public class SplashActivity : FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            var mainActivity = new Intent(this, typeof(MainActivity));
            // Tablets and other idioms keep free rotation; only phones are pinned.
            if (Xamarin.Forms.Device.Idiom == Xamarin.Forms.TargetIdiom.Phone)
            {
                RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;
            }
            // Pass extras to MainActivity
            if (Intent.Extras != null)
            {
                mainActivity.PutExtras(Intent.Extras);
            }

            StartActivity(mainActivity);
        }
        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            // This is set again after each configuration change so a phone stays in portrait.
            if (Xamarin.Forms.Device.Idiom == Xamarin.Forms.TargetIdiom.Phone)
            {
                RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;
            }
        }


    }
}
