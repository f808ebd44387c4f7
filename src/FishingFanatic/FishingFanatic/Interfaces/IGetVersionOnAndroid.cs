/*
 * A platform service giving the installed app's Android version as text.
 */
namespace FishingFanatic.Interfaces
{
    public interface IGetVersionOnAndroid
    {
        string GetVersionOnAndroid();
    }
}
