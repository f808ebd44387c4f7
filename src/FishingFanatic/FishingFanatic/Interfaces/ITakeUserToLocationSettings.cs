/*
 * A platform service that sends the user to the location settings.
 */
namespace FishingFanatic.Interfaces
{
    public interface ITakeUserToLocationSettings
    {
        void GoToLocationSettings();
    }
}
