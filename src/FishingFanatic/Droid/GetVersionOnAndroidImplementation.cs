/*
 * Returns the installed package's version code as a string for shared code, read from the running
 * application's own package info through its package manager.
 */
using Android.Content.PM;
using FishingFanatic.Droid;
using FishingFanatic.Interfaces;

[assembly: Xamarin.Forms.Dependency(typeof(GetVersionOnAndroidImplementation))]

namespace FishingFanatic.Droid
{
    public class GetVersionOnAndroidImplementation : IGetVersionOnAndroid
    {
        public string GetVersionOnAndroid()
        {
            var context = Android.App.Application.Context.ApplicationContext;
            return context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionCode.ToString();
        }
    }
}
