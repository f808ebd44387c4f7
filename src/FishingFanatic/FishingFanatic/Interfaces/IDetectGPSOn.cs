/*
 * A platform service reporting whether GPS location is switched on.
 */
namespace FishingFanatic.Interfaces
{
    public interface IDetectGPSOn
    {
        bool DetectGPSOn();
    }
}
