/*
 * Converts map bitmap descriptors to native Android ones, caching results by descriptor Id in a
 * thread-safe dictionary so repeated icons are built once; descriptors without an Id are converted
 * anew on every call.
 */
using System.Collections.Concurrent;
using Android.Gms.Maps.Model;
using Xamarin.Forms.GoogleMaps;
using Xamarin.Forms.GoogleMaps.Android.Factories;

namespace XFGoogleMapSample.Droid
{
  public sealed class CachingNativeBitmapDescriptorFactory : IBitmapDescriptorFactory
  {
    private readonly ConcurrentDictionary<string, Android.Gms.Maps.Model.BitmapDescriptor> _cache = new ConcurrentDictionary<string, Android.Gms.Maps.Model.BitmapDescriptor>();

    public Android.Gms.Maps.Model.BitmapDescriptor ToNative(Xamarin.Forms.GoogleMaps.BitmapDescriptor descriptor)
    {
      var defaultFactory = DefaultBitmapDescriptorFactory.Instance;
      if (!string.IsNullOrEmpty(descriptor.Id))
      {
        // Under concurrent calls for one Id, GetOrAdd may run the factory more than once, but only
        // one result is stored and returned.
        return _cache.GetOrAdd(descriptor.Id, _ =>
        {
          return defaultFactory.ToNative(descriptor);
        });
      }
      else
      {
        return defaultFactory.ToNative(descriptor);
      }
    }
  }
}
