// Stand-in for Plugin.Permissions: it keeps the permission results it is handed.
using Android.Content.PM;

namespace Plugin.Permissions
{
    public class PermissionsImplementation
    {
        public static PermissionsImplementation Current { get; } = new PermissionsImplementation();

        public (int RequestCode, string[] Permissions, Permission[] GrantResults) LastResult { get; private set; }

        public void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) =>
            LastResult = (requestCode, permissions, grantResults);
    }
}
