using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OmniCommon;
using OmniEngine;
using System.Drawing;
using System.Threading;
using OmniHid;
using System.Linq;


namespace OmniConfig.FormsMediumUI
{
    /// <summary>
    /// MainForm Class is the primary Class for all of OmniConnect
    /// Handles:
    ///     - UI
    ///     - Communication to/from Omni
    ///     - User Profile stuff
    /// </summary>
    partial class MediumMainForm : MainForm
    {
        #region Fields

        /// <summary>
        /// Timer periods in milliseconds: syncTimerDelay is a quarter second, and updateTimerDelay
        /// is 300000 ms, which is 5 minutes.
        /// </summary>
        private const int syncTimerDelay = 250;
        private const int ABOUTFORM_WIDTH = 303;
        private const int TRACKINGDATAFORM_WIDTH = 300;
        private const int ADVANCEDFORM_HEIGHT = 512;
        private const int updateTimerDelay = 300000;
        private const string UpdatesFileName = "updates.data";
        private const string OK_TEXT = "OK";
        private const string SERVERRESPONSE_UNSECURE = "OK;Unsecure;MotionEnabled";
        private const string SERVERRESPONSE_SECURE_ENABLED = "OK;Secure;MotionEnabled";
        private const string SERVERRESPONSE_SECURE_DISABLED = "OK;Secure;MotionDisabled";
        private const string Entropy = "ENTROPY_PLACEHOLDER";
        private const string Description = "Encrypted Password";

        private OmniEngine.LocalizationManager localization;
        private Font HelpTextFont;
        private OmniEngine.CustomFonts customFonts;
        private OmniEngine.CommandLineEnables clens;
        private OmniEngine.OmniAPI omniAPI;
        private OmniInfoLimited omniInfo;
        private PodsInfoLimited podInfo;
        private OmniEngine.DeviceUpdateStatus OverallUpdateStatus;
        private OmniEngine.BasicUserProfile currentUser;
        private bool allowVisible;
        private MoveForms movementOccuredHandler;
        private OmniToolTip omniToolTip;
        private MediumAboutForm AboutForm;
        private MediumTrackingDataForm TrackingDataForm;
        private MediumFirmwareUpdateForm FirmwareUpdateForm;
        private MediumAdvancedForm AdvancedForm;
        private MediumRotationManagerForm RotationManagerForm;
        private MediumAutomaticFirmwareUpdateForm AutomaticFirmwareUpdateForm;

        private SimpleServer HTTPServer;
        private byte[] __keyHashed;
        private uint __keyRandom;
        private bool __success;

        private OmniTableLayoutPanel mainOmniTableLayoutPanel;
        private OmniTableLayoutPanel upperTableLayoutPanel;
        private OmniTableLayoutPanel pod2TableLayoutPanel;
        private OmniTableLayoutPanel pod1TableLayoutPanel;
        private OmniTableLayoutPanel omniTableLayoutPanel;
        private PictureBox omniStatusPictureBox;
        private PictureBox pod2StatusPictureBox;
        private PictureBox pod1StatusPictureBox;
        private PictureBox pod2BatteryPictureBox;
        private PictureBox pod2RSSIPictureBox;
        private PictureBox pod1RSSIPictureBox;
        private PictureBox pod1BatteryPictureBox;
        private OmniToolStrip omniModeToolStrip;
        private ToolStripDropDownButton omniModeToolStripDropDownButton;
        private OmniToolStrip mainToolStrip;
        private ToolStripDropDownButton mainToolStripDropDownButton;
        private PictureBox windowClosePictureBox;
        private PictureBox windowMinimizePictureBox;
        private NotifyIcon mainNotifyIcon;
        private OmniLabel currentUserOmniLabel;
        private PictureBox currentUserPictureBox;
        private PictureBox trackingDataPictureBox;
        private OmniLabel podDisconnectedWarningOmniLabel;
        private PictureBox omniConnectUpdatePictureBox;

        #endregion


        #region Methods

        /// <summary>
        /// Must run before InitializeMainMenu, SetText and the tooltip setup, because those read
        /// the strings set here. If it runs later they get null or stale text.
        /// </summary>
        private void InitializeLocalization()
        {
            MainMenu_UserProfiles = localization.GetString("MainUI.MainMenu.UserProfiles");
            MainMenu_UserProfiles_SelectUser = localization.GetString("MainUI.MainMenu.UserProfiles.SelectUser");
            MainMenu_UserProfiles_ViewTrackingData = localization.GetString("MainUI.MainMenu.UserProfiles.ViewTrackingData");
            MainMenu_UserProfiles_New = localization.GetString("MainUI.MainMenu.UserProfiles.New");
            MainMenu_UserProfiles_New_NewOnline = localization.GetString("MainUI.MainMenu.UserProfiles.New.NewOnline");
            MainMenu_UserProfiles_New_Download = localization.GetString("MainUI.MainMenu.UserProfiles.New.Download");
            MainMenu_UserProfiles_New_NewLocal = localization.GetString("MainUI.MainMenu.UserProfiles.New.NewLocal");
            MainMenu_UserProfiles_Remove = localization.GetString("MainUI.MainMenu.UserProfiles.Remove");
            MainMenu_UserProfiles_Modify = localization.GetString("MainUI.MainMenu.UserProfiles.Modify");
            MainMenu_UserProfiles_ResendVerificationEmail = localization.GetString("MainUI.MainMenu.UserProfiles.ResendVerificationEmail");
            MainMenu_UserProfiles_SyncProfile = localization.GetString("MainUI.MainMenu.UserProfiles.SyncProfile");
            MainMenu_UserProfiles_LastSynced = localization.GetString("MainUI.MainMenu.UserProfiles.LastSynced");

            MainMenu_CheckForUpdates = localization.GetString("MainUI.MainMenu.CheckForUpdates");

            MainMenu_Advanced = localization.GetString("MainUI.MainMenu.Advanced");

            MainMenu_Help = localization.GetString("MainUI.MainMenu.Help");
            MainMenu_Help_About = localization.GetString("MainUI.MainMenu.Help.About");
            MainMenu_Help_FAQ = localization.GetString("MainUI.MainMenu.Help.FAQ");
            MainMenu_Help_Forum = localization.GetString("MainUI.MainMenu.Help.Forum");
            MainMenu_Exit = localization.GetString("MainUI.MainMenu.Exit");

            ContextMenu_Open = localization.GetString("MainUI.ContextMenu.Open");
            ContextMenu_Exit = localization.GetString("MainUI.ContextMenu.Exit");
            ContextMenu_Tooltip = localization.GetString("MainUI.ContextMenu.Tooltip");

            TooltipText_User_NoUserSelected = localization.GetString("MainUI.Tooltip.User.None");
            TooltipText_User_Online_VerificationEmail = localization.GetString("MainUI.Tooltip.User.Online.VerificationEmail");
            TooltipText_User_Online_Syncing = localization.GetString("MainUI.Tooltip.User.Online.Syncing");
            TooltipText_User_Online_Dirty = localization.GetString("MainUI.Tooltip.User.Online.Dirty");
            TooltipText_User_Online_Unverified = localization.GetString("MainUI.Tooltip.User.Online.Unverified");
            TooltipText_User_Online_Partial = localization.GetString("MainUI.Tooltip.User.Online.Partial");
            TooltipText_User_Online_Desynced = localization.GetString("MainUI.Tooltip.User.Online.Desynced");
            TooltipText_User_Online = localization.GetString("MainUI.Tooltip.User.Online");
            TooltipText_User_Local = localization.GetString("MainUI.Tooltip.User.Local");
            TooltipText_ViewTrackingData = localization.GetString("MainUI.Tooltip.ViewTrackingData");
            TooltipText_DisconnectedPod = localization.GetString("MainUI.Tooltip.DisconnectedPodWarning");
            TooltipText_CriticalUpdate = localization.GetString("MainUI.Tooltip.CriticalUpdate");
            TooltipText_CriticalUpdate_PodsWireless = localization.GetString("MainUI.Tooltip.CriticalUpdateWireless");
            TooltipText_Update = localization.GetString("MainUI.Tooltip.Update");
            TooltipText_Update_PodsWireless = localization.GetString("MainUI.Tooltip.UpdateWireless");
            TooltipText_OmniConnect_CriticalUpdate = localization.GetString("MainUI.Tooltip.OmniConnect_CriticalUpdate");
            TooltipText_OmniConnect_Update = localization.GetString("MainUI.Tooltip.OmniConnect_Update");
            TooltipText_Error = localization.GetString("MainUI.Tooltip.Error");

            // The error text comes from the generic error table by number, not from a MainUI key
            // like the rest.
            ErrorText = localization.GetGenericErrorString(67);
            DefaultUserName = localization.GetString("Generic.DefaultUsername");
        }

        /// <summary>
        /// Relies on InitializeLocalization having run. NotifyIcon.Text is limited to a short
        /// length by Windows Forms, so a long translation of ContextMenu_Tooltip can throw here.
        /// </summary>
        private void SetText()
        {
            podDisconnectedWarningOmniLabel.Text = TooltipText_DisconnectedPod;
            mainNotifyIcon.Text = ContextMenu_Tooltip;
        }

        /// <summary>
        /// Must run after InitializeMainMenu and InitializeGameModeMenuItems. Every menu item field
        /// set here is created there and is null before then.
        /// </summary>
        private void SetFonts()
        {
            currentUserOmniLabel.Font = FormManager.OmniFont_TextUsername(clens, customFonts);
            podDisconnectedWarningOmniLabel.Font = FormManager.OmniFont_TextItalic(clens, customFonts);

            userProfilesMainToolStripMenuItem.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            checkForUpdatesMainToolStripMenuItem.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            advancedMainToolStripMenuItem.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            rotationManagerMainToolStripMenuItem.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            skinsToolStripMenuItem.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            engineeringToolsMainToolStripMenuItem.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            helpMainToolStripMenuItem.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            exitMainToolStripMenuItem.Font = FormManager.OmniFont_TextStandard(clens, customFonts);

            userSelectMainToolStripMenuItem.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            userTrackingDataMainToolStripMenuItem.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            userNewMainToolStripMenuItem.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            userRemoveMainToolStripMenuItem.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            userModifyMainToolStripMenuItem.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            userResendVerificationEmailMainToolStripMenuItem.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            userSyncMainToolStripMenuItem.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            userLastSyncMainToolStripMenuItem.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            userNewOnlineMainToolStripMenuItem.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            userDownloadMainToolStripMenuItem.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            userNewLocalMainToolStripMenuItem.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            helpAboutMainToolStripMenuItem.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            helpFAQMainToolStripMenuItem.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            helpForumMainToolStripMenuItem.Font = FormManager.OmniFont_TextStandard(clens, customFonts);

            engToolsSelectFirmwareMainToolStripMenuItem.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            engToolsCommsTesterRawMainToolStripMenuItem.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            engToolsCommsTesterNotRawMainToolStripMenuItem.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            engToolsFCCTestMainToolStripMenuItem.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            engToolsRaftUnivConfigMainToolStripMenuItem.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            engToolsAdvancedMainToolStripMenuItem.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            engToolsStreamingDataMainToolStripMenuItem.Font = FormManager.OmniFont_TextStandard(clens, customFonts);

            gameModeNoneOmniToolStripMenuItem.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            gameModeGamepadOmniToolStripMenuItem.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            gameModeKeyboardOmniToolStripMenuItem.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            gameModeBluetoothOmniToolStripMenuItem.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            gameModeBluetoothDecoupledOmniToolStripMenuItem.Font = FormManager.OmniFont_TextStandard(clens, customFonts);

            // The tooltip is created here, not in the designer, so the Draw and Popup handlers can
            // use HelpTextFont. The font is set a few lines below, before any tooltip can pop up.
            omniToolTip = new OmniToolTip();
            omniToolTip.Draw += new DrawToolTipEventHandler(omniToolTip_Draw);
            omniToolTip.Popup += new PopupEventHandler(omniToolTip_Popup);
            omniToolTip.SetToolTip(trackingDataPictureBox, TooltipText_ViewTrackingData);
            HelpTextFont = FormManager.OmniFont_MouseOver(clens, customFonts);
        }

        #endregion


        #region Movement

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        /// <summary>
        /// Custom accessors keep the handlers in the field movementOccuredHandler and update it
        /// without a lock. Each pass combines the new handler with the list it last read, then swaps
        /// it in only if movementOccuredHandler still holds that same list. If another thread changed
        /// movementOccuredHandler in the meantime, CompareExchange returns the newer list and the
        /// loop retries from it, so no concurrent add is lost.
        /// </summary>
        private event MoveForms MovementOccured
        {
            add
            {
                MoveForms handler = movementOccuredHandler;
                MoveForms initHandler;
                do
                {
                    initHandler = handler;
                    MoveForms newHandler = (MoveForms)Delegate.Combine(initHandler, value);
                    handler = Interlocked.CompareExchange<MoveForms>(ref movementOccuredHandler, newHandler, initHandler);
                }
                while ((object)handler != (object)initHandler);
            }
            // Mirrors the add accessor. Delegate.Remove returns null once the last handler is
            // gone, so movementOccuredHandler can go back to null and callers must not assume it is
            // set.
            remove
            {
                MoveForms handler = movementOccuredHandler;
                MoveForms initHandler;
                do
                {
                    initHandler = handler;
                    MoveForms newHandler = (MoveForms)Delegate.Remove(initHandler, value);
                    handler = Interlocked.CompareExchange<MoveForms>(ref movementOccuredHandler, newHandler, initHandler);
                }
                while ((object)handler != (object)initHandler);
            }
        }

        /// <summary>
        /// Records which child form started the drag before the shared handler runs. WndProc reads
        /// clickedForm when the move ends to give focus back to that form.
        /// </summary>
        void Movement_MouseDown_Secondary(object sender, MouseEventArgs e, CustomForms frm)
        {
            clickedForm = frm;
            Movement_MouseDown(sender, e);
        }

        /// <summary>
        /// Only a left press arms a drag, and only while TopLevel_ForbidMovement is false. The drag
        /// itself starts on the next mouse move, so a plain click without movement never starts
        /// one.
        /// </summary>
        void Movement_MouseDown(object sender, MouseEventArgs e)
        {
            if (TopLevel_ForbidMovement == false)
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                    AllowDrag = true;
        }
        /// <summary>
        /// Disarms the drag if the button is released before the mouse moves.
        /// </summary>
        void Movement_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
                AllowDrag = false;
        }
        /// <summary>
        /// AllowDrag is cleared first so that this runs once per press. ReleaseCapture frees the
        /// mouse from the control under the cursor. The WM_NCLBUTTONDOWN with HT_CAPTION message
        /// then makes Windows treat the press as a press on the title bar, so the system runs its
        /// own move loop for this borderless window.
        /// </summary>
        void Movement_MouseMove(object sender, MouseEventArgs e)
        {
            if (AllowDrag == true)
            {
                AllowDrag = false;
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// base.WndProc runs first so the system handles the message before the focus change below.
        /// 0x0232 is WM_EXITSIZEMOVE, sent once the move loop started in Movement_MouseMove ends.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 0x0232)
            {
                // Gives focus back to the child form the drag started from, if that form is still
                // open. Each form is null-checked because a closed form may have left its field
                // null.
                switch (clickedForm)
                {
                    case CustomForms.About:
                        if (AboutForm != null)
                            AboutForm.Select();
                        break;

                    case CustomForms.Tracking:
                        if (TrackingDataForm != null)
                            TrackingDataForm.Select();
                        break;

                    case CustomForms.Advanced:
                        if (AdvancedForm != null)
                            AdvancedForm.Select();
                        break;

                    case CustomForms.FirmwareUpdate:
                        if (FirmwareUpdateForm != null)
                            FirmwareUpdateForm.Select();
                        break;

                    case CustomForms.RotationManager:
                        if (RotationManagerForm != null)
                            RotationManagerForm.Select();
                        break;

                    default:
                        break;
                }

                // Reset after every move so a later drag of the main window does not refocus a
                // child form picked by an earlier drag.
                clickedForm = CustomForms.Main;
            }
        }
        #endregion


        #region Menus

        #region Main Tool Strip Menu
        OmniToolStripMenuItem userProfilesMainToolStripMenuItem;
        OmniToolStripMenuItem checkForUpdatesMainToolStripMenuItem;
        OmniToolStripMenuItem advancedMainToolStripMenuItem;
        OmniToolStripMenuItem rotationManagerMainToolStripMenuItem;
        OmniToolStripMenuItem skinsToolStripMenuItem;
        OmniToolStripMenuItem engineeringToolsMainToolStripMenuItem;
        OmniToolStripMenuItem helpMainToolStripMenuItem;
        OmniToolStripMenuItem exitMainToolStripMenuItem;

        OmniToolStripMenuItem userSelectMainToolStripMenuItem;
        OmniToolStripMenuItem userTrackingDataMainToolStripMenuItem;
        OmniToolStripMenuItem userNewMainToolStripMenuItem;
        OmniToolStripMenuItem userRemoveMainToolStripMenuItem;
        OmniToolStripMenuItem userModifyMainToolStripMenuItem;
        OmniToolStripMenuItem userResendVerificationEmailMainToolStripMenuItem;
        OmniToolStripMenuItem userSyncMainToolStripMenuItem;
        OmniToolStripMenuItem userLastSyncMainToolStripMenuItem;
        OmniToolStripMenuItem userNewOnlineMainToolStripMenuItem;
        OmniToolStripMenuItem userDownloadMainToolStripMenuItem;
        OmniToolStripMenuItem userNewLocalMainToolStripMenuItem;

        OmniToolStripMenuItem helpAboutMainToolStripMenuItem;
        OmniToolStripMenuItem helpFAQMainToolStripMenuItem;
        OmniToolStripMenuItem helpForumMainToolStripMenuItem;

        OmniToolStripMenuItem engToolsSelectFirmwareMainToolStripMenuItem;
        OmniToolStripMenuItem engToolsCommsTesterRawMainToolStripMenuItem;
        OmniToolStripMenuItem engToolsCommsTesterNotRawMainToolStripMenuItem;
        OmniToolStripMenuItem engToolsFCCTestMainToolStripMenuItem;
        OmniToolStripMenuItem engToolsRaftUnivConfigMainToolStripMenuItem;
        OmniToolStripMenuItem engToolsAdvancedMainToolStripMenuItem;
        OmniToolStripMenuItem engToolsStreamingDataMainToolStripMenuItem;

        /// <summary>
        /// Submenu arrays are built before their parents, because each parent item takes its
        /// children as a constructor argument. Reordering these blocks would pass null entries to
        /// the parents.
        /// </summary>
        private void InitializeMainMenu()
        {
            userNewOnlineMainToolStripMenuItem = new OmniToolStripMenuItem(ToolStripItems.User_New_NewOnline, MainMenu_UserProfiles_New_NewOnline, images.USER_NEW_ONLINE_GREEN, new EventHandler(User_New_NewOnline_Click), true, null);
            userDownloadMainToolStripMenuItem = new OmniToolStripMenuItem(ToolStripItems.User_New_Download, MainMenu_UserProfiles_New_Download, images.USER_ONLINE_GREEN, new EventHandler(User_New_Download_Click), true, null);
            userNewLocalMainToolStripMenuItem = new OmniToolStripMenuItem(ToolStripItems.User_New_NewLocal, MainMenu_UserProfiles_New_NewLocal, images.USER_LOCAL_GREEN, new EventHandler(User_New_NewLocal_Click), true, null);
            ToolStripItem[] mainMenu_Users_New = { userNewOnlineMainToolStripMenuItem, userDownloadMainToolStripMenuItem, userNewLocalMainToolStripMenuItem };

            // Select User gets no click handler and no fixed children. Its dropdown is black so
            // that it matches the other menus when it is filled at run time.
            userSelectMainToolStripMenuItem = new OmniToolStripMenuItem(ToolStripItems.User_Select, MainMenu_UserProfiles_SelectUser, images.USER_SELECTED_GREEN, null, true, null);
            userTrackingDataMainToolStripMenuItem = new OmniToolStripMenuItem(ToolStripItems.User_ViewTrackingData, MainMenu_UserProfiles_ViewTrackingData, images.USER_TRACKINGDATA_GREEN, new EventHandler(trackingDataPictureBox_Click), true, null);
            userNewMainToolStripMenuItem = new OmniToolStripMenuItem(ToolStripItems.User_New, MainMenu_UserProfiles_New, images.USER_NEW_GREEN, null, true, mainMenu_Users_New);
            userRemoveMainToolStripMenuItem = new OmniToolStripMenuItem(ToolStripItems.User_Remove, MainMenu_UserProfiles_Remove, images.USER_REMOVE_GREEN, new EventHandler(User_Remove_Click), true, null);
            userModifyMainToolStripMenuItem = new OmniToolStripMenuItem(ToolStripItems.User_Modify, MainMenu_UserProfiles_Modify, images.USER_MODIFY_GREEN, new EventHandler(User_Modify_Click), true, null);
            userResendVerificationEmailMainToolStripMenuItem = new OmniToolStripMenuItem(ToolStripItems.User_ResendVerificationEmail, MainMenu_UserProfiles_ResendVerificationEmail, images.USER_RESENDVERIFICATIONEMAIL_GREEN, new EventHandler(User_ResendVerificationEmail_Click), true, null);
            userSyncMainToolStripMenuItem = new OmniToolStripMenuItem(ToolStripItems.User_Sync, MainMenu_UserProfiles_SyncProfile, images.USER_SYNC_GREEN, new EventHandler(User_Sync_Click), true, null);
            // Last Synced starts with empty text and no image, and it is disabled, so it works as
            // a status line, not a command.
            userLastSyncMainToolStripMenuItem = new OmniToolStripMenuItem(ToolStripItems.User_LastSync, string.Empty, null, null, true, null);
            userLastSyncMainToolStripMenuItem.Enabled = false;
            userSelectMainToolStripMenuItem.DropDown.BackColor = System.Drawing.Color.Black;
            // Disabled separators keep the dividers from taking focus or hover highlight.
            ToolStripItem[] mainMenu_Users = { userSelectMainToolStripMenuItem, 
                                             userTrackingDataMainToolStripMenuItem,
                                             new ToolStripSeparator() {Enabled = false},
                                             userNewMainToolStripMenuItem,
                                             userRemoveMainToolStripMenuItem,
                                             userModifyMainToolStripMenuItem,
                                             new ToolStripSeparator() {Enabled = false},
                                             userResendVerificationEmailMainToolStripMenuItem,
                                             userSyncMainToolStripMenuItem,
                                             userLastSyncMainToolStripMenuItem};

            // Engineering tool captions are literal English and skip localization. The whole
            // submenu shows only when clens.EnableEngineeringTools is set.
            engToolsSelectFirmwareMainToolStripMenuItem = new OmniToolStripMenuItem(ToolStripItems.EngTools_SelectFirmware, "Select Firmware", images.ENGINEERINGTOOLS_GREEN, new EventHandler(EngineeringTools_SelectFirmware_Click), true, null);
            engToolsCommsTesterRawMainToolStripMenuItem = new OmniToolStripMenuItem(ToolStripItems.EngTools_CommsTesterRaw, "Comms Tester Raw", images.ENGINEERINGTOOLS_GREEN, new EventHandler(EngineeringTools_CommsTesterRaw_Click), true, null);
            engToolsCommsTesterNotRawMainToolStripMenuItem = new OmniToolStripMenuItem(ToolStripItems.EngTools_CommsTesterNotRaw, "Comms Tester Not Raw", images.ENGINEERINGTOOLS_GREEN, new EventHandler(EngineeringTools_CommsTesterNotRaw_Click), true, null);
            engToolsFCCTestMainToolStripMenuItem = new OmniToolStripMenuItem(ToolStripItems.EngTools_FCCTest, "FCC Testing", images.ENGINEERINGTOOLS_GREEN, new EventHandler(EngineeringTools_FCCTest_Click), true, null);
            engToolsRaftUnivConfigMainToolStripMenuItem = new OmniToolStripMenuItem(ToolStripItems.EngTools_RaftUnivConfig, "Raft Univ Config", images.ENGINEERINGTOOLS_GREEN, new EventHandler(EngineeringTools_RaftUnivConfig_Click), true, null);
            engToolsAdvancedMainToolStripMenuItem = new OmniToolStripMenuItem(ToolStripItems.EngTools_Advanced, "Advanced", images.ADVANCED_GREEN, new EventHandler(EngineeringTools_Advanced_Click), true, null);
            engToolsStreamingDataMainToolStripMenuItem = new OmniToolStripMenuItem(ToolStripItems.EngTools_StreamingData, "Streaming Data", images.STREAMINGDATA_GREEN, new EventHandler(EngineeringTools_StreamingData_Click), true, null);
            ToolStripItem[] mainMenu_ToolsEngineering =
                                          {engToolsSelectFirmwareMainToolStripMenuItem,
                                           engToolsCommsTesterRawMainToolStripMenuItem,
                                           engToolsCommsTesterNotRawMainToolStripMenuItem,
                                           engToolsFCCTestMainToolStripMenuItem,
                                           engToolsRaftUnivConfigMainToolStripMenuItem,
                                           engToolsAdvancedMainToolStripMenuItem,
                                           engToolsStreamingDataMainToolStripMenuItem};

            helpAboutMainToolStripMenuItem = new OmniToolStripMenuItem(ToolStripItems.Help_About, MainMenu_Help_About, images.HELP_ABOUT_GREEN, new EventHandler(Help_About_Click), true, null);
            helpFAQMainToolStripMenuItem = new OmniToolStripMenuItem(ToolStripItems.Help_FAQ, MainMenu_Help_FAQ, images.HELP_FAQ_GREEN, new EventHandler(Help_FAQ_Click), true, null);
            helpForumMainToolStripMenuItem = new OmniToolStripMenuItem(ToolStripItems.Help_Forum, MainMenu_Help_Forum, images.HELP_FORUM_GREEN, new EventHandler(Help_Forum_Click), true, null);
            ToolStripItem[] mainMenu_Help = { helpAboutMainToolStripMenuItem, helpFAQMainToolStripMenuItem, helpForumMainToolStripMenuItem };

            userProfilesMainToolStripMenuItem = new OmniToolStripMenuItem(ToolStripItems.UserProfiles, MainMenu_UserProfiles, images.USERPROFILES_GREEN, null, true, mainMenu_Users);
            checkForUpdatesMainToolStripMenuItem = new OmniToolStripMenuItem(ToolStripItems.CheckForUpdates, MainMenu_CheckForUpdates, images.CHECKFORUPDATES_GREEN, new EventHandler(CheckForUpdates_Click), true, null);
            advancedMainToolStripMenuItem = new OmniToolStripMenuItem(ToolStripItems.Advanced, MainMenu_Advanced, images.ADVANCED_GREEN, new EventHandler(Advanced_Click), true, null);
            // The fifth constructor argument is a visibility flag taken from the command-line
            // enables. Rotation Manager, Skins and Engineering Tools appear only when their switch
            // is on.
            rotationManagerMainToolStripMenuItem = new OmniToolStripMenuItem(ToolStripItems.RotationManager, "Rotation Manager", images.ARCADE_GREEN, new EventHandler(RotationManager_Click), clens.EnableArcadeWindow, null);
            skinsToolStripMenuItem = new OmniToolStripMenuItem(ToolStripItems.Skins, "Skins", null, null, clens.EnableSkins, null);
            // Skins can be shown by its flag but is always disabled here.
            skinsToolStripMenuItem.Enabled = false;
            engineeringToolsMainToolStripMenuItem = new OmniToolStripMenuItem(ToolStripItems.EngineeringTools, "Engineering Tools", images.ENGINEERINGTOOLS_GREEN, null, clens.EnableEngineeringTools, mainMenu_ToolsEngineering);
            helpMainToolStripMenuItem = new OmniToolStripMenuItem(ToolStripItems.Help, MainMenu_Help, images.HELP_GREEN, null, true, mainMenu_Help);
            exitMainToolStripMenuItem = new OmniToolStripMenuItem(ToolStripItems.Exit, MainMenu_Exit, images.EXIT_GREEN, new EventHandler(CloseProgram_Click), true, null);

            // Without profile creation, the whole User Profiles branch and its leading separator
            // are left out of the menu. The menu item objects are still built, so SetFonts and
            // other code that touch them will not hit null.
            if (clens.EnableProfileCreation)
            {
                ToolStripItem[] mainMenu_MainStrip_User = { userProfilesMainToolStripMenuItem,
                                                            new ToolStripSeparator() {Enabled = false},
                                                            checkForUpdatesMainToolStripMenuItem,
                                                            advancedMainToolStripMenuItem,
                                                            rotationManagerMainToolStripMenuItem,
                                                            skinsToolStripMenuItem,
                                                            engineeringToolsMainToolStripMenuItem,
                                                            new ToolStripSeparator() {Enabled = false},
                                                            helpMainToolStripMenuItem,
                                                            new ToolStripSeparator() {Enabled = false},
                                                            exitMainToolStripMenuItem };
                mainToolStripDropDownButton.DropDownItems.AddRange(mainMenu_MainStrip_User);
            }
            else
            {
                ToolStripItem[] mainMenu_MainStrip_NoUser = { checkForUpdatesMainToolStripMenuItem,
                                                            advancedMainToolStripMenuItem,
                                                            rotationManagerMainToolStripMenuItem,
                                                            skinsToolStripMenuItem,
                                                            engineeringToolsMainToolStripMenuItem,
                                                            new ToolStripSeparator() {Enabled = false},
                                                            helpMainToolStripMenuItem,
                                                            new ToolStripSeparator() {Enabled = false},
                                                            exitMainToolStripMenuItem };
                mainToolStripDropDownButton.DropDownItems.AddRange(mainMenu_MainStrip_NoUser);
            }
        }
        #endregion


        #region OmniMode Menu
        OmniGamemodeToolStripMenuItem gameModeNoneOmniToolStripMenuItem;
        OmniGamemodeToolStripMenuItem gameModeGamepadOmniToolStripMenuItem;
        OmniGamemodeToolStripMenuItem gameModeKeyboardOmniToolStripMenuItem;
        OmniGamemodeToolStripMenuItem gameModeBluetoothOmniToolStripMenuItem;
        OmniGamemodeToolStripMenuItem gameModeBluetoothDecoupledOmniToolStripMenuItem;

        /// <summary>
        /// Items are created for every mode whatever the flag says. Only the strip's visibility
        /// depends on EnableGameModeSelection, so later code can still reference the items.
        /// </summary>
        private void InitializeGameModeMenuItems()
        {
            // All five items share Gamemode_Click. The handler tells them apart by the
            // OmniModeList value given to each one.
            gameModeNoneOmniToolStripMenuItem = new OmniGamemodeToolStripMenuItem(OmniModeList.None, gameMode.GetText(OmniModeList.None, localization), gameMode.GetImage_Green(OmniModeList.None), new EventHandler(Gamemode_Click));
            gameModeGamepadOmniToolStripMenuItem = new OmniGamemodeToolStripMenuItem(OmniModeList.Gamepad, gameMode.GetText(OmniModeList.Gamepad, localization), gameMode.GetImage_Green(OmniModeList.Gamepad), new EventHandler(Gamemode_Click));
            gameModeKeyboardOmniToolStripMenuItem = new OmniGamemodeToolStripMenuItem(OmniModeList.Keyboard, gameMode.GetText(OmniModeList.Keyboard, localization), gameMode.GetImage_Green(OmniModeList.Keyboard), new EventHandler(Gamemode_Click));
            gameModeBluetoothOmniToolStripMenuItem = new OmniGamemodeToolStripMenuItem(OmniModeList.Bluetooth, gameMode.GetText(OmniModeList.Bluetooth, localization), gameMode.GetImage_Green(OmniModeList.Bluetooth), new EventHandler(Gamemode_Click));
            gameModeBluetoothDecoupledOmniToolStripMenuItem = new OmniGamemodeToolStripMenuItem(OmniModeList.BluetoothDecoupled, gameMode.GetText(OmniModeList.BluetoothDecoupled, localization), gameMode.GetImage_Green(OmniModeList.BluetoothDecoupled), new EventHandler(Gamemode_Click));

            if (clens.EnableGameModeSelection)
            {
                omniModeToolStrip.Visible = true;
            }
            else
            {
                omniModeToolStrip.Visible = false;
            }
        }
        #endregion

        #endregion
    }
}
