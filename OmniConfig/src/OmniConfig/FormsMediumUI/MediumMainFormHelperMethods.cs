using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using OmniCommon;
using OmniEngine;
using OmniHid;

namespace OmniConfig.FormsMediumUI {
    internal partial class MediumMainForm : MainForm {

        #region POD2 Radio Information Updates

        private void Update_Pod2RadioSettings_ProcessPodConnectionEvent(object sender, DoWorkEventArgs e) {
            List<CompletePodData> Answers;
            CompletePodData CurrentPod;

            Answers = e.Argument as List<CompletePodData>;


            // The port for pod 2 is read once, outside the search, so it is not looked up again
            // for every entry in the list.
            string pod2comport = UpdateData.GetPodComPort(2); // only get this once and use it for speed

            // The answer is matched on pod 2's COM port only. If no answer matches,
            // WaitingOn_Status is left unchanged.
            CurrentPod = Answers.Find(

                delegate (CompletePodData q) {
                    return (q.ComPort == pod2comport);
                }
            
                // Don't use Pod1 - hard coding in the *event* that Pod2 and Pod1 are on the same COM port
            );

            if (CurrentPod != null) {
                // The status is shared with whatever is waiting on the radio settings update, so
                // it is only written under this lock.
                lock (WaitingOn_Status_Lock) {
                    // OK and Incompatible both return the radio to Idle. Each failure maps to its
                    // own pod 2 error status, and any other error value leaves WaitingOn_Status as
                    // it was.
                    switch (CurrentPod.ErrorState) {
                        case OmniErrors.OK:
                            WaitingOn_Status = FirmwareEndpoint_Status.Idle;
                            break;

                        case OmniErrors.Incompatible:
                            WaitingOn_Status = FirmwareEndpoint_Status.Idle;
                            break;

                        case OmniErrors.FailedDetectComPort:
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod2RadioSettings_RebootedToErrorState_DetectComPort;
                            break;

                        case OmniErrors.FailedOpenComPort:
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod2RadioSettings_RebootedToErrorState_OpenComPort;
                            break;

                        case OmniErrors.FailedRadioCommunication:
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod2RadioSettings_RebootedToErrorState_RadioComms;
                            break;

                        case OmniErrors.FailedRadioFirmwareCheck:
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod2RadioSettings_RebootedToErrorState_RadioFWCheck;
                            break;

                        case OmniErrors.FailedTivaCommunication:
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod2RadioSettings_RebootedToErrorState_TivaComms;
                            break;

                        case OmniErrors.FailedTivaFirmwareCheck:
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod2RadioSettings_RebootedToErrorState_TivaFWCheck;
                            break;

                        case OmniErrors.RadioStuckInBootLoader:
                            WaitingOn_Status = FirmwareEndpoint_Status.Error_Pod2RadioSettings_RebootedToErrorState_RadioStuckInBootLoader;
                            break;
                    }
                } // lock(WaitingOn_Status_Lock)
            } // If a pod is returned

        } // Update_Pod2RadioSettings_ProcessPodConnectionEvent

        #endregion


        #region User Login Events

        private void mainToolStripDropDownButton_DropDownClosed(object sender, EventArgs e) {
            // When the drop-down closes because the user clicked the user label or picture, the
            // flag is cleared. That click then does not reopen the drop-down straight away.
            if (currentUserOmniLabel.ClientRectangle.Contains(currentUserOmniLabel.PointToClient(MousePosition))) {
                openDropDownOnUserClick = false;
                return;
            }

            if (currentUserPictureBox.ClientRectangle.Contains(currentUserPictureBox.PointToClient(MousePosition))) {
                openDropDownOnUserClick = false;
                return;
            }


        }

        #endregion


        #region Form Load Events

        // Only decide if a new profile is needed here, on load
        private void MediumMainForm_Load(object sender, EventArgs e) {

            // Check to see if we know about the pods
            // At this point, we know the GUI is loaded and then can show the message box
            if (!omniAPI.ArePodsKnown()) {
                OmniMessageBox.Show_TrackingPodsDisconnected(customFonts, this, clens, localization);
            } // if pods not known when form loaded

            // A null or empty user list both count as having no users.
            List<string> list = omniAPI.GetUserList();
            if (list != null && list.Count != 0) return; // There were already users, alrighty!

            NoUsersWarningForm noUsersWarningForm = new NoUsersWarningForm(customFonts, clens, localization);
            // With profile creation disabled, the dialog is never shown and the code goes straight
            // to creating a default user.
            if (clens.EnableProfileCreation) {
                noUsersWarningForm.StartPosition = FormStartPosition.CenterParent;
                noUsersWarningForm.ShowDialog(this);
            } else {
                noUsersWarningForm.ReturnData = NoUserResults.None;
            }

            switch (noUsersWarningForm.ReturnData) {

                case NoUserResults.New:
                    // The handlers are called with null arguments, so they must not depend on
                    // sender or event args.
                    User_New_NewOnline_Click(null, null);
                    break;

                case NoUserResults.Download:
                    User_New_Download_Click(null, null);
                    break;

                case NoUserResults.None:
                    omniAPI.WriteToFile_IOI_Message("User Profile, On program start, there were no users and none were created");
                    // The default user is created and assigned before UpdateUserList and
                    // SetUserInUI run, because both read currentUser.
                    currentUser = omniAPI.CreateDefaultUser(DefaultUserName);
                    omniAPI.WriteToFile_IOI_Message(string.Format("User Profile, Default user created: {0}", DefaultUserName));
                    UpdateUserList(); // sets the username label to currentUser too
                    SetUserInUI(); // Set user to default User profile
                    break;
            } 

        } // MediumMainForm_Load

        private void MediumMainForm_FormClosing(object sender, FormClosingEventArgs e) {
            // Only a close started by the user is turned into a minimize. Shutdown, task manager
            // and Application.Exit closes still go through.
            if (e.CloseReason == CloseReason.UserClosing) {
                e.Cancel = true;
                windowMinimizePictureBox_Click(null, null);
            }
        } // MediumMainForm_FormClosing


        #endregion


        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        } // Dispose


    } // class MediumMainForm : MainForm

} // namespace
