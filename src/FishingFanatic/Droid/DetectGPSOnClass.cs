/*
 * Reports to shared Xamarin.Forms code whether the GPS location provider is on, using the Context
 * that MainActivity stores in OnCreate, so that method must already have run.
 */
using System;
using Android.App;
using Android.Content;
using Android.Locations;
using Android.OS;
using Android.Provider;
using FishingFanatic.Droid;
using FishingFanatic.Interfaces;

[assembly: Xamarin.Forms.Dependency(typeof(DetectGPSOnClass))]
namespace FishingFanatic.Droid
{
    public class DetectGPSOnClass : IDetectGPSOn
    {
        public Boolean DetectGPSOn()
        {
            var locationManager = (LocationManager)MainActivity.Context.GetSystemService(Context.LocationService);
            return locationManager.IsProviderEnabled(LocationManager.GpsProvider);
        }
    }
}
