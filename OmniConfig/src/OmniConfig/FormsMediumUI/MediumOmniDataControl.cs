/*
 * Shows one Omni device's status and details in a WinForms panel, and lets the user change its
 * name, radio channel, forward-only mode, power level and tracking sensitivity. The constructor
 * builds the designer controls, swaps in localized strings and fonts, and wires the drag, key and
 * value-change handlers. The Load event then subscribes SetOmniData to the API's info event and
 * draws a first snapshot. SetOmniData is the main refresh path: it maps connection, error,
 * authentication and update states to an image and a message, fills the data labels, and enables
 * or resets the controls. User changes go to the device through BackgroundWorker jobs that run the
 * API calls off the UI thread, and Destructor drops the event subscription.
 */
using OmniCommon;
using OmniEngine;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OmniConfig.FormsMediumUI
{
    /// <summary>
    /// Panel that the host uses through IOmniUserControl; CustomPanel supplies the static
    /// mouse-handler helpers used for dragging.
    /// </summary>
    class MediumOmniDataControl : CustomPanel, IOmniUserControl
    {
        /// <summary>
        /// Exact value the engine data uses for a field it could not read. SetOmniData compares
        /// each data string to it and shows the localized UnknownText in its place.
        /// </summary>
        private const string UNKNOWNTEXT_INDATA = "Unknown";

        #region nonUI fields ==================================================================================
        /// <summary>
        /// Source of every localized string. It is set in the constructor before
        /// InitializeLocalization reads from it, and is also passed on to the dialogs and message
        /// boxes.
        /// </summary>
        OmniEngine.LocalizationManager localization;
        /// <summary>
        /// The English defaults below last only until InitializeLocalization overwrites them during
        /// construction.
        /// </summary>
        string NameText = "Name:";
        string OmniSelectionText = "Omni Radio Channel:";
        string FirmwareText = "Firmware:";
        string SerialNumberText = "Serial Number:";
        string MACAddressText = "MAC Address:";
        string ForwardOnlyText = "Forward Only:";
        string PowerLevelText = "Power Level:";
        string SensitivityText = "Tracking Sensitivity:";
        string RadioFirmwareText = "Radio Firmware:";
        string HWSerialNumberText = "HW Serial Number:";
        string BaseAddressText = "Base Address:";
        string PowerLevelLowText = "Lo";
        string PowerLevelHighText = "Hi";
        string ChangeNameButtonText = "Change Name";
        string ChangeOmniSelectionText = "Change Omni Radio Channel";
        /// <summary>
        /// Tooltip text currently shown for the forward-only help icon. SetOmniData sets it to
        /// either the working or the old-firmware variant, and omniToolTip_Popup reads it to size
        /// the popup.
        /// </summary>
        string ForwardOnlyMouseOverText;
        string ForwardOnlyMouseOverText_Working = "Use forward only mode if the user is having difficulties triggering forward movement.";
        string ForwardOnlyMouseOverText_OldFW = "This feature is not supported in the installed firmware version";
        string PowerLevelMouseOverText = "Radio power level adjustment";
        /// <summary>
        /// The embedded line breaks give a three-line tooltip; omniToolTip_Popup measures the whole
        /// string, so the popup height grows with the line count.
        /// </summary>
        string SensitivityMouseOverText = "Affects acceleration for mobile games (Bluetooth mode) and\r\nease of triggering motion for legacy games (Keyboard mode).\r\nDoes not affect Omni games (Gamepad mode).";
        string StatusText_Connected_Unsecure = "The Omni is connected. Secure authentication is disabled. Motion is enabled.";
        string StatusText_Connected_Secure_Enabled = "The Omni is connected. Secure authentication is enabled. Motion is enabled.";
        string StatusText_Connected_Secure_Disabled = "The Omni is connected. Secure authentication is enabled. Motion is disabled.";
        /// <summary>
        /// Starts with two line breaks so that, when appended to a connected message, the update
        /// notice sits after a blank line.
        /// </summary>
        string StatusText_UpdateAvailable = "\r\n\r\nUpdate available.";
        string StatusText_CriticalUpdateAvailable = "\r\n\r\nCritical update available.";
        string StatusText_Disconnected = "The Omni is disconnected.";
        string StatusText_Error = "There is an unknown problem.";
        string StatusText_Error_ComPort = "Failed to open the ComPort. Please try one of the following:\r\n\r\n1. Disconnect and reconnect the Omni's USB cable.\r\n2. Close Omni Connect, turn the Omni off and on, disconnect and reconnect the Omni's USB cable, and restart Omni Connect.";
        string StatusText_Error_Driver = "The Omni driver is not installed. Please try one of the following:\r\n\r\n1. Disconnect and reconnect the Omni's USB cable.\r\n2. Re-install Omni Connect.";
        string StatusText_Error_TivaComms = "Failed to communicate with the Omni. Please try one of the following:\r\n\r\n1. Disconnect and reconnect the Omni's USB cable.\r\n2. Close Omni Connect, turn the Omni off and on, disconnect and reconnect the Omni's USB cable, and restart Omni Connect.";
        string StatusText_Error_RadioComms = "Failed to communicate with the radio. Please try one of the following:\r\n\r\n1. Disconnect and reconnect the Omni's USB cable.\r\n2. Close Omni Connect, turn the Omni off and on, disconnect and reconnect the Omni's USB cable, and restart Omni Connect.";
        string StatusText_Error_TivaFW = "Omni firmware is out-of-date.\r\nTo update the firmware, go to \"Check For Updates\" in the main menu.";
        string StatusText_Error_RadioFW = "Radio firmware is out-of-date.\r\nTo update the firmware, go to \"Check For Updates\" in the main menu.";
        string StatusText_Error_Incompatible = "Compatibility error\r\n\r\nPlease update by going to \"Check For Updates\" in the main menu.";
        /// <summary>
        /// Placeholder shown when a value is unknown. The click handlers also compare label text
        /// against it to tell a placeholder from a real name or channel.
        /// </summary>
        string UnknownText = "----";
        /// <summary>
        /// Overwrites every display string with its localized value. It must run before SetText and
        /// SetFonts, because those copy these fields into labels and tooltips, and a later change
        /// here would not reach them.
        /// </summary>
        private void InitializeLocalization()
        {
            UnknownText =  localization.GetString("Advanced.Omni.Unknown");
            NameText =  localization.GetString("Advanced.Omni.Name");
            OmniSelectionText =  localization.GetString("Advanced.Omni.OmniSelection");
            FirmwareText =  localization.GetString("Advanced.Omni.Firmware");
            SerialNumberText =  localization.GetString("Advanced.Omni.SerialNumber");
            MACAddressText =  localization.GetString("Advanced.Omni.MACAddress");
            ForwardOnlyText =  localization.GetString("Advanced.Omni.ForwardOnly");
            PowerLevelText =  localization.GetString("Advanced.Omni.PowerLevel");
            SensitivityText =  localization.GetString("Advanced.Omni.Sensitivity");
            RadioFirmwareText =  localization.GetString("Advanced.Omni.RadioFirmware");
            HWSerialNumberText =  localization.GetString("Advanced.Omni.HWSerialNumber");
            BaseAddressText =  localization.GetString("Advanced.Omni.BaseAddress");
            PowerLevelLowText =  localization.GetString("Advanced.Omni.PowerLevelLow");
            PowerLevelHighText =  localization.GetString("Advanced.Omni.PowerLevelHigh");
            ChangeNameButtonText =  localization.GetString("Advanced.Omni.ChangeName");
            ChangeOmniSelectionText =  localization.GetString("Advanced.Omni.ChangeOmniSelection");
            
            // Starting forward-only tooltip, used by SetFonts when it registers the tooltip; each
            // SetOmniData refresh chooses between the two variants again.
            ForwardOnlyMouseOverText = ForwardOnlyMouseOverText_Working;
            ForwardOnlyMouseOverText_Working =  localization.GetString("Advanced.Omni.Tooltip.ForwardOnly.Working");
            ForwardOnlyMouseOverText_OldFW =  localization.GetString("Advanced.Omni.Tooltip.ForwardOnly.OldFW");
            PowerLevelMouseOverText =  localization.GetString("Advanced.Omni.Tooltip.PowerLevel");
            SensitivityMouseOverText =  localization.GetString("Advanced.Omni.Tooltip.Sensitivity");
            
            StatusText_Connected_Unsecure =  localization.GetString("Advanced.Omni.Status.ConnectedUnsecure");
            StatusText_Connected_Secure_Enabled =  localization.GetString("Advanced.Omni.Status.ConnectedSecureEnabled");
            StatusText_Connected_Secure_Disabled =  localization.GetString("Advanced.Omni.Status.ConnectedSecureDisabled");
            StatusText_UpdateAvailable =  localization.GetString("Advanced.Omni.Status.UpdateAvailable");
            StatusText_CriticalUpdateAvailable =  localization.GetString("Advanced.Omni.Status.CriticalUpdateAvailable");
            StatusText_Disconnected =  localization.GetString("Advanced.Omni.Status.Disconnected");
            StatusText_Error =  localization.GetString("Advanced.Omni.Status.Error.Generic");
            StatusText_Error_ComPort =  localization.GetString("Advanced.Omni.Status.Error.ComPort");
            StatusText_Error_Driver =  localization.GetString("Advanced.Omni.Status.Error.Driver");
            StatusText_Error_TivaComms =  localization.GetString("Advanced.Omni.Status.Error.TivaComms");
            StatusText_Error_RadioComms =  localization.GetString("Advanced.Omni.Status.Error.RadioComms");
            StatusText_Error_TivaFW =  localization.GetString("Advanced.Omni.Status.Error.TivaFW");
            StatusText_Error_RadioFW =  localization.GetString("Advanced.Omni.Status.Error.RadioFW");
            StatusText_Error_Incompatible =  localization.GetString("Advanced.Omni.Status.Error.Incompatible");
        }
        /// <summary>
        /// Applies the caption strings to the static labels and buttons. Data labels are left
        /// alone; SetOmniData fills them.
        /// </summary>
        private void SetText()
        {
            nameOmniLabel.Text = NameText;
            omniSelectionOmniLabel.Text =   OmniSelectionText;
            firmwareOmniLabel.Text =        FirmwareText;
            serialNumberOmniLabel.Text =    SerialNumberText;
            macAddressOmniLabel.Text =      MACAddressText;
            forwardOnlyOmniLabel.Text =     ForwardOnlyText;
            powerLevelOmniLabel.Text =      PowerLevelText;
            sensitivityOmniLabel.Text =     SensitivityText;
            radioFirmwareOmniLabel.Text =   RadioFirmwareText;
            hWSerialNumberOmniLabel.Text =  HWSerialNumberText;
            baseAddressOmniLabel.Text =     BaseAddressText;
            powerLevelLowOmniLabel.Text =   PowerLevelLowText;
            powerLevelHighOmniLabel.Text =  PowerLevelHighText;
            changeNameOmniButton.Text =     ChangeNameButtonText;
            changeOmniSelectionOmniButton.Text = ChangeOmniSelectionText;
        }
        #endregion

        #region fonts ========================================================================================
        /// <summary>
        /// Replaces the designer fonts with the program's fonts, chosen through clens and
        /// customFonts. It also creates the help tooltip, so it must run after
        /// InitializeLocalization has produced the tooltip strings.
        /// </summary>
        private void SetFonts()
        {
            nameOmniLabel.            Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            omniSelectionOmniLabel.   Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            firmwareOmniLabel.        Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            serialNumberOmniLabel.    Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            macAddressOmniLabel.      Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            nameDataOmniLabel.        Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            omniSelectionDataOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            firmwareDataOmniLabel.    Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            serialNumberDataOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            macAddressDataOmniLabel.  Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            forwardOnlyOmniLabel.     Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            powerLevelOmniLabel.      Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            sensitivityOmniLabel.     Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            radioFirmwareOmniLabel.   Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            hWSerialNumberOmniLabel.  Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            baseAddressOmniLabel.     Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            // The Lo and Hi captions at the ends of the power-level track bar use the italic
            // variant.
            powerLevelLowOmniLabel.   Font = FormManager.OmniFont_TextItalic(clens, customFonts);
            powerLevelHighOmniLabel.  Font = FormManager.OmniFont_TextItalic(clens, customFonts);
            sensitivityOmniTrackBarWithLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            radioFirmwareDataOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            hWSerialNumberDataOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            baseAddressDataOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            statusOmniLabel.          Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            changeNameOmniButton.     Font = FormManager.OmniFont_Button(clens, customFonts);
            changeOmniSelectionOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);

            // The tooltip exists only from this point on; SetOmniData checks it for null before
            // updating the forward-only text.
            omniToolTip = new OmniToolTip();
            omniToolTip.Draw += omniToolTip_Draw;
            omniToolTip.Popup += omniToolTip_Popup;
            // These registrations use the strings as they are now. Later changes to
            // ForwardOnlyMouseOverText reach the tooltip only through UpdateToolTipText in
            // SetOmniData.
            omniToolTip.SetToolTip(forwardOnlyHelpPictureBox, ForwardOnlyMouseOverText);
            omniToolTip.SetToolTip(powerLevelHelpPictureBox, PowerLevelMouseOverText);
            omniToolTip.SetToolTip(sensitivityHelpPictureBox, SensitivityMouseOverText);
            // Font used by both the Draw and Popup handlers, so the drawn text matches the
            // measured size. It is set here, before any hover can fire those handlers.
            HelpTextFont = FormManager.OmniFont_MouseOver(clens, customFonts);
        }

        /// <summary>
        /// Shared tooltip for the three help icons, owned by this panel and created in SetFonts.
        /// </summary>
        OmniToolTip omniToolTip;
        Font HelpTextFont;
        #endregion

        #region GetStatusText =================================================================================
        /// <summary>
        /// Builds the status message. Disconnected gives the fixed text. Connected picks one of
        /// three texts by the authentication status and appends the update notice. Error picks a
        /// text by error code, and OK or RadioStuckInBootLoader fall back to the generic message.
        /// Any unmatched status or sub-case breaks out and returns an empty string. Example:
        /// Connected, Secure_EnabledMovement and UpdateAvailable give the secure-enabled text
        /// followed by a blank line and the update notice.
        /// </summary>
        string GetStatusText(OmniConnectionStatus status, OmniEngine.OmniErrors error, OmniEngine.SecureAuthenticationProtocolStatus SAPStatus, OmniEngine.DeviceUpdateStatus updateStatus)
        {
            switch (status)
            {
                case OmniConnectionStatus.Disconnected:
                    return StatusText_Disconnected;
                case OmniConnectionStatus.Connected:
                    switch (SAPStatus)
                    {
                        case OmniEngine.SecureAuthenticationProtocolStatus.Unsecure:
                            return StatusText_Connected_Unsecure + GetStatusText_Addon(updateStatus);
                        case OmniEngine.SecureAuthenticationProtocolStatus.Secure_DisabledMovement:
                            return StatusText_Connected_Secure_Disabled + GetStatusText_Addon(updateStatus);
                        case OmniEngine.SecureAuthenticationProtocolStatus.Secure_EnabledMovement:
                            return StatusText_Connected_Secure_Enabled + GetStatusText_Addon(updateStatus);
                        // An authentication value not listed here falls through to the empty
                        // string at the end, not to an error text.
                        default: break;
                    }
                    break;
                case OmniConnectionStatus.Error:
                    switch (error)
                    {
                        case OmniEngine.OmniErrors.OK:
                        case OmniEngine.OmniErrors.RadioStuckInBootLoader:
                            return StatusText_Error;
                        case OmniEngine.OmniErrors.FailedOpenComPort:
                            return StatusText_Error_ComPort;
                        case OmniEngine.OmniErrors.FailedTivaCommunication:
                            return StatusText_Error_TivaComms;
                        case OmniEngine.OmniErrors.FailedTivaFirmwareCheck:
                            return StatusText_Error_TivaFW;
                        case OmniEngine.OmniErrors.FailedRadioCommunication:
                            return StatusText_Error_RadioComms;
                        case OmniEngine.OmniErrors.FailedRadioFirmwareCheck:
                            return StatusText_Error_RadioFW;
                        case OmniEngine.OmniErrors.FailedDetectComPort:
                            return StatusText_Error_Driver;
                        case OmniEngine.OmniErrors.Incompatible:
                            return StatusText_Error_Incompatible;
                        default: break;
                    }
                    break;
                default: break;
            }
            return string.Empty;
        }
        /// <summary>
        /// Suffix for connected messages: empty for no update or an unknown value, otherwise the
        /// plain or critical update notice.
        /// </summary>
        string GetStatusText_Addon(OmniEngine.DeviceUpdateStatus update)
        {
            switch (update)
            {
                case OmniEngine.DeviceUpdateStatus.NoUpdateAvailable:
                    return string.Empty;
                case OmniEngine.DeviceUpdateStatus.UpdateAvailable:
                    return StatusText_UpdateAvailable;
                case OmniEngine.DeviceUpdateStatus.CriticalUpdateAvailable:
                    return StatusText_CriticalUpdateAvailable;
                default: return string.Empty;
            }
        }
        /// <summary>
        /// Error messages span several lines of steps, so they are left-aligned; disconnected,
        /// connected and any other status are centered.
        /// </summary>
        static ContentAlignment GetStatusAlign(OmniConnectionStatus status)
        {
            switch (status)
            {
                case OmniConnectionStatus.Disconnected:
                case OmniConnectionStatus.Connected:
                    return ContentAlignment.MiddleCenter;
                case OmniConnectionStatus.Error:
                    return ContentAlignment.MiddleLeft;
                default: return ContentAlignment.MiddleCenter;
            }
        }
        #endregion

        #region CustomPanel =====================================================================================
        /// <summary>
        /// Custom event for mouse down. The problem is that mouse down is typically automatically restricted to form/control, but in this case, we want to set
        /// the drag off the entire CustomPanel no matter where they are. We subscribe the mouse down event of the parent form if the mouse down is on the panel
        /// or subscribed to controls. This is not needed for forms without custom drag events.
        /// Her is how it should be invoked:
        /// MouseDownEvent += new MouseEventHandler(this.&lt;Whatever&gt;_MouseDown);
        /// where &lt;Whatever&gt;_MouseDown is the process that is performed on the mouse down event.
        /// </summary>
        event MouseEventHandler MouseDownEvent;
        #endregion

        #region custom sub-components constructed in code
        #endregion

        #region code initialization ==================================================================
        #region initialization of handles for mouse hooks ============================================
        /// <summary>
        /// Finishes setup that the designer does not do. It sets painting styles and icons, hooks
        /// the value-change handlers, and registers the host's mouse and key callbacks on the child
        /// controls so the whole panel can be dragged and closed from the keyboard.
        /// </summary>
        void InitializeOtherComponents(
            Action<object, MouseEventArgs> mouseDown,
            Action<object, MouseEventArgs> mouseUp, 
            Action<object, MouseEventArgs> mouseMove,
            Action<object, System.Windows.Forms.PreviewKeyDownEventArgs> closeAction)
        {
            // Setting UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer together makes
            // WinForms paint through an off-screen buffer, which avoids flicker with the
            // transparent background.
            this.SetStyle(ControlStyles.UserPaint
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);
            this.Padding = new Padding(0);
            this.Margin = new Padding(0);

            this.BackColor = Color.Transparent;

            forwardOnlyHelpPictureBox.Image = images.QUESTION_MARK;
            powerLevelHelpPictureBox.Image = images.QUESTION_MARK;
            sensitivityHelpPictureBox.Image = images.QUESTION_MARK;

            // User-change handlers are attached only after InitializeComponent, so the designer's
            // initial values do not trigger device writes. SetOmniData detaches the checkbox
            // handler around its own updates.
            forwardOnlyOmniCheckBox.CheckedChanged += forwardOnlyOmniCheckBox_CheckedChanged;
            // The power-level bar reports through its own SetValueInHW event, which leads to
            // SetPowerLevel and a background write.
            powerLevelOmniTrackBar.SetValueInHW += SetPowerLevel;
            sensitivityOmniTrackBarWithLabel.SetValue += SetSensitivityValue;

            // The wrapped delegate is kept in a field so RemoveMouseDownEventHandler can unhook
            // the same instance later.
            MouseDownEvent = new System.Windows.Forms.MouseEventHandler(mouseDown);

            // Every control in this list passes its mouse events to the host's drag callbacks.
            // Interactive controls such as the buttons, checkbox and power bar are left out, so
            // clicks on them are not taken as drags. RemoveMouseDownEventHandler uses this same
            // list.
            Draggables = new List<System.Windows.Forms.Control>() { 
                baseAddressDataOmniLabel,            
                baseAddressOmniLabel,                
                firmwareDataOmniLabel,               
                firmwareOmniLabel,                  
                forwardOnlyOmniLabel,
                forwardOnlyOmniTableLayoutPanel, 
                forwardOnlyHelpPictureBox, 
                hWSerialNumberDataOmniLabel,         
                hWSerialNumberOmniLabel,             
                macAddressDataOmniLabel,             
                macAddressOmniLabel,                 
                mainOmniTableLayoutPanel,            
                nameDataOmniLabel,                   
                nameOmniLabel,                       
                omniSelectionDataOmniLabel,
                omniSelectionOmniLabel,              
                powerLevelOmniLabel,
                powerLevelLowOmniLabel,
                powerLevelHighOmniLabel,
                powerLevelHelpPictureBox,
                powerLevelOmniTableLayoutPanel, 
                radioFirmwareDataOmniLabel,          
                radioFirmwareOmniLabel,              
                sensitivityOmniLabel,                
                sensitivityHelpPictureBox, 
                serialNumberDataOmniLabel,           
                serialNumberOmniLabel,               
                statusOmniLabel,                     
                statusPictureBox
            };
            CustomPanel.SetMouseEventHandlers(Draggables, MouseDownEvent, mouseUp, mouseMove);
            // The sensitivity control is composite, so it hooks its own child controls instead of
            // being put in Draggables.
            sensitivityOmniTrackBarWithLabel.SetMouseEventHandlers(MouseDownEvent, mouseUp, mouseMove);

            // The method-group conversion wraps the host's Action as a PreviewKeyDownEventHandler,
            // so a key pressed on any focusable control reaches the host's close logic.
            changeNameOmniButton.PreviewKeyDown += closeAction.Invoke;
            changeOmniSelectionOmniButton.PreviewKeyDown += closeAction.Invoke;
            forwardOnlyOmniCheckBox.PreviewKeyDown += closeAction.Invoke;
            powerLevelOmniTrackBar.PreviewKeyDown += closeAction.Invoke;
            sensitivityOmniTrackBarWithLabel.SetCloseEvent(closeAction);
        }
        #endregion ===================================================================================

        #region connections for API events ===========================================================
        /// <summary>
        /// Runs from the Load event. It subscribes before the first manual refresh, so an info
        /// event that arrives after the subscription also updates the panel.
        /// </summary>
        private void InitializeOmniAPIStuff()
        {
            omniAPI.OmniInfoEvents += SetOmniData;
            SetOmniData();
            // Sensitivity is read from the API only here. SetOmniData never refreshes it, so the
            // slider keeps its load-time or user-set value.
            sensitivityOmniTrackBarWithLabel.SetTrackBarValue(omniAPI.GetSensitivity());
        }
        #endregion ===================================================================================
        #endregion ===============================================================================================

        #region fields ===========================================================================================
        /// <summary>
        /// Controls registered for drag handling; the list is built in InitializeOtherComponents
        /// and reused when the handlers are removed.
        /// </summary>
        private List<System.Windows.Forms.Control> Draggables;
        private OmniEngine.CustomFonts customFonts;
        private OmniEngine.OmniAPI omniAPI;
        private PreLoadedImages images;
        private OmniEngine.CommandLineEnables clens;
        /// <summary>
        /// Non-null only while the name dialog is open, so that SetOmniData can close it when the
        /// device disconnects.
        /// </summary>
        private NameChangeForm omniNameChangeForm = null;
        /// <summary>
        /// Same rule for the radio-channel dialog: it is set before ShowDialog and cleared once the
        /// dialog returns.
        /// </summary>
        private ChangeOmniSelectionForm changeOmniSelectionForm = null;

        #endregion ===============================================================================================

        /// <summary>
        /// Constructor
        /// </summary>
        internal MediumOmniDataControl(
            OmniEngine.CustomFonts fonts,
            OmniEngine.OmniAPI api,
            PreLoadedImages ims,
            OmniEngine.CommandLineEnables clen,
            OmniEngine.LocalizationManager localization_in,
            Action<object, MouseEventArgs> mouseDown, 
            Action<object, MouseEventArgs> mouseUp, 
            Action<object, MouseEventArgs> mouseMove,
            Action<object, System.Windows.Forms.PreviewKeyDownEventArgs> closeAction)
        {
            // Dependencies are stored first because InitializeLocalization, SetFonts and
            // InitializeOtherComponents all read them. The calls that follow need this order:
            // controls exist, strings are localized, fonts and tooltip are built, captions are
            // applied, and then the handlers are wired.
            customFonts = fonts;
            omniAPI = api;
            images = ims;
            clens = clen;
            localization = localization_in;

            InitializeComponent();
            InitializeLocalization();
            SetFonts();
            SetText();
            InitializeOtherComponents(mouseDown, mouseUp, mouseMove, closeAction);
        }

        #region functions to invoke do not require form changes ======================================
        #region update form returned data ============================================================
        /// <summary>
        /// With no argument it fetches a fresh snapshot from the API. If that still returns null,
        /// every field is reset to the disconnected and unknown state.
        /// </summary>
        void SetOmniData(CompleteOmniData data = null)
        {
            // This runs from the API event as well as on load, so it can be called on a non-UI
            // thread; such a call is run again on the UI thread. Any exception is swallowed, so a
            // failure partway through leaves the panel partly refreshed.
            try
            {
                // Control.Invoke blocks the event thread until the UI thread has finished the
                // refresh.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<CompleteOmniData>(SetOmniData), new object[] { data });
                    return;
                }

                if (data == null)
                    data = omniAPI.GetOmniData();

                if (data != null) {
                    // Status, error, authentication, update, firmware, forward-only and power
                    // values come from the OmniInfoLimited wrapper, while the display strings are
                    // read straight from data.
                    OmniInfoLimited info = new OmniInfoLimited(data);
                    UpdateImage(statusPictureBox, images.GetOmniImage(info.ConnectionStatus, info.SAPStatus, info.UpdateStatus));
                    UpdateLabel(statusOmniLabel, GetStatusText(info.ConnectionStatus, info.Error, info.SAPStatus, info.UpdateStatus));
                    UpdateAlignment(statusOmniLabel, GetStatusAlign(info.ConnectionStatus));

                    //NAME:                    
                    UpdateLabel(nameDataOmniLabel,              data.DisplayName == UNKNOWNTEXT_INDATA ? UnknownText : data.DisplayName);
                    // Each field whose value equals the engine's unknown marker is shown as the
                    // localized placeholder; any other value is shown unchanged.
                    UpdateLabel(omniSelectionDataOmniLabel,     data.OmniSelection == UNKNOWNTEXT_INDATA ? UnknownText : data.OmniSelection);
                    UpdateLabel(firmwareDataOmniLabel,          data.FirmwareVersion == UNKNOWNTEXT_INDATA ? UnknownText : data.FirmwareVersion);
                    UpdateLabel(serialNumberDataOmniLabel,      data.SerialNumber == UNKNOWNTEXT_INDATA ? UnknownText : data.SerialNumber);
                    UpdateLabel(macAddressDataOmniLabel,        data.MACAddress == UNKNOWNTEXT_INDATA ? UnknownText : data.MACAddress);                    
                    UpdateLabel(radioFirmwareDataOmniLabel,     data.RadioFirmware == UNKNOWNTEXT_INDATA ? UnknownText : data.RadioFirmware);
                    UpdateLabel(hWSerialNumberDataOmniLabel,    data.AggSerialNumber == UNKNOWNTEXT_INDATA ? UnknownText : data.AggSerialNumber);
                    // Only the first base address is checked for the marker. Otherwise both are
                    // joined, so "A" and "B" show as "A; B".
                    UpdateLabel(baseAddressDataOmniLabel,       data.BaseAddress0 == UNKNOWNTEXT_INDATA ? UnknownText : data.BaseAddress0 + "; " + data.BaseAddress1);
                    
                    // An open dialog is closed as soon as the device is not connected, so it
                    // cannot apply a change to a device that is gone.
                    if(!OmniInfoLimited.IsOmniStatusConnected(info.ConnectionStatus) & omniNameChangeForm != null)
                        omniNameChangeForm.CloseForm();
                    
                    if (!OmniInfoLimited.IsOmniStatusConnected(info.ConnectionStatus) & changeOmniSelectionForm != null)
                        changeOmniSelectionForm.CloseForm();

                    // Convert firmware version
                    bool SupportForwardOnlyMode;
                    // Forward-only support is decided from a two-part firmware string. Example:
                    // "00.14" parses its minor part as hex 0x14 (20), which is below 0x15, so
                    // support is off; "00.15" or "01.02" turn it on; a string without exactly one
                    // dot turns it off. A minor part that is not valid hex makes Convert throw,
                    // and the outer catch then skips every later step of this refresh.
                    string[] parts = info.FirmwareVersion.Split('.');
                    if (parts.Length == 2) {
                        if(parts[0] == "00" && Convert.ToUInt32(parts[1], 16) < 0x15) {
                            SupportForwardOnlyMode = false;
                        } else {
                            SupportForwardOnlyMode = true;
                        }
                    } else SupportForwardOnlyMode = false;

                    // The old-firmware tooltip appears only for a connected device that lacks
                    // support; a disconnected device shows the normal explanation.
                    if (OmniInfoLimited.IsOmniStatusConnected(info.ConnectionStatus) && !SupportForwardOnlyMode) {
                        ForwardOnlyMouseOverText = ForwardOnlyMouseOverText_OldFW;
                    } else ForwardOnlyMouseOverText = ForwardOnlyMouseOverText_Working;

                    if(omniToolTip != null)
                        UpdateToolTipText(omniToolTip, forwardOnlyHelpPictureBox, ForwardOnlyMouseOverText);

                    // The checkbox is enabled only when the device is connected and its firmware
                    // supports forward-only mode. The power bar and both buttons need only a
                    // connection.
                    EnableControl(forwardOnlyOmniCheckBox, !OmniInfoLimited.IsOmniStatusConnected(info.ConnectionStatus) ? false : SupportForwardOnlyMode);
                    EnableControl(powerLevelOmniTrackBar, OmniInfoLimited.IsOmniStatusConnected(info.ConnectionStatus));
                    EnableControl(changeNameOmniButton, OmniInfoLimited.IsOmniStatusConnected(info.ConnectionStatus));
                    EnableControl(changeOmniSelectionOmniButton, OmniInfoLimited.IsOmniStatusConnected(info.ConnectionStatus));

                    if (OmniInfoLimited.IsOmniStatusConnected(info.ConnectionStatus))
                    {
                        // Detaching the handler stops the device's own value from raising
                        // CheckedChanged, which would otherwise start a background write of that
                        // value back to the device.
                        forwardOnlyOmniCheckBox.CheckedChanged -= forwardOnlyOmniCheckBox_CheckedChanged;
                        forwardOnlyOmniCheckBox.Checked = info.ForwardOnly;
                        forwardOnlyOmniCheckBox.CheckedChanged += forwardOnlyOmniCheckBox_CheckedChanged;
                        // The engine's power value is cast to the track bar's integer scale; the
                        // designer sets that scale from 0 to 6.
                        powerLevelOmniTrackBar.SetValue((int)info.PowerLevel);
                    }
                    else
                    {
                        // While not connected, the checkbox is cleared without a device write and
                        // the power bar drops to 0.
                        forwardOnlyOmniCheckBox.CheckedChanged -= forwardOnlyOmniCheckBox_CheckedChanged;
                        forwardOnlyOmniCheckBox.Checked = false;
                        forwardOnlyOmniCheckBox.CheckedChanged += forwardOnlyOmniCheckBox_CheckedChanged;
                        powerLevelOmniTrackBar.SetValue(0);
                    }
                }
                else
                {
                    // With no data at all, the image is chosen for a disconnected, unsecure device
                    // with no update, and the disconnected message is shown without changing the
                    // status alignment.
                    UpdateImage(statusPictureBox, images.GetOmniImage(OmniConnectionStatus.Disconnected, SecureAuthenticationProtocolStatus.Unsecure, DeviceUpdateStatus.NoUpdateAvailable));
                    UpdateLabel(statusOmniLabel, StatusText_Disconnected);
                                    
                    UpdateLabel(nameDataOmniLabel,              UnknownText);
                    UpdateLabel(omniSelectionDataOmniLabel,     UnknownText);
                    UpdateLabel(firmwareDataOmniLabel,          UnknownText);
                    UpdateLabel(serialNumberDataOmniLabel,      UnknownText);
                    UpdateLabel(macAddressDataOmniLabel,        UnknownText);
                    UpdateLabel(radioFirmwareDataOmniLabel,     UnknownText);
                    UpdateLabel(hWSerialNumberDataOmniLabel,    UnknownText);
                    UpdateLabel(baseAddressDataOmniLabel,       UnknownText);
                    
                    if (omniNameChangeForm != null)
                        omniNameChangeForm.CloseForm();
                    
                    if (changeOmniSelectionForm != null)
                        changeOmniSelectionForm.CloseForm();

                    // The normal forward-only explanation is restored here, matching the
                    // disconnected case in the branch above.
                    ForwardOnlyMouseOverText = ForwardOnlyMouseOverText_Working;
                    if(omniToolTip != null)
                        UpdateToolTipText(omniToolTip, forwardOnlyHelpPictureBox, ForwardOnlyMouseOverText);

                    EnableControl(forwardOnlyOmniCheckBox, false);
                    EnableControl(powerLevelOmniTrackBar, false);
                    EnableControl(changeNameOmniButton, false);
                    EnableControl(changeOmniSelectionOmniButton, false);

                    forwardOnlyOmniCheckBox.CheckedChanged -= forwardOnlyOmniCheckBox_CheckedChanged;
                    forwardOnlyOmniCheckBox.Checked = false;
                    forwardOnlyOmniCheckBox.CheckedChanged += forwardOnlyOmniCheckBox_CheckedChanged;
                    powerLevelOmniTrackBar.SetValue(0);
                }
            }
            catch { }
        }
        #endregion ===================================================================================

        #region prepping for removal =================================================================
        /// <summary>
        /// Can be called from any thread; a call off the UI thread is re-run through Invoke, which
        /// blocks until the dock style has been applied.
        /// </summary>
        public void SetDock(DockStyle style)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<DockStyle>(SetDock), new object[] { style });
            }else this.Dock = style;
        }
        /// <summary>
        /// Unsubscribes from the API's info event. Until it is called, the API keeps calling
        /// SetOmniData on this panel.
        /// </summary>
        public void Destructor()
        {
            omniAPI.OmniInfoEvents -= SetOmniData;
        }
        #endregion ===================================================================================

        #region get control ==========================================================================
        /// <summary>
        /// Gives IOmniUserControl callers the panel itself for adding to their layout.
        /// </summary>
        public Control GetControl()
        {
            return this;
        }
        #endregion ===================================================================================

        #region enable element =======================================================================
        /// <summary>
        /// Sets all five interactive controls at once, including the sensitivity slider. The next
        /// SetOmniData call sets the enabled state of four of them again from the connection state,
        /// which overrides this for those four; the sensitivity slider keeps the state set here.
        /// </summary>
        public void EnableControl(bool en)
        {
            if (this.InvokeRequired)
                this.Invoke(new Action<bool>(EnableControl), new object[] { en });
            else
            {
                forwardOnlyOmniCheckBox.Enabled = en;
                powerLevelOmniTrackBar.Enabled = en;
                sensitivityOmniTrackBarWithLabel.Enabled = en;
                changeNameOmniButton.Enabled = en;
                changeOmniSelectionOmniButton.Enabled = en;
            }
        }
        #endregion ===================================================================================

        #region remove mouse down function ===========================================================
        /// <summary>
        /// Undoes the mouse-down part of the drag wiring, using the same list and delegate instance
        /// that InitializeOtherComponents registered.
        /// </summary>
        public void RemoveMouseDownEventHandler()
        {
            CustomPanel.RemoveMouseDownEventHandler(Draggables, MouseDownEvent);
            sensitivityOmniTrackBarWithLabel.RemoveMouseDownEventHandler(MouseDownEvent);
        }
        #endregion ===================================================================================
        #endregion ===============================================================================================

        #region functions to execute events ======================================================================
        /// <summary>
        /// Opens the modal rename dialog. The name is sent to the device and shown at once, without
        /// waiting for the next info event.
        /// </summary>
        private void changeNameOmniButton_Click(object sender, EventArgs e)
        {
            // A placeholder label starts the dialog empty rather than pre-filling it with the
            // unknown text.
            string CurrName = nameDataOmniLabel.Text == UnknownText ? string.Empty : nameDataOmniLabel.Text;
            omniNameChangeForm = new NameChangeForm(customFonts, NameChangeFormType.Omni, clens, localization, null, CurrName);
            omniNameChangeForm.StartPosition = FormStartPosition.CenterParent;
            // ShowDialog blocks here until the dialog closes. During that time the field lets
            // SetOmniData close it on disconnect.
            omniNameChangeForm.ShowDialog(this);
            // An empty result leaves the device and label unchanged.
            if (omniNameChangeForm.ReturnData != string.Empty) {
                omniAPI.SetOmniName(omniNameChangeForm.ReturnData);
                UpdateLabel(nameDataOmniLabel, omniNameChangeForm.ReturnData);
            }
            omniNameChangeForm = null;
        }
        /// <summary>
        /// Opens the modal channel dialog, starting from the channel shown in the label.
        /// </summary>
        private void changeOmniSelectionOmniButton_Click(object sender, EventArgs e)
        {
            int CurrOmniSelection = 1;

            // The default is 1 when the label holds the placeholder or text that int.Parse
            // rejects, because the exception is swallowed and CurrOmniSelection keeps its starting
            // value.
            try { CurrOmniSelection = omniSelectionDataOmniLabel.Text == UnknownText ? 1 : int.Parse(omniSelectionDataOmniLabel.Text); } catch { }

            changeOmniSelectionForm = new ChangeOmniSelectionForm(customFonts, clens, localization, CurrOmniSelection);

            changeOmniSelectionForm.StartPosition = FormStartPosition.CenterParent;
            changeOmniSelectionForm.ShowDialog(this);

            // The result is read before the field is cleared; a later SetOmniData then finds no
            // dialog to close.
            int RetValue = changeOmniSelectionForm.ReturnData;
            changeOmniSelectionForm = null;

            // A result of 0, or the channel already shown, sends nothing. Example: the label shows
            // 2 and the dialog returns 3, so the label changes to 3 and a background write of 3
            // starts.
            if (RetValue != 0 && RetValue != CurrOmniSelection) {
                UpdateLabel(omniSelectionDataOmniLabel, RetValue.ToString());
                // The label is updated before the background write has finished, so it shows the
                // requested channel even if that write fails.
                BackgroundWorker bgw = new BackgroundWorker();
                bgw.DoWork += SetOmniSelector_AsyncCall;
                bgw.RunWorkerAsync(RetValue);

                // The notice appears right after the job starts, so it can be on screen before the
                // device has applied the change.
                OmniMessageBox.Show_OmniSelectionChanged(customFonts, this, clens, localization);
            }
        }
        /// <summary>
        /// Runs on a BackgroundWorker thread-pool thread and unboxes the channel that
        /// RunWorkerAsync passed in.
        /// </summary>
        private void SetOmniSelector_AsyncCall(object sender, DoWorkEventArgs e)
        {
            int value = (int)e.Argument;
            omniAPI.SetOmniSelector(value, RadioNumber.RadioNumber_2);
        }

        /// <summary>
        /// Raised by the sensitivity slider; each change starts its own worker, so several quick
        /// moves can send several writes whose order is not fixed.
        /// </summary>
        private void SetSensitivityValue(float value)
        {
            BackgroundWorker bgw = new BackgroundWorker();
            bgw.DoWork += SetSensitivityValue_AsyncCall;
            bgw.RunWorkerAsync(value);
        }
        private void SetSensitivityValue_AsyncCall(object sender, DoWorkEventArgs e)
        {
            float value = (float)e.Argument;
            omniAPI.SetSensitivity(value);
        }

        /// <summary>
        /// Raised by the power bar's SetValueInHW event. It starts the write and then shows a
        /// notice about the change while the write may still be running.
        /// </summary>
        private void SetPowerLevel(int value)
        {
            BackgroundWorker bgw = new BackgroundWorker();
            bgw.DoWork += SetPowerLevel_AsyncCall;
            bgw.RunWorkerAsync(value);

            OmniMessageBox.Show_OmniPowerLevelChanged(customFonts, this, clens, localization);
        }
        /// <summary>
        /// The int is first cast to byte, keeping only its low eight bits, and then to the radio
        /// power enum; values 0 to 6 from the track bar pass through unchanged.
        /// </summary>
        private void SetPowerLevel_AsyncCall(object sender, DoWorkEventArgs e)
        {
            int value = (int)e.Argument;
            byte data = (byte)value;
            nrf_raft_tx_power_t power = (nrf_raft_tx_power_t)data;
            omniAPI.SetPowerLevel(power);
        }

        /// <summary>
        /// Sends the new checkbox state to the device in the background. Changes made by
        /// SetOmniData do not get here, because it detaches this handler around them.
        /// </summary>
        private void forwardOnlyOmniCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            BackgroundWorker bgw = new BackgroundWorker();
            bgw.DoWork += SetForwardOnlyMode_AsyncCall;
            bgw.RunWorkerAsync(forwardOnlyOmniCheckBox.Checked);
        }
        private void SetForwardOnlyMode_AsyncCall(object sender, DoWorkEventArgs e)
        {
            bool value = (bool)e.Argument;
            omniAPI.SetForwardOnlyMode(value);
        }

        /// <summary>
        /// Repaints the tooltip using HelpTextFont instead of the font in the incoming args. It
        /// rebuilds the args with the same graphics, bounds, text and colors, and then draws the
        /// background, border and text, centered vertically.
        /// </summary>
        private void omniToolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            DrawToolTipEventArgs t = new DrawToolTipEventArgs(e.Graphics, e.AssociatedWindow, e.AssociatedControl, e.Bounds, e.ToolTipText, omniToolTip.BackColor, omniToolTip.ForeColor, HelpTextFont);

            t.DrawBackground();
            t.DrawBorder();
            t.DrawText(TextFormatFlags.TextBoxControl | TextFormatFlags.VerticalCenter);
        }
        /// <summary>
        /// Sizes the popup for the three help icons. The text is measured in HelpTextFont and 5
        /// pixels are added each way; for example, a measured 200 by 40 becomes 205 by 45. Any
        /// other control returns early and keeps the default size.
        /// </summary>
        private void omniToolTip_Popup(object sender, PopupEventArgs e)
        {
            string text = string.Empty;

            if (e.AssociatedControl == forwardOnlyHelpPictureBox) {
                text = ForwardOnlyMouseOverText;
            } else if (e.AssociatedControl == powerLevelHelpPictureBox) {
                text = PowerLevelMouseOverText;
            } else if (e.AssociatedControl == sensitivityHelpPictureBox) {
                text = SensitivityMouseOverText;
            } else return;

            e.ToolTipSize = TextRenderer.MeasureText(text, HelpTextFont);
            e.ToolTipSize = new System.Drawing.Size(e.ToolTipSize.Width + 5, e.ToolTipSize.Height + 5);
        }
        #endregion

        /// <summary>
        /// Load fires once the panel is first about to be shown, so API data is fetched only after
        /// construction is complete.
        /// </summary>
        private void MediumOmniDataControl_Load(object sender, EventArgs e)
        {
            InitializeOmniAPIStuff();
        }

        #region Component Designer generated code ================================================================
        /// <summary>
        /// Designer-owned component container; only the designer code uses it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes only the designer container; the API subscription has to be removed separately
        /// through Destructor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a six-column, eleven-row main table with the status image and message
        /// at the top, the forward-only, power and sensitivity rows on the right, and caption and
        /// data label pairs below. The fonts and captions set here are replaced afterwards by
        /// SetFonts and SetText.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainOmniTableLayoutPanel = new OmniTableLayoutPanel();
            this.forwardOnlyOmniLabel = new OmniLabel();
            this.powerLevelOmniLabel = new OmniLabel();
            this.hWSerialNumberDataOmniLabel = new OmniLabel();
            this.hWSerialNumberOmniLabel = new OmniLabel();
            this.sensitivityOmniLabel = new OmniLabel();
            this.nameOmniLabel = new OmniLabel();
            this.serialNumberOmniLabel = new OmniLabel();
            this.macAddressOmniLabel = new OmniLabel();
            this.baseAddressOmniLabel = new OmniLabel();
            this.radioFirmwareOmniLabel = new OmniLabel();
            this.omniSelectionOmniLabel = new OmniLabel();
            this.firmwareOmniLabel = new OmniLabel();
            this.nameDataOmniLabel = new OmniLabel();
            this.serialNumberDataOmniLabel = new OmniLabel();
            this.macAddressDataOmniLabel = new OmniLabel();
            this.baseAddressDataOmniLabel = new OmniLabel();
            this.radioFirmwareDataOmniLabel = new OmniLabel();
            this.omniSelectionDataOmniLabel = new OmniLabel();
            this.firmwareDataOmniLabel = new OmniLabel();
            this.changeNameOmniButton = new OmniButton();
            this.changeOmniSelectionOmniButton = new OmniButton();
            this.statusPictureBox = new System.Windows.Forms.PictureBox();
            this.statusOmniLabel = new OmniLabel();
            this.sensitivityOmniTableLayoutPanel = new OmniTableLayoutPanel();
            this.sensitivityHelpPictureBox = new System.Windows.Forms.PictureBox();
            this.sensitivityOmniTrackBarWithLabel = new OmniTrackBarWithLabel();
            this.powerLevelOmniTableLayoutPanel = new OmniTableLayoutPanel();
            this.powerLevelHelpPictureBox = new System.Windows.Forms.PictureBox();
            this.powerLevelLowOmniLabel = new OmniLabel();
            this.powerLevelHighOmniLabel = new OmniLabel();
            this.powerLevelOmniTrackBar = new PowerLevelOmniTrackBar();
            this.forwardOnlyOmniTableLayoutPanel = new OmniTableLayoutPanel();
            this.forwardOnlyHelpPictureBox = new System.Windows.Forms.PictureBox();
            this.forwardOnlyOmniCheckBox = new OmniCheckBox();
            this.mainOmniTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusPictureBox)).BeginInit();
            this.sensitivityOmniTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sensitivityHelpPictureBox)).BeginInit();
            this.powerLevelOmniTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.powerLevelHelpPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.powerLevelOmniTrackBar)).BeginInit();
            this.forwardOnlyOmniTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.forwardOnlyHelpPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // mainOmniTableLayoutPanel
            // 
            this.mainOmniTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.mainOmniTableLayoutPanel.ColumnCount = 6;
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.mainOmniTableLayoutPanel.Controls.Add(this.forwardOnlyOmniLabel, 3, 2);
            this.mainOmniTableLayoutPanel.Controls.Add(this.powerLevelOmniLabel, 3, 3);
            this.mainOmniTableLayoutPanel.Controls.Add(this.hWSerialNumberDataOmniLabel, 4, 8);
            this.mainOmniTableLayoutPanel.Controls.Add(this.hWSerialNumberOmniLabel, 3, 8);
            this.mainOmniTableLayoutPanel.Controls.Add(this.sensitivityOmniLabel, 3, 4);
            this.mainOmniTableLayoutPanel.Controls.Add(this.nameOmniLabel, 1, 5);
            this.mainOmniTableLayoutPanel.Controls.Add(this.serialNumberOmniLabel, 1, 8);
            this.mainOmniTableLayoutPanel.Controls.Add(this.macAddressOmniLabel, 1, 9);
            this.mainOmniTableLayoutPanel.Controls.Add(this.baseAddressOmniLabel, 3, 9);
            this.mainOmniTableLayoutPanel.Controls.Add(this.radioFirmwareOmniLabel, 3, 7);
            this.mainOmniTableLayoutPanel.Controls.Add(this.omniSelectionOmniLabel, 1, 6);
            this.mainOmniTableLayoutPanel.Controls.Add(this.firmwareOmniLabel, 1, 7);
            this.mainOmniTableLayoutPanel.Controls.Add(this.nameDataOmniLabel, 2, 5);
            this.mainOmniTableLayoutPanel.Controls.Add(this.serialNumberDataOmniLabel, 2, 8);
            this.mainOmniTableLayoutPanel.Controls.Add(this.macAddressDataOmniLabel, 2, 9);
            this.mainOmniTableLayoutPanel.Controls.Add(this.baseAddressDataOmniLabel, 4, 9);
            this.mainOmniTableLayoutPanel.Controls.Add(this.radioFirmwareDataOmniLabel, 4, 7);
            this.mainOmniTableLayoutPanel.Controls.Add(this.omniSelectionDataOmniLabel, 2, 6);
            this.mainOmniTableLayoutPanel.Controls.Add(this.firmwareDataOmniLabel, 2, 7);
            this.mainOmniTableLayoutPanel.Controls.Add(this.changeNameOmniButton, 3, 5);
            this.mainOmniTableLayoutPanel.Controls.Add(this.changeOmniSelectionOmniButton, 3, 6);
            this.mainOmniTableLayoutPanel.Controls.Add(this.statusPictureBox, 1, 1);
            this.mainOmniTableLayoutPanel.Controls.Add(this.statusOmniLabel, 3, 1);
            this.mainOmniTableLayoutPanel.Controls.Add(this.sensitivityOmniTableLayoutPanel, 4, 4);
            this.mainOmniTableLayoutPanel.Controls.Add(this.powerLevelOmniTableLayoutPanel, 4, 3);
            this.mainOmniTableLayoutPanel.Controls.Add(this.forwardOnlyOmniTableLayoutPanel, 4, 2);
            this.mainOmniTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainOmniTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainOmniTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainOmniTableLayoutPanel.Name = "mainOmniTableLayoutPanel";
            this.mainOmniTableLayoutPanel.RowCount = 11;
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.mainOmniTableLayoutPanel.Size = new System.Drawing.Size(743, 496);
            this.mainOmniTableLayoutPanel.TabIndex = 0;
            // 
            // forwardOnlyOmniLabel
            // 
            this.forwardOnlyOmniLabel.AutoSize = true;
            this.forwardOnlyOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.forwardOnlyOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.forwardOnlyOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.forwardOnlyOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.forwardOnlyOmniLabel.Location = new System.Drawing.Point(371, 246);
            this.forwardOnlyOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.forwardOnlyOmniLabel.Name = "forwardOnlyOmniLabel";
            this.forwardOnlyOmniLabel.Size = new System.Drawing.Size(150, 30);
            this.forwardOnlyOmniLabel.TabIndex = 32;
            this.forwardOnlyOmniLabel.Text = "Forward Only:";
            this.forwardOnlyOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // powerLevelOmniLabel
            // 
            this.powerLevelOmniLabel.AutoSize = true;
            this.powerLevelOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.powerLevelOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.powerLevelOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.powerLevelOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.powerLevelOmniLabel.Location = new System.Drawing.Point(371, 276);
            this.powerLevelOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.powerLevelOmniLabel.Name = "powerLevelOmniLabel";
            this.powerLevelOmniLabel.Size = new System.Drawing.Size(150, 30);
            this.powerLevelOmniLabel.TabIndex = 31;
            this.powerLevelOmniLabel.Text = "Power Level:";
            this.powerLevelOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hWSerialNumberDataOmniLabel
            // 
            this.hWSerialNumberDataOmniLabel.AutoSize = true;
            this.hWSerialNumberDataOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.hWSerialNumberDataOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hWSerialNumberDataOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.hWSerialNumberDataOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.hWSerialNumberDataOmniLabel.Location = new System.Drawing.Point(521, 426);
            this.hWSerialNumberDataOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.hWSerialNumberDataOmniLabel.Name = "hWSerialNumberDataOmniLabel";
            this.hWSerialNumberDataOmniLabel.Size = new System.Drawing.Size(201, 30);
            this.hWSerialNumberDataOmniLabel.TabIndex = 30;
            this.hWSerialNumberDataOmniLabel.Text = "----";
            this.hWSerialNumberDataOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hWSerialNumberOmniLabel
            // 
            this.hWSerialNumberOmniLabel.AutoSize = true;
            this.hWSerialNumberOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.hWSerialNumberOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hWSerialNumberOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.hWSerialNumberOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.hWSerialNumberOmniLabel.Location = new System.Drawing.Point(371, 426);
            this.hWSerialNumberOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.hWSerialNumberOmniLabel.Name = "hWSerialNumberOmniLabel";
            this.hWSerialNumberOmniLabel.Size = new System.Drawing.Size(150, 30);
            this.hWSerialNumberOmniLabel.TabIndex = 29;
            this.hWSerialNumberOmniLabel.Text = "HW Serial Number:";
            this.hWSerialNumberOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sensitivityOmniLabel
            // 
            this.sensitivityOmniLabel.AutoSize = true;
            this.sensitivityOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.sensitivityOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sensitivityOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.sensitivityOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.sensitivityOmniLabel.Location = new System.Drawing.Point(371, 306);
            this.sensitivityOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.sensitivityOmniLabel.Name = "sensitivityOmniLabel";
            this.sensitivityOmniLabel.Size = new System.Drawing.Size(150, 30);
            this.sensitivityOmniLabel.TabIndex = 26;
            this.sensitivityOmniLabel.Text = "Tracking Sensitivity:";
            this.sensitivityOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nameOmniLabel
            // 
            this.nameOmniLabel.AutoSize = true;
            this.nameOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.nameOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nameOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.nameOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.nameOmniLabel.Location = new System.Drawing.Point(20, 336);
            this.nameOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.nameOmniLabel.Name = "nameOmniLabel";
            this.nameOmniLabel.Size = new System.Drawing.Size(150, 30);
            this.nameOmniLabel.TabIndex = 0;
            this.nameOmniLabel.Text = "Name:";
            this.nameOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // serialNumberOmniLabel
            // 
            this.serialNumberOmniLabel.AutoSize = true;
            this.serialNumberOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.serialNumberOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.serialNumberOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.serialNumberOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.serialNumberOmniLabel.Location = new System.Drawing.Point(20, 426);
            this.serialNumberOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.serialNumberOmniLabel.Name = "serialNumberOmniLabel";
            this.serialNumberOmniLabel.Size = new System.Drawing.Size(150, 30);
            this.serialNumberOmniLabel.TabIndex = 1;
            this.serialNumberOmniLabel.Text = "Serial Number:";
            this.serialNumberOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // macAddressOmniLabel
            // 
            this.macAddressOmniLabel.AutoSize = true;
            this.macAddressOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.macAddressOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.macAddressOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.macAddressOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.macAddressOmniLabel.Location = new System.Drawing.Point(20, 456);
            this.macAddressOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.macAddressOmniLabel.Name = "macAddressOmniLabel";
            this.macAddressOmniLabel.Size = new System.Drawing.Size(150, 30);
            this.macAddressOmniLabel.TabIndex = 2;
            this.macAddressOmniLabel.Text = "MAC Address:";
            this.macAddressOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // baseAddressOmniLabel
            // 
            this.baseAddressOmniLabel.AutoSize = true;
            this.baseAddressOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.baseAddressOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseAddressOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.baseAddressOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.baseAddressOmniLabel.Location = new System.Drawing.Point(371, 456);
            this.baseAddressOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.baseAddressOmniLabel.Name = "baseAddressOmniLabel";
            this.baseAddressOmniLabel.Size = new System.Drawing.Size(150, 30);
            this.baseAddressOmniLabel.TabIndex = 3;
            this.baseAddressOmniLabel.Text = "Base Address:";
            this.baseAddressOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioFirmwareOmniLabel
            // 
            this.radioFirmwareOmniLabel.AutoSize = true;
            this.radioFirmwareOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.radioFirmwareOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioFirmwareOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.radioFirmwareOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.radioFirmwareOmniLabel.Location = new System.Drawing.Point(371, 396);
            this.radioFirmwareOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.radioFirmwareOmniLabel.Name = "radioFirmwareOmniLabel";
            this.radioFirmwareOmniLabel.Size = new System.Drawing.Size(150, 30);
            this.radioFirmwareOmniLabel.TabIndex = 4;
            this.radioFirmwareOmniLabel.Text = "Radio Firmware:";
            this.radioFirmwareOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniSelectionOmniLabel
            // 
            this.omniSelectionOmniLabel.AutoSize = true;
            this.omniSelectionOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.omniSelectionOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniSelectionOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.omniSelectionOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.omniSelectionOmniLabel.Location = new System.Drawing.Point(20, 366);
            this.omniSelectionOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.omniSelectionOmniLabel.Name = "omniSelectionOmniLabel";
            this.omniSelectionOmniLabel.Size = new System.Drawing.Size(150, 30);
            this.omniSelectionOmniLabel.TabIndex = 5;
            this.omniSelectionOmniLabel.Text = "Omni Radio Channel:";
            this.omniSelectionOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // firmwareOmniLabel
            // 
            this.firmwareOmniLabel.AutoSize = true;
            this.firmwareOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.firmwareOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.firmwareOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.firmwareOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.firmwareOmniLabel.Location = new System.Drawing.Point(20, 396);
            this.firmwareOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.firmwareOmniLabel.Name = "firmwareOmniLabel";
            this.firmwareOmniLabel.Size = new System.Drawing.Size(150, 30);
            this.firmwareOmniLabel.TabIndex = 8;
            this.firmwareOmniLabel.Text = "Firmware:";
            this.firmwareOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nameDataOmniLabel
            // 
            this.nameDataOmniLabel.AutoSize = true;
            this.nameDataOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.nameDataOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nameDataOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.nameDataOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.nameDataOmniLabel.Location = new System.Drawing.Point(170, 336);
            this.nameDataOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.nameDataOmniLabel.Name = "nameDataOmniLabel";
            this.nameDataOmniLabel.Size = new System.Drawing.Size(201, 30);
            this.nameDataOmniLabel.TabIndex = 11;
            this.nameDataOmniLabel.Text = "----";
            this.nameDataOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // serialNumberDataOmniLabel
            // 
            this.serialNumberDataOmniLabel.AutoSize = true;
            this.serialNumberDataOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.serialNumberDataOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.serialNumberDataOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.serialNumberDataOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.serialNumberDataOmniLabel.Location = new System.Drawing.Point(170, 426);
            this.serialNumberDataOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.serialNumberDataOmniLabel.Name = "serialNumberDataOmniLabel";
            this.serialNumberDataOmniLabel.Size = new System.Drawing.Size(201, 30);
            this.serialNumberDataOmniLabel.TabIndex = 12;
            this.serialNumberDataOmniLabel.Text = "----";
            this.serialNumberDataOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // macAddressDataOmniLabel
            // 
            this.macAddressDataOmniLabel.AutoSize = true;
            this.macAddressDataOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.macAddressDataOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.macAddressDataOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.macAddressDataOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.macAddressDataOmniLabel.Location = new System.Drawing.Point(170, 456);
            this.macAddressDataOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.macAddressDataOmniLabel.Name = "macAddressDataOmniLabel";
            this.macAddressDataOmniLabel.Size = new System.Drawing.Size(201, 30);
            this.macAddressDataOmniLabel.TabIndex = 13;
            this.macAddressDataOmniLabel.Text = "----";
            this.macAddressDataOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // baseAddressDataOmniLabel
            // 
            this.baseAddressDataOmniLabel.AutoSize = true;
            this.baseAddressDataOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.baseAddressDataOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseAddressDataOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.baseAddressDataOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.baseAddressDataOmniLabel.Location = new System.Drawing.Point(521, 456);
            this.baseAddressDataOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.baseAddressDataOmniLabel.Name = "baseAddressDataOmniLabel";
            this.baseAddressDataOmniLabel.Size = new System.Drawing.Size(201, 30);
            this.baseAddressDataOmniLabel.TabIndex = 14;
            this.baseAddressDataOmniLabel.Text = "----";
            this.baseAddressDataOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioFirmwareDataOmniLabel
            // 
            this.radioFirmwareDataOmniLabel.AutoSize = true;
            this.radioFirmwareDataOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.radioFirmwareDataOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioFirmwareDataOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.radioFirmwareDataOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.radioFirmwareDataOmniLabel.Location = new System.Drawing.Point(521, 396);
            this.radioFirmwareDataOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.radioFirmwareDataOmniLabel.Name = "radioFirmwareDataOmniLabel";
            this.radioFirmwareDataOmniLabel.Size = new System.Drawing.Size(201, 30);
            this.radioFirmwareDataOmniLabel.TabIndex = 15;
            this.radioFirmwareDataOmniLabel.Text = "----";
            this.radioFirmwareDataOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniSelectionDataOmniLabel
            // 
            this.omniSelectionDataOmniLabel.AutoSize = true;
            this.omniSelectionDataOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.omniSelectionDataOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniSelectionDataOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.omniSelectionDataOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.omniSelectionDataOmniLabel.Location = new System.Drawing.Point(170, 366);
            this.omniSelectionDataOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.omniSelectionDataOmniLabel.Name = "omniSelectionDataOmniLabel";
            this.omniSelectionDataOmniLabel.Size = new System.Drawing.Size(201, 30);
            this.omniSelectionDataOmniLabel.TabIndex = 16;
            this.omniSelectionDataOmniLabel.Text = "----";
            this.omniSelectionDataOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // firmwareDataOmniLabel
            // 
            this.firmwareDataOmniLabel.AutoSize = true;
            this.firmwareDataOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.firmwareDataOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.firmwareDataOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.firmwareDataOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.firmwareDataOmniLabel.Location = new System.Drawing.Point(170, 396);
            this.firmwareDataOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.firmwareDataOmniLabel.Name = "firmwareDataOmniLabel";
            this.firmwareDataOmniLabel.Size = new System.Drawing.Size(201, 30);
            this.firmwareDataOmniLabel.TabIndex = 19;
            this.firmwareDataOmniLabel.Text = "----";
            this.firmwareDataOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // changeNameOmniButton
            // 
            this.changeNameOmniButton.AutoSize = true;
            this.changeNameOmniButton.BackColor = System.Drawing.Color.Transparent;
            this.mainOmniTableLayoutPanel.SetColumnSpan(this.changeNameOmniButton, 2);
            this.changeNameOmniButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.changeNameOmniButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.changeNameOmniButton.Font = new System.Drawing.Font("Lato Black", 10F, System.Drawing.FontStyle.Bold);
            this.changeNameOmniButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.changeNameOmniButton.Location = new System.Drawing.Point(373, 338);
            this.changeNameOmniButton.Margin = new System.Windows.Forms.Padding(2);
            this.changeNameOmniButton.Name = "changeNameOmniButton";
            this.changeNameOmniButton.Size = new System.Drawing.Size(347, 26);
            this.changeNameOmniButton.TabIndex = 9;
            this.changeNameOmniButton.TabStop = true;
            this.changeNameOmniButton.Text = "Change Name";
            this.changeNameOmniButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.changeNameOmniButton.Click += new System.EventHandler(this.changeNameOmniButton_Click);
            // 
            // changeOmniSelectionOmniButton
            // 
            this.changeOmniSelectionOmniButton.AutoSize = true;
            this.changeOmniSelectionOmniButton.BackColor = System.Drawing.Color.Transparent;
            this.mainOmniTableLayoutPanel.SetColumnSpan(this.changeOmniSelectionOmniButton, 2);
            this.changeOmniSelectionOmniButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.changeOmniSelectionOmniButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.changeOmniSelectionOmniButton.Font = new System.Drawing.Font("Lato Black", 10F, System.Drawing.FontStyle.Bold);
            this.changeOmniSelectionOmniButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.changeOmniSelectionOmniButton.Location = new System.Drawing.Point(373, 368);
            this.changeOmniSelectionOmniButton.Margin = new System.Windows.Forms.Padding(2);
            this.changeOmniSelectionOmniButton.Name = "changeOmniSelectionOmniButton";
            this.changeOmniSelectionOmniButton.Size = new System.Drawing.Size(347, 26);
            this.changeOmniSelectionOmniButton.TabIndex = 10;
            this.changeOmniSelectionOmniButton.TabStop = true;
            this.changeOmniSelectionOmniButton.Text = "Change Omni Radio Channel";
            this.changeOmniSelectionOmniButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.changeOmniSelectionOmniButton.Click += new System.EventHandler(this.changeOmniSelectionOmniButton_Click);
            // 
            // statusPictureBox
            // 
            this.mainOmniTableLayoutPanel.SetColumnSpan(this.statusPictureBox, 2);
            this.statusPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusPictureBox.Location = new System.Drawing.Point(20, 10);
            this.statusPictureBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.statusPictureBox.Name = "statusPictureBox";
            this.mainOmniTableLayoutPanel.SetRowSpan(this.statusPictureBox, 4);
            this.statusPictureBox.Size = new System.Drawing.Size(351, 316);
            this.statusPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.statusPictureBox.TabIndex = 24;
            this.statusPictureBox.TabStop = false;
            // 
            // statusOmniLabel
            // 
            this.statusOmniLabel.AutoSize = true;
            this.statusOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.mainOmniTableLayoutPanel.SetColumnSpan(this.statusOmniLabel, 2);
            this.statusOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.statusOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.statusOmniLabel.Location = new System.Drawing.Point(371, 10);
            this.statusOmniLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.statusOmniLabel.Name = "statusOmniLabel";
            this.statusOmniLabel.Size = new System.Drawing.Size(351, 226);
            this.statusOmniLabel.TabIndex = 25;
            this.statusOmniLabel.Text = "Never Forget";
            this.statusOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sensitivityOmniTableLayoutPanel
            // 
            this.sensitivityOmniTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.sensitivityOmniTableLayoutPanel.ColumnCount = 2;
            this.sensitivityOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sensitivityOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.sensitivityOmniTableLayoutPanel.Controls.Add(this.sensitivityHelpPictureBox, 1, 0);
            this.sensitivityOmniTableLayoutPanel.Controls.Add(this.sensitivityOmniTrackBarWithLabel, 0, 0);
            this.sensitivityOmniTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sensitivityOmniTableLayoutPanel.Location = new System.Drawing.Point(521, 306);
            this.sensitivityOmniTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.sensitivityOmniTableLayoutPanel.Name = "sensitivityOmniTableLayoutPanel";
            this.sensitivityOmniTableLayoutPanel.RowCount = 1;
            this.sensitivityOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sensitivityOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.sensitivityOmniTableLayoutPanel.Size = new System.Drawing.Size(201, 30);
            this.sensitivityOmniTableLayoutPanel.TabIndex = 28;
            // 
            // sensitivityHelpPictureBox
            // 
            this.sensitivityHelpPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sensitivityHelpPictureBox.Location = new System.Drawing.Point(173, 2);
            this.sensitivityHelpPictureBox.Margin = new System.Windows.Forms.Padding(2);
            this.sensitivityHelpPictureBox.Name = "sensitivityHelpPictureBox";
            this.sensitivityHelpPictureBox.Size = new System.Drawing.Size(26, 26);
            this.sensitivityHelpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.sensitivityHelpPictureBox.TabIndex = 27;
            this.sensitivityHelpPictureBox.TabStop = false;
            // 
            // sensitivityOmniTrackBarWithLabel
            // 
            this.sensitivityOmniTrackBarWithLabel.BackColor = System.Drawing.Color.Transparent;
            this.sensitivityOmniTrackBarWithLabel.ColumnCount = 2;
            for (int i = 0; i < 24; i++)
            {
                this.sensitivityOmniTrackBarWithLabel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
                this.sensitivityOmniTrackBarWithLabel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            }
            for (int i = 0; i < 8; i++)
            {
                this.sensitivityOmniTrackBarWithLabel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
                this.sensitivityOmniTrackBarWithLabel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            }
            this.sensitivityOmniTrackBarWithLabel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.sensitivityOmniTrackBarWithLabel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.sensitivityOmniTrackBarWithLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sensitivityOmniTrackBarWithLabel.Location = new System.Drawing.Point(0, 0);
            this.sensitivityOmniTrackBarWithLabel.Margin = new System.Windows.Forms.Padding(0);
            this.sensitivityOmniTrackBarWithLabel.Name = "sensitivityOmniTrackBarWithLabel";
            this.sensitivityOmniTrackBarWithLabel.RowCount = 1;
            for (int i = 0; i < 35; i++)
            {
                this.sensitivityOmniTrackBarWithLabel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            }
            this.sensitivityOmniTrackBarWithLabel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.sensitivityOmniTrackBarWithLabel.Size = new System.Drawing.Size(171, 30);
            this.sensitivityOmniTrackBarWithLabel.TabIndex = 8;
            // 
            // powerLevelOmniTableLayoutPanel
            // 
            this.powerLevelOmniTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.powerLevelOmniTableLayoutPanel.ColumnCount = 4;
            this.powerLevelOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.powerLevelOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.powerLevelOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.powerLevelOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.powerLevelOmniTableLayoutPanel.Controls.Add(this.powerLevelHelpPictureBox, 3, 0);
            this.powerLevelOmniTableLayoutPanel.Controls.Add(this.powerLevelLowOmniLabel, 0, 0);
            this.powerLevelOmniTableLayoutPanel.Controls.Add(this.powerLevelHighOmniLabel, 2, 0);
            this.powerLevelOmniTableLayoutPanel.Controls.Add(this.powerLevelOmniTrackBar, 1, 0);
            this.powerLevelOmniTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.powerLevelOmniTableLayoutPanel.Location = new System.Drawing.Point(521, 276);
            this.powerLevelOmniTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.powerLevelOmniTableLayoutPanel.Name = "powerLevelOmniTableLayoutPanel";
            this.powerLevelOmniTableLayoutPanel.RowCount = 1;
            this.powerLevelOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.powerLevelOmniTableLayoutPanel.Size = new System.Drawing.Size(201, 30);
            this.powerLevelOmniTableLayoutPanel.TabIndex = 35;
            // 
            // powerLevelHelpPictureBox
            // 
            this.powerLevelHelpPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.powerLevelHelpPictureBox.Location = new System.Drawing.Point(173, 2);
            this.powerLevelHelpPictureBox.Margin = new System.Windows.Forms.Padding(2);
            this.powerLevelHelpPictureBox.Name = "powerLevelHelpPictureBox";
            this.powerLevelHelpPictureBox.Size = new System.Drawing.Size(26, 26);
            this.powerLevelHelpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.powerLevelHelpPictureBox.TabIndex = 28;
            this.powerLevelHelpPictureBox.TabStop = false;
            // 
            // powerLevelLowOmniLabel
            // 
            this.powerLevelLowOmniLabel.AutoSize = true;
            this.powerLevelLowOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.powerLevelLowOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.powerLevelLowOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.powerLevelLowOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.powerLevelLowOmniLabel.Location = new System.Drawing.Point(0, 0);
            this.powerLevelLowOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.powerLevelLowOmniLabel.Name = "powerLevelLowOmniLabel";
            this.powerLevelLowOmniLabel.Size = new System.Drawing.Size(35, 30);
            this.powerLevelLowOmniLabel.TabIndex = 29;
            this.powerLevelLowOmniLabel.Text = "Low";
            this.powerLevelLowOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // powerLevelHighOmniLabel
            // 
            this.powerLevelHighOmniLabel.AutoSize = true;
            this.powerLevelHighOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.powerLevelHighOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.powerLevelHighOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.powerLevelHighOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.powerLevelHighOmniLabel.Location = new System.Drawing.Point(136, 0);
            this.powerLevelHighOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.powerLevelHighOmniLabel.Name = "powerLevelHighOmniLabel";
            this.powerLevelHighOmniLabel.Size = new System.Drawing.Size(35, 30);
            this.powerLevelHighOmniLabel.TabIndex = 30;
            this.powerLevelHighOmniLabel.Text = "Hi";
            this.powerLevelHighOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // powerLevelOmniTrackBar
            // 
            this.powerLevelOmniTrackBar.BackColor = System.Drawing.Color.Black;
            this.powerLevelOmniTrackBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.powerLevelOmniTrackBar.LargeChange = 1;
            this.powerLevelOmniTrackBar.Location = new System.Drawing.Point(35, 0);
            this.powerLevelOmniTrackBar.Margin = new System.Windows.Forms.Padding(0);
            this.powerLevelOmniTrackBar.Maximum = 6;
            this.powerLevelOmniTrackBar.Name = "powerLevelOmniTrackBar";
            this.powerLevelOmniTrackBar.Size = new System.Drawing.Size(101, 30);
            this.powerLevelOmniTrackBar.TabIndex = 7;
            this.powerLevelOmniTrackBar.Value = 6;
            // 
            // forwardOnlyOmniTableLayoutPanel
            // 
            this.forwardOnlyOmniTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.forwardOnlyOmniTableLayoutPanel.ColumnCount = 2;
            this.forwardOnlyOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.forwardOnlyOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.forwardOnlyOmniTableLayoutPanel.Controls.Add(this.forwardOnlyHelpPictureBox, 1, 0);
            this.forwardOnlyOmniTableLayoutPanel.Controls.Add(this.forwardOnlyOmniCheckBox, 0, 0);
            this.forwardOnlyOmniTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.forwardOnlyOmniTableLayoutPanel.Location = new System.Drawing.Point(521, 246);
            this.forwardOnlyOmniTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.forwardOnlyOmniTableLayoutPanel.Name = "forwardOnlyOmniTableLayoutPanel";
            this.forwardOnlyOmniTableLayoutPanel.RowCount = 1;
            this.forwardOnlyOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.forwardOnlyOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.forwardOnlyOmniTableLayoutPanel.Size = new System.Drawing.Size(201, 30);
            this.forwardOnlyOmniTableLayoutPanel.TabIndex = 36;
            // 
            // forwardOnlyHelpPictureBox
            // 
            this.forwardOnlyHelpPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.forwardOnlyHelpPictureBox.Location = new System.Drawing.Point(173, 2);
            this.forwardOnlyHelpPictureBox.Margin = new System.Windows.Forms.Padding(2);
            this.forwardOnlyHelpPictureBox.Name = "forwardOnlyHelpPictureBox";
            this.forwardOnlyHelpPictureBox.Size = new System.Drawing.Size(26, 26);
            this.forwardOnlyHelpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.forwardOnlyHelpPictureBox.TabIndex = 35;
            this.forwardOnlyHelpPictureBox.TabStop = false;
            // 
            // forwardOnlyOmniCheckBox
            // 
            this.forwardOnlyOmniCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.forwardOnlyOmniCheckBox.AutoSize = true;
            this.forwardOnlyOmniCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.forwardOnlyOmniCheckBox.Font = new System.Drawing.Font("Lato", 10F);
            this.forwardOnlyOmniCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.forwardOnlyOmniCheckBox.Location = new System.Drawing.Point(10, 0);
            this.forwardOnlyOmniCheckBox.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.forwardOnlyOmniCheckBox.Name = "forwardOnlyOmniCheckBox";
            this.forwardOnlyOmniCheckBox.Size = new System.Drawing.Size(15, 30);
            this.forwardOnlyOmniCheckBox.TabIndex = 6;
            this.forwardOnlyOmniCheckBox.UseVisualStyleBackColor = false;
            // 
            // MediumOmniDataControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.mainOmniTableLayoutPanel);
            this.DoubleBuffered = true;
            this.Name = "MediumOmniDataControl";
            this.Size = new System.Drawing.Size(743, 496);
            this.Load += new System.EventHandler(this.MediumOmniDataControl_Load);
            this.mainOmniTableLayoutPanel.ResumeLayout(false);
            this.mainOmniTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusPictureBox)).EndInit();
            this.sensitivityOmniTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sensitivityHelpPictureBox)).EndInit();
            this.powerLevelOmniTableLayoutPanel.ResumeLayout(false);
            this.powerLevelOmniTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.powerLevelHelpPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.powerLevelOmniTrackBar)).EndInit();
            this.forwardOnlyOmniTableLayoutPanel.ResumeLayout(false);
            this.forwardOnlyOmniTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.forwardOnlyHelpPictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        private OmniTableLayoutPanel mainOmniTableLayoutPanel;
        private OmniLabel nameOmniLabel;
        private OmniLabel serialNumberOmniLabel;
        private OmniLabel macAddressOmniLabel;
        private OmniLabel baseAddressOmniLabel;
        private OmniLabel radioFirmwareOmniLabel;
        private OmniLabel omniSelectionOmniLabel;
        private OmniLabel firmwareOmniLabel;
        private OmniLabel nameDataOmniLabel;
        private OmniLabel serialNumberDataOmniLabel;
        private OmniLabel macAddressDataOmniLabel;
        private OmniLabel baseAddressDataOmniLabel;
        private OmniLabel radioFirmwareDataOmniLabel;
        private OmniLabel omniSelectionDataOmniLabel;
        private OmniLabel firmwareDataOmniLabel;
        private OmniButton changeNameOmniButton;
        private OmniButton changeOmniSelectionOmniButton;
        private System.Windows.Forms.PictureBox statusPictureBox;
        /// <summary>
        /// Its designer text is replaced on the first refresh by GetStatusText or the disconnected
        /// message.
        /// </summary>
        private OmniLabel statusOmniLabel;
        private OmniLabel sensitivityOmniLabel;
        /// <summary>
        /// Composite slider that has its own mouse, close and value events, wired in
        /// InitializeOtherComponents and InitializeOmniAPIStuff.
        /// </summary>
        private OmniTrackBarWithLabel sensitivityOmniTrackBarWithLabel;
        private System.Windows.Forms.PictureBox sensitivityHelpPictureBox;
        private OmniTableLayoutPanel sensitivityOmniTableLayoutPanel;
        private OmniLabel hWSerialNumberOmniLabel;
        private OmniLabel hWSerialNumberDataOmniLabel;
        private OmniLabel forwardOnlyOmniLabel;
        private OmniLabel powerLevelOmniLabel;
        /// <summary>
        /// Its CheckedChanged handler is attached in code rather than in the designer, so
        /// SetOmniData can detach and reattach it.
        /// </summary>
        private OmniCheckBox forwardOnlyOmniCheckBox;
        private OmniTableLayoutPanel powerLevelOmniTableLayoutPanel;
        private System.Windows.Forms.PictureBox powerLevelHelpPictureBox;
        private OmniLabel powerLevelLowOmniLabel;
        private OmniLabel powerLevelHighOmniLabel;
        /// <summary>
        /// The designer gives it a range of 0 to 6 starting at 6; SetOmniData overwrites that with
        /// the device value, or with 0 when not connected.
        /// </summary>
        private PowerLevelOmniTrackBar powerLevelOmniTrackBar;
        private OmniTableLayoutPanel forwardOnlyOmniTableLayoutPanel;
        private System.Windows.Forms.PictureBox forwardOnlyHelpPictureBox;
        #endregion
    }
}
