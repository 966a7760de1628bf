/*
 * Builds and drives the main window's menus and the side windows they open, as part of a partial
 * form class that derives from MainForm. The constructor sets the window up; then
 * InitializeOmniAPI subscribes to API events, pushes the current device and pod state through
 * those same handlers, chooses a user within the profile limit, and either starts a sync or
 * refreshes the user display. Profile menu handlers open modal dialogs and then reload
 * currentUser, the user list and the UI. Profile sync is debounced by syncTimer under
 * syncLockObject, runs on a cancellable BackgroundWorker, and its result is handled on the UI
 * thread. Side windows are created once, follow this window through MovementOccured, and are
 * removed by matching Close methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using OmniCommon;
using OmniConfig.FormsUserData;
using OmniConfig.FormsEngineeringData;
using OmniEngine;

namespace OmniConfig.FormsMediumUI
{
    #region Main Class
    internal partial class MediumMainForm : MainForm
    {
        #region Delegates
        /// <summary>
        /// Maps a mode value to its game-mode menu item. Each of the five listed modes has its own
        /// item. Any other value falls through the switch, so callers must be ready for null.
        /// </summary>
        private OmniGamemodeToolStripMenuItem GetGameModeMenuItem(OmniModeList item)
        {
            switch(item)
            {
                case OmniModeList.None:
                    return gameModeNoneOmniToolStripMenuItem;
                case OmniModeList.Gamepad:
                    return gameModeGamepadOmniToolStripMenuItem;
                case OmniModeList.Keyboard:
                    return gameModeKeyboardOmniToolStripMenuItem;
                case OmniModeList.Bluetooth:
                    return gameModeBluetoothOmniToolStripMenuItem;
                case OmniModeList.BluetoothDecoupled:
                    return gameModeBluetoothDecoupledOmniToolStripMenuItem;
            }

            return null;
        }
        #endregion
        #region Variables
        /// <summary>
        /// Default English text for menu entries, tray menu entries and tooltips. ContextMenu_Open
        /// and ContextMenu_Exit are read when the tray menu is built in InitializeOtherComponents,
        /// which the constructor calls after InitializeLocalization.
        /// </summary>
        private string MainMenu_UserProfiles = "User Profiles";
        private string MainMenu_UserProfiles_SelectUser = "Select User";
        private string MainMenu_UserProfiles_ViewTrackingData = "View Tracking Data";
        private string MainMenu_UserProfiles_New = "New";
        private string MainMenu_UserProfiles_New_NewOnline = "New Online Profile";
        private string MainMenu_UserProfiles_New_Download = "Download Profile";
        private string MainMenu_UserProfiles_New_NewLocal = "New Local Profile";
        private string MainMenu_UserProfiles_Remove = "Remove";
        private string MainMenu_UserProfiles_Modify = "Modify";
        private string MainMenu_UserProfiles_ResendVerificationEmail = "Resend Verification Email";
        private string MainMenu_UserProfiles_SyncProfile = "Sync Profile";
        private string MainMenu_UserProfiles_LastSynced = "Last Synced:";
        private string MainMenu_CheckForUpdates = "Check For Updates";
        private string MainMenu_Advanced = "Advanced";
        private string MainMenu_Help = "Help";
        private string MainMenu_Help_About = "About";
        private string MainMenu_Help_FAQ = "FAQ";
        private string MainMenu_Help_Forum = "Forum";
        private string MainMenu_Exit = "Exit";
        private string ContextMenu_Open = "Open";
        private string ContextMenu_Exit = "Exit";
        private string ContextMenu_Tooltip = "Omni Connect";
        private string TooltipText_User_NoUserSelected = "No User Selected";
        private string TooltipText_User_Online_VerificationEmail = "Online Profile; Sending Verification Email";
        private string TooltipText_User_Online_Syncing = "Online Profile; Syncing";
        private string TooltipText_User_Online_Dirty = "Online Profile; Invalid Username or Password";
        private string TooltipText_User_Online_Unverified = "Online Profile; Unverified";
        private string TooltipText_User_Online_Partial = "Online Profile; Partially Created";
        private string TooltipText_User_Online_Desynced = "Online Profile; Desynced";
        private string TooltipText_User_Online = "Online Profile";
        private string TooltipText_User_Local = "Local Profile";
        private string TooltipText_ViewTrackingData = "View Tracking Data";
        private string TooltipText_DisconnectedPod = "Pods only connect wirelessly when clipped into Shoes";
        private string TooltipText_CriticalUpdate = "Critical update available";
        private string TooltipText_CriticalUpdate_PodsWireless = "Critical Update available, Connect Pods via USB to update";
        private string TooltipText_Update = "Update available";
        private string TooltipText_Update_PodsWireless = "Update available, Connect Pods via USB to update";
        private string TooltipText_OmniConnect_CriticalUpdate = "Omni Connect critical update available";
        private string TooltipText_OmniConnect_Update = "Omni Connect update available";
        private string TooltipText_Error = "Go to Advanced for more information.";
        
        /// <summary>
        /// Used as the caption when a failed resend-verification result string is shown to the
        /// user.
        /// </summary>
        private string ErrorText = "Error";
        private string DefaultUserName = "DefaultUser";

        private bool TopLevel_ForbidMovement = false;
        private bool AllowDrag = false;
        private CustomForms clickedForm = CustomForms.Main;

        /// <summary>
        /// Shared by the mode renderer and the initial mode button image, so both take their images
        /// from one GameMode instance.
        /// </summary>
        private GameMode gameMode = new GameMode();
        private PreLoadedImages images = new PreLoadedImages();
        /// <summary>
        /// When false, the next left click on the user area only sets this back to true and opens
        /// nothing; see UserData_MouseDown.
        /// </summary>
        private bool openDropDownOnUserClick = true;

        private string currentPod1MouseOverText = String.Empty;
        private string currentPod2MouseOverText = String.Empty;
        private string currentOmniMouseOverText = String.Empty;
        private string currentOmniConnectUpdateMouseOverText = String.Empty;

        /// <summary>
        /// Set while a profile sync is pending or running, and while a verification email is being
        /// resent. SetUserInUI is called each time either flag changes.
        /// </summary>
        private bool _syncing = false;
        private bool _resendEmail = false;
        /// <summary>
        /// syncThread is the worker of the latest sync and is passed to CancelSync. syncTimer is
        /// non-null only while a debounced sync request is waiting to fire.
        /// </summary>
        private BackgroundWorker syncThread = null;
        private System.Timers.Timer syncTimer = null;
        /// <summary>
        /// Held in User_Sync_Click so that cancelling the old worker and resetting or creating the
        /// timer happen as one step.
        /// </summary>
        private Object syncLockObject = new Object();

        private bool multipleWirelessPodsMessageDisplayed = false;

        private UpdatesDataFile UpdatesDotData = null;
        private Object UpdateLock = new Object();
        private BackgroundWorker UpdatesThread = null;
        private System.Timers.Timer UpdatesTimer = null;
        private bool RunUpdateAlgorithmAgain = false;

        private bool __WaitingFor_DisabledMovement = false;
        private bool __WaitingFor_EnableMovementChallenge1 = false;
        private bool __WaitingFor_EnableMovementChallenge2 = false;

        /// <summary>
        /// Starts from the running application's product version.
        /// </summary>
        private UpdateInfo UpdateData = new UpdateInfo(Application.ProductVersion);
        private Object UpdateStatusLock = new Object();
        private FirmwareEndpoint_Status updateStatus = FirmwareEndpoint_Status.Idle;
        private int InterferenceDelay_Initial = 1000;
        private int InterferenceDelay_Ending = 1000;
        private FirmwareEndpoint_Status WaitingOn_Status = FirmwareEndpoint_Status.Idle;
        private Object WaitingOn_Status_Lock = new Object();

        /// <summary>
        /// Paired maximum and interval values, one pair per target (device flags, device radio,
        /// radio settings and each pod). For example, the first flag pairs a maximum of 12000 with
        /// an interval of 100.
        /// </summary>
        private int Omni_Flag1_TimeoutMax = 12000;
        private int Omni_Flag1_TimeoutInterval = 100;
        private int Omni_Flag2_TimeoutMax = 5000;
        private int Omni_Flag2_TimeoutInterval = 100;
        private int OmniRadio_TimeoutMax = 20000;
        private int OmniRadio_TimeoutInterval = 100;
        private int OmniRadioSettings_TimeoutMax = 5000;
        private int OmniRadioSettings_TimeoutInterval = 100;

        private int Pod1_TimeoutMax = 45000;
        private int Pod1_TimeoutInterval = 100;
        private int Pod1RadioSettings_TimeoutMax = 5000;
        private int Pod1RadioSettings_TimeoutInterval = 100;

        private int Pod2_TimeoutMax = 45000;
        private int Pod2_TimeoutInterval = 100;
        private int Pod2RadioSettings_TimeoutMax = 5000;
        private int Pod2RadioSettings_TimeoutInterval = 100;

        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Stores the shared fonts, API, command-line switches and localization before anything
        /// else runs, because every Initialize step below reads them.
        /// </summary>
        public MediumMainForm(CustomFonts fonts, OmniAPI api, CommandLineEnables clen, LocalizationManager localization_in) : base()
        {
            customFonts = fonts;
            omniAPI = api;
            clens = clen;
            localization = localization_in;

            // The designer controls must exist before localization, menu setup and the image
            // assignments touch them.
            InitializeComponent();
            InitializeLocalization();

            // If any setup step throws, the form is closed before the exception is rethrown, so a
            // half-built window is not left behind.
            try
            {
                // Menu items are set up before InitializeOmniAPI, because that call immediately
                // runs the event handlers and the user display code, which update those items.
                InitializeGameModeMenuItems();
                InitializeMainMenu();

                InitializeOtherComponents();

                SetFonts();
                SetText();
                InitializeOmniAPI();

                // With the open-minimized switch set, the window starts hidden and is not allowed
                // to become visible yet.
                allowVisible = !clen.OpenMinimized;
                IsHidden = clen.OpenMinimized;
            }
            catch (Exception err)
            {
                CloseForm();
                throw err;
            }
        }

        #region Group: Other Initialization
        /// <summary>
        /// Calls various functions that set up components that could not be automatically generated
        /// </summary>
        private void InitializeOtherComponents()
        {
            // Set to a default image (Since sometimes the move event doesn't fire on application start.
            windowMinimizePictureBox.Image = images.WINDOW_MINIMIZE;
            // Gives every status picture a neutral starting image (gray battery, zero RSSI bars,
            // gray mode icon), so the window looks correct even before any device or pod data
            // arrives.
            windowClosePictureBox.Image = images.WINDOW_CLOSE_GREEN;
            pod1BatteryPictureBox.Image = images.BATTERY_GRAY;
            pod2BatteryPictureBox.Image = images.BATTERY_GRAY;
            pod1RSSIPictureBox.Image = images.RSSI_0BARS;
            pod2RSSIPictureBox.Image = images.RSSI_0BARS;
            omniModeToolStripDropDownButton.Image = gameMode.GetImage_Gray(OmniModeList.None);
            omniModeToolStripDropDownButton.DropDown.BackColor = Color.Black;

            // Set the default render for the mode rectangle
            omniModeToolStrip.Renderer = new OmniModeToolStripRenderer(gameMode);
            // Both drop-downs get a black background, and each strip gets its own custom renderer:
            // the mode strip draws from gameMode, the main strip from the preloaded images.
            mainToolStripDropDownButton.DropDown.BackColor = Color.Black;
            mainToolStrip.Renderer = new OmniToolStripRenderer(images);

            // The test-server switch changes both the tray icon and the window icon. Otherwise
            // only the tray icon is set, and the window keeps its designer icon.
            if (clens.EnableTestServer)
            {
                mainNotifyIcon.Icon = Properties.Resources.Omni_Test_Icon;
                this.Icon = Properties.Resources.Omni_Test_Icon;
            }
            else
            {
                mainNotifyIcon.Icon = Properties.Resources.Omni_Icon;
            }

            // The tray icon's right-click menu offers two entries: one to restore the window and
            // one to close the program.
            mainNotifyIcon.ContextMenu = new ContextMenu(new MenuItem[] { new MenuItem(ContextMenu_Open, MaximizeWindow_Click), new MenuItem(ContextMenu_Exit, CloseProgram_Click) });

            // StartService runs last, after the icons and renderers are in place.
            StartService();
        }

        /// <summary>
        /// Subscribes to the API events and loads the current Omni, pod and user state
        /// </summary>
        private void InitializeOmniAPI()
        {
            // Handlers are attached before the current state is read below, so a change that
            // arrives during startup still reaches this form.
            omniAPI.OmniInfoEvents += new Action<CompleteOmniData>(HandleOmniInfoEvents);
            omniAPI.PodInfoEvents += new Action<List<CompletePodData>>(HandlePodInfoEvents);
            omniAPI.PodUpdateEvents += new PodUpdateEvent(HandlePodUpdateEvents);
            omniAPI.NotificationEvents += new NotificationEvent(HandleNotificationEvents);

            // UserStatusEvents don't necessarily mean anything for the user or mode events.
            omniAPI.UserStatusChangedEvents += new Action(HandleUserStatusChangedEvents);

            // Each region-locking completion event has its own handler. The challenge handlers
            // take the payload the API supplies (a byte array with a uint, or a bool).
            omniAPI.RegionLocking_DisabledMovement_Complete += new Action(HandleRegionLocking_DisabledMovement_Complete);
            omniAPI.RegionLocking_EnableMovementChallenge1_Complete += new Action<byte[],uint>(HandleRegionLocking_EnableMovementChallenge1_Complete);
            omniAPI.RegionLocking_EnableMovementChallenge2_Complete += new Action<bool>(HandleRegionLocking_EnableMovementChallenge2_Complete);

            // Pushes the current device and pod snapshots through the same handlers that live
            // events use, so the start-up display and later updates follow one code path.
            HandleOmniInfoEvents(omniAPI.GetOmniData());
            HandlePodInfoEvents(omniAPI.GetAllPodData());

            currentUser = omniAPI.GetUserData();

            if (currentUser != null)
            {
                // Only an online profile is checked against the profile limit. If it is over the
                // limit, the API switches to its first user and currentUser is reloaded, which may
                // give a different or null user.
                if (currentUser.Online == true)
                {
                    bool isUnderLimit = omniAPI.IsUserUnderLimit(currentUser.Name);
                    if (isUnderLimit == false)
                    {
                        // Disconnect from the current account and fall back to the first user.
                        omniAPI.SetToFirstUser();
                        currentUser = omniAPI.GetUserData();
                    }
                }
            }

            // Rebuilds the user list first. An online user then goes through the debounced sync,
            // which itself calls SetUserInUI; any other case, including null, refreshes the
            // display directly.
            UpdateUserList();
            if (currentUser != null && currentUser.Online == true)
                User_Sync_Click(null, null);
            else
                SetUserInUI();

            // Update checking starts only after the user state has been settled.
            CheckUpdates();
        }
        #endregion

        #region User Control Functions
        /// <summary>
        /// Runs when you select a different user than the current one.
        /// </summary>
        internal void UserSelect_Click(object sender, EventArgs e)
        {
            // The selected menu item's text is taken as the profile name, so user menu items must
            // carry the exact user name as their text.
            string newUserName = (sender as ToolStripMenuItem).Text;

            // First see if the current user is the one that was selected, if true, ignore this call.
            if (currentUser.Name == newUserName) return;

            // Leaving an online profile stops any pending timer, cancels the running sync worker
            // and clears _syncing. This keeps a late sync result from being applied after the
            // switch.
            if (currentUser.Online == true)
            {
                // Cancel any sync calls
                if (syncTimer != null)
                {
                    syncTimer.Stop();
                    syncTimer = null;
                }
                omniAPI.CancelSync(syncThread);
                _syncing = false;
            }

            bool success = true;
            // An online target over the limit is not selected. The user may choose to delete it
            // (Yes), and either way the API falls back to its first user. success stays false, so
            // SetCurrentUser is skipped.
            if (omniAPI.IsOnlineAccount(newUserName) == true)
            {
                bool isUnderLimit = omniAPI.IsUserUnderLimit(newUserName);
                if (isUnderLimit == false)
                {
                    success = false;
                    // Disconnect from the current account and fall back to the first user.
                    DialogResult dr = OmniMessageBox.Show_ProfileLimitReached_Current(customFonts, this, clens, localization);
                    if (dr == DialogResult.Yes)
                    {
                        omniAPI.RemoveUser(newUserName);
                        UpdateUserList();
                    }

                    omniAPI.SetToFirstUser();
                    currentUser = omniAPI.GetUserData();
                }
            }

            // Reached for local profiles and for online profiles under the limit. The user data is
            // reloaded from the API instead of being built here.
            if (success) // The new user is a Local Account or an Online Account that has less profiles than the maximum.
            {
                omniAPI.SetCurrentUser(newUserName);
                currentUser = omniAPI.GetUserData();
            }

            // Whichever user ended up current, online ones start a sync and others only refresh
            // the display.
            if (currentUser.Online == true)
                User_Sync_Click(null, null);
            else
                SetUserInUI();
        }

        /// <summary>
        /// Runs when you select "New Online Profile" from the User Profiles menu.
        /// </summary>
        internal void User_New_NewOnline_Click(object sender, EventArgs e)
        {
            // Checks the overall profile limit with an empty name. When the check returns false,
            // the overall-limit message is shown and no creation dialog opens.
            bool isOverall = omniAPI.IsUserUnderLimit("");
            if (isOverall == false)
            {
                OmniMessageBox.Show_ProfileLimitReached_Overall(customFonts, this, clens, localization);
                return;
            }

            NewOnlineUserForm userForm = new NewOnlineUserForm(customFonts, omniAPI, images, clens, localization);
            userForm.StartPosition = FormStartPosition.CenterParent;

            // Other windows are hidden while the modal dialog is up and shown again after it
            // closes.
            HideAllForms();
            userForm.ShowDialog(this);
            ShowAllForms();

            // A null ReturnData means the dialog created nothing, so the current user and the
            // display stay as they were.
            if (userForm.ReturnData != null)
            {
                currentUser = userForm.ReturnData;

                UpdateUserList();
                SetUserInUI();
            }

            userForm = null;
        }

        /// <summary>
        /// Runs when you select "Download Profile" from the User Profiles menu.
        /// </summary>
        internal void User_New_Download_Click(object sender, EventArgs e)
        {
            // Same overall-limit check as for a new online profile. Downloading counts against the
            // same limit.
            bool isOverall = omniAPI.IsUserUnderLimit("");
            if (isOverall == false)
            {
                OmniMessageBox.Show_ProfileLimitReached_Overall(customFonts, this, clens, localization);
                return;
            }

            DownloadUserForm userForm = new DownloadUserForm(customFonts, omniAPI, images, clens, localization);
            userForm.StartPosition = FormStartPosition.CenterParent;

            HideAllForms();
            userForm.ShowDialog(this);
            ShowAllForms();

            if (userForm.ReturnData != null)
            {
                currentUser = userForm.ReturnData;

                UpdateUserList();
                SetUserInUI();
            }
        }

        /// <summary>
        /// Runs when you select "Local Profile" from the User Profiles menu.
        /// </summary>
        internal void User_New_NewLocal_Click(object sender, EventArgs e)
        {
            // Local profiles skip the limit check that the online and download paths perform.
            NewLocalUserForm userForm = new NewLocalUserForm(customFonts, omniAPI, images, clens, localization);
            userForm.StartPosition = FormStartPosition.CenterParent;

            HideAllForms();
            userForm.ShowDialog(this);
            ShowAllForms();

            if (userForm.ReturnData != null)
            {
                currentUser = userForm.ReturnData;

                UpdateUserList();
                SetUserInUI();
            }
        }

        /// <summary>
        /// Runs when you select "Remove" from the User Profiles menu.
        /// </summary>
        internal void User_Remove_Click(object sender, EventArgs e)
        {
            // Nothing happens when no user is selected or the user declines the confirmation.
            if (currentUser != null)
            {
                DialogResult dr = OmniMessageBox.Show_ConfirmUserRemoval(customFonts, this, clens, localization);
                if (dr == DialogResult.Yes)
                {
                    // Removes through the API with an empty name, then reloads currentUser. The
                    // result may be null, local or online, and each case is handled below.
                    omniAPI.RemoveUser("");
                    currentUser = omniAPI.GetUserData();

                    UpdateUserList();
                    if (currentUser == null)
                        SetUserInUI();
                    else if (currentUser.Online == false)
                        SetUserInUI();
                    else
                        User_Sync_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Runs when you select "Modify" from the User Profiles menu.
        /// </summary>
        internal void User_Modify_Click(object sender, EventArgs e)
        {
            // Test for: If user = null
            if (currentUser != null)
            {
                // Test for: If user is online
                if (currentUser.Online)
                {
                    // Test for: If user's email has not been verified yet and the password/username is not dirty
                    if (!currentUser.IsVerified() && currentUser.UsernamePasswordDirty == false)
                    {
                        // An online profile that is unverified can be modified only when its
                        // username or password has been flagged dirty. Otherwise the user is told
                        // to verify first.
                        OmniMessageBox.Show_OnlineProfileCannotBeModifiedUntilVerified(customFonts, this, clens, localization);
                        return;
                    }

                    // An access dialog runs first. Continue leads to the online edit dialog, and
                    // CloseAndSync starts a sync instead.
                    ModifyAccessForm accessForm = new ModifyAccessForm(customFonts, currentUser, omniAPI, images, clens, localization);
                    accessForm.StartPosition = FormStartPosition.CenterParent;

                    // The windows are hidden once and stay hidden through both the access dialog
                    // and the nested edit dialog. They are shown again only after both dialogs
                    // finish.
                    HideAllForms();
                    accessForm.ShowDialog(this);

                    if (accessForm.ReturnType == FormReturn.Continue)
                    {
                        ModifyOnlineUserForm userForm = new ModifyOnlineUserForm(customFonts, omniAPI, images, currentUser, clens, localization);
                        userForm.StartPosition = FormStartPosition.CenterParent;

                        userForm.ShowDialog(this);
                        if (userForm.ReturnData != null)
                        {
                            currentUser = userForm.ReturnData;
                            UpdateUserList();
                            SetUserInUI();
                        }
                    }
                    else if (accessForm.ReturnType == FormReturn.CloseAndSync)
                    {
                        User_Sync_Click(null, null);
                    }

                    ShowAllForms();
                }
                else
                {
                    // User is a local profile

                    currentUser = omniAPI.GetUserData();

                    // currentUser is reloaded from the API just before it is passed, so the local
                    // edit dialog starts from current data.
                    ModifyLocalUserForm userForm = new ModifyLocalUserForm(customFonts, omniAPI, images, currentUser, clens, localization);
                    userForm.StartPosition = FormStartPosition.CenterParent;

                    HideAllForms();
                    userForm.ShowDialog(this);
                    ShowAllForms();

                    if (userForm.ReturnData != null)
                    {
                        currentUser = userForm.ReturnData;
                        UpdateUserList();
                        SetUserInUI();
                    }
                }
            }
        }

        /// <summary>
        /// Runs when you select "Resend Verification Email" from the User Profiles menu.
        /// </summary>
        internal void User_ResendVerificationEmail_Click(object sender, EventArgs e)
        {
            // The email request runs on a worker so the UI thread does not block. _resendEmail is
            // set after the worker starts, and the display refreshes to show the sending state
            // until the completed handler clears it.
            BackgroundWorker resendEmailWorker = new BackgroundWorker();
            resendEmailWorker.DoWork += new DoWorkEventHandler(ResendVerificationEmail_AsyncCall);
            resendEmailWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ResendVerificationEmail_Completed);
            resendEmailWorker.RunWorkerAsync();

            _resendEmail = true;
            SetUserInUI();
        }

        private void ResendVerificationEmail_AsyncCall(object sender, DoWorkEventArgs e)
        {
            // The API result is a status string, which the completed handler reads back from
            // e.Result.
            e.Result = omniAPI.ResendVerificationEmail();
        }

        private void ResendVerificationEmail_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Any result other than OK_TEXT is shown as an error message with the returned text as
            // its body. On success, a short confirmation naming the user's email address is shown.
            string status = (string)e.Result;
            if (status != OK_TEXT)
                OmniMessageBox.Show(status, ErrorText, customFonts, clens, localization, this, MessageBoxButtons.OK);
            else
                OmniMessageBox.Show_VerificationEmailMessage_Abbreviated(currentUser.Email, customFonts, this, clens, localization);

            _resendEmail = false;
            SetUserInUI();
        }

        /// <summary>
        /// Runs when you select "Sync Profile" from the User Profiles menu.
        /// </summary>
        internal void User_Sync_Click(object sender, EventArgs e)
        {
            // The syncing state is shown at once, even though the sync itself waits for the timer.
            _syncing = true;
            SetUserInUI();

            // This debounces repeated requests. Each call cancels the running worker and restarts
            // the countdown, so only the last of several quick calls leads to a sync,
            // syncTimerDelay after that call.
            lock (syncLockObject)
            {
                omniAPI.CancelSync(syncThread);

                if (syncTimer != null)
                {
                    // Stopping and then starting a System.Timers.Timer restarts its interval from
                    // zero.
                    syncTimer.Stop();
                    syncTimer.Start();
                }
                else
                {
                    syncTimer = new System.Timers.Timer(syncTimerDelay);
                    syncTimer.Elapsed += new System.Timers.ElapsedEventHandler(syncTimer_Elapsed);
                    syncTimer.Start();
                }
            }
        }

        private void syncTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The timer is stopped and dropped on the first tick, so each request gives at most
            // one sync. A later User_Sync_Click builds a new timer.
            syncTimer.Stop();
            syncTimer = null;

            // A new worker is made for each sync, with cancellation enabled. It is kept in
            // syncThread so a later request or a user switch can cancel it through CancelSync.
            syncThread = new BackgroundWorker();
            syncThread.WorkerSupportsCancellation = true;
            syncThread.DoWork += new DoWorkEventHandler(SyncAccount_AsyncCall);
            syncThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(SyncAccount_Completed);
            syncThread.RunWorkerAsync();
        }

        private void SyncAccount_AsyncCall(object sender, DoWorkEventArgs e)
        {
            // The worker itself is passed to the API so the sync can see a cancellation request. A
            // result of "Cancelled" is reported as a cancelled run.
            e.Result = omniAPI.SyncAccount(sender as BackgroundWorker);
            e.Cancel = ((string)e.Result) == "Cancelled";
        }

        private void SyncAccount_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cancelled runs are ignored entirely, because whoever cancelled them (a newer sync
            // request or a user switch) owns the display from then on.
            if (!(e.Cancelled))
            {
                // Completion may arrive off the UI thread. The handler re-invokes itself on the
                // form's thread before it touches state or shows dialogs.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<object, RunWorkerCompletedEventArgs>(SyncAccount_Completed), new object[] { sender, e });
                    return;
                }

                // The user is reloaded after the sync, since the sync may have changed the stored
                // profile.
                _syncing = false;
                currentUser = omniAPI.GetUserData();
                string returnStr = (string)e.Result;

                // Bad credentials trigger a prompt. Yes refreshes the display and opens the modify
                // flow, and returns early because that flow does its own refresh. No falls through
                // to the normal refresh.
                if (returnStr == "Unauthorized")
                {
                    DialogResult dr = OmniMessageBox.Show_SyncProfile_Invalid(customFonts, this, clens, localization);
                    if (dr == DialogResult.Yes)
                    {
                        UpdateUserList();
                        SetUserInUI();
                        User_Modify_Click(null, null);
                        return;
                    }
                }
                else if (returnStr == "NetworkError")
                {
                    OmniMessageBox.Show_SyncProfile_NetworkError(customFonts, this, clens, localization);
                }
                else if (returnStr == "IncompleteProfileError")
                {
                    // The incomplete-profile message is shown only for verified users. For
                    // unverified users the refresh below is all that happens.
                    if (currentUser.IsVerified())
                        OmniMessageBox.Show_DownloadProfile_IncompleteProfileError(customFonts, this, clens, localization);
                }

                UpdateUserList();
                SetUserInUI();
            }
        }
        #endregion
        #region Firmware Update Form
        /// <summary>
        /// Runs when you select the "Check For Updates Now" from the main menu, the "Check For Updates Now" button
        /// on the "Firmware Update" window or the Update GreyOut button on any window that opens the "Firmware Update" window.
        /// </summary>
        internal void CheckForUpdates_Click(object sender, EventArgs e)
        {
            // Only one firmware update window can exist. While it is open, further calls do
            // nothing.
            if (FirmwareUpdateForm == null)
            {
                // Other open side windows are faded so the firmware window stands out.
                if (AdvancedForm != null)
                    AdvancedForm.FadeForm();

                if (RotationManagerForm != null)
                    RotationManagerForm.FadeForm();
                
                // Determine if the allwindows will fit on the current monitor
                int currentScreenTop = Screen.FromControl(this).WorkingArea.Top;
                // Moves this window down if the firmware window would stick out above the screen's
                // working area. For example, with a working-area top of 0, FullHeight 300 and Top
                // 200: 200 - 300 is below 0, so Top becomes 300.
                if ((this.Top - MediumFirmwareUpdateForm.FullHeight) < currentScreenTop)
                    this.Top = currentScreenTop + MediumFirmwareUpdateForm.FullHeight;

                // Built with this window's width, the pod-firmware switch and this form's movement
                // handlers, so dragging the child moves the whole group.
                FirmwareUpdateForm = new MediumFirmwareUpdateForm(customFonts, omniAPI, images, clens, localization, CloseProgram, this.Width, clens.EnablePodFirmwareUpdate,
                    Movement_MouseDown_Secondary, Movement_MouseUp, Movement_MouseMove);
                FirmwareUpdateForm.CloseTheForm += new Action(CloseFirmwareForm);

                // Subscribing to MovementOccured makes the child follow this window.
                // CloseFirmwareForm removes the same handler.
                MovementOccured += new MoveForms(FirmwareUpdateForm.MoveForm);
                FirmwareUpdateForm.Owner = this;
                FirmwareUpdateForm.VisibleForm(true);

                // Runs the move logic once by hand so the new window is placed at once, instead of
                // waiting for the main window to move.
                MediumMainForm_Move(null, null);
                // Disables the other windows while a firmware update window is open.
                // CloseFirmwareForm re-enables them with AbleAllForms(true, false).
                AbleAllForms(false, false);

                SetUserInUI();
            }
        }
        
        /// <summary>
        /// Closes the Firmware Update form (if it is currently open).
        /// </summary>
        internal void CloseFirmwareForm() 
        {
            if (FirmwareUpdateForm != null) {
                // Called from a non-UI thread, it re-invokes itself on the form's thread, and the
                // null check is repeated there.
                if (this.InvokeRequired) {
                    this.Invoke(new Action(CloseFirmwareForm));
                } else {
                    // A newly built delegate removes the earlier subscription, because delegates
                    // compare equal by target and method.
                    MovementOccured -= new MoveForms(FirmwareUpdateForm.MoveForm);
                    AbleAllForms(true, false);

                    FirmwareUpdateForm.CloseForm();
                    FirmwareUpdateForm = null;
                    SetUserInUI();
                }
            }
        }
        #endregion

        #region Advanced Form
        /// <summary>
        /// Opens the advanced form with the Omni tab selected.
        /// </summary>
        internal void Advanced_Click(object sender, EventArgs e)
        {
            // Opens the advanced window on the Omni panel. The second argument is passed as false.
            TryOpenAdvanced(AdvancedPanels.Omni, false);
        }

        /// <summary>
        /// Closes the advanced window.
        /// </summary>
        internal void CloseAdvancedForm() 
        {
            if (AdvancedForm != null)
            {
                // Unsubscribes before closing, so the closed window no longer receives move calls.
                MovementOccured -= new MoveForms(AdvancedForm.MoveForm);
                AdvancedForm.CloseForm();
                AdvancedForm = null;
            }
        }
        #endregion
        #region RotationManager Form
        /// <summary>
        /// Opens the rotation manager form.
        /// </summary>
        internal void RotationManager_Click(object sender, EventArgs e)
        {
            // Only one rotation manager window is made. The advanced window, if open, is faded
            // rather than closed.
            if (RotationManagerForm == null) 
            {
                if (AdvancedForm != null)
                    AdvancedForm.FadeForm();

                // Determine if the all windows will fit on the current monitor
                int currentScreenTop = Screen.FromControl(this).WorkingArea.Top;
                // Same room-above check as for the firmware window, using ADVANCEDFORM_HEIGHT as
                // the space needed.
                if ((this.Top - ADVANCEDFORM_HEIGHT) < currentScreenTop)
                    this.Top = currentScreenTop + ADVANCEDFORM_HEIGHT;

                // Not currently created, so open the form.
                RotationManagerForm = new MediumRotationManagerForm(customFonts, omniAPI, images, clens,
                    Movement_MouseDown_Secondary, Movement_MouseUp, Movement_MouseMove);
                RotationManagerForm.CloseTheForm += new Action(CloseRotationManagerForm);

                MovementOccured += new MoveForms(RotationManagerForm.MoveForm);
                RotationManagerForm.Owner = this;
                RotationManagerForm.VisibleForm(true);

                // Places the new window right away by running the move logic once.
                MediumMainForm_Move(null, null);
            }
        }

        /// <summary>
        /// Closes the Rotation Manager window (if it is currently open).
        /// </summary>
        internal void CloseRotationManagerForm()
        {
            if (RotationManagerForm != null)
            {
                MovementOccured -= new MoveForms(RotationManagerForm.MoveForm);
                RotationManagerForm.CloseForm();
                RotationManagerForm = null;
            }
        }
        #endregion
        #region Engineering Data Advanced Form
        /// <summary>
        /// Each engineering tool opens as a modal dialog centered on this window and gets the
        /// shared API object. No result is read back when it closes.
        /// </summary>
        internal void EngineeringTools_SelectFirmware_Click(object sender, EventArgs e)
        {
            SelectFirmwareForm sff = new SelectFirmwareForm(omniAPI);
            sff.StartPosition = FormStartPosition.CenterParent;
            sff.ShowDialog(this);
        }

        internal void EngineeringTools_CommsTesterRaw_Click(object sender, EventArgs e) 
        {
            CommsTesterRawForm commsTesterForm = new CommsTesterRawForm(omniAPI);
            commsTesterForm.StartPosition = FormStartPosition.CenterParent;
            commsTesterForm.ShowDialog(this);
        }
        
        internal void EngineeringTools_CommsTesterNotRaw_Click(object sender, EventArgs e) 
        {
            CommsTesterNotRawForm commsTesterForm = new CommsTesterNotRawForm(omniAPI);
            commsTesterForm.StartPosition = FormStartPosition.CenterParent;
            commsTesterForm.ShowDialog(this);
        }

        internal void EngineeringTools_FCCTest_Click(object sender, EventArgs e)
        {
            FCCTestForm ff = new FCCTestForm(omniAPI);
            ff.StartPosition = FormStartPosition.CenterParent;
            ff.ShowDialog(this);
        }

        internal void EngineeringTools_RaftUnivConfig_Click(object sender, EventArgs e) 
        {
            RaftUnivConfigForm rf = new RaftUnivConfigForm(omniAPI);
            rf.StartPosition = FormStartPosition.CenterParent;
            rf.ShowDialog(this);
        }

        internal void EngineeringTools_Advanced_Click(object sender, EventArgs e) 
        {
            AdvancedInformationForm advancedForm = new AdvancedInformationForm(omniAPI, images);
            advancedForm.StartPosition = FormStartPosition.CenterParent;
            advancedForm.ShowDialog(this);
        }

        internal void EngineeringTools_StreamingData_Click(object sender, EventArgs e)
        {
            StreamingDataForm streamingForm = new StreamingDataForm(omniAPI);
            streamingForm.StartPosition = FormStartPosition.CenterParent;
            streamingForm.ShowDialog(this);
        }
        #endregion

        #region Help Menu Buttons
        /// <summary>
        /// Opens the 'About' window.
        /// </summary>
        internal void Help_About_Click(object sender, EventArgs e)
        {
            // Only one About window is made. If it would start left of the working area, this
            // window moves right to make room. For example, with a working-area left of 0,
            // ABOUTFORM_WIDTH 300 and Left 100: 100 - 300 is below 0, so Left becomes 300.
            if (AboutForm == null)
            {
                int currentScreenLeft = Screen.FromControl(this).WorkingArea.Left;
                if ((this.Left - ABOUTFORM_WIDTH) < currentScreenLeft)
                    this.Left = currentScreenLeft + ABOUTFORM_WIDTH;

                // The About window gets this window's height and movement handlers, so it matches
                // and follows the main window.
                AboutForm = new MediumAboutForm(customFonts, images, clens, localization, this.Height, Movement_MouseDown_Secondary, Movement_MouseUp, Movement_MouseMove);
                AboutForm.CloseTheForm += new Action(CloseAboutForm);

                MovementOccured += new MoveForms(AboutForm.MoveForm);
                AboutForm.Owner = this;
                AboutForm.VisibleForm(true);
                // Brought to the front after it becomes visible.
                AboutForm.BringToFront();

                MediumMainForm_Move(null, null);
            }
        }

        /// <summary>
        /// Closes the 'About' window (if it is currently open).
        /// </summary>
        internal void CloseAboutForm()
        {
            if (AboutForm != null)
            {
                // Removing the handler before closing stops move calls to the closed window.
                MovementOccured -= new MoveForms(AboutForm.MoveForm);
                AboutForm.CloseForm();
                AboutForm = null;
            }
        }

        /// <summary>
        /// Opens the 'FAQ' in your default web browswer.
        /// </summary>
        internal void Help_FAQ_Click(object sender, EventArgs e)
        {
            // Hands the address to the shell, which opens it with the system's default handler.
            Process.Start("http://www.vendor.example/support/");
        }

        /// <summary>
        /// Opens the 'FORUM' in your default web browswer.
        /// </summary>
        internal void Help_Forum_Click(object sender, EventArgs e)
        {
            Process.Start("http://forum.vendor.example/");
        }
        #endregion

        #region Game Mode Menu Buttons
        /// <summary>
        /// Attempts to set the current Omni's gameMode based on which button was clicked.
        /// If the controller doesn't accept this event, it is just ignored.
        /// </summary>
        internal void Gamemode_Click(object sender, EventArgs e)
        {
            // The mode change runs on a worker so a slow device call does not block the UI. No
            // completion handler is attached, so the outcome is not checked here.
            BackgroundWorker gameModeWorker = new BackgroundWorker();
            gameModeWorker.DoWork += new DoWorkEventHandler(ChangeGameMode);
            OmniModeList gameModeRequested = (sender as OmniGamemodeToolStripMenuItem).Mode;
            gameModeWorker.RunWorkerAsync(gameModeRequested);

            // For the two Bluetooth modes with a connected device, a message shows a device name
            // built from the serial number along with a fixed code. The message appears right
            // after the request starts, not after the mode change finishes.
            if (omniInfo != null)
            {
                if (OmniInfoLimited.IsOmniStatusConnected(omniInfo.ConnectionStatus))
                {
                    if (gameModeRequested == OmniModeList.Bluetooth || gameModeRequested == OmniModeList.BluetoothDecoupled)
                        OmniMessageBox.Show_BluetoothModeName(String.Format("OmniV001-{0}", omniInfo.SerialNumber), "0000", customFonts, this, clens, localization);
                }
            }
        }

        private void ChangeGameMode(object sender, DoWorkEventArgs e)
        {
            // The requested mode arrives through the worker argument, as passed to RunWorkerAsync.
            OmniModeList mode = (OmniModeList)e.Argument;
            omniAPI.ChangeMode(mode);
        }
        #endregion
        #region User Picture Box Events

        /// <summary>
        /// Runs when you click on the 'User' section of the main window.
        /// </summary>
        private void UserData_MouseDown(object sender, MouseEventArgs e)
        {
            // Only left clicks count, and only when profile creation is enabled by the
            // command-line switches.
            if (e.Button == MouseButtons.Left && clens.EnableProfileCreation)
            {
                // A false flag swallows exactly one click and resets, so the next click opens the
                // menu again.
                if (openDropDownOnUserClick == false)
                {
                    openDropDownOnUserClick = true;
                    return;
                }
                else if (currentUser == null) 
                {
                    mainToolStripDropDownButton.ShowDropDown();
                    userProfilesMainToolStripMenuItem.Select();
                    userProfilesMainToolStripMenuItem.PerformClick();
                    userProfilesMainToolStripMenuItem.ShowDropDown();
                    userNewMainToolStripMenuItem.Select();
                    userNewMainToolStripMenuItem.PerformClick();
                    userNewMainToolStripMenuItem.ShowDropDown();
                }
                else 
                {
                    mainToolStripDropDownButton.ShowDropDown();
                    userProfilesMainToolStripMenuItem.Select();
                    userProfilesMainToolStripMenuItem.PerformClick();
                    userProfilesMainToolStripMenuItem.ShowDropDown();
                    userSelectMainToolStripMenuItem.Select();
                    userSelectMainToolStripMenuItem.PerformClick();
                    userSelectMainToolStripMenuItem.ShowDropDown();
                }
            }
        }
        #endregion

        #region TrackingData Form
        /// <summary>
        /// Opens the 'Tracking Data' window.
        /// </summary>
        private void trackingDataPictureBox_Click(object sender, EventArgs e)
        {
            // Opens only when there is a current user and no tracking window yet. If the window
            // would stick out past the right edge of the working area, this window moves left. For
            // example, with a right edge of 1920, a tracking width of 400, a main width of 500 and
            // Right 1800: 2200 is over 1920, so Left becomes 1020.
            if (TrackingDataForm == null && currentUser != null)
            {
                int currentScreenRight = Screen.FromControl(this).WorkingArea.Right;
                if ((this.Right + TRACKINGDATAFORM_WIDTH) > currentScreenRight)
                    this.Left = currentScreenRight - TRACKINGDATAFORM_WIDTH - this.Width;

                TrackingDataForm = new MediumTrackingDataForm(customFonts, omniAPI, images, clens, localization, this.Height, Movement_MouseDown_Secondary, Movement_MouseUp, Movement_MouseMove);
                TrackingDataForm.CloseTheForm += new Action(CloseTrackingDataForm);

                MovementOccured += new MoveForms(TrackingDataForm.MoveForm);
                TrackingDataForm.Owner = this;
                TrackingDataForm.VisibleForm(true);

                MediumMainForm_Move(null, null);
                // Refreshes the user display after opening, presumably because that display
                // depends on whether the tracking window is open; closing it refreshes too.
                SetUserInUI();
            }
        }

        /// <summary>
        /// Unsubscribes from MovementOccured, closes the window, clears the field and refreshes the
        /// user display.
        /// </summary>
        internal void CloseTrackingDataForm()
        {
            if (TrackingDataForm != null)
            {
                MovementOccured -= new MoveForms(TrackingDataForm.MoveForm);
                TrackingDataForm.CloseForm();
                TrackingDataForm = null;
                SetUserInUI();
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Keeps the main window updated with any changes.
        /// </summary>
        private void HandleOmniInfoEvents(CompleteOmniData info)
        {
            // Live and initial device snapshots both go through ProcessOmniInfoEvent. This handler
            // always passes true as its second argument.
            ProcessOmniInfoEvent(info, true);
        }
        #endregion
    }
    #endregion
}
