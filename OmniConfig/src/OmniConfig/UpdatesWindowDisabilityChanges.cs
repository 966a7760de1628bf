/*
 * Kinds of change reported to the updates window, from checking and updating to server errors.
 */
namespace OmniConfig
{
    enum UpdatesWindowDisabilityChanges : byte
    {
        StartChecking,
        StopChecking,
        StartUpdating,
        StopUpdating,
        HardwareChange,
        CheckedChange,
        Closing,
        ServerError
    };
}
