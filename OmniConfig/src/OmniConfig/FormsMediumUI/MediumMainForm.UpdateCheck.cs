/*
 * Works out, from an update data file, which updates apply to this application, the connected Omni
 * and its left and right pods, and then installs the selected ones. ProcessUpdatesDataFile
 * refreshes the omniInfo and podInfo snapshots, records each device's update and incompatibility
 * state both in omniAPI and in those snapshots, sets OverallUpdateStatus and returns the gathered
 * error messages. UpdateOCUpdateImage then shows OverallUpdateStatus as an icon column and tooltip
 * in the upper layout panel. UpdateSystem, a background worker handler, updates each device in a
 * fixed order, stops at the first failed step, and finally invokes EndUpdate_SetUIElements on the
 * UI thread to undo what StartingUpdate_SetUIElements set up. Its last step, Update_OmniConnect,
 * downloads and verifies the application installer, launches it through cmd.exe and closes the
 * program.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Media;
using System.Diagnostics;
using Microsoft.Win32;
using System.Security.Cryptography;

using TelbeRex.rest;
using OmniEngine;
using OmniHid;
using OmniConfig;

namespace OmniConfig.FormsMediumUI
{
    internal partial class MediumMainForm : MainForm
    {
        /// <summary>
        /// Returns every non-empty error message as "label;message" pairs joined by ';', and as
        /// side effects replaces omniInfo and podInfo, pushes per-device update and incompatibility
        /// state to omniAPI and sets OverallUpdateStatus.
        /// </summary>
        private string ProcessUpdatesDataFile(UpdatesDataFile dataFile)
        {
            try
            {
                // An empty string means "no message" and keeps that device's entry out of the
                // returned string.
                string OC_error = string.Empty;
                string Omni_error = string.Empty;
                string OmniRadio_error = string.Empty;
                string OmniRadioSettings_error = string.Empty;
                string Pod1Radio_error = string.Empty;
                string Pod1RadioSettings_error = string.Empty;
                string Pod2Radio_error = string.Empty;
                string Pod2RadioSettings_error = string.Empty;

                // Each status starts at NoUpdateAvailable, so a device that is never checked
                // (absent, disconnected, or a wireless pod's settings) can never raise the overall
                // status.
                DeviceUpdateStatus OC_status = DeviceUpdateStatus.NoUpdateAvailable;
                DeviceUpdateStatus Omni_status = DeviceUpdateStatus.NoUpdateAvailable;
                DeviceUpdateStatus OmniRadio_status = DeviceUpdateStatus.NoUpdateAvailable;
                DeviceUpdateStatus OmniRadioSettings_status = DeviceUpdateStatus.NoUpdateAvailable;
                DeviceUpdateStatus Pod1Radio_status = DeviceUpdateStatus.NoUpdateAvailable;
                DeviceUpdateStatus Pod1RadioSettings_status = DeviceUpdateStatus.NoUpdateAvailable;
                DeviceUpdateStatus Pod2Radio_status = DeviceUpdateStatus.NoUpdateAvailable;
                DeviceUpdateStatus Pod2RadioSettings_status = DeviceUpdateStatus.NoUpdateAvailable;

                // The data file's radio settings are handed to the API before the Omni and pod
                // snapshots are read below.
                omniAPI.SetRadioSettings(dataFile.GetRadioSettingsForConfigFile());

                // Both fields are replaced with fresh snapshots on every call, and the code below
                // edits these snapshots in place so the UI copy matches what was sent to omniAPI.
                omniInfo = new OmniInfoLimited(omniAPI.GetOmniData());
                podInfo = new PodsInfoLimited(omniAPI.GetAllPodData());

                //always check
                OC_status = dataFile.GetState_OmniConnect(Application.ProductVersion);
                // The application check depends only on Application.ProductVersion, so it runs
                // even with no device attached.
                OC_error = dataFile.GetErrorMessage_OmniConnect(Application.ProductVersion);

                #region check omni
                // These keep false and empty strings when the Omni block is skipped, and are still
                // passed to the pod validity checks further down.
                bool omniConnected = false;
                string Omni_FWVer = string.Empty;
                string OmniRadio_FWVer = string.Empty;
                string OmniRadioSettings_Ver = string.Empty;

                // An Omni already marked Incompatible is let in as well, so it is re-evaluated and
                // can go back to Connected if the data file now accepts its versions.
                if (omniInfo != null && (OmniInfoLimited.IsOmniStatusConnected(omniInfo.ConnectionStatus) || omniInfo.Error == OmniErrors.Incompatible))
                {
                    Omni_status = dataFile.GetState_Omni(omniInfo.FirmwareVersion, omniInfo.HWVersion);
                    OmniRadio_status = dataFile.GetState_OmniRadio(omniInfo.RadioFirmwareVersion, omniInfo.HWVersion);
                    OmniRadioSettings_status = dataFile.GetState_OmniRadioSettings(omniInfo.RadioSettingsVersion, omniInfo.HWVersion);

                    // The three Omni states combine by precedence: any critical wins, then any
                    // plain update, else none; for example Omni_status UpdateAvailable with
                    // OmniRadio_status CriticalUpdateAvailable yields CriticalUpdateAvailable.
                    if(Omni_status == DeviceUpdateStatus.CriticalUpdateAvailable || OmniRadio_status == DeviceUpdateStatus.CriticalUpdateAvailable || OmniRadioSettings_status == DeviceUpdateStatus.CriticalUpdateAvailable)
                    {
                        omniAPI.SetOmniUpdateStatus(DeviceUpdateStatus.CriticalUpdateAvailable);
                        omniInfo.UpdateStatus = DeviceUpdateStatus.CriticalUpdateAvailable;
                    }
                    else if(Omni_status == DeviceUpdateStatus.UpdateAvailable || OmniRadio_status == DeviceUpdateStatus.UpdateAvailable || OmniRadioSettings_status == DeviceUpdateStatus.UpdateAvailable)
                    {
                        omniAPI.SetOmniUpdateStatus(DeviceUpdateStatus.UpdateAvailable);
                        omniInfo.UpdateStatus = DeviceUpdateStatus.UpdateAvailable;
                    }
                    else
                    {
                        omniAPI.SetOmniUpdateStatus(DeviceUpdateStatus.NoUpdateAvailable);
                        omniInfo.UpdateStatus = DeviceUpdateStatus.NoUpdateAvailable;
                    }

                    omniConnected = true;
                    Omni_FWVer = omniInfo.FirmwareVersion;
                    OmniRadio_FWVer = omniInfo.RadioFirmwareVersion;
                    OmniRadioSettings_Ver = omniInfo.RadioSettingsVersion;

                    // Validity depends on the application version together with all three Omni
                    // versions; the result goes to omniAPI and is mirrored locally as
                    // Incompatible/Error or OK/Connected.
                    bool invalidOmni = !dataFile.IsOmniDeviceValid(Application.ProductVersion, omniConnected, Omni_FWVer, OmniRadio_FWVer, OmniRadioSettings_Ver);
                    omniAPI.SetOmniErrorState_Incompatibility(invalidOmni);
                    omniInfo.Error      = invalidOmni ? OmniErrors.Incompatible : OmniErrors.OK;
                    omniInfo.ConnectionStatus = invalidOmni ? OmniConnectionStatus.Error : OmniConnectionStatus.Connected;
                }

                // Runs after the block above, so it sees the rewritten ConnectionStatus; an Omni
                // in Error still gets its messages, and only Disconnected skips them.
                if (omniInfo != null && !(omniInfo.ConnectionStatus == OmniConnectionStatus.Disconnected))
                {
                    //always check
                    Omni_error = dataFile.GetErrorMessage_Omni(omniInfo.FirmwareVersion);
                    OmniRadio_error = dataFile.GetErrorMessage_OmniRadio(omniInfo.RadioFirmwareVersion);
                    OmniRadioSettings_error = dataFile.GetErrorMessage_RadioSettings(omniInfo.RadioSettingsVersion);
                }
                #endregion
                #region check left pod
                // The left pod is handled before the right, and both use the Omni values captured
                // above.
                if (podInfo != null)
                {
                    bool podLeftDataForValidCheck;
                    bool isInvalidPodDevice;

                    // Entry mirrors the Omni case: a connected single pod, or one already flagged
                    // Incompatible so it can be re-checked.
                    if (podInfo.Left != null && (podInfo.Left.Status == PodStatus.Wired_SinglePod ||
                                                 podInfo.Left.Status == PodStatus.Wireless_SinglePod ||
                                                 podInfo.Left.Error == OmniErrors.Incompatible))
                    {
                        Pod1Radio_status = dataFile.GetState_PodRadio(podInfo.Left.RadioFirmwareVersion, podInfo.Left.HWVersion);
                        // Only a non-wireless pod gets a radio settings state; a wireless one
                        // keeps NoUpdateAvailable for its settings.
                        if (!(podInfo.Left.Status == PodStatus.Wireless_SinglePod)) Pod1RadioSettings_status = dataFile.GetState_PodRadioSettings(podInfo.Left.RadioSettingsVersion, podInfo.Left.HWVersion);

                        // USBConnection, not Status, chooses the wired or wireless path; the wired
                        // path rolls up radio and radio settings, the wireless path only the radio
                        // state.
                        if (podInfo.Left.USBConnection)
                        {
                            if(Pod1Radio_status == DeviceUpdateStatus.CriticalUpdateAvailable || Pod1RadioSettings_status== DeviceUpdateStatus.CriticalUpdateAvailable)
                            {
                                // The pod's MAC identifies which pod the API should update.
                                omniAPI.SetPodUpdateStatus(podInfo.Left.MAC, DeviceUpdateStatus.CriticalUpdateAvailable);
                                podInfo.Left.UpdateStatus = DeviceUpdateStatus.CriticalUpdateAvailable;
                            }
                            else if (Pod1Radio_status == DeviceUpdateStatus.UpdateAvailable || Pod1RadioSettings_status == DeviceUpdateStatus.UpdateAvailable)
                            {
                                omniAPI.SetPodUpdateStatus(podInfo.Left.MAC, DeviceUpdateStatus.UpdateAvailable);
                                podInfo.Left.UpdateStatus = DeviceUpdateStatus.UpdateAvailable;
                            }
                            else
                            {
                                omniAPI.SetPodUpdateStatus(podInfo.Left.MAC, DeviceUpdateStatus.NoUpdateAvailable);
                                podInfo.Left.UpdateStatus = DeviceUpdateStatus.NoUpdateAvailable;
                            }

                            // A pod's validity also depends on whether the Omni was connected and
                            // on its versions, which are empty strings when the Omni block was
                            // skipped.
                            podLeftDataForValidCheck = omniConnected;
                            isInvalidPodDevice = !dataFile.IsPodDeviceValid_Wired(Application.ProductVersion, podLeftDataForValidCheck, Omni_FWVer, OmniRadio_FWVer, OmniRadioSettings_Ver, true, podInfo.Left.RadioFirmwareVersion, podInfo.Left.RadioSettingsVersion);
                            // After this the pod's Status is either Error or the status matching
                            // its connection path.
                            omniAPI.SetPodErrorState_Incompatibility(podInfo.Left.MAC, isInvalidPodDevice);
                            podInfo.Left.Error  = isInvalidPodDevice ? OmniErrors.Incompatible : OmniErrors.OK;
                            podInfo.Left.Status = isInvalidPodDevice ? PodStatus.Error : PodStatus.Wired_SinglePod;
                        }
                        else
                        {
                            //Wireless
                            if(Pod1Radio_status == DeviceUpdateStatus.CriticalUpdateAvailable)
                            {
                                omniAPI.SetPodUpdateStatus(podInfo.Left.MAC, DeviceUpdateStatus.CriticalUpdateAvailable);
                                podInfo.Left.UpdateStatus = DeviceUpdateStatus.CriticalUpdateAvailable;
                            }
                            else if (Pod1Radio_status == DeviceUpdateStatus.UpdateAvailable)
                            {
                                omniAPI.SetPodUpdateStatus(podInfo.Left.MAC, DeviceUpdateStatus.UpdateAvailable);
                                podInfo.Left.UpdateStatus = DeviceUpdateStatus.UpdateAvailable;
                            }
                            else
                            {
                                omniAPI.SetPodUpdateStatus(podInfo.Left.MAC, DeviceUpdateStatus.NoUpdateAvailable);
                                podInfo.Left.UpdateStatus = DeviceUpdateStatus.NoUpdateAvailable;
                            }

                            podLeftDataForValidCheck = omniConnected;
                            // The wireless check takes no radio settings version, matching the
                            // skipped settings state above.
                            isInvalidPodDevice = !dataFile.IsPodDeviceValid_Wireless(Application.ProductVersion, podLeftDataForValidCheck, Omni_FWVer, OmniRadio_FWVer, OmniRadioSettings_Ver, true, podInfo.Left.RadioFirmwareVersion);
                            omniAPI.SetPodErrorState_Incompatibility(podInfo.Left.MAC, isInvalidPodDevice);
                            podInfo.Left.Error  = isInvalidPodDevice ? OmniErrors.Incompatible : OmniErrors.OK;
                            podInfo.Left.Status = isInvalidPodDevice ? PodStatus.Error : PodStatus.Wireless_SinglePod;
                        }
                    }

                    // Runs after validation, so a pod just set to Error still gets its messages.
                    if (podInfo.Left != null && (podInfo.Left.Status == PodStatus.Error ||
                                                 podInfo.Left.Status == PodStatus.Wired_SinglePod ||
                                                 podInfo.Left.Status == PodStatus.Wireless_SinglePod))
                    {
                        //always check
                        Pod1Radio_error = dataFile.GetErrorMessage_PodRadio(podInfo.Left.RadioFirmwareVersion);
                        // The settings message is fetched even for a wireless pod, whose settings
                        // state was not checked.
                        Pod1RadioSettings_error = dataFile.GetErrorMessage_RadioSettings(podInfo.Left.RadioSettingsVersion);
                    }
                }
                #endregion
                #region check right pod
                // Same steps as the left pod, applied to the right pod with the Pod2 variables.
                if (podInfo != null)
                {
                    bool podRightDataForValidCheck;

                    if (podInfo.Right != null && (podInfo.Right.Status == PodStatus.Wired_SinglePod ||
                                                  podInfo.Right.Status == PodStatus.Wireless_SinglePod ||
                                                  podInfo.Right.Error == OmniErrors.Incompatible))
                    {
                        // As for the left pod, a wireless right pod leaves
                        // Pod2RadioSettings_status at NoUpdateAvailable.
                        Pod2Radio_status = dataFile.GetState_PodRadio(podInfo.Right.RadioFirmwareVersion, podInfo.Right.HWVersion);
                        if (!(podInfo.Right.Status == PodStatus.Wireless_SinglePod)) Pod2RadioSettings_status = dataFile.GetState_PodRadioSettings(podInfo.Right.RadioSettingsVersion, podInfo.Right.HWVersion);

                        // Wired path: radio and radio settings states are combined, critical
                        // first.
                        if (podInfo.Right.USBConnection)
                        {
                            if(Pod2Radio_status == DeviceUpdateStatus.CriticalUpdateAvailable || Pod2RadioSettings_status == DeviceUpdateStatus.CriticalUpdateAvailable)
                            {
                                omniAPI.SetPodUpdateStatus(podInfo.Right.MAC, DeviceUpdateStatus.CriticalUpdateAvailable);
                                podInfo.Right.UpdateStatus = DeviceUpdateStatus.CriticalUpdateAvailable;
                            }
                            else if (Pod2Radio_status == DeviceUpdateStatus.UpdateAvailable || Pod2RadioSettings_status == DeviceUpdateStatus.UpdateAvailable)
                            {
                                omniAPI.SetPodUpdateStatus(podInfo.Right.MAC, DeviceUpdateStatus.UpdateAvailable);
                                podInfo.Right.UpdateStatus = DeviceUpdateStatus.UpdateAvailable;
                            }
                            else
                            {
                                omniAPI.SetPodUpdateStatus(podInfo.Right.MAC, DeviceUpdateStatus.NoUpdateAvailable);
                                podInfo.Right.UpdateStatus = DeviceUpdateStatus.NoUpdateAvailable;
                            }

                            podRightDataForValidCheck = omniConnected;

                            // Same wired validity check as the left pod, with the right pod's
                            // radio and radio settings versions.
                            bool isInvalidPodDevice = !dataFile.IsPodDeviceValid_Wired(Application.ProductVersion, podRightDataForValidCheck, Omni_FWVer, OmniRadio_FWVer, OmniRadioSettings_Ver, true, podInfo.Right.RadioFirmwareVersion, podInfo.Right.RadioSettingsVersion);
                            omniAPI.SetPodErrorState_Incompatibility(podInfo.Right.MAC, isInvalidPodDevice);
                            podInfo.Right.Error  = isInvalidPodDevice ? OmniErrors.Incompatible : OmniErrors.OK;
                            podInfo.Right.Status = isInvalidPodDevice ? PodStatus.Error : PodStatus.Wired_SinglePod;
                        }
                        else
                        {
                            //Wireless
                            if (Pod2Radio_status == DeviceUpdateStatus.CriticalUpdateAvailable)
                            {
                                omniAPI.SetPodUpdateStatus(podInfo.Right.MAC, DeviceUpdateStatus.CriticalUpdateAvailable);
                                podInfo.Right.UpdateStatus = DeviceUpdateStatus.CriticalUpdateAvailable;
                            }
                            else if (Pod2Radio_status == DeviceUpdateStatus.UpdateAvailable)
                            {
                                omniAPI.SetPodUpdateStatus(podInfo.Right.MAC, DeviceUpdateStatus.UpdateAvailable);
                                podInfo.Right.UpdateStatus = DeviceUpdateStatus.UpdateAvailable;
                            }
                            else
                            {
                                omniAPI.SetPodUpdateStatus(podInfo.Right.MAC, DeviceUpdateStatus.NoUpdateAvailable);
                                podInfo.Right.UpdateStatus = DeviceUpdateStatus.NoUpdateAvailable;
                            }

                            podRightDataForValidCheck = omniConnected;

                            // Wireless validity again uses only the radio firmware version.
                            bool isInvalidPodDevice = !dataFile.IsPodDeviceValid_Wireless(Application.ProductVersion, podRightDataForValidCheck, Omni_FWVer, OmniRadio_FWVer, OmniRadioSettings_Ver, true, podInfo.Right.RadioFirmwareVersion);
                            omniAPI.SetPodErrorState_Incompatibility(podInfo.Right.MAC, isInvalidPodDevice);
                            podInfo.Right.Error  = isInvalidPodDevice ? OmniErrors.Incompatible : OmniErrors.OK;
                            podInfo.Right.Status = isInvalidPodDevice ? PodStatus.Error : PodStatus.Wireless_SinglePod;
                        }
                    }

                    // Error is included so an incompatible right pod still reports its messages.
                    if (podInfo.Right != null && (podInfo.Right.Status == PodStatus.Error ||
                                                  podInfo.Right.Status == PodStatus.Wired_SinglePod ||
                                                  podInfo.Right.Status == PodStatus.Wireless_SinglePod))
                    {
                        //always check
                        Pod2Radio_error = dataFile.GetErrorMessage_PodRadio(podInfo.Right.RadioFirmwareVersion);
                        Pod2RadioSettings_error = dataFile.GetErrorMessage_RadioSettings(podInfo.Right.RadioSettingsVersion);
                    }
                }
                #endregion

                #region calculate overall update
                // The overall status takes the highest of all eight states, so an application
                // update alone, or one pod's settings alone, is enough to raise it.
                if(OC_status               == DeviceUpdateStatus.CriticalUpdateAvailable ||
                   Omni_status             == DeviceUpdateStatus.CriticalUpdateAvailable ||
                   OmniRadio_status        == DeviceUpdateStatus.CriticalUpdateAvailable ||
                   OmniRadioSettings_status== DeviceUpdateStatus.CriticalUpdateAvailable ||
                   Pod1Radio_status        == DeviceUpdateStatus.CriticalUpdateAvailable ||
                   Pod1RadioSettings_status== DeviceUpdateStatus.CriticalUpdateAvailable ||
                   Pod2Radio_status        == DeviceUpdateStatus.CriticalUpdateAvailable ||
                   Pod2RadioSettings_status== DeviceUpdateStatus.CriticalUpdateAvailable)
                {
                    OverallUpdateStatus = DeviceUpdateStatus.CriticalUpdateAvailable;
                }
                else
                if (OC_status               == DeviceUpdateStatus.UpdateAvailable ||
                    Omni_status             == DeviceUpdateStatus.UpdateAvailable ||
                    OmniRadio_status        == DeviceUpdateStatus.UpdateAvailable ||
                    OmniRadioSettings_status== DeviceUpdateStatus.UpdateAvailable ||
                    Pod1Radio_status        == DeviceUpdateStatus.UpdateAvailable ||
                    Pod1RadioSettings_status== DeviceUpdateStatus.UpdateAvailable ||
                    Pod2Radio_status        == DeviceUpdateStatus.UpdateAvailable ||
                    Pod2RadioSettings_status== DeviceUpdateStatus.UpdateAvailable)
                {
                    OverallUpdateStatus = DeviceUpdateStatus.UpdateAvailable;
                }
                else
                {
                    OverallUpdateStatus = DeviceUpdateStatus.NoUpdateAvailable;
                }
                #endregion
                #region set all errors for UpdateChart
                // Entries follow a fixed order; for example OC_error "A" and Pod1Radio_error "B"
                // give "Omni Connect;A;Left Pod Radio;B;" before trimming.
                string toRet = string.Empty;

                if (OC_error                 != string.Empty) toRet = toRet + "Omni Connect;" + OC_error + ";";
                if (Omni_error               != string.Empty) toRet = toRet + "Omni;" + Omni_error + ";";
                if (OmniRadio_error          != string.Empty) toRet = toRet + "Omni Radio;" + OmniRadio_error + ";";
                if (OmniRadioSettings_error  != string.Empty) toRet = toRet + "Omni Radio Settings;" + OmniRadioSettings_error + ";";
                if (Pod1Radio_error          != string.Empty) toRet = toRet + "Left Pod Radio;" + Pod1Radio_error + ";";
                if (Pod1RadioSettings_error  != string.Empty) toRet = toRet + "Left Pod Radio Settings;" + Pod1RadioSettings_error + ";";
                if (Pod2Radio_error          != string.Empty) toRet = toRet + "Right Pod Radio;" + Pod2Radio_error + ";";
                if (Pod2RadioSettings_error  != string.Empty) toRet = toRet + "Right Pod Radio Settings;" + Pod2RadioSettings_error + ";";

                // Drops the final ';' so the example becomes "Omni Connect;A;Left Pod Radio;B";
                // with no messages the string stays empty.
                if (toRet.Length > 0) toRet = toRet.Substring(0, toRet.Length - 1);

                return toRet;
                #endregion
            }
            catch
            {
                // Any exception returns an empty string, the same result as "no errors", and the
                // snapshots, API state and OverallUpdateStatus may already be partly updated.
                return string.Empty;
            }
        }

        /// <summary>
        /// Reflects OverallUpdateStatus in the UI: the tooltip text is stored in
        /// currentOmniConnectUpdateMouseOverText as well as applied to the picture box.
        /// </summary>
        private void UpdateOCUpdateImage()
        {
            switch (OverallUpdateStatus)
            {
                case DeviceUpdateStatus.NoUpdateAvailable:
                    // Width 0 collapses column 4 of the upper panel, hiding the update icon; null
                    // clears its tooltip.
                    UpdateColStyleWidth(upperTableLayoutPanel, 4, 0);
                    currentOmniConnectUpdateMouseOverText = string.Empty;
                    UpdateToolTip(omniToolTip, omniConnectUpdatePictureBox, null);
                    break;

                case DeviceUpdateStatus.UpdateAvailable:
                    // A width of 43 shows the icon column; critical and plain updates differ only
                    // in tooltip text and image.
                    UpdateColStyleWidth(upperTableLayoutPanel, 4, 43);
                    currentOmniConnectUpdateMouseOverText = TooltipText_OmniConnect_Update;
                    UpdateToolTip(omniToolTip, omniConnectUpdatePictureBox, TooltipText_OmniConnect_Update);
                    break;

                case DeviceUpdateStatus.CriticalUpdateAvailable:
                    UpdateColStyleWidth(upperTableLayoutPanel, 4, 43);
                    currentOmniConnectUpdateMouseOverText = TooltipText_OmniConnect_CriticalUpdate;
                    UpdateToolTip(omniToolTip, omniConnectUpdatePictureBox, TooltipText_OmniConnect_CriticalUpdate);
                    break;
            }
            // The image is chosen from the same status, so it is refreshed even when the switch
            // matches no case.
            UpdateImage(omniConnectUpdatePictureBox, images.GetOCUpdateImage(OverallUpdateStatus));
        }

        /// <summary>
        /// Prepares the UI for an update run: closes and disables the other forms, blocks moving
        /// the window and opens the progress form owned by this form.
        /// </summary>
        private void StartingUpdate_SetUIElements()
        {
            CloseAllForms();
            AbleAllForms(false, true);
            SetUserInUI();

            TopLevel_ForbidMovement = true;
            // The new form is kept in AutomaticFirmwareUpdateForm, which EndUpdate_SetUIElements
            // later closes and clears.
            AutomaticFirmwareUpdateForm = new MediumAutomaticFirmwareUpdateForm(customFonts, clens, localization);
            AutomaticFirmwareUpdateForm.Show(this);
        }

        /// <summary>
        /// Expects StartingUpdate_SetUIElements to have run first, since it closes and nulls the
        /// form created there, then re-enables forms and movement.
        /// </summary>
        private void EndUpdate_SetUIElements()
        {
            AutomaticFirmwareUpdateForm.CloseForm();
            AutomaticFirmwareUpdateForm = null;

            TopLevel_ForbidMovement = false;
            AbleAllForms(true, true);
            SetUserInUI();
        }

        /// <summary>
        /// BackgroundWorker DoWork handler, so it runs off the UI thread and reaches the UI only
        /// through Invoke.
        /// </summary>
        private void UpdateSystem(object sender, DoWorkEventArgs args)
        {
            FirmwareEndpoint_Status status;

            try
            {
                // Start and end of every run are logged through the API so each attempt can be
                // traced.
                omniAPI.WriteToFile_IOI_Message("WebUpdate - Starting Update");

                #region updateOmni
                // Each step first marks its row in the progress popup, then performs the update
                // for that row.
                UpdateDeviceInPopup(FW_ChartRow.Omni);
                status = Update_Omni();
                // A status that VerifyStatus rejects throws, which skips all remaining steps and
                // lands in the catch with this text as the message.
                if (!VerifyStatus(status)) throw new Exception("Omni Failed");
                #endregion
                #region updateOmniRadio
                UpdateDeviceInPopup(FW_ChartRow.OmniRadio);
                status = Update_OmniRadio();
                if (!VerifyStatus(status)) throw new Exception("Omni Radio Failed");
                #endregion
                #region updateOmniRadioSettings
                UpdateDeviceInPopup(FW_ChartRow.OmniRadioSettings);
                status = Update_OmniRadioSettings();
                if (!VerifyStatus(status)) throw new Exception("Omni Radio Settings Failed");
                #endregion
                #region update Pod 1
                UpdateDeviceInPopup(FW_ChartRow.Pod1);
                status = Update_Pod1();
                if (!VerifyStatus(status)) throw new Exception("Pod 1 Failed");
                #endregion
                #region update Pod 1 Settings
                UpdateDeviceInPopup(FW_ChartRow.Pod1RadioSettings);
                status = Update_Pod1RadioSettings();
                if (!VerifyStatus(status)) throw new Exception("Pod 1 Radio Settings Failed");
                #endregion
                #region update Pod 2
                UpdateDeviceInPopup(FW_ChartRow.Pod2);
                status = Update_Pod2();
                if (!VerifyStatus(status)) throw new Exception("Pod 2 Failed");
                #endregion
                #region update Pod 2 Settings
                UpdateDeviceInPopup(FW_ChartRow.Pod2RadioSettings);
                status = Update_Pod2RadioSettings();
                if (!VerifyStatus(status)) throw new Exception("Pod 2 Radio Settings Failed");
                #endregion
                #region update Omni Connect
                // Omni Connect comes last because Update_OmniConnect starts the installer and
                // closes this program.
                UpdateDeviceInPopup(FW_ChartRow.OmniConnect);
                status = Update_OmniConnect();
                if (!VerifyStatus(status)) throw new Exception("Omni Connect Failed");
                #endregion

                omniAPI.WriteToFile_IOI_Message("WebUpdate - Ending Update - Success");
                // Reached only when every step passed its check.
                ChangeAutomaticUpdateStatus(FirmwareEndpoint_Status.UpdateComplete);

                // UI changes are marshalled to the UI thread; both the success and failure paths
                // restore the UI the same way.
                this.Invoke((Action)(() => EndUpdate_SetUIElements()));
            }
            catch(Exception e)
            {
                // On failure only the exception message is logged; no automatic update status is
                // set on this path.
                omniAPI.WriteToFile_IOI_Message("WebUpdate - Ending Update - Failure: " + e.Message);
                this.Invoke((Action)(() => EndUpdate_SetUIElements()));
            }
        }

        /// <summary>
        /// Returns Updating both when Omni Connect is not selected and after the installer is
        /// launched, and an error status for each failed stage.
        /// </summary>
        private FirmwareEndpoint_Status Update_OmniConnect()
        {
            // Not selected: nothing is downloaded and the step reports Updating.
            if (!UpdateData.GetSelection(FW_ChartRow.OmniConnect))
            {
                omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni Connect NOT updating");
                return FirmwareEndpoint_Status.Updating;
            }

            string fileName = UpdateData.GetUpdateFileName(FW_ChartRow.OmniConnect);            

            // An empty name, or one with a path separator, drive colon, quote or cmd
            // metacharacter, is refused, because the name is used both as a file in the temp
            // folder and inside the cmd.exe command line below.
            if (fileName == string.Empty || fileName.IndexOfAny(new[] { '\\', '/', ':', '"', '&', '|', '^', '%', '<', '>' }) >= 0)
            {
                omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni Connect Error - Error_OmniConnect_FailedGetFileName");
                return FirmwareEndpoint_Status.Error_OmniConnect_FailedGetFileName;
            }

            // DownloadFile returns a status text and the bytes; anything other than OK_TEXT, or no
            // bytes, counts as a failed download.
            Tuple<string, byte[]> ocDownload = omniAPI.DownloadFile(fileName, FileServerVersion.V2);
            if (ocDownload.Item1 != OK_TEXT || ocDownload.Item2 == null)
            {
                omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni Connect Error - Error_OmniConnect_FailedDownload");
                return FirmwareEndpoint_Status.Error_OmniConnect_FailedDownload;
            }

            // The MD5 of the downloaded bytes is handed to UpdateData, which compares it with the
            // expected hash for this row.
            if (!UpdateData.IsHashValid(FW_ChartRow.OmniConnect, MD5.Create().ComputeHash(ocDownload.Item2)))
            {
                omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni Connect Error - Error_OmniConnect_FailedHashCheck");
                return FirmwareEndpoint_Status.Error_OmniConnect_FailedHashCheck;
            }

            // GetTempPath ends in a separator, and GetDirectoryName drops it, so the "\\" added
            // next gives a single separator between folder and file name.
            string tempPath = System.IO.Path.GetDirectoryName(System.IO.Path.GetTempPath());
            System.IO.File.WriteAllBytes(tempPath + "\\" + fileName, ocDownload.Item2);

            // cmd waits four seconds (Choice with default Y after /T 4), then starts the installer
            // from the temp folder with /SILENT /NORESTART; the empty quoted string is Start's
            // window title.
            string arguments = "/C Choice /C Y /N /D Y /T 4 & Start \"\" /D \"{0}\" \"{1}\" /SILENT /NORESTART";
            // Stand-alone mode is forwarded to the installer as an extra switch.
            if(clens.EnableStandAloneMode) arguments += " /STANDALONE=1";

            // The cmd window is hidden, and Process.Start returns without waiting, so the program
            // can close while cmd is still in its delay.
            Process.Start(new ProcessStartInfo()
            {
                Arguments       = string.Format(arguments, tempPath, fileName),
                WindowStyle     = ProcessWindowStyle.Hidden,
                CreateNoWindow  = true,
                FileName        = "cmd.exe"
            });
            omniAPI.WriteToFile_IOI_Message("WebUpdate - Omni Connect - Closing Omni Connect so the installer can run");
            // CloseProgram is used when set; otherwise the program exits through Application.Exit.
            if (CloseProgram != null)
                CloseProgram();
            else
                Application.Exit();
            // The caller still receives Updating after the close has been requested.
            return FirmwareEndpoint_Status.Updating;
        }
    }
}
