// The home screen's part: starts the activity marked MainLauncher with the key=value arguments as
// its intent's extras, on the stand-in device, then prints what the app did.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.StandIn;

// Finds the one activity marked MainLauncher by reflection and starts it with each key=value
// argument as a string extra. It then prints what DeviceState recorded: every started intent with
// its extras, the top activity's orientation, the screen size, the database path and whether the
// file exists, the permission requests and the main page type.
var launcher = Assembly.Load("FishingFanatic.Droid").GetTypes()
    .Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
var intent = new Intent(Application.Context, launcher);
// Splitting with a limit of 2 keeps any later '=' in the value, and an argument with no '=' gets
// an empty value.
foreach (var pair in args.Select(a => a.Split('=', 2)))
    intent.PutExtra(pair[0], pair.Length > 1 ? pair[1] : "");
Application.Context.StartActivity(intent);

foreach (var (_, started) in DeviceState.Started)
{
    var extras = started.Extras?.KeySet().Select(k => $"{k}={started.Extras.GetString(k)}") ?? Enumerable.Empty<string>();
    Console.WriteLine($"started {started.Component?.Name ?? started.Action} extras: [{string.Join(", ", extras)}]");
}
Console.WriteLine($"{DeviceState.Top.GetType().Name} orientation: {DeviceState.Top.RequestedOrientation}");
Console.WriteLine($"screen: {FishingFanatic.App.ScreenWidth:0.0} x {FishingFanatic.App.ScreenHeight:0.0}");
var app = (FishingFanatic.App)Xamarin.Forms.Application.Current;
var database = app.Database.Connection.DatabasePath;
Console.WriteLine($"database: {database} (exists: {File.Exists(database)})");
foreach (var (permissions, code) in DeviceState.PermissionRequests)
    Console.WriteLine($"permissions requested with code {code}: {string.Join(", ", permissions)}");
Console.WriteLine($"main page: {app.MainPage.GetType().FullName}");
