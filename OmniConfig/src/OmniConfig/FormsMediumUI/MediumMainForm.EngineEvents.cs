/*
 * Handles the engine's callbacks for the main window and keeps its status area, menus and owned
 * windows in step with them. Omni and pod reports are marshalled onto the UI thread, reduced to
 * limited snapshots and compared with the stored omniInfo and podInfo, so unchanged reports redraw
 * nothing. Changed reports set images and tooltips, and the chosen tooltip strings are kept in
 * fields that omniToolTip_Popup later reads to size the tip. User changes refresh currentUser,
 * then the account menu, then the user badge. The other handlers hide, show, enable or close the
 * owned forms, open the Advanced form, and start or stop a local HTTP service.
 */
using OmniCommon;
using OmniEngine;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace OmniConfig.FormsMediumUI {
    /// <summary>
    /// Main form. Represents the main menu and home screen. This should be the first form started and the last one closed.
    /// </summary>
    internal partial class MediumMainForm : MainForm {
        #region Event Handlers
        #region Omni Connect, Pod Information and JSON Conversion
        /// <summary>
        /// Update Omni Status image and tooltip
        /// </summary>
        /// <param name="info">Omni info</param>
        private void ProcessOmniInfoEvent(CompleteOmniData info, bool CanCallCheckUpdates = true)
        {
            #region On Different Thread
            // Engine events can arrive on a worker thread. Invoke reruns this method on the UI
            // thread with the same arguments and blocks the caller until it finishes, and the
            // return stops the worker-thread pass from touching any control.
            if (InvokeRequired)
            {
                Invoke(new Action<CompleteOmniData, bool>(ProcessOmniInfoEvent), new object[] { info, CanCallCheckUpdates });
                return;
            }
            #endregion
            #region Limit Information
            // When CanCallCheckUpdates is false, the comparison is skipped and the info argument
            // is not used at all. The visuals are redrawn from the omniInfo already held, and that
            // path never reaches CheckUpdates.
            if (CanCallCheckUpdates)
            {
                OmniInfoLimited oil = new OmniInfoLimited(info);
                // A report equal to the stored snapshot ends the call here, so repeated identical
                // reports neither redraw nor trigger CheckUpdates.
                if (oil.Equals(omniInfo))
                    // no change
                    return;

                // something has changed. update
                omniInfo = oil;
            }
            #endregion
            #region Visual Updates
            // Visual Update: Omni Image
            UpdateImage(omniStatusPictureBox, images.GetOmniImage(omniInfo.ConnectionStatus, omniInfo.SAPStatus, omniInfo.UpdateStatus));
            #region Tooltip Text
            // Any error wins over update status and shows TooltipText_Error. With no error, the
            // three known update states each pick their text, and any other status falls to
            // default, leaving both the stored text and the tip as they were. The string is also
            // written to currentOmniMouseOverText, because omniToolTip_Popup sizes the tip from
            // that field.
            if (omniInfo.Error == OmniErrors.OK)
            { // ok
                switch (omniInfo.UpdateStatus)
                {
                    case DeviceUpdateStatus.NoUpdateAvailable:
                        // An empty stored text together with a null tooltip removes the tip when
                        // no update is available.
                        currentOmniMouseOverText = string.Empty;
                        UpdateToolTip(omniToolTip, omniStatusPictureBox, null);
                        break;
                    case DeviceUpdateStatus.UpdateAvailable:
                        currentOmniMouseOverText = TooltipText_Update;
                        UpdateToolTip(omniToolTip, omniStatusPictureBox, TooltipText_Update);
                        break;
                    case DeviceUpdateStatus.CriticalUpdateAvailable:
                        currentOmniMouseOverText = TooltipText_CriticalUpdate;
                        UpdateToolTip(omniToolTip, omniStatusPictureBox, TooltipText_CriticalUpdate);
                        break;
                    default:
                        break;
                }
            }
            else
            { // error
                currentOmniMouseOverText = TooltipText_Error;
                UpdateToolTip(omniToolTip, omniStatusPictureBox, TooltipText_Error);
            }
            #endregion
            // Visual Update: Mode
            bool able = OmniInfoLimited.IsOmniStatusConnected(omniInfo.ConnectionStatus) ? mainToolStrip.Enabled : false;

            // able follows mainToolStrip.Enabled only while the Omni counts as connected and is
            // false otherwise, so a disabled main strip also keeps the mode strip disabled. When
            // the Omni is not connected, the button shows the gray image for OmniModeList.None and
            // any open drop-down is closed.
            EnableControl(omniModeToolStrip, able);
            UpdateImage(omniModeToolStripDropDownButton, OmniInfoLimited.IsOmniStatusConnected(omniInfo.ConnectionStatus) ? gameMode.GetImage_Green(omniInfo.GameMode) : gameMode.GetImage_Gray(OmniModeList.None));
            if (!OmniInfoLimited.IsOmniStatusConnected(omniInfo.ConnectionStatus))
                omniModeToolStripDropDownButton.HideDropDown();
            #endregion

            #region Omni Modes View
            // The drop-down is rebuilt from scratch on every redraw while connected. While
            // disconnected, it is left as it was, and the strip stays disabled by the step above.
            if (OmniInfoLimited.IsOmniStatusConnected(omniInfo.ConnectionStatus))
            { // show options
                // With engineering tools enabled, every mode from GetFullListOfOptions is offered.
                if (clens.EnableEngineeringTools)
                { // get all modes
                    List<OmniModeList> lst = GameMode.GetFullListOfOptions();
                    omniModeToolStripDropDownButton.DropDownItems.Clear();
                    for (int i = 0; i < lst.Count; i++)
                        omniModeToolStripDropDownButton.DropDownItems.Add(GetGameModeMenuItem(lst[i]));
                    // The height cap is seven times the first item's height, and a width of 0
                    // means no width limit. With 22-pixel items the cap is 154 pixels, about seven
                    // rows before the list scrolls. Reading item 0 relies on the option list being
                    // non-empty.
                    Size sz = omniModeToolStripDropDownButton.DropDownItems[0].Size;
                    omniModeToolStripDropDownButton.DropDown.MaximumSize = new Size(0, sz.Height * 7);
                }
                else
                { // get basic modes
                    List<OmniModeList> lst = GameMode.GetBasicListOfOptions();
                    omniModeToolStripDropDownButton.DropDownItems.Clear();
                    for (int i = 0; i < lst.Count; i++)
                        omniModeToolStripDropDownButton.DropDownItems.Add(GetGameModeMenuItem(lst[i]));
                    // Without engineering tools only basic modes are listed. If the device is
                    // already in a non-basic mode, that mode is appended so the current selection
                    // still appears in the list.
                    if (!GameMode.IsABasicMode(omniInfo.GameMode))
                        omniModeToolStripDropDownButton.DropDownItems.Add(GetGameModeMenuItem(omniInfo.GameMode));
                    Size sz = omniModeToolStripDropDownButton.DropDownItems[0].Size;
                    omniModeToolStripDropDownButton.DropDown.MaximumSize = new Size(0, sz.Height * 7);
                }
            }
            #endregion

            // CheckUpdates runs last, after omniInfo and every visual reflect the new report, and
            // only on the event path.
            if (CanCallCheckUpdates)
                CheckUpdates();
        }
        /// <summary>
        /// Update Pod Status images, battery percent, rssi image and tooltip.
        /// </summary>
        /// <param name="info">Pod info</param>
        private void HandlePodInfoEvents(List<CompletePodData> info) { ProcessPodInfoEvents(info, true); }
        /// <summary>
        /// Update Pod Status images, battery percent, rssi image and tooltip.
        /// </summary>
        /// <param name="info">Pod info</param>
        private void ProcessPodInfoEvents(List<CompletePodData> info, bool CanCallCheckUpdates = true) {
            #region On Different Thread
            // Same marshalling as the Omni handler: the call is repeated on the UI thread with the
            // same arguments, and the worker pass returns.
            if (InvokeRequired) {
                Invoke(new Action<List<CompletePodData>, bool>(ProcessPodInfoEvents), new object[] { info, CanCallCheckUpdates });
                return;
            }
            #endregion
            #region Limit Information & HashCheck
            // The disconnected warning starts on. It is cleared below as soon as either side
            // reports a status other than Disconnected, and a null side counts as disconnected.
            bool showWarningPodsDisconnected = true;
            string beforeHash = CreateCustomWiredPodHash(podInfo);
            // As with the Omni handler, a false CanCallCheckUpdates keeps the stored podInfo and
            // only redraws it. An unchanged report returns before any drawing.
            if (CanCallCheckUpdates) {
                PodsInfoLimited pil = new PodsInfoLimited(info);
                if (pil.Equals(podInfo))
                    // no change
                    return;

                // something has changed. update
                podInfo = pil;
            }
            #endregion
            #region Left Pod Info
            // A null side means there is no pod data. That slot is reset to the disconnected
            // image, with no battery or signal image and the disconnected tooltip.
            if (podInfo.Left != null) { // new data
                // Visual Update: Pods Images and Battery Percent
                UpdateImage(pod1StatusPictureBox, images.GetPodImage(podInfo.Left.Status, podInfo.Left.UpdateStatus));

                // battery is not set till Pod is fully connected and ready
                UpdateImage(pod1BatteryPictureBox, images.GetBatteryImage(podInfo.Left.BatteryKnown, podInfo.Left.BatteryCharging, podInfo.Left.BatteryPercent));
                UpdateImage(pod1RSSIPictureBox, images.GetRSSIImage(podInfo.Left.USBConnection, podInfo.Left.RSSI)); // RSSI == 0

                // Visual Update: Tooltip
                #region Tooltip Text
                if (podInfo.Left.Status == PodStatus.Disconnected) {
                    // A Disconnected status takes the disconnected text before error or update
                    // status is looked at.
                    currentPod1MouseOverText = TooltipText_DisconnectedPod;
                    UpdateToolTip(omniToolTip, pod1StatusPictureBox, TooltipText_DisconnectedPod);
                } else { // connected & ready
                    // For a pod that is not disconnected, an error overrides the update text.
                    // Update texts have a separate wireless variant when Status is
                    // Wireless_SinglePod, and other statuses use the general text. Update states
                    // outside the three cases leave the previous text and tip in place.
                    if (podInfo.Left.Error == OmniErrors.OK)
                    { // ok
                        switch (podInfo.Left.UpdateStatus) {
                            case DeviceUpdateStatus.NoUpdateAvailable:
                                currentPod1MouseOverText = string.Empty;
                                UpdateToolTip(omniToolTip, pod1StatusPictureBox, null);
                                break;
                            case DeviceUpdateStatus.UpdateAvailable:
                                if (podInfo.Left.Status == PodStatus.Wireless_SinglePod) {
                                    currentPod1MouseOverText = TooltipText_Update_PodsWireless;
                                    UpdateToolTip(omniToolTip, pod1StatusPictureBox, TooltipText_Update_PodsWireless);
                                } else {
                                    currentPod1MouseOverText = TooltipText_Update;
                                    UpdateToolTip(omniToolTip, pod1StatusPictureBox, TooltipText_Update);
                                }
                                break;
                            case DeviceUpdateStatus.CriticalUpdateAvailable:
                                if (podInfo.Left.Status == PodStatus.Wireless_SinglePod) {
                                    currentPod1MouseOverText = TooltipText_CriticalUpdate_PodsWireless;
                                    UpdateToolTip(omniToolTip, pod1StatusPictureBox, TooltipText_CriticalUpdate_PodsWireless);
                                } else {
                                    currentPod1MouseOverText = TooltipText_CriticalUpdate;
                                    UpdateToolTip(omniToolTip, pod1StatusPictureBox, TooltipText_CriticalUpdate);
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    { // error
                        currentPod1MouseOverText = TooltipText_Error;
                        UpdateToolTip(omniToolTip, pod1StatusPictureBox, TooltipText_Error);
                    }
                }
                // Any left status other than Disconnected, including the multiple-pods case,
                // suppresses the disconnected warning.
                if (podInfo.Left.Status != PodStatus.Disconnected)
                    showWarningPodsDisconnected = false;
                // Wireless_MultiplePods requests a message through a background worker, so this
                // UI-thread handler does not wait on it. The right side can request it too in the
                // same pass.
                if (podInfo.Left.Status == PodStatus.Wireless_MultiplePods)
                    Show_MultipleWirelessPodsMessage();
                #endregion
            } else { // no data
                // Visual Update: Pods Images and Battery Percent
                UpdateImage(pod1StatusPictureBox, images.GetPodImage(PodStatus.Disconnected, DeviceUpdateStatus.NoUpdateAvailable));
                // Null images clear the battery and signal boxes, since nothing is known about an
                // absent pod.
                UpdateImage(pod1BatteryPictureBox, null);
                UpdateImage(pod1RSSIPictureBox, null);

                // Visual Update: Tooltip
                currentPod1MouseOverText = TooltipText_DisconnectedPod;
                UpdateToolTip(omniToolTip, pod1StatusPictureBox, TooltipText_DisconnectedPod);

                // automatically treated as disconnected
            }
            #endregion
            #region Right Pod Info
            // Mirror of the left-pod block, using the pod2 controls and currentPod2MouseOverText.
            // A change to one side's rules needs the same change on the other.
            if (podInfo.Right != null) { // new data
                // Visual Update: Pods Images and Battery Percent
                UpdateImage(pod2StatusPictureBox, images.GetPodImage(podInfo.Right.Status, podInfo.Right.UpdateStatus));

                // battery is not set till Pod is fully connected and ready
                UpdateImage(pod2BatteryPictureBox, images.GetBatteryImage(podInfo.Right.BatteryKnown, podInfo.Right.BatteryCharging, podInfo.Right.BatteryPercent));
                UpdateImage(pod2RSSIPictureBox, images.GetRSSIImage(podInfo.Right.USBConnection, podInfo.Right.RSSI)); // RSSI == 0

                // Visual Update: Tooltip
                #region Tooltip Text
                if (podInfo.Right.Status == PodStatus.Disconnected) {
                    currentPod2MouseOverText = TooltipText_DisconnectedPod;
                    UpdateToolTip(omniToolTip, pod2StatusPictureBox, TooltipText_DisconnectedPod);
                } else { // connected & ready
                    // Same priority as the left pod: error first, then update status, with the
                    // wireless single-pod variants.
                    if (podInfo.Right.Error == OmniErrors.OK)
                    { // ok
                        switch (podInfo.Right.UpdateStatus) {
                            case DeviceUpdateStatus.NoUpdateAvailable:
                                currentPod2MouseOverText = string.Empty;
                                UpdateToolTip(omniToolTip, pod2StatusPictureBox, null);
                                break;
                            case DeviceUpdateStatus.UpdateAvailable:
                                if (podInfo.Right.Status == PodStatus.Wireless_SinglePod) {
                                    currentPod2MouseOverText = TooltipText_Update_PodsWireless;
                                    UpdateToolTip(omniToolTip, pod2StatusPictureBox, TooltipText_Update_PodsWireless);
                                } else {
                                    currentPod2MouseOverText = TooltipText_Update;
                                    UpdateToolTip(omniToolTip, pod2StatusPictureBox, TooltipText_Update);
                                }
                                break;
                            case DeviceUpdateStatus.CriticalUpdateAvailable:
                                if (podInfo.Right.Status == PodStatus.Wireless_SinglePod) {
                                    currentPod2MouseOverText = TooltipText_CriticalUpdate_PodsWireless;
                                    UpdateToolTip(omniToolTip, pod2StatusPictureBox, TooltipText_CriticalUpdate_PodsWireless);
                                } else {
                                    currentPod2MouseOverText = TooltipText_CriticalUpdate;
                                    UpdateToolTip(omniToolTip, pod2StatusPictureBox, TooltipText_CriticalUpdate);
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    { // error
                        currentPod2MouseOverText = TooltipText_Error;
                        UpdateToolTip(omniToolTip, pod2StatusPictureBox, TooltipText_Error);
                    }
                }
                // A right pod in any state but Disconnected also hides the warning, so the warning
                // shows only when neither side is connected.
                if (podInfo.Right.Status != PodStatus.Disconnected)
                    showWarningPodsDisconnected = false;
                if (podInfo.Right.Status == PodStatus.Wireless_MultiplePods)
                    Show_MultipleWirelessPodsMessage();
                #endregion
            } else { // no data
                // Visual Update: Pods Images and Battery Percent
                UpdateImage(pod2StatusPictureBox, images.GetPodImage(PodStatus.Disconnected, DeviceUpdateStatus.NoUpdateAvailable));
                UpdateImage(pod2BatteryPictureBox, null);
                UpdateImage(pod2RSSIPictureBox, null);

                // Visual Update: Tooltip
                currentPod2MouseOverText = TooltipText_DisconnectedPod;
                UpdateToolTip(omniToolTip, pod2StatusPictureBox, TooltipText_DisconnectedPod);

                // automatically treated as disconnected
            }
            #endregion

            //
            // UI Things That Need To Be Updated Based On Both Pods (Shows/Hides Components)
            //
            // warning pods are disconnected
            VisibleControl(podDisconnectedWarningOmniLabel, showWarningPodsDisconnected, true);

            #region Rebuild Hash
            string afterHash = CreateCustomWiredPodHash(podInfo);
            #endregion

            // CheckUpdates runs only on the event path, after every control reflects the new
            // podInfo.
            if (CanCallCheckUpdates)
                CheckUpdates();
        }
        #region Multiple wireless pods
        private void Show_MultipleWirelessPodsMessage() {
            // A new BackgroundWorker is created for each request, so the message box is opened off
            // the UI thread and the pod handler returns at once.
            System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
            bw.DoWork += Show_MultipleWirelessPodsMessage_AsyncCall;
            bw.RunWorkerAsync();
        }
        private void Show_MultipleWirelessPodsMessage_AsyncCall(object sender, System.ComponentModel.DoWorkEventArgs e) {
            // multipleWirelessPodsMessageDisplayed stays true for as long as the box is open, so a
            // call that finds it set shows nothing. It is cleared when the box returns, so a later
            // report can show it again. While IsHidden is set, the box gets no owner window.
            if (!multipleWirelessPodsMessageDisplayed) {
                multipleWirelessPodsMessageDisplayed = true;
                OmniMessageBox.Show_MultipleWirelessPods(customFonts, IsHidden ? null : this, clens, localization);
                multipleWirelessPodsMessageDisplayed = false;
            }
        }
        #endregion

        /// <summary>
        /// Update battery, rssi.
        /// </summary>
        /// <param name="MACAddress">MAC Address</param>
        /// <param name="percent">percent</param>
        /// <param name="charging">charging?</param>
        /// <param name="RSSI">rssi</param>
        private void HandlePodUpdateEvents(string MACAddress, double percent, bool charging, int RSSI) {
            // podInfo.Update receives the MAC address and reports which side it changed. Only that
            // side's battery and signal images are redrawn, and any other result leaves the images
            // as they are.
            switch (podInfo.Update(MACAddress, percent, charging, RSSI))
            {
                // BatteryKnown is passed as true because this event always carries a percent.
                // Left.USBConnection is read after Update has run on podInfo.
                case PodUpdated.LeftUpdate:
                    // Take note: On shutdown, wireless removal or wired pod disconnects:
                    //      the ConnectionType becomes SerialNumber.
                    UpdateImage(pod1BatteryPictureBox, images.GetBatteryImage(true, charging, percent));
                    UpdateImage(pod1RSSIPictureBox, images.GetRSSIImage(podInfo.Left.USBConnection, RSSI));
                    break;
                case PodUpdated.RightUpdate:
                    // Take note: On shutdown, wireless removal or wired pod disconnects:
                    //      the ConnectionType becomes SerialNumber.
                    UpdateImage(pod2BatteryPictureBox, images.GetBatteryImage(true, charging, percent));
                    UpdateImage(pod2RSSIPictureBox, images.GetRSSIImage(podInfo.Right.USBConnection, RSSI));
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Shows the engine's notice as a balloon of the tray icon.
        /// </summary>
        private void HandleNotificationEvents(string title, string message, int timeout, ToolTipIcon icon) {
            // BeginInvoke queues the balloon on the UI thread without blocking the engine thread,
            // unlike the other handlers here, which wait with Invoke.
            if (InvokeRequired) {
                BeginInvoke(new NotificationEvent(HandleNotificationEvents), new object[] { title, message, timeout, icon });
                return;
            }
            // timeout is passed straight to ShowBalloonTip, which takes it in milliseconds.
            mainNotifyIcon.ShowBalloonTip(timeout, title, message, icon);
        }
        #endregion
        #region Users
        private void HandleUserStatusChangedEvents() {
            // Order matters: currentUser is refreshed first because UpdateUserList checks the
            // matching entry with it and SetUserInUI draws from it. Both of those marshal
            // themselves onto the UI thread, while this assignment happens on the calling thread.
            currentUser = omniAPI.GetUserData();
            UpdateUserList();
            SetUserInUI();
        }
        /// <summary>
        /// Update main form menu controls that deal with the user feature.
        /// </summary>
        /// <param name="validUser">valid user?</param>
        /// <param name="onlineUser">online user?</param>
        /// <param name="userVerd">user verified?</param>
        private void AbleMainMenu(bool validUser, bool onlineUser, bool userVerd) {
            // Entries that need an account follow validUser. Tracking data also requires that no
            // TrackingDataForm is open. Sync and last-sync need an online account, and the resend
            // entry is visible only for an online account that is not verified. The single &
            // operators evaluate every operand, which changes nothing here since all operands are
            // plain bools or comparisons.
            EnableControl(userSelectMainToolStripMenuItem,                  validUser);
            EnableControl(userTrackingDataMainToolStripMenuItem,            validUser & TrackingDataForm == null);
            EnableControl(userRemoveMainToolStripMenuItem,                  validUser);
            EnableControl(userModifyMainToolStripMenuItem,                  validUser);
            VisibleControl(userResendVerificationEmailMainToolStripMenuItem, validUser & onlineUser && !userVerd);
            EnableControl(userSyncMainToolStripMenuItem,                    validUser & onlineUser);
            VisibleControl(userLastSyncMainToolStripMenuItem,               validUser & onlineUser);

            // The tracking-data image turns green only when the picture box is also enabled, so
            // after AbleAllForms(false, ...) it stays gray. Its tip is shown in the same cases as
            // the menu entry, without the enabled check.
            UpdateImage(trackingDataPictureBox, validUser & TrackingDataForm == null & trackingDataPictureBox.Enabled ? images.USER_TRACKINGDATA_GREEN : images.USER_TRACKINGDATA_GRAY);
            UpdateToolTip(omniToolTip, trackingDataPictureBox, validUser & TrackingDataForm == null ? TooltipText_ViewTrackingData : null);
        }
        /// <summary>
        /// Update the user selection list in the main form.
        /// </summary>
        private void UpdateUserList() {
            #region On Different Thread
            if (InvokeRequired) {
                Invoke(new Action(UpdateUserList));
                return;
            }
            #endregion

            // The account menu is emptied and rebuilt from GetUserList on every call.
            List<string> users = omniAPI.GetUserList();
            userSelectMainToolStripMenuItem.DropDownItems.Clear();
            OmniToolStripMenuItem itm;
            // With no accounts, a single checked placeholder carrying the no-account name is added
            // with no click handler, and the height cap below is not applied.
            if (users.Count == 0) {
                itm = new OmniToolStripMenuItem(ToolStripItems.User_Generic, BasicUserProfile.NoAccountDisplayName, images.GetMenu_Green(ToolStripItems.User_Generic), null, true);
                itm.Checked = true;
                userSelectMainToolStripMenuItem.DropDownItems.Add(itm);
            } else {
                ToolStripItems type;
                foreach (string s in users) {
                    #region Set Type Of Account Icon
                    // Icon choice: local accounts get User_Local. Online accounts get
                    // User_Online_Error when in error or not under the limit, and User_Online
                    // otherwise. The generic type assigned first is always overwritten.
                    type = ToolStripItems.User_Generic;
                    if (omniAPI.IsOnlineAccount(s)) {
                        if (omniAPI.IsOnlineAccountInError(s))
                            type = ToolStripItems.User_Online_Error;
                        else if (omniAPI.IsUserUnderLimit(s))
                            type = ToolStripItems.User_Online;
                        else
                            type = ToolStripItems.User_Online_Error;
                    } else
                        type = ToolStripItems.User_Local;
                    #endregion
                    itm = new OmniToolStripMenuItem(type, s, images.GetMenu_Green(type), UserSelect_Click, true);
                    // Only the entry whose name equals currentUser.Name is checked; a null
                    // currentUser checks none.
                    itm.Checked = currentUser != null && s == currentUser.Name;
                    userSelectMainToolStripMenuItem.DropDownItems.Add(itm);
                }
                // Same seven-row height cap as the mode drop-down, based on the first entry, which
                // exists because users is non-empty in this branch.
                Size sz = userSelectMainToolStripMenuItem.DropDownItems[0].Size;
                userSelectMainToolStripMenuItem.DropDown.MaximumSize = new Size(0, sz.Height * 7);
            }
        }
        /// <summary>
        /// Change the user image, the tooltip for that image and the label text that shows under the image to the current user.
        /// </summary>
        private void SetUserInUI() {
            #region On Different Thread
            if (InvokeRequired) {
                Invoke(new Action(SetUserInUI));
                return;
            }
            #endregion

            // A null currentUser is the no-account state: the generic icon, the no-account name,
            // and every account-only menu entry disabled or hidden.
            if (currentUser == null) { // null user = All Players (No Login)
                // user icon
                UpdateImage(currentUserPictureBox, images.GetUserIcon(UserIcons.Generic));
                // all players (no account)
                UpdateLabel(currentUserOmniLabel, BasicUserProfile.NoAccountDisplayName);
                // tooltip text
                UpdateToolTip(omniToolTip, currentUserPictureBox, TooltipText_User_NoUserSelected);
                // tracking data button
                AbleMainMenu(false, false, false);
            } else {
                #region Variables
                UserIcons userIcon = UserIcons.Generic;
                #endregion
                #region Check inside menu list for current user
                // Each entry's check mark is set by comparing its text with currentUser.Name. The
                // loop casts every item to ToolStripMenuItem, so the drop-down must hold only menu
                // items.
                foreach (ToolStripMenuItem itm in userSelectMainToolStripMenuItem.DropDownItems)
                    itm.Checked = itm.Text == currentUser.Name;
                #endregion
                #region Check Clouded Profile Status
                // Online icon priority runs from the resend-email state, to syncing, then to the
                // account checks in the order dirty credentials, unverified, partial, desynced.
                // The first match sets the icon and tip, and only a profile passing all of them
                // gets the plain Online icon.
                if (currentUser.Online) { // cloud sync icon
                    if (_resendEmail) {
                        userIcon = UserIcons.Online_ResendEmail;
                        // tooltip text
                        UpdateToolTip(omniToolTip, currentUserPictureBox, TooltipText_User_Online_VerificationEmail);
                    } else if (_syncing) {
                        userIcon = UserIcons.Online_Syncing;
                        // tooltip text
                        UpdateToolTip(omniToolTip, currentUserPictureBox, TooltipText_User_Online_Syncing);
                    } else {
                        #region Check User Placed In Error
                        if (currentUser.UsernamePasswordDirty) {
                            userIcon = UserIcons.Online_Error;
                            // tooltip text
                            UpdateToolTip(omniToolTip, currentUserPictureBox, TooltipText_User_Online_Dirty);
                        } else if (!currentUser.IsVerified()) {
                            userIcon = UserIcons.Online_Error;
                            // tooltip text
                            UpdateToolTip(omniToolTip, currentUserPictureBox, TooltipText_User_Online_Unverified);
                        } else if (currentUser.IsPartial()) {
                            userIcon = UserIcons.Online_Error;
                            // tooltip text
                            UpdateToolTip(omniToolTip, currentUserPictureBox, TooltipText_User_Online_Partial);
                        } else if (currentUser.IsDesynced()) {
                            userIcon = UserIcons.Online_Error;
                            // tooltip text
                            UpdateToolTip(omniToolTip, currentUserPictureBox, TooltipText_User_Online_Desynced);
                        } else {
                            userIcon = UserIcons.Online;
                            // tooltip text
                            UpdateToolTip(omniToolTip, currentUserPictureBox, TooltipText_User_Online);
                        }
                        #endregion
                    }
                    // last sync date on the account menu
                    UpdateText(userLastSyncMainToolStripMenuItem, string.Format("{0}\r\n", MainMenu_UserProfiles_LastSynced) + currentUser.LastSynchronized.ToLocalTime().ToString());
                } else {
                    // Local accounts skip the last-sync text; AbleMainMenu hides that entry for
                    // them anyway.
                    userIcon = UserIcons.Local;
                    // tooltip text
                    UpdateToolTip(omniToolTip, currentUserPictureBox, TooltipText_User_Local);
                }
                #endregion
                #region Apply User Information in Form
                // user icon
                UpdateImage(currentUserPictureBox, images.GetUserIcon(userIcon));
                // current account in user label
                UpdateLabel(currentUserOmniLabel, currentUser.Name);
                // tracking data & remaining user commands
                AbleMainMenu(true, currentUser.Online, currentUser.IsVerified());
                #endregion
            }
        }
        #endregion
        #region Form
        /// <summary>
        /// Hide Form
        /// </summary>
        private void HideAllForms() {
            // Hides this form, then each owned form that is a CustomForm. Other owned forms are
            // left as they are.
            HideForm();
            foreach (Form f in OwnedForms)
                if (f is CustomForm)
                    ((CustomForm)f).HideForm();
        }
        /// <summary>
        /// Show Form
        /// </summary>
        private void ShowAllForms() {
            // Shows this form first, then each owned form that is a CustomForm.
            ShowForm();
            foreach (Form f in OwnedForms)
                if (f is CustomForm)
                    ((CustomForm)f).ShowForm();
        }
        /// <summary>
        /// Close all owned continuing forms.
        /// </summary>
        private void CloseAllForms() {
            // Each owned form's own owned forms are closed before the form itself, two levels
            // deep. The form references are then set to null, so TryOpenAdvanced and the
            // tracking-data checks in AbleMainMenu treat those forms as closed.
            foreach (Form f in OwnedForms) {
                foreach (Form sf in f.OwnedForms)
                    if (sf is CustomForm)
                        ((CustomForm)sf).CloseForm();
                if (f is CustomForm)
                    ((CustomForm)f).CloseForm();
            }
            // unlink forms
            AboutForm = null;
            TrackingDataForm = null;
            FirmwareUpdateForm = null;
            AdvancedForm = null;
        }
        /// <summary>
        /// Enable/Disable Form
        /// </summary>
        private void AbleAllForms(bool en, bool includeFirmware) {
            // en enables or disables the main window's controls. The mode strip is enabled only
            // when en is true and the Omni counts as connected. Owned CustomForm windows follow
            // en, except the firmware update form, which is touched only when includeFirmware is
            // true.
            trackingDataPictureBox.Enabled = en;
            omniModeToolStrip.Enabled = en ? OmniInfoLimited.IsOmniStatusConnected(omniInfo.ConnectionStatus) : false;
            mainToolStrip.Enabled = en;
            currentUserPictureBox.Enabled = en;
            currentUserOmniLabel.Enabled = en;
            windowClosePictureBox.Enabled = en;
            windowMinimizePictureBox.Enabled = en;
            omniStatusPictureBox.Enabled = en;
            pod1StatusPictureBox.Enabled = en;
            pod2StatusPictureBox.Enabled = en;
            foreach (Form f in OwnedForms)
            {
                if (f is MediumFirmwareUpdateForm) {
                    if (includeFirmware) // Exclude when being modified
                        ((MediumFirmwareUpdateForm)f).EnableForm(en);
                } else if (f is CustomForm)
                    ((CustomForm)f).EnableForm(en);
            }
        }
        #endregion
        #region Window & Program
        /// <summary>
        /// Closes form.
        /// </summary>
        internal override void CloseForm() {
            #region Unlink Api Events          
            // Engine handlers are detached before the service stops and owned forms close, so
            // further engine events do not reach this form while it shuts down. CloseProgram_Click
            // repeats the same list, so a new subscription must be removed in both places.
            omniAPI.OmniInfoEvents -= HandleOmniInfoEvents;
            omniAPI.PodInfoEvents -= HandlePodInfoEvents;
            omniAPI.PodUpdateEvents -= HandlePodUpdateEvents;
            omniAPI.NotificationEvents -= HandleNotificationEvents;
            omniAPI.RegionLocking_DisabledMovement_Complete -= HandleRegionLocking_DisabledMovement_Complete;
            omniAPI.RegionLocking_EnableMovementChallenge1_Complete -= HandleRegionLocking_EnableMovementChallenge1_Complete;
            omniAPI.RegionLocking_EnableMovementChallenge2_Complete -= HandleRegionLocking_EnableMovementChallenge2_Complete;
            #endregion

            // StopService discards any exception from stopping, so CloseAllForms still runs.
            StopService();
            CloseAllForms();
        }
        /// <summary>
        /// Hides the form only.
        /// </summary>
        private void windowClosePictureBox_Click(object sender, EventArgs e) {
            // Closing the window only hides it. The tray icon is made visible first so the program
            // can be reached again, then owned forms are closed and the user badge is redrawn
            // before hiding.
            VisibleControl(mainNotifyIcon, true);
            CloseAllForms();
            SetUserInUI();
            HideForm();
        }
        /// <summary>
        /// Minimizes the form.
        /// </summary>
        private void windowMinimizePictureBox_Click(object sender, EventArgs e) {
            // IsHidden is set so that a later multiple-pods message box is opened without this
            // form as owner.
            IsHidden = true;
            CloseAllForms();
            SetUserInUI();
            SetWindowState(FormWindowState.Minimized);
        }
        /// <summary>
        /// Closes the entire program.
        /// </summary>
        private void CloseProgram_Click(object sender, EventArgs e) {
            #region Unlink Api Events          
            // Same detach as in CloseForm, done before the service stops and CloseProgram runs.
            omniAPI.OmniInfoEvents -= HandleOmniInfoEvents;
            omniAPI.PodInfoEvents -= HandlePodInfoEvents;
            omniAPI.PodUpdateEvents -= HandlePodUpdateEvents;
            omniAPI.NotificationEvents -= HandleNotificationEvents;
            omniAPI.RegionLocking_DisabledMovement_Complete -= HandleRegionLocking_DisabledMovement_Complete;
            omniAPI.RegionLocking_EnableMovementChallenge1_Complete -= HandleRegionLocking_EnableMovementChallenge1_Complete;
            omniAPI.RegionLocking_EnableMovementChallenge2_Complete -= HandleRegionLocking_EnableMovementChallenge2_Complete;
            #endregion

            StopService();
            CloseProgram();
        }
        /// <summary>
        /// Restores the form.
        /// </summary>
        private void MaximizeWindow_Click(object sender, EventArgs e) {
            // allowVisible must be set before ShowForm; otherwise SetVisibleCore keeps forcing the
            // form to stay invisible.
            allowVisible = true;
            ShowForm();
        }
        /// <summary>
        /// Restores the form. (When window is minimized.)
        /// </summary>
        private void mainNotifyIcon_MouseClick(object sender, MouseEventArgs e) {
            // Only a left click restores the window; other buttons do nothing here.
            if (e.Button == MouseButtons.Left) {
                MaximizeWindow_Click(null, null);
            }
        }
        protected override void SetVisibleCore(bool value) {
            // Until allowVisible is set, every attempt to show the form becomes a hide. The window
            // handle is still created, so Invoke and BeginInvoke from engine threads have a handle
            // to marshal to.
            if (!allowVisible) {
                value = false;
                if (!this.IsHandleCreated) this.CreateHandle();
            }
            base.SetVisibleCore(value);
        }
        #endregion
        #region Movement
        /// <summary>
        /// Moves the entire window frame, including child forms.
        /// </summary>
        private void MediumMainForm_Move(object sender, EventArgs e) {
            // movementOccuredHandler receives the new bounds so attached forms can follow the window.
            if (movementOccuredHandler != null)
                movementOccuredHandler(Left, Top, Right, Bottom);
        }
        #endregion
        #region Tooltip (Help Text)
        /// <summary>
        /// Custom tool tip.
        /// </summary>
        private void omniToolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            // A new args object is built so the text is drawn with HelpTextFont and the tooltip's
            // own colours. The incoming font differs, and this way drawing and the measuring in
            // omniToolTip_Popup use the same font.
            DrawToolTipEventArgs args = new DrawToolTipEventArgs(e.Graphics, e.AssociatedWindow, e.AssociatedControl, e.Bounds,
                                                                e.ToolTipText, omniToolTip.BackColor, omniToolTip.ForeColor, HelpTextFont); // e.Font is not the same!
            args.DrawBackground();
            args.DrawBorder();
            // TextBoxControl formats the text as a text box would, and VerticalCenter centres it
            // within the padded bounds.
            args.DrawText(System.Windows.Forms.TextFormatFlags.TextBoxControl | System.Windows.Forms.TextFormatFlags.VerticalCenter);
        }
        private void omniToolTip_Popup(object sender, PopupEventArgs e)
        {
            string str = string.Empty;
            // The text comes from the fields the status handlers set, because the tip is
            // custom-sized here. Controls not listed return early and keep the default size.
            if (e.AssociatedControl == trackingDataPictureBox)
                str = TooltipText_ViewTrackingData;
            else if (e.AssociatedControl == pod1StatusPictureBox)
                str = currentPod1MouseOverText;
            else if (e.AssociatedControl == pod2StatusPictureBox)
                str = currentPod2MouseOverText;
            else if (e.AssociatedControl == omniStatusPictureBox)
                str = currentOmniMouseOverText;
            else if (e.AssociatedControl == omniConnectUpdatePictureBox)
                str = currentOmniConnectUpdateMouseOverText;
            else return;
            // The measured size grows by 5 pixels in each direction: text measuring 120 by 18
            // gives a 125 by 23 tip.
            e.ToolTipSize = TextRenderer.MeasureText(str, HelpTextFont);
            e.ToolTipSize = new Size(e.ToolTipSize.Width + 5, e.ToolTipSize.Height + 5);
        }
        #endregion
        #region Advanced Form
        /// <summary>
        /// Opens the Advanced form on the Omni panel, or switches to it if already open.
        /// </summary>
        private void omniStatusPictureBox_DoubleClick(object sender, EventArgs e) {
            // changeIfOpen is true, so an already open Advanced form switches to the Omni panel
            // instead of ignoring the double-click.
            TryOpenAdvanced(AdvancedPanels.Omni, true);
        }
        /// <summary>
        /// Opens the Advanced form on the pod 1 panel, or switches to it if already open.
        /// </summary>
        private void pod1StatusPictureBox_DoubleClick(object sender, EventArgs e) {
            // Same as the Omni double-click, starting on or switching to the Pod1 panel.
            TryOpenAdvanced(AdvancedPanels.Pod1, true);
        }
        /// <summary>
        /// Opens the Advanced form on the pod 2 panel, or switches to it if already open.
        /// </summary>
        private void pod2StatusPictureBox_DoubleClick(object sender, EventArgs e) {
            // Same as the Omni double-click, starting on or switching to the Pod2 panel.
            TryOpenAdvanced(AdvancedPanels.Pod2, true);
        }
        /// <summary>
        /// Open Advanced form.
        /// </summary>
        private void TryOpenAdvanced(AdvancedPanels startingPanel = AdvancedPanels.Omni, bool changeIfOpen = false) {
            // At most one Advanced form exists at a time. AdvancedForm is non-null while it is
            // open, and CloseAllForms resets it. When changeIfOpen is false, a call while it is
            // open does nothing.
            if (AdvancedForm == null) {
                // Close Rotation form if it's available
                if (RotationManagerForm != null) RotationManagerForm.FadeForm();

                // Verify the top of the form will be able to fit
                int minTop = System.Windows.Forms.Screen.FromControl(this).WorkingArea.Top;
                // If Top minus ADVANCEDFORM_HEIGHT lies above the working area's top, the main
                // form is moved down. With a working-area top of 0, ADVANCEDFORM_HEIGHT of 300 and
                // Top of 100, 100 - 300 is below 0, so Top becomes 300.
                if (this.Top - ADVANCEDFORM_HEIGHT < minTop)
                    this.Top = minTop + ADVANCEDFORM_HEIGHT;

                // Create Form
                AdvancedForm = new MediumAdvancedForm(customFonts, omniAPI, images, localization, clens, Movement_MouseDown_Secondary, Movement_MouseUp, Movement_MouseMove, startingPanel);
                // CloseTheForm and MovementOccured are wired before the form is shown, so it can
                // close through CloseAdvancedForm and follow later moves of this window.
                AdvancedForm.CloseTheForm += CloseAdvancedForm;
                MovementOccured += AdvancedForm.MoveForm;

                // display the form
                AdvancedForm.Owner = this;
                AdvancedForm.VisibleForm(true);
                // The move handler is called once by hand right after showing, so the current
                // bounds go out through movementOccuredHandler without waiting for the window to
                // move.
                MediumMainForm_Move(null, null);
            } else if (changeIfOpen) {
                AdvancedForm.SetPanel(startingPanel);
            }
        }
        #endregion
        #region HTTP Service
        private void StartService() {
            // SimpleServer hands each request to ProcessRequest and listens on a fixed localhost
            // prefix. The HTTPServer field holds only one server, which StopService stops and
            // clears.
            HTTPServer = new SimpleServer(ProcessRequest);
            HTTPServer.Start("http://localhost:8085/");
        }
        private void StopService() {
            // Stop and the reset of HTTPServer sit in a try with an empty catch. Calling this when
            // no server was started, or a second time, raises nothing to the caller.
            try {
                HTTPServer.Stop();
                HTTPServer = null;
            } catch { }
        }
        #endregion
        #endregion
    }
}
