/*
 * Dependency-service implementation that opens the system location-source settings screen,
 * launched through the static Context exposed by MainActivity.
 */
using Android.Content;
using Android.Locations;
using FishingFanatic.Droid;
using FishingFanatic.Interfaces;

[assembly: Xamarin.Forms.Dependency(typeof(TakeUserToLocationSettings))]
namespace FishingFanatic.Droid
{
    class TakeUserToLocationSettings : ITakeUserToLocationSettings
    {
        public void GoToLocationSettings()
        {
            Intent intent = new Intent(Android.Provider.Settings.ActionLocationSourceSettings);
            MainActivity.Context.StartActivity(intent);
        }
    }
}
