// Stand-in for Syncfusion SfChart for Xamarin.Forms: the Forms chart, the native chart and its series,
// and the renderer that builds one from the other. Nothing is drawn.
using System;
using System.Collections.Generic;
using Android.Content;
using Com.Syncfusion.Charts;
using Xamarin.Forms.Platform.Android;

namespace Com.Syncfusion.Charts
{
    public class ChartSeries
    {
        /// <summary>Called once the series is on a native chart.</summary>
        protected internal virtual void OnAttachedToChart() { }
    }

    public class SplineAreaSeries : ChartSeries { }
    public class ColumnSeries : ChartSeries { }
    public class LineSeries : ChartSeries { }
}

namespace Syncfusion.SfChart.XForms
{
    public class SfChart : Xamarin.Forms.View
    {
        public IList<ChartSeries> Series { get; } = new List<ChartSeries>();
    }
}

namespace Syncfusion.SfChart.XForms.Droid
{
    /// <summary>The native chart.</summary>
    public class SfChartExt
    {
        public SfChartExt(Context context) { }

        public IList<ChartSeries> Series { get; } = new List<ChartSeries>();

        /// <summary>The native series for a Forms series: by default one of the same type.</summary>
        protected internal virtual ChartSeries CreateNativeChartSeries(ChartSeries formSeries) =>
            (ChartSeries)Activator.CreateInstance(formSeries.GetType());
    }

    public class SfChartRenderer : ViewRenderer<SfChart, SfChartExt>
    {
        public virtual SfChartExt CreateNativeChart() => new SfChartExt(Context);

        protected override void OnElementChanged(ElementChangedEventArgs<SfChart> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement == null)
                return;
            var chart = CreateNativeChart();
            foreach (var formSeries in e.NewElement.Series)
            {
                var series = chart.CreateNativeChartSeries(formSeries);
                chart.Series.Add(series);
                series.OnAttachedToChart();
            }
            SetNativeControl(chart);
        }
    }
}
