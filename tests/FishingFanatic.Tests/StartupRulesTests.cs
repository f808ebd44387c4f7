/*
 * Checks what MainActivity does at start: the storage permission request, the orientation lock,
 * the forwarding of permission results and the marker icon cache. Each case goes through Launch,
 * which resets the device, applies the test's change and only then launches, so OnCreate sees the
 * change. Launch returns the activity left on top.
 */
using System;
using Android;
using Android.Content.PM;
using Android.StandIn;
using FishingFanatic.Droid;
using Xunit;

namespace FishingFanatic.Tests
{
    public class StartupRulesTests
    {
        static MainActivity Launch(Action device)
        {
            TestDevice.Reset();
            device();
            TestDevice.Launch();
            return (MainActivity)DeviceState.Top;
        }

        [Fact]
        public void StoragePermissionIsRequestedOnlyFromApi23WhenBothAreDenied()
        {
            Launch(() => { });
            // The default device runs API 28 with nothing granted, so a single request holds both
            // permissions, with code 1.
            var (permissions, code) = Assert.Single(DeviceState.PermissionRequests);
            Assert.Equal(new[] { Manifest.Permission.ReadExternalStorage, Manifest.Permission.WriteExternalStorage }, permissions);
            Assert.Equal(1, code);

            // Either permission already granted skips the request.
            Launch(() => DeviceState.Granted.Add(Manifest.Permission.ReadExternalStorage));
            Assert.Empty(DeviceState.PermissionRequests);

            Launch(() => DeviceState.Granted.Add(Manifest.Permission.WriteExternalStorage));
            Assert.Empty(DeviceState.PermissionRequests);

            // API 22 is below M (23), so no request is made even with both permissions denied.
            Launch(() => DeviceState.SdkInt = 22);
            Assert.Empty(DeviceState.PermissionRequests);
        }

        [Fact]
        public void PhonesAreLockedToPortraitAndTabletsKeepFullSensor()
        {
            // 360 dp is under the 600 dp tablet line, so this is a phone: it is locked to
            // portrait, and portrait is restored after a switch to full sensor.
            var phone = Launch(() => { });
            Assert.Equal(ScreenOrientation.Portrait, phone.RequestedOrientation);
            phone.RequestedOrientation = ScreenOrientation.FullSensor;
            phone.OnConfigurationChanged(phone.Resources.Configuration);
            Assert.Equal(ScreenOrientation.Portrait, phone.RequestedOrientation);

            // 720 dp makes a tablet, which keeps full sensor.
            var tablet = Launch(() => DeviceState.SmallestWidthDp = 720);
            Assert.Equal(ScreenOrientation.FullSensor, tablet.RequestedOrientation);
            tablet.OnConfigurationChanged(tablet.Resources.Configuration);
            Assert.Equal(ScreenOrientation.FullSensor, tablet.RequestedOrientation);
        }

        [Fact]
        public void PermissionResultsReachEssentialsAndPluginPermissions()
        {
            var permissions = new[] { Manifest.Permission.ReadExternalStorage };
            var results = new[] { Permission.Granted };

            Launch(() => { }).OnRequestPermissionsResult(1, permissions, results);

            // Tuple equality compares the arrays by reference, so the very same arrays must
            // arrive.
            Assert.Equal((1, permissions, results), Xamarin.Essentials.Platform.LastPermissionsResult);
            Assert.Equal((1, permissions, results), Plugin.Permissions.PermissionsImplementation.Current.LastResult);
        }

        [Fact]
        public void MarkerIconsWithAnIdAreConvertedOnce()
        {
            Launch(() => { });
            var factory = Xamarin.FormsGoogleMaps.Config.BitmapDescriptorFactory;

            var pin = new Xamarin.Forms.GoogleMaps.BitmapDescriptor("pin");
            // An icon with an Id is converted once and cached; one without an Id is converted anew
            // each time.
            Assert.Same(factory.ToNative(pin), factory.ToNative(pin));
            var unnamed = new Xamarin.Forms.GoogleMaps.BitmapDescriptor();
            Assert.NotSame(factory.ToNative(unnamed), factory.ToNative(unnamed));
        }
    }
}
