using FishingFanatic.Shared;
using Xamarin.Forms;

namespace FishingFanatic
{
    public class App : Application
    {
        // Screen size in density-independent units, set by the platform head before the app loads.
        public static double ScreenWidth { get; set; }
        public static double ScreenHeight { get; set; }

        public Database Database { get; }

        public App(string databasePath)
        {
            Database = new Database(databasePath);
            MainPage = new ContentPage();
        }
    }
}
