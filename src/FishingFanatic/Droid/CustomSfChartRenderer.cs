/*
 * Makes every SfChart on Android render through a custom native chart, registered by the
 * assembly-level ExportRenderer attribute. That native chart turns each Forms series into a
 * spline-area series.
 */
using Android.App;
using Com.Syncfusion.Charts;
using Syncfusion.SfChart.XForms;
using Syncfusion.SfChart.XForms.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using FishingFanatic.Droid;

[assembly: ExportRenderer(typeof(SfChart), typeof(CustomSfChartRenderer))]
namespace FishingFanatic.Droid
{
    public class CustomSfChartRenderer : SfChartRenderer
    {
        protected override void OnElementChanged(ElementChangedEventArgs<SfChart> e)
        {
            base.OnElementChanged(e);
           
        }

        public override SfChartExt CreateNativeChart()
        {
            // The chart is built with the application context, not the hosting activity's context.
            return new CustomeNativeChart(Android.App.Application.Context);
        }

    }
    public class CustomeNativeChart : SfChartExt
    {


        public CustomeNativeChart(Android.Content.Context context) : base(context)
        {

        }


        protected override Com.Syncfusion.Charts.ChartSeries CreateNativeChartSeries(Syncfusion.SfChart.XForms.ChartSeries formSeries)
        {
            // The formSeries argument is ignored, so line, column or any other Forms series type
            // is drawn as a spline area.
            return new CustomAreaSeries();          
        }
    }

    public class CustomAreaSeries : Com.Syncfusion.Charts.SplineAreaSeries
    {
        /// <summary>
        /// The empty body replaces the base attach hook, so none of the base class's attach logic
        /// runs for these series.
        /// </summary>
        protected override void OnAttachedToChart()
        {
             
        }
    
    }


    }
