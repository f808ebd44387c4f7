/*
 * Starts the Android app. It sets up the Forms toolbar and tab layouts, then initializes
 * Essentials, the current-activity plugin, ads, Forms and Google Maps, and finally loads the
 * shared App with a SQLite database path. It publishes itself through the static Context, which
 * platform services read. It passes the screen size to App in density-independent units.
 * Permission results go to Essentials and the Permissions plugin, and phones are locked to
 * portrait both at startup and after each configuration change.
 */
using System;
using System.IO;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Ads;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using FishingFanatic.Shared;
using Plugin.VersionTracking;
using Xamarin.Forms;
using XFGoogleMapSample.Droid;

namespace FishingFanatic.Droid
{
    [Activity(Label = "FishingFanatic", Icon = "@drawable/ic_launcher", Theme = "@style/MyTheme", ScreenOrientation = ScreenOrientation.FullSensor, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        /// <summary>
        /// Assigned in OnCreate before anything here uses it; static services such as the GPS check
        /// read it, so they only work after OnCreate has run.
        /// </summary>
        public static Context Context { get; set; }

        protected override void OnCreate(Bundle bundle)
        {
            // Layout resources must be set before base.OnCreate so the Forms activity can inflate
            // them.
            Xamarin.Forms.Platform.Android.FormsAppCompatActivity.ToolbarResource = Resource.Layout.Toolbar;
            Xamarin.Forms.Platform.Android.FormsAppCompatActivity.TabLayoutResource = Resource.Layout.Tabbar;
            base.OnCreate(bundle);

            global::Xamarin.Essentials.Platform.Init(this, bundle);

            Context = this;

            // Runtime storage permission requests exist only from Android 6.0 (API 23); earlier
            // versions grant them at install.
            if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.M)
            {
                if (ContextCompat.CheckSelfPermission(this, Manifest.Permission.ReadExternalStorage) != Permission.Granted && ContextCompat.CheckSelfPermission(this, Manifest.Permission.WriteExternalStorage) != Permission.Granted)
                {
                    string[] PermissionsStorage =
                    {
                        Manifest.Permission.ReadExternalStorage,
                        Manifest.Permission.WriteExternalStorage
                    };
                    // Request code 1 comes back through OnRequestPermissionsResult, which forwards
                    // it to both plugins.
                    ActivityCompat.RequestPermissions(this, PermissionsStorage, 1);
                }
            }

            Plugin.CurrentActivity.CrossCurrentActivity.Current.Init(this, bundle);
            MobileAds.Initialize(ApplicationContext, "ca-app-pub-XXXXXXXXXXXXXXXX~XXXXXXXXXX");

            // The database file lives in the app's personal folder; only the combined full path is
            // handed to App below.
            var sqliteFilename = "FishingFanatic.db3";
            string libraryPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            var path = Path.Combine(libraryPath, sqliteFilename);

            Xamarin.Forms.Forms.SetFlags("FastRenderers_Experimental");
            global::Xamarin.Forms.Forms.Init(this, bundle);
            CrossVersionTracking.Current.Track();

            int width = Context.Resources.DisplayMetrics.WidthPixels;
            int height = Context.Resources.DisplayMetrics.HeightPixels;
            float density = Context.Resources.DisplayMetrics.Density;
            var config = new Xamarin.Forms.GoogleMaps.Android.PlatformConfig
            {
                BitmapDescriptorFactory = new CachingNativeBitmapDescriptorFactory()
            };
            // The caching factory lets map icons that share an Id reuse one native bitmap
            // descriptor.
            Xamarin.FormsGoogleMaps.Init(this, bundle, config); // use this and NOT Xamarin.FormsMaps.Init(this,bundle);

            if (Xamarin.Forms.Device.Idiom == Xamarin.Forms.TargetIdiom.Phone)
            {
                RequestedOrientation = ScreenOrientation.Portrait;
            }

            // Converts pixels to density-independent units, e.g. 1080 px at density 3 gives (1080
            // - 0.5) / 3 ≈ 359.83.
            App.ScreenWidth = ((width - 0.5f) / density);
            App.ScreenHeight = ((height - 0.5f) / density);


            LoadApplication(new FishingFanatic.App(path));
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [Android.Runtime.GeneratedEnum] Permission[] grantResults)
        {
            global::Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            Plugin.Permissions.PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);

            if (Xamarin.Forms.Device.Idiom == Xamarin.Forms.TargetIdiom.Phone)
            {
                RequestedOrientation = ScreenOrientation.Portrait;
            }
        }
    }
}
