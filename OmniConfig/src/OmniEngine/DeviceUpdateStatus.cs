/*
 * Update state for a device: none, available, or critical update available.
 */
namespace OmniEngine
{
    public enum DeviceUpdateStatus : byte
    {
        NoUpdateAvailable,
        UpdateAvailable,
        CriticalUpdateAvailable
    };
}
