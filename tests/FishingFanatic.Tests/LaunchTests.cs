/*
 * Launches with one extra on a freshly reset device and checks the whole start: the recorded
 * launch intent, the top activity, the Forms app, the screen size and the database file.
 */
using System.IO;
using System.Linq;
using Android.StandIn;
using FishingFanatic.Droid;
using Xunit;

namespace FishingFanatic.Tests
{
    public class LaunchTests
    {
        [Fact]
        public void LaunchStartsMainActivityWithTheExtrasAndLoadsTheApp()
        {
            var home = TestDevice.Reset();

            TestDevice.Launch(("spot", "lake"));

            var (_, intent) = DeviceState.Started.Last();
            Assert.Equal(typeof(MainActivity), intent.Component);
            Assert.Equal("lake", intent.Extras.GetString("spot"));
            Assert.IsType<MainActivity>(DeviceState.Top);
            Assert.IsType<App>(Xamarin.Forms.Application.Current);
            // Precision 1 makes xUnit round both values to one decimal before comparing.
            Assert.Equal(359.8, App.ScreenWidth, 1);
            Assert.Equal(639.8, App.ScreenHeight, 1);
            Assert.True(File.Exists(Path.Combine(home, "Documents", "FishingFanatic.db3")));
        }
    }
}
