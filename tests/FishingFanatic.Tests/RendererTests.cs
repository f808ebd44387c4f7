/*
 * Builds renderers through Platform.CreateRendererWithContext after a full launch, so the
 * registrar picks the renderers the app exports. The button renderer must keep its text as
 * written. The chart renderer must use the app's native chart and turn every series into its area
 * series. The constructor resets and launches again for each test.
 */
using Android.App;
using FishingFanatic.Droid;
using Syncfusion.SfChart.XForms;
using Syncfusion.SfChart.XForms.Droid;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace FishingFanatic.Tests
{
    public class RendererTests
    {
        public RendererTests()
        {
            TestDevice.Reset();
            TestDevice.Launch();
        }

        [Fact]
        public void ButtonKeepsTheCaseOfItsText()
        {
            var renderer = (ButtonRenderer)Platform.CreateRendererWithContext(new Xamarin.Forms.Button { Text = "Save catch" }, Application.Context);

            Assert.Equal("Save catch", renderer.Control.Text);
            Assert.False(renderer.Control.IsAllCaps);
        }

        [Fact]
        public void ChartDrawsEverySeriesAsASplineArea()
        {
            var chart = new SfChart();
            chart.Series.Add(new ColumnSeries());
            chart.Series.Add(new LineSeries());

            var renderer = (SfChartRenderer)Platform.CreateRendererWithContext(chart, Application.Context);

            Assert.IsType<CustomeNativeChart>(renderer.Control);
            Assert.Collection(renderer.Control.Series, s => Assert.IsType<CustomAreaSeries>(s), s => Assert.IsType<CustomAreaSeries>(s));
        }
    }
}
