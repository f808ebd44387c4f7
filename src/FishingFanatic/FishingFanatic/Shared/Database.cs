using SQLite;

namespace FishingFanatic.Shared
{
    /// <summary>
    /// The app's SQLite database; opening it creates the file when it does not exist yet.
    /// </summary>
    public class Database
    {
        public SQLiteConnection Connection { get; }

        public Database(string path)
        {
            Connection = new SQLiteConnection(path);
        }
    }
}
