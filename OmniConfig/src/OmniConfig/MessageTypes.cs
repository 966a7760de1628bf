/*
 * Gives names to numeric message codes for the Omni and pods. Each value is set explicitly and has
 * gaps, so list order doesn't matter, but every number must stay as written.
 */
namespace OmniConfig
{
    enum MessageTypes : int
    {
        GetPodInfo = 2,
        GetRaftUnivConfig = 3,
        SetRaftUnivConfig = 4,
        GetRaftUnivAddress = 5,
        SetRaftUnivAddress = 6,
        GetBatteryLife = 8,
        StartBootloader = 9,
        /// <summary>
        /// Codes from 0x82 up have the high bit set, unlike 2 to 9 above.
        /// </summary>
        ToggleLED = 0x82,
        ResetRadio = 0x90,
        UpgradeRadio = 0x91,
        GetVersionInfo = 0x94,
        ChangeGamePadMode = 0x98,
        SetMotionData = 0x93,
        SetRawData = 0x92,
        SetOmniSerialNumber = 0x95,
        GetOmniSerialNumber = 0x96,
        SetSenstivity = 0x9e,
        GetSensitivity = 0x9f,
        SetAggSerialNumber = 0xa0,
        GetAggSerialNumber = 0xa1,
    };
}
