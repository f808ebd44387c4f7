// Stand-in for Xam.Plugin.VersionTracking: it keeps the version from the app's package info.
using Android.App;

namespace Plugin.VersionTracking
{
    public class CrossVersionTracking
    {
        public static CrossVersionTracking Current { get; } = new CrossVersionTracking();

        public string CurrentVersion { get; private set; }
        public string CurrentBuild { get; private set; }

        /// <summary>
        /// Unlike the plugin, this keeps no version history.
        /// </summary>
        public void Track()
        {
            var context = Application.Context;
            var info = context.PackageManager.GetPackageInfo(context.PackageName, 0);
            CurrentVersion = info.VersionName;
            CurrentBuild = info.VersionCode.ToString();
        }
    }
}
