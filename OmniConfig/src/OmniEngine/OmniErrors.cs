/*
 * Error codes with OK as zero, so any nonzero value names a failure or incompatibility.
 */
namespace OmniEngine
{
    public enum OmniErrors : byte
    {
        OK = 0,
        FailedOpenComPort,
        FailedTivaCommunication,
        FailedTivaFirmwareCheck,
        FailedRadioCommunication,
        FailedRadioFirmwareCheck,
        RadioStuckInBootLoader,
        FailedDetectComPort,
        Incompatible
    };
}
