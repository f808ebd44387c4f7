using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.StandIn;
using FishingFanatic.Droid;
using Xunit;

// The stand-in device and Xamarin.Forms keep static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FishingFanatic.Tests
{
    static class TestDevice
    {
        /// <summary>A new default phone and app process, with its home in a new temporary folder.</summary>
        public static string Reset()
        {
            var home = Directory.CreateTempSubdirectory("fishingfanatic").FullName;
            Environment.SetEnvironmentVariable("HOME", home);
            DeviceState.Reset();
            Xamarin.Forms.Application.Current = null;
            App.ScreenWidth = App.ScreenHeight = 0;
            return home;
        }

        /// <summary>Starts the MainLauncher activity as the home screen does, as examples/Launch does.</summary>
        public static void Launch(params (string Key, string Value)[] extras)
        {
            var launcher = typeof(MainActivity).Assembly.GetTypes()
                .Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            var intent = new Intent(Application.Context, launcher);
            foreach (var (key, value) in extras)
                intent.PutExtra(key, value);
            Application.Context.StartActivity(intent);
        }
    }
}
