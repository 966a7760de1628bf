namespace OmniCommon.Messages
{
    /// <summary>
    /// What a message is. Device messages carry their value as the frame's command byte; a reply
    /// has the same type as its request. Engine messages (0x100 on) and the types no message of the
    /// program carries (0x200 on) never travel in a frame. README "OmniCommon names" lists the
    /// other spellings the files used for each member.
    /// </summary>
    public enum MessageType : int
    {
        #region Device messages
        OmniBoardInfoMessageResponse = 0x02,
        OmniGetRaftConfigurationMessageResponse = 0x03,
        OmniSetRaftConfigurationMessageResponse = 0x04,
        OmniGetRaftAddressMessageResponse = 0x05,
        OmniPodSetsRaftAddress = 0x06,
        OmniPodBatteryLifeMessageResponse = 0x08,
        /// <summary>
        /// Start a pod's bootloader.
        /// </summary>
        PodBootloaderMode = 0x09,
        OmniPodGetSerialNumberMessageResponse = 0x0A,
        OmniResetRadioMessageResponse = 0x90,
        /// <summary>
        /// Upgrade a radio: the device answers by announcing bootloader mode.
        /// </summary>
        BootloaderPayload = 0x91,
        OmniSetRawData = 0x92,
        OmniSetMotionData = 0x93,
        Msg_GetVersionInfo = 0x94,
        OmniGetSerialNumber = 0x96,
        Msg_GetGamepadMode = 0x97,
        Msg_ChangeGamepadMode = 0x98,
        OmniBluetoothMessageResponse = 0x99,
        OmniGetRSSIMessageResponse = 0x9A,
        OmniGetKeyState = 0x9B,
        /// <summary>
        /// Disable movement; the device also sends it unasked when it disables movement itself.
        /// </summary>
        OmniSecureAuthenticationProtocolDeactivatedMovementResponse = 0x9C,
        /// <summary>
        /// Set the sensitivity (movement factor).
        /// </summary>
        OmniMaxSensitivity = 0x9E,
        OmniGetAggSerialNumber = 0xA1,
        Msg_Board_EnableChallenge1 = 0xA2,
        Msg_Board_EnableChallenge2 = 0xA3,
        /// <summary>
        /// Enable the FCC test mode.
        /// </summary>
        Msg_EnableGamepad = 0xA4,
        Msg_SetFCCTestMode = 0xA5,
        /// <summary>
        /// Streamed by the device while motion data is selected.
        /// </summary>
        OmniMotionData = 0xB0,
        /// <summary>
        /// Streamed by the device while raw data is selected.
        /// </summary>
        OmniRawData = 0xB1,
        /// <summary>
        /// The device's notice that it now talks the bootloader's 0xC0-delimited replies.
        /// </summary>
        OmniEnableBootloaderModeMessage = 0xB2,
        /// <summary>
        /// The device's notice, after a radio upgrade, that the radio restarts.
        /// </summary>
        OmniDisableBootloaderModeMessageResponse = 0xB3,
        #endregion

        #region Engine messages
        /// <summary>
        /// The USB thread found the Omni's COM port.
        /// </summary>
        DetectedUSBComPort = 0x100,
        REFRESH_OMNI,
        CONNECT_OMNI,
        StartSerial,
        /// <summary>
        /// The Omni's serial port opened.
        /// </summary>
        OmniComError,
        /// <summary>
        /// The Omni's serial port failed to open or to write.
        /// </summary>
        BT_Disconnected_Errored,
        /// <summary>
        /// Close the Omni's serial port; also the USB thread's notice that the Omni is gone.
        /// </summary>
        OmniDisconnectedMessageResponse,
        StopSerial,
        OmniShutdownMessage,
        GENERIC_RESPONSE_DATA_PAYLOAD,
        /// <summary>
        /// A firmware sentence to a bootloader, or a bootloader's reply.
        /// </summary>
        OmniFirmwareDataMessageResponse,
        OmniDisableBootloaderModeMessage,
        MSG_ONSS,
        /// <summary>
        /// A pod's serial port opened.
        /// </summary>
        OmniPodStartSerialPort,
        OmniPodErrorOpeningSerialPort,
        OmniPodConnected,
        OmniPodDisconnected,
        #endregion

        #region Named by a handler, carried by no message of the program
        FirmwareData = 0x200,
        Firmware256,
        FirmwareInverted,
        BootloaderPing,
        GetBootLoaderVersion,
        ClearLog,
        FirmwareDataToConvert,
        MSG_ONFD_INCOMING,
        MSG_OSPS,
        MSG_FE,
        MSG_OCS,
        SotwareMotionPressed,
        SotwareMotionReleased,
        BatteryVoltage,
        AccelerometerVals,
        SettingsInitialized,
        SelfTestInitialized,
        SelfTestResults,
        CloseSerialPort,
        ChargingStatus,
        FirmwareChecksum,
        FirmwareVersion,
        RadioChannelInitialized,
        BluetoothReset,
        FactoryMACAddressAssigned,
        SetNewMACAddress,
        OmniConnectedThresholdVoltage,
        OmniOff,
        TurnOffOmni,
        RebootToFirmware,
        EnterBootLoader,
        BatteryLevelChange,
        SerialPortDisconnected,
        UnknownMessage,
        FallDetected,
        GestureDetected,
        StepDetected,
        XAxisGemetrics,
        YAxisGemetrics,
        CalibrationXAxisDiagnostic,
        CalibrationYAxisDiagnostic,
        ResetAllRAFTConfigurations,
        RAFTConfigurationLocked,
        Acknowledgement,
        BootowareVersion,
        VariableChange,
        FlashBootloader,
        Checksum,
        RAFTUniversalConfigurationChanged,
        Msg_Write_BL_Start,
        Msg_Write_BL_GoToBootLoader,
        Msg_Write_BL_Data,
        Msg_Write_BL_End,
        Msg_Write_BL_ReceivedData,
        Msg_Write_BL_BLReady,
        Msg_Write_BL_End_Followup,
        Msg_Write_BL_Pulse_T1,
        Msg_Write_BL_Pulse_T2,
        Msg_Write_BL_Pulse_T3,
        Msg_Write_BL_Pulse_T4,
        Msg_Write_BL_Pulse_T5,
        Msg_Write_BL_Pulse_Complete,
        Msg_PulseRadio,
        Msg_SnapShotRadio,
        BT_FirmwareProgramming,
        BT_Receiver_RawFWMsgs,
        OmniConnectMessageResponse,
        OmniConnectSerialMessageResponse,
        OmniCheckUSBMessageResponse,
        OmniDataStreamStatusMessageResponse,
        OmniDataStreamDestinationMessageResponse,
        OmniSendBluetoothMessageMessageResponse,
        OmniGetRaftSignalInfoMessageResponse,
        OmniRaftLinkTestMessageResponse,
        OmniSetRawDataMessageResponse,
        OmniCheckAllUSBMessageResponse,
        OmniSetMotionThresholdMessageResponse,
        OmniSetHubHeightOffsetMessageResponse,
        OmniGetSignalLevelsMessageResponse,
        OmniSetHubTimeoutMessageResponse,
        OmniSetDistanceThresholdMessageResponse,
        OmniGetBootloaderVersionMessageResponse,
        OmniBoardInfoReq,
        OmniPodSetsSerialNo,
        OmniStartKernal,
        OmniPodGetAccCal,
        OmniPodSetsAccCal,
        OmniRaftPacket,
        OmniPodBatteryRSSILife,
        OmniStop,
        OmniError,
        OmniPodStopSerialPort,
        Init,
        CRU_WritePage,
        CRU_Disconnect,
        CRU_Connect,
        PodFirmwareVersion,
        PodGetBatteryLife,
        SetPodOptions,
        PodOptions,
        PodRSSI,
        #endregion
    }
}
