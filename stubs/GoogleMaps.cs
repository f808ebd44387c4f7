// Stand-in for Xamarin.Forms.GoogleMaps and the native BitmapDescriptor of Google Play Services Maps.
// No map is drawn; marker icons are converted through the factory of the config handed to Init.
using Android.App;
using Android.OS;
using Xamarin.Forms.GoogleMaps.Android;
using Xamarin.Forms.GoogleMaps.Android.Factories;

namespace Android.Gms.Maps.Model
{
    /// <summary>A native marker icon.</summary>
    public sealed class BitmapDescriptor { }
}

namespace Xamarin.Forms.GoogleMaps
{
    /// <summary>A marker icon; one with an Id may be cached under it.</summary>
    public sealed class BitmapDescriptor
    {
        public BitmapDescriptor(string id = null) => Id = id;

        public string Id { get; }
    }
}

namespace Xamarin.Forms.GoogleMaps.Android
{
    public class PlatformConfig
    {
        public IBitmapDescriptorFactory BitmapDescriptorFactory { get; set; }
    }
}

namespace Xamarin.Forms.GoogleMaps.Android.Factories
{
    public interface IBitmapDescriptorFactory
    {
        global::Android.Gms.Maps.Model.BitmapDescriptor ToNative(BitmapDescriptor descriptor);
    }

    public sealed class DefaultBitmapDescriptorFactory : IBitmapDescriptorFactory
    {
        public static DefaultBitmapDescriptorFactory Instance { get; } = new DefaultBitmapDescriptorFactory();

        public global::Android.Gms.Maps.Model.BitmapDescriptor ToNative(BitmapDescriptor descriptor) =>
            new global::Android.Gms.Maps.Model.BitmapDescriptor();
    }
}

namespace Xamarin
{
    public static class FormsGoogleMaps
    {
        public static PlatformConfig Config { get; private set; }

        public static void Init(Activity activity, Bundle bundle, PlatformConfig config) => Config = config;
    }
}
