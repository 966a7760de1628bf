/*
 * Names the actions that can be taken on the Omni, from battery checks and radio or firmware
 * updates to streaming, test, sensitivity and challenge steps.
 */
namespace OmniEngine
{
    enum OmniActionType : int
    {
        CheckBattery,
        StartWirelessDetection,
        ProcessWirelessResponses,
        UpdateRadio,
        UpdateTiva,
        ChangeRaftUnivConfiguration,
        ChangeMostRaftUnivConfiguration,
        ChangeBluetooth,
        ChangeGameMode,
        ChangeForwardOnlyMode,
        SetStreamingMotionData,
        SetStreamingRawData,
        FCCTestEnable,
        FCCTestMode,
        SetSensitivity,
        DisableMovement,
        EnableChallenge1,
        EnableChallenge2
    };
}
