// Stand-in for Mono.Android: the Android OS and a device, with only the members the app calls.
// The device's state lives in Android.StandIn.DeviceState, which the start and the tests set.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.StandIn;
using Android.Util;

namespace Android.StandIn
{
    /// <summary>
    /// The device: its screen, API level, granted permissions and location providers, and what ran on it.
    /// </summary>
    public static class DeviceState
    {
        public static int WidthPixels, HeightPixels, SmallestWidthDp, SdkInt;
        public static float Density;
        public static HashSet<string> Granted, Providers;
        public static List<(Context From, Intent Intent)> Started;
        public static List<(string[] Permissions, int RequestCode)> PermissionRequests;
        public static Activity Top;

        static DeviceState() => Reset();

        /// <summary>
        /// A phone (1080 x 1920 px, density 3, 360 dp, API 28, nothing granted, GPS on) with a new app process.
        /// </summary>
        public static void Reset()
        {
            WidthPixels = 1080; HeightPixels = 1920; Density = 3; SmallestWidthDp = 360; SdkInt = 28;
            Granted = new HashSet<string>();
            Providers = new HashSet<string> { Android.Locations.LocationManager.GpsProvider };
            Started = new List<(Context, Intent)>();
            PermissionRequests = new List<(string[], int)>();
            Top = null;
            Xamarin.Forms.Forms.IsInitialized = false;
            // Android gives the app its private files folder (.NET's Personal) before it runs.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.DoNotVerify));
        }
    }
}

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
        }
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; } = ScreenOrientation.Unspecified;
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    public class Activity : Context
    {
        public Activity()
        {
            RequestedOrientation = GetType().GetCustomAttribute<ActivityAttribute>()?.ScreenOrientation ?? ScreenOrientation.Unspecified;
        }

        public Intent Intent { get; internal set; }
        public ScreenOrientation RequestedOrientation { get; set; }

        /// <summary>
        /// This body is empty and nothing checks for the base call. On Android, an override that
        /// skips base.OnCreate makes the system throw SuperNotCalledException.
        /// </summary>
        protected internal virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual void OnConfigurationChanged(Configuration newConfig) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }
    }

    /// <summary>
    /// The app's own context; its package is the one in the manifest.
    /// </summary>
    public class Application : Context
    {
        public static Context Context { get; } = new Application();
        public override Context ApplicationContext => this;
        public override string PackageName => (string)PackageManager.Manifest.Attribute("package");
    }
}

namespace Android.Content
{
    public class Context
    {
        public const string LocationService = "location";

        public virtual Context ApplicationContext => Application.Context;
        public virtual string PackageName => ApplicationContext.PackageName;
        public PackageManager PackageManager { get; } = new PackageManager();
        public Resources Resources { get; } = new Resources();

        /// <summary>
        /// Only the location name gives a service here, and it is a new LocationManager on each
        /// call. Android serves many other names, all of which give null here.
        /// </summary>
        public object GetSystemService(string name) => name == LocationService ? new Locations.LocationManager() : null;

        /// <summary>
        /// Records the intent. One that names an activity creates it and runs its OnCreate, as the
        /// activity manager does; one with an action (a system screen) is only recorded.
        /// </summary>
        public void StartActivity(Intent intent)
        {
            DeviceState.Started.Add((this, intent));
            if (intent.Component == null)
                return;
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            DeviceState.Top = activity;
            // OnCreate runs before StartActivity returns, with a null bundle, and no OnStart or
            // OnResume follows. On Android the activity is created later on its main thread.
            activity.OnCreate(null);
        }
    }

    public class Intent
    {
        public Intent(string action) => Action = action;
        /// <summary>
        /// The context is ignored here; Android takes the component's package from it.
        /// </summary>
        public Intent(Context packageContext, Type type) => Component = type;

        public string Action { get; }
        public Type Component { get; }
        public Bundle Extras { get; private set; }

        public Intent PutExtra(string name, string value)
        {
            (Extras ??= new Bundle()).PutString(name, value);
            return this;
        }

        public Intent PutExtras(Bundle extras)
        {
            foreach (var key in extras.KeySet())
                PutExtra(key, extras.GetString(key));
            return this;
        }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Unspecified = -1, Portrait = 1, FullSensor = 10 }

    [Flags]
    public enum ConfigChanges { Orientation = 128, ScreenSize = 1024 }

    public enum Permission { Denied = -1, Granted = 0 }

    public class PackageInfo
    {
        public int VersionCode { get; set; }
        public string VersionName { get; set; }
    }

    /// <summary>
    /// Reads the one installed package, the app's, from the AndroidManifest.xml copied beside it.
    /// </summary>
    public class PackageManager
    {
        static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        internal static XElement Manifest => XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Properties", "AndroidManifest.xml")).Root;

        public PackageInfo GetPackageInfo(string packageName, int flags)
        {
            var manifest = Manifest;
            // A package other than the manifest's throws InvalidOperationException here, where
            // Android throws PackageManager.NameNotFoundException.
            if (packageName != (string)manifest.Attribute("package"))
                throw new InvalidOperationException(packageName + " is not installed");
            return new PackageInfo
            {
                VersionCode = (int)manifest.Attribute(AndroidNs + "versionCode"),
                VersionName = (string)manifest.Attribute(AndroidNs + "versionName")
            };
        }
    }
}

namespace Android.Content.Res
{
    public class Resources
    {
        public DisplayMetrics DisplayMetrics => new DisplayMetrics();
        public Configuration Configuration => new Configuration();
    }

    public class Configuration
    {
        public int SmallestScreenWidthDp { get; set; } = DeviceState.SmallestWidthDp;
    }
}

namespace Android.Util
{
    public class DisplayMetrics
    {
        public int WidthPixels { get; set; } = DeviceState.WidthPixels;
        public int HeightPixels { get; set; } = DeviceState.HeightPixels;
        public float Density { get; set; } = DeviceState.Density;
    }
}

namespace Android.OS
{
    /// <summary>API levels.</summary>
    public enum BuildVersionCodes { M = 23 }

    public static class Build
    {
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => (BuildVersionCodes)DeviceState.SdkInt;
        }
    }

    public class Bundle
    {
        readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public void PutString(string key, string value) => values[key] = value;
        public string GetString(string key) => values.TryGetValue(key, out var value) ? value : null;
        public ICollection<string> KeySet() => values.Keys;
    }
}

namespace Android.Locations
{
    public class LocationManager
    {
        public const string GpsProvider = "gps";

        /// <summary>
        /// A null provider gives false here; Android throws IllegalArgumentException for it.
        /// </summary>
        public bool IsProviderEnabled(string provider) => DeviceState.Providers.Contains(provider);
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";
    }
}

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    public static class ResourceIdManager
    {
        /// <summary>Resource ids are fixed here: there are no library resources to renumber.</summary>
        public static void UpdateIdValues() { }
    }
}

namespace Android.Widget
{
    public class Button
    {
        public Button(Context context) { }

        public string Text { get; set; }
        /// <summary>Android buttons show their text in capitals unless told otherwise.</summary>
        public bool IsAllCaps { get; private set; } = true;

        public void SetAllCaps(bool allCaps) => IsAllCaps = allCaps;
    }
}
