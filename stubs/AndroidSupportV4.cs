// Stand-in for the Android Support Library v4 (ContextCompat, ActivityCompat), over the stand-in device.
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.StandIn;

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        public static Permission CheckSelfPermission(Context context, string permission) =>
            DeviceState.Granted.Contains(permission) ? Permission.Granted : Permission.Denied;
    }
}

namespace Android.Support.V4.App
{
    public static class ActivityCompat
    {
        /// <summary>Records the request: answering it is the user's part.</summary>
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode) =>
            DeviceState.PermissionRequests.Add((permissions, requestCode));
    }
}
