// Stand-in for Syncfusion SfChart for Xamarin.Forms: the Forms chart, the native chart and its series,
// and the renderer that builds one from the other. As in the library, the Forms and the native series
// share their simple names. Nothing is drawn.
using System;
using System.Collections.Generic;
using Android.Content;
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
    /// <summary>A series as the Forms page declares it.</summary>
    public class ChartSeries { }

    public class SplineAreaSeries : ChartSeries { }
    public class ColumnSeries : ChartSeries { }
    public class LineSeries : ChartSeries { }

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

        public IList<Com.Syncfusion.Charts.ChartSeries> Series { get; } = new List<Com.Syncfusion.Charts.ChartSeries>();

        /// <summary>The native series for a Forms series: by default the native series of the same name.</summary>
        protected internal virtual Com.Syncfusion.Charts.ChartSeries CreateNativeChartSeries(ChartSeries formSeries) =>
            (Com.Syncfusion.Charts.ChartSeries)Activator.CreateInstance(
                typeof(Com.Syncfusion.Charts.ChartSeries).Assembly.GetType("Com.Syncfusion.Charts." + formSeries.GetType().Name));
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
