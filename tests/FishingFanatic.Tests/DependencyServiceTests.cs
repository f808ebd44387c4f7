/*
 * Checks the three platform services the app resolves through DependencyService, each against
 * DeviceState or the project manifest. GPS detection must follow the gps provider alone, the
 * version string must equal the manifest's versionCode, and the location-settings call must start
 * the system screen from MainActivity. xUnit builds a new instance for each test, so the
 * constructor gives every test a freshly reset and launched device.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.StandIn;
using FishingFanatic.Droid;
using FishingFanatic.Interfaces;
using Xamarin.Forms;
using Xunit;

namespace FishingFanatic.Tests
{
    public class DependencyServiceTests
    {
        public DependencyServiceTests()
        {
            TestDevice.Reset();
            TestDevice.Launch();
        }

        [Fact]
        public void DetectGPSOnFollowsTheGpsProviderOnly()
        {
            var gps = DependencyService.Get<IDetectGPSOn>();
            Assert.True(gps.DetectGPSOn());

            // With gps removed and only network left, the answer must turn false.
            DeviceState.Providers.Clear();
            DeviceState.Providers.Add("network");
            Assert.False(gps.DetectGPSOn());
        }

        [Fact]
        public void GetVersionOnAndroidGivesTheManifestVersionCode()
        {
            XNamespace android = "http://schemas.android.com/apk/res/android";
            var manifest = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "..", "..", "src", "FishingFanatic", "Droid", "Properties", "AndroidManifest.xml"));

            Assert.Equal((string)manifest.Root.Attribute(android + "versionCode"), DependencyService.Get<IGetVersionOnAndroid>().GetVersionOnAndroid());
        }

        [Fact]
        public void GoToLocationSettingsStartsTheLocationSourceSettingsFromMainActivity()
        {
            DependencyService.Get<ITakeUserToLocationSettings>().GoToLocationSettings();

            var (from, intent) = DeviceState.Started.Last();
            Assert.IsType<MainActivity>(from);
            Assert.Equal("android.settings.LOCATION_SOURCE_SETTINGS", intent.Action);
        }
    }
}
