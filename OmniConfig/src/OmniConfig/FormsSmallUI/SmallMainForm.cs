/*
 * Runs a compact borderless main window that shows the connection state of the main device and its
 * left and right pods, the current user profile, and a game-mode picker, all driven by an OmniAPI
 * object. The constructor builds the designer controls, then the main drop-down menu, then the
 * images and renderers, then the game-mode items, and last subscribes to the API's three events
 * and pulls the current data. That order matters because the handlers and the user-list code write
 * into picture boxes and menu items created by the earlier steps. The omni-info, user-list and
 * user-display methods re-post themselves onto the UI thread with Invoke when called from another
 * thread. Exiting from the menu removes the three event handlers before invoking the inherited
 * CloseProgram delegate. The window is dragged by handing a fake title-bar click to Windows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

using OmniCommon;
using OmniEngine;

namespace OmniConfig.FormsSmallUI
{
    /// <summary>
    /// Concrete MainForm for the small layout; the base class supplies CloseProgram,
    /// SetWindowState, HideForm, ShowForm, EnableForm, UpdateImage, UpdateLabel, UpdateText and
    /// EnableControl used below.
    /// </summary>
    internal class SmallMainForm : MainForm
    {
        #region MOVEMENT

        /// <summary>
        /// Win32 SendMessage, used only to post the title-bar click that starts a window drag; the
        /// call is synchronous and returns after the message is handled.
        /// </summary>
        [DllImportAttribute("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        /// <summary>
        /// Drops the mouse capture the control took on MouseDown; Windows needs the capture free
        /// before it can run its own move loop.
        /// </summary>
        [DllImportAttribute("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Non-client left-button-down message; with the caption hit-test value below it makes
        /// Windows treat a click anywhere on the title panel as a click on a real title bar, which
        /// this borderless form lacks.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        /// <summary>
        /// Hooked to MouseDown of the title panel and the title label in InitializeComponent. Only
        /// the left button starts a drag; the form then follows the mouse until release with no
        /// MouseMove handling here.
        /// </summary>
        private void Movement_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                // Because SendMessage blocks, the move has finished by the time this line returns.
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        #endregion

        #region MAIN MENU

        /// <summary>
        /// Top-level entries of the logo drop-down, in the same order they are added to mainItems.
        /// </summary>
        private OmniToolStripMenuItem userProfilesMainToolStripMenuItem;
        private OmniToolStripMenuItem checkForUpdatesMainToolStripMenuItem;
        private OmniToolStripMenuItem advancedMainToolStripMenuItem;
        private OmniToolStripMenuItem rotationManagerMainToolStripMenuItem;
        private OmniToolStripMenuItem skinsToolStripMenuItem;
        private OmniToolStripMenuItem engineeringToolsMainToolStripMenuItem;
        private OmniToolStripMenuItem helpMainToolStripMenuItem;
        private OmniToolStripMenuItem exitMainToolStripMenuItem;

        /// <summary>
        /// Children of the User Profiles submenu. The last-sync item is a disabled entry used only
        /// to show text, which SetUserInUI fills for online users.
        /// </summary>
        private OmniToolStripMenuItem userSelectMainToolStripMenuItem;
        private OmniToolStripMenuItem userTrackingDataMainToolStripMenuItem;
        private OmniToolStripMenuItem userNewMainToolStripMenuItem;
        private OmniToolStripMenuItem userRemoveMainToolStripMenuItem;
        private OmniToolStripMenuItem userModifyMainToolStripMenuItem;
        private OmniToolStripMenuItem userResendVerificationEmailMainToolStripMenuItem;
        private OmniToolStripMenuItem userSyncMainToolStripMenuItem;
        private OmniToolStripMenuItem userLastSyncMainToolStripMenuItem;

        /// <summary>
        /// Children of the New submenu under User Profiles.
        /// </summary>
        private OmniToolStripMenuItem userNewOnlineMainToolStripMenuItem;
        private OmniToolStripMenuItem userDownloadMainToolStripMenuItem;
        private OmniToolStripMenuItem userNewLocalMainToolStripMenuItem;

        private OmniToolStripMenuItem helpAboutMainToolStripMenuItem;
        private OmniToolStripMenuItem helpFAQMainToolStripMenuItem;
        private OmniToolStripMenuItem helpForumMainToolStripMenuItem;

        /// <summary>
        /// Children of Engineering Tools; most of them open a modal dialog that receives the shared
        /// omniAPI.
        /// </summary>
        private OmniToolStripMenuItem engToolsSelectFirmwareMainToolStripMenuItem;
        private OmniToolStripMenuItem engToolsCommsTesterRawMainToolStripMenuItem;
        private OmniToolStripMenuItem engToolsCommsTesterNotRawMainToolStripMenuItem;
        private OmniToolStripMenuItem engToolsFCCTestMainToolStripMenuItem;
        private OmniToolStripMenuItem engToolsRaftUnivConfigMainToolStripMenuItem;
        private OmniToolStripMenuItem engToolsAdvancedMainToolStripMenuItem;
        private OmniToolStripMenuItem engToolsStreamingDataMainToolStripMenuItem;

        /// <summary>
        /// One prebuilt item per game mode, created once and then re-added in different subsets to
        /// the mode drop-down by HandleOmniInfoEvents through GetGameModeMenuItem.
        /// </summary>
        private OmniGamemodeToolStripMenuItem gameModeNoneOmniToolStripMenuItem;
        private OmniGamemodeToolStripMenuItem gameModeGamepadOmniToolStripMenuItem;
        private OmniGamemodeToolStripMenuItem gameModeKeyboardOmniToolStripMenuItem;
        private OmniGamemodeToolStripMenuItem gameModeBluetoothOmniToolStripMenuItem;
        private OmniGamemodeToolStripMenuItem gameModeBluetoothDecoupledOmniToolStripMenuItem;

        /// <summary>
        /// Builds the menu tree from the leaves up: each group of children is collected into an
        /// array that is passed as the last constructor argument of its parent, and only the root
        /// array is attached. Runs after InitializeComponent because it adds to
        /// mainToolStripDropDownButton, and before InitializeOmniAPI because UpdateUserList clears
        /// and fills the Select User drop-down. The fifth argument is true for most items and comes
        /// from clens flags for Rotation Manager, Skins and Engineering Tools.
        /// </summary>
        private void InitializeMainMenu()
        {
			#region NEW

			// The fourth argument is the click handler; it is null for entries that only open a
			// submenu or only show text.
			this.userNewOnlineMainToolStripMenuItem = new OmniToolStripMenuItem(ToolStripItems.User_New_NewOnline,   "New Online Profile", images.USER_NEW_ONLINE_GREEN, this.User_New_NewOnline_Click, true, null);
			this.userDownloadMainToolStripMenuItem  = new OmniToolStripMenuItem(ToolStripItems.User_New_Download,    "Download Profile",   images.USER_ONLINE_GREEN,     this.User_New_Download_Click,    true, null);
			this.userNewLocalMainToolStripMenuItem  = new OmniToolStripMenuItem(ToolStripItems.User_New_NewLocal,    "New Local Profile",  images.USER_LOCAL_GREEN,      this.User_New_NewLocal_Click,    true, null);
			ToolStripItem[] userNew = {this.userNewOnlineMainToolStripMenuItem,
                                       this.userDownloadMainToolStripMenuItem,
                                       this.userNewLocalMainToolStripMenuItem };

			#endregion

			// No handler: its drop-down is filled at runtime by UpdateUserList, whose rows carry
			// UserSelect_Click.
			this.userSelectMainToolStripMenuItem         = new OmniToolStripMenuItem(ToolStripItems.User_Select,                  "Select User",                images.USER_SELECTED_GREEN,                   null,                                  true, null);
			this.userTrackingDataMainToolStripMenuItem   = new OmniToolStripMenuItem(ToolStripItems.User_ViewTrackingData,        "View Tracking Data",         images.USER_TRACKINGDATA_GREEN,               this.trackingDataPictureBox_Click,     true, null);

			this.userNewMainToolStripMenuItem            = new OmniToolStripMenuItem(ToolStripItems.User_New,                     "New",                        images.USER_NEW_GREEN,                        null,                                  true, userNew);
			this.userRemoveMainToolStripMenuItem         = new OmniToolStripMenuItem(ToolStripItems.User_Remove,                  "Remove",                     images.USER_REMOVE_GREEN,                     this.User_Remove_Click,                true, null);
			this.userModifyMainToolStripMenuItem         = new OmniToolStripMenuItem(ToolStripItems.User_Modify,                  "Modify",                     images.USER_MODIFY_GREEN,                     this.User_Modify_Click,                true, null);

			this.userResendVerificationEmailMainToolStripMenuItem = new OmniToolStripMenuItem(ToolStripItems.User_ResendVerificationEmail,   "Resend Verification Email",    images.USER_RESENDVERIFICATIONEMAIL_GREEN,   this.User_ResendVerificationEmail_Click,   true, null);
			this.userSyncMainToolStripMenuItem           = new OmniToolStripMenuItem(ToolStripItems.User_Sync,                    "Sync Profile",               images.USER_SYNC_GREEN,                       this.User_Sync_Click,                  true, null);
			// Empty text, no image and disabled: a read-only status line whose text SetUserInUI
			// sets to the last-synced time.
			this.userLastSyncMainToolStripMenuItem       = new OmniToolStripMenuItem(ToolStripItems.User_LastSync,                String.Empty,                 null,                                         null,                                  true, null) { Enabled = false };

            // Black drop-down background, matching the mode and main drop-downs set in
            // InitializeOtherComponents.
            this.userSelectMainToolStripMenuItem.DropDown.BackColor = System.Drawing.Color.Black;
			ToolStripItem[] userItems = {   this.userSelectMainToolStripMenuItem,
                                            this.userTrackingDataMainToolStripMenuItem,

                                            new ToolStripSeparator() { Enabled = false },

                                            this.userNewMainToolStripMenuItem,
                                            this.userRemoveMainToolStripMenuItem,
                                            this.userModifyMainToolStripMenuItem,

                                            new ToolStripSeparator() { Enabled = false },

                                            this.userResendVerificationEmailMainToolStripMenuItem,
                                            this.userSyncMainToolStripMenuItem,
                                            this.userLastSyncMainToolStripMenuItem };

			// All seven engineering items share the same green tool image except Advanced and
			// Streaming Data.
			this.engToolsSelectFirmwareMainToolStripMenuItem    = new OmniToolStripMenuItem(ToolStripItems.EngTools_SelectFirmware,      "Select Firmware",      images.ENGINEERINGTOOLS_GREEN,           this.EngineeringTools_SelectFirmware_Click,    true, null);
			this.engToolsCommsTesterRawMainToolStripMenuItem    = new OmniToolStripMenuItem(ToolStripItems.EngTools_CommsTesterRaw,      "Comms Tester Raw",     images.ENGINEERINGTOOLS_GREEN,           this.EngineeringTools_CommsTesterRaw_Click,    true, null);
			this.engToolsCommsTesterNotRawMainToolStripMenuItem = new OmniToolStripMenuItem(ToolStripItems.EngTools_CommsTesterNotRaw,   "Comms Tester Not Raw",  images.ENGINEERINGTOOLS_GREEN,           this.EngineeringTools_CommsTesterNotRaw_Click, true, null);
			this.engToolsFCCTestMainToolStripMenuItem           = new OmniToolStripMenuItem(ToolStripItems.EngTools_FCCTest,             "FCC Testing",          images.ENGINEERINGTOOLS_GREEN,           this.EngineeringTools_FCCTest_Click,           true, null);
			this.engToolsRaftUnivConfigMainToolStripMenuItem    = new OmniToolStripMenuItem(ToolStripItems.EngTools_RaftUnivConfig,      "Raft Univ Config",     images.ENGINEERINGTOOLS_GREEN,           this.EngineeringTools_RaftUnivConfig_Click,    true, null);
			this.engToolsAdvancedMainToolStripMenuItem          = new OmniToolStripMenuItem(ToolStripItems.EngTools_Advanced,            "Advanced",             images.ADVANCED_GREEN,                   this.EngineeringTools_Advanced_Click,          true, null);
			this.engToolsStreamingDataMainToolStripMenuItem     = new OmniToolStripMenuItem(ToolStripItems.EngTools_StreamingData,       "Streaming Data",       images.STREAMINGDATA_GREEN,              this.EngineeringTools_StreamingData_Click,     true, null);
			ToolStripItem[] engTools = {this.engToolsSelectFirmwareMainToolStripMenuItem,
										this.engToolsCommsTesterRawMainToolStripMenuItem,
										this.engToolsCommsTesterNotRawMainToolStripMenuItem,
										this.engToolsFCCTestMainToolStripMenuItem,
										this.engToolsRaftUnivConfigMainToolStripMenuItem,
										this.engToolsAdvancedMainToolStripMenuItem,
										this.engToolsStreamingDataMainToolStripMenuItem};

			this.helpAboutMainToolStripMenuItem    = new OmniToolStripMenuItem(ToolStripItems.Help_About,    "About",    images.HELP_ABOUT_GREEN,    this.Help_About_Click,    true, null);
			this.helpFAQMainToolStripMenuItem      = new OmniToolStripMenuItem(ToolStripItems.Help_FAQ,      "FAQ",      images.HELP_FAQ_GREEN,      this.Help_FAQ_Click,      true, null);
			this.helpForumMainToolStripMenuItem    = new OmniToolStripMenuItem(ToolStripItems.Help_Forum,    "Forum",    images.HELP_FORUM_GREEN,    this.Help_Forum_Click,    true, null);
			ToolStripItem[] help = {this.helpAboutMainToolStripMenuItem,
									this.helpFAQMainToolStripMenuItem,
									this.helpForumMainToolStripMenuItem};

			this.userProfilesMainToolStripMenuItem              = new OmniToolStripMenuItem(ToolStripItems.UserProfiles,            "User Profiles",        images.USERPROFILES_GREEN,      null,                           true,                               userItems);
			this.checkForUpdatesMainToolStripMenuItem           = new OmniToolStripMenuItem(ToolStripItems.CheckForUpdates,         "Check For Updates",    images.CHECKFORUPDATES_GREEN,   this.CheckForUpdates_Click,     true,                               null);
			this.advancedMainToolStripMenuItem                  = new OmniToolStripMenuItem(ToolStripItems.Advanced,                "Advanced",             images.ADVANCED_GREEN,          this.Advanced_Click,            true,                               null);
			this.rotationManagerMainToolStripMenuItem           = new OmniToolStripMenuItem(ToolStripItems.RotationManager,         "Rotation Manager",     images.ARCADE_GREEN,            this.RotationManager_Click,     clens.EnableArcadeWindow,           null);
			// The object initializer runs after the constructor, so Skins always ends up disabled
			// whatever clens.EnableSkins says; it also has no image and no handler.
			this.skinsToolStripMenuItem                         = new OmniToolStripMenuItem(ToolStripItems.Skins,                   "Skins",                null,                           null,                           clens.EnableSkins,                  null) { Enabled = false };
			this.engineeringToolsMainToolStripMenuItem          = new OmniToolStripMenuItem(ToolStripItems.EngineeringTools,        "Engineering Tools",    images.ENGINEERINGTOOLS_GREEN,  null,                           clens.EnableEngineeringTools,       engTools);
			this.helpMainToolStripMenuItem                      = new OmniToolStripMenuItem(ToolStripItems.Help,                    "Help",                 images.HELP_GREEN,              null,                           true,                               help);
			this.exitMainToolStripMenuItem                      = new OmniToolStripMenuItem(ToolStripItems.Exit,                    "Exit",                 images.EXIT_GREEN,              this.CloseProgram_Click,        true,                               null);

			// Separators split the root menu into four groups: profiles; updates and tools; help;
			// exit.
			ToolStripItem[] mainItems = {   this.userProfilesMainToolStripMenuItem,

                                            new ToolStripSeparator() { Enabled = false },

											this.checkForUpdatesMainToolStripMenuItem,
											this.advancedMainToolStripMenuItem,
											this.rotationManagerMainToolStripMenuItem,
											this.skinsToolStripMenuItem,
											this.engineeringToolsMainToolStripMenuItem,

                                            new ToolStripSeparator() { Enabled = false },

											this.helpMainToolStripMenuItem,
                                            
                                            new ToolStripSeparator() { Enabled = false },

											this.exitMainToolStripMenuItem};

			// Only the root list is attached here; every nested array is reached through its
			// parent item.
			this.mainToolStripDropDownButton.DropDownItems.AddRange(mainItems);
		}

		/// <summary>
		/// Takes each item's text and green image from gameMode, which exists already because field
		/// initializers run before the constructor body. The items are not placed in any menu here.
		/// </summary>
		private void InitializeGameModeMenuItems()
        {
			this.gameModeNoneOmniToolStripMenuItem              = new OmniGamemodeToolStripMenuItem(OmniModeList.None,                   this.gameMode.GetText(OmniModeList.None, null),                            this.gameMode.GetImage_Green(OmniModeList.None),                 this.Gamemode_Click);
			this.gameModeGamepadOmniToolStripMenuItem           = new OmniGamemodeToolStripMenuItem(OmniModeList.Gamepad,          this.gameMode.GetText(OmniModeList.Gamepad, null),                   this.gameMode.GetImage_Green(OmniModeList.Gamepad),        this.Gamemode_Click);
			this.gameModeKeyboardOmniToolStripMenuItem          = new OmniGamemodeToolStripMenuItem(OmniModeList.Keyboard,         this.gameMode.GetText(OmniModeList.Keyboard, null),                  this.gameMode.GetImage_Green(OmniModeList.Keyboard),       this.Gamemode_Click);
			this.gameModeBluetoothOmniToolStripMenuItem         = new OmniGamemodeToolStripMenuItem(OmniModeList.Bluetooth,        this.gameMode.GetText(OmniModeList.Bluetooth, null),                 this.gameMode.GetImage_Green(OmniModeList.Bluetooth),      this.Gamemode_Click);
			this.gameModeBluetoothDecoupledOmniToolStripMenuItem= new OmniGamemodeToolStripMenuItem(OmniModeList.BluetoothDecoupled, this.gameMode.GetText(OmniModeList.BluetoothDecoupled, null),this.gameMode.GetImage_Green(OmniModeList.BluetoothDecoupled),this.Gamemode_Click);
		}
        /// <summary>
        /// Maps a mode to its prebuilt item. Any value other than these five yields null, and
        /// callers add the result straight into DropDownItems.
        /// </summary>
        private OmniGamemodeToolStripMenuItem GetGameModeMenuItem(OmniModeList item)
        {
            switch (item)
            {
                case OmniModeList.None:
                    return this.gameModeNoneOmniToolStripMenuItem;
                case OmniModeList.Gamepad:
                    return this.gameModeGamepadOmniToolStripMenuItem;
                case OmniModeList.Keyboard:
                    return this.gameModeKeyboardOmniToolStripMenuItem;
                case OmniModeList.Bluetooth:
                    return this.gameModeBluetoothOmniToolStripMenuItem;
                case OmniModeList.BluetoothDecoupled:
                    return this.gameModeBluetoothDecoupledOmniToolStripMenuItem;
                default:
                    return null;
            }
        }

        #endregion

        #region MAIN FORM INITIALIZATION

        /// <summary>
        /// Injected by the constructor and set before any Initialize step runs.
        /// </summary>
        private OmniEngine.CustomFonts      customFonts;
		private OmniEngine.CommandLineEnables clens;
        private OmniEngine.OmniAPI          omniAPI;

        /// <summary>
        /// Created by field initializers, so InitializeMainMenu and InitializeOtherComponents can
        /// use them.
        /// </summary>
        private GameMode                    gameMode        = new GameMode();
        private PreLoadedImages_SM          images          = new PreLoadedImages_SM();
        /// <summary>
        /// Last omni snapshot drawn, used by HandleOmniInfoEvents to skip unchanged updates; null
        /// until the first call.
        /// </summary>
        private OmniInfoLimited             omniInfo;
        /// <summary>
        /// Latest pod snapshot; HandlePodUpdateEvents relies on it to find which side a MAC address
        /// belongs to.
        /// </summary>
        private PodsInfoLimited             podInfo;
        /// <summary>
        /// Profile read from omniAPI.GetUserData; null means no profile, which SetUserInUI shows as
        /// the no-account name.
        /// </summary>
        private OmniEngine.BasicUserProfile currentUser; 
        private bool                        allowVisible;
        /// <summary>
        /// When a user is online, SetUserInUI picks the resend-email icon first, then the syncing
        /// icon, before looking at verification.
        /// </summary>
        private bool                        _syncing        = false;
        private bool                        _resendEmail    = false;

		/// <summary>
		/// The call order below is required: controls, then menu, then images and renderers, then
		/// mode items, then API wiring.
		/// </summary>
		public SmallMainForm(OmniEngine.CustomFonts fonts, OmniEngine.OmniAPI api, OmniEngine.CommandLineEnables clen, OmniEngine.LocalizationManager localization)
        {
            this.customFonts = fonts;
			this.clens       = clen;
            this.omniAPI     = api;

            this.InitializeComponent();
			this.InitializeMainMenu();
            this.InitializeOtherComponents();
            this.InitializeGameModeMenuItems();
            // Last, because the initial handler calls inside it draw into every control and menu
            // item created by the four steps above.
            this.InitializeOmniAPI();
		}

        /// <summary>
        /// Subscribes first and then pulls the current omni, pod and user data once, so a change
        /// that happens between the two steps still arrives as an event.
        /// </summary>
        private void InitializeOmniAPI()
        {
            omniAPI.OmniInfoEvents += HandleOmniInfoEvents;
            omniAPI.PodInfoEvents += HandlePodInfoEvents;
            omniAPI.PodUpdateEvents += HandlePodUpdateEvents;

            // call them once
            HandleOmniInfoEvents(omniAPI.GetOmniData());
            HandlePodInfoEvents(omniAPI.GetAllPodData());
            this.currentUser = omniAPI.GetUserData();
            // Example: the stored user is online but IsUserUnderLimit returns false, so the API is
            // switched to its first user and currentUser is re-read, which may now be local or
            // null.
            if (this.currentUser != null)
                if (this.currentUser.Online)
                    if (!omniAPI.IsUserUnderLimit(this.currentUser.Name))
                    {
                        omniAPI.SetToFirstUser();
                        this.currentUser = omniAPI.GetUserData();
                    }


            // Fills the user list before SetUserInUI, which ticks the row whose text matches the
            // current name.
            UpdateUserList();
            // SetUserInUI runs here only for a null or local user; for an online user this method
            // leaves the picture box and label as the designer set them.
            if (this.currentUser == null)
                SetUserInUI();
            else
                if (!this.currentUser.Online)
                    SetUserInUI();
        }
        /// <summary>
        /// Sets the title-bar images, black drop-down backgrounds and custom renderers; the mode
        /// strip's renderer gets gameMode and the main strip's renderer gets the image set.
        /// </summary>
        private void InitializeOtherComponents()
        {
            this.titleMinimizePictureBox.Image         = images.WINDOW_MINIMIZE;
            this.titleClosePictureBox.Image            = images.WINDOW_CLOSE_GREEN;

            this.omniModeToolStripDropDownButton.DropDown.BackColor = System.Drawing.Color.Black;
            this.omniModeToolStrip.Renderer = new OmniModeToolStripRenderer(gameMode);

            this.mainToolStripDropDownButton.Image = images.SM_OMNI_LOGO_32;
            this.mainToolStripDropDownButton.DropDown.BackColor = System.Drawing.Color.Black;
            this.mainToolStrip.Renderer = new OmniToolStripRenderer(images);
        }

        #endregion

        #region MAIN FORM OVERIDE
        /// <summary>
        /// Removes the three API handlers before closing so the API no longer calls into this form
        /// or keeps it reachable through its delegates.
        /// </summary>
        internal override void CloseForm()
        {
            omniAPI.OmniInfoEvents                          -= HandleOmniInfoEvents;
            omniAPI.PodInfoEvents                           -= HandlePodInfoEvents;
            omniAPI.PodUpdateEvents                         -= HandlePodUpdateEvents;

            CloseAllForms();
        }

        #endregion

        #region MAIN FORM HANDLERS

        /// <summary>
        /// Shared click handler for every user row that UpdateUserList adds.
        /// </summary>
        internal void UserSelect_Click(object sender, EventArgs e)
        {
		}
		internal void User_New_NewOnline_Click(object sender, EventArgs e)
        {
        }
		internal void User_New_Download_Click(object sender, EventArgs e)
        {
		}
		internal void User_New_NewLocal_Click(object sender, EventArgs e)
        {
        }

        internal void User_Remove_Click(object sender, EventArgs e)
        {
		}
        internal void User_Modify_Click(object sender, EventArgs e)
        {
		}

		internal void User_ResendVerificationEmail_Click(object sender, EventArgs e)
        {
        }
        internal void User_Sync_Click(object sender, EventArgs e)
        {
		}

		internal void CheckForUpdates_Click(object sender, EventArgs e)
        {
		}
		internal void CloseFirmwareForm()
        {
		}

		internal void Advanced_Click(object sender, EventArgs e)
        {
		}

		internal void RotationManager_Click(object sender, EventArgs e)
        {
		}
		internal void CloseRotationManagerForm()
        {
		}

		/// <summary>
		/// Opens the firmware dialog modally, centred on this form, with the shared API; ShowDialog
		/// blocks until the dialog closes.
		/// </summary>
		internal void EngineeringTools_SelectFirmware_Click(object sender, EventArgs e)
        {
			new OmniConfig.FormsEngineeringData.SelectFirmwareForm(omniAPI){StartPosition = FormStartPosition.CenterParent}.ShowDialog(this);
		}
		internal void EngineeringTools_CommsTesterRaw_Click(object sender, EventArgs e)
        {
            new OmniConfig.FormsEngineeringData.CommsTesterRawForm(omniAPI){StartPosition = FormStartPosition.CenterParent}.ShowDialog(this);
        }
		internal void EngineeringTools_CommsTesterNotRaw_Click(object sender, EventArgs e)
        {
            new OmniConfig.FormsEngineeringData.CommsTesterNotRawForm(omniAPI){StartPosition = FormStartPosition.CenterParent}.ShowDialog(this);
        }
		internal void EngineeringTools_FCCTest_Click(object sender, EventArgs e)
        {
            new OmniConfig.FormsEngineeringData.FCCTestForm(omniAPI){StartPosition = FormStartPosition.CenterParent}.ShowDialog(this);
        }
		internal void EngineeringTools_RaftUnivConfig_Click(object sender, EventArgs e)
        {
            new OmniConfig.FormsEngineeringData.RaftUnivConfigForm(omniAPI){StartPosition = FormStartPosition.CenterParent}.ShowDialog(this);
        }
		internal void EngineeringTools_Advanced_Click(object sender, EventArgs e)
        {
		}
        internal void EngineeringTools_StreamingData_Click(object sender, EventArgs e)
        {
            new OmniConfig.FormsEngineeringData.StreamingDataForm(omniAPI){StartPosition = FormStartPosition.CenterParent}.ShowDialog(this);
        }

		internal void Help_About_Click(object sender, EventArgs e)
        {
		}
		internal void Help_FAQ_Click(object sender, EventArgs e)
        {
			// Opens the FAQ page through the shell, which hands it to the default browser.
			System.Diagnostics.Process.Start(@"http://www.vendor.example/frequently-asked-questions/");
		}
		internal void Help_Forum_Click(object sender, EventArgs e)
        {
			System.Diagnostics.Process.Start(@"http://forum.vendor.example/");
		}

		/// <summary>
		/// Shared click handler for all five game-mode items.
		/// </summary>
		internal void Gamemode_Click(object sender, EventArgs e)
        {
		}

		#region CURRENT USER OPTIONS

		private void trackingDataPictureBox_Click(object sender, EventArgs e)
		{
		}

		#endregion

		#region TITLE

		private void titleClosePictureBox_Click(object sender, EventArgs e)
		{
			// Invokes the inherited CloseProgram delegate.
			this.CloseProgram.Invoke();
		}

		private void titleMinimizePictureBox_Click(object sender, EventArgs e)
        {
            // Minimizes through the base class helper, since the borderless form has no system
            // minimize button.
            this.SetWindowState(FormWindowState.Minimized);
        }

        #endregion
        #endregion

        #region OMNIENGINE EVENT HANDLERS

        /// <summary>
        /// Skips work when the limited snapshot equals the last one drawn. Otherwise it draws the
        /// status image, enables the mode strip and shows the current mode's green image only while
        /// connected, and shows a gray gamepad image when not. The mode list is rebuilt only while
        /// disconnected, so it is ready before a later connect enables the strip: the full list
        /// when engineering tools are on, otherwise the basic list.
        /// </summary>
        private void HandleOmniInfoEvents(OmniEngine.CompleteOmniData info)
        {
            if (this.InvokeRequired)
            {   
                // Invoke blocks the calling thread until the UI thread has run this method again,
                // where InvokeRequired is false.
                this.Invoke(new Action<CompleteOmniData>(HandleOmniInfoEvents), info);
                return;
            }
            OmniInfoLimited ins = new OmniInfoLimited(info);
            // Example: two events carrying the same limited data; the second returns here without
            // touching any control.
            if (ins.Equals(this.omniInfo)) return;
            this.omniInfo = ins;

            this.UpdateImage(this.omniStatusPictureBox, images.GetOmniImage(this.omniInfo.ConnectionStatus));

            this.EnableControl(this.omniModeToolStrip, OmniInfoLimited.IsOmniStatusConnected(ins.ConnectionStatus));
            this.UpdateImage(this.omniModeToolStripDropDownButton, OmniInfoLimited.IsOmniStatusConnected(ins.ConnectionStatus) ? 
                            gameMode.GetImage_Green(this.omniInfo.GameMode) : gameMode.GetImage_Gray(OmniModeList.Gamepad));
            // Closes an open mode drop-down when the connection drops, since the strip is being
            // disabled.
            if (!OmniInfoLimited.IsOmniStatusConnected(ins.ConnectionStatus))
                this.omniModeToolStripDropDownButton.HideDropDown();
            if (!OmniInfoLimited.IsOmniStatusConnected(ins.ConnectionStatus))
            {
                List<OmniModeList> options;
                if (clens.EnableEngineeringTools)
                {
                    options = GameMode.GetFullListOfOptions();
                    // Cleared before refilling so repeated disconnect events do not add duplicate
                    // items.
                    this.omniModeToolStripDropDownButton.DropDownItems.Clear();
                    for (int i = 0; i < options.Count; i++)
                        this.omniModeToolStripDropDownButton.DropDownItems.Add(this.GetGameModeMenuItem(options[i]));
                }
                else
                {
                    options = GameMode.GetBasicListOfOptions();
                    this.omniModeToolStripDropDownButton.DropDownItems.Clear();
                    for (int i = 0; i < options.Count; i++)
                        this.omniModeToolStripDropDownButton.DropDownItems.Add(this.GetGameModeMenuItem(options[i]));
                    // Example: the reported mode is not one of the basic modes, so its item is
                    // appended after the basic ones and the active mode can still be seen in the
                    // list.
                    if (!GameMode.IsABasicMode(this.omniInfo.GameMode)) // eh, just in case the starting mode is not in the list
                        this.omniModeToolStripDropDownButton.DropDownItems.Add(this.GetGameModeMenuItem(this.omniInfo.GameMode));
                }
            }
        }

        /// <summary>
        /// Rebuilds both pod columns from the full pod list: left maps to the pod1 boxes, right to
        /// the pod2 boxes. A pod that is present shows its status, battery and signal images; a
        /// missing pod shows the disconnected image and empty battery and signal boxes.
        /// </summary>
        private void HandlePodInfoEvents(List<CompletePodData> info)
        {
            PodsInfoLimited pods = new PodsInfoLimited(info);
            if (pods.Equals(this.omniInfo)) return;
            this.podInfo = pods;

            if (this.podInfo.Left != null)
            {   // update left pod connection stuff
                this.UpdateImage(this.pod1StatusPictureBox, images.GetPodImage(this.podInfo.Left.Status));
                this.UpdateImage(this.pod1BatteryPictureBox, images.GetBatteryImage(this.podInfo.Left.BatteryKnown, this.podInfo.Left.BatteryCharging, this.podInfo.Left.BatteryPercent));
                this.UpdateImage(this.pod1RSSIPictureBox, images.GetRSSIImage(this.podInfo.Left.USBConnection, this.podInfo.Left.RSSI));
            }
            else
            {   // update left pod disconnect stuff
                this.UpdateImage(this.pod1StatusPictureBox, images.GetPodImage(PodStatus.Disconnected));
                // A null image clears the box, so a removed pod leaves no stale battery or signal
                // icon.
                this.UpdateImage(this.pod1BatteryPictureBox, null);
                this.UpdateImage(this.pod1RSSIPictureBox, null);
            }

            if (this.podInfo.Right != null)
            {   // update right pod connection stuff
                this.UpdateImage(this.pod2StatusPictureBox, images.GetPodImage(this.podInfo.Right.Status));
                this.UpdateImage(this.pod2BatteryPictureBox, images.GetBatteryImage(this.podInfo.Right.BatteryKnown, this.podInfo.Right.BatteryCharging, this.podInfo.Right.BatteryPercent));
                this.UpdateImage(this.pod2RSSIPictureBox, images.GetRSSIImage(this.podInfo.Right.USBConnection, this.podInfo.Right.RSSI));
            }
            else
            {   // update right pod disconnect stuff
                this.UpdateImage(this.pod2StatusPictureBox, images.GetPodImage(PodStatus.Disconnected));
                this.UpdateImage(this.pod2BatteryPictureBox, null);
                this.UpdateImage(this.pod2RSSIPictureBox, null);
            }
        }

        /// <summary>
        /// Lightweight path for battery and signal changes. podInfo.Update matches the MAC address
        /// and reports which side changed; only that side's battery and RSSI boxes are redrawn,
        /// with the battery always marked as known. Any other result leaves the UI unchanged.
        /// </summary>
        private void HandlePodUpdateEvents(string MACAddress, double percent, bool charging, int RSSI)
        {
            switch (this.podInfo.Update(MACAddress, percent, charging, RSSI))
            {
                case PodUpdated.LeftUpdate:
                    this.UpdateImage(this.pod1BatteryPictureBox, images.GetBatteryImage(true, charging, percent));
                    this.UpdateImage(this.pod1RSSIPictureBox, images.GetRSSIImage(this.podInfo.Left.USBConnection, RSSI));
                    break;
                case PodUpdated.RightUpdate:
                    this.UpdateImage(this.pod2BatteryPictureBox, images.GetBatteryImage(true, charging, percent));
                    this.UpdateImage(this.pod2RSSIPictureBox, images.GetRSSIImage(this.podInfo.Right.USBConnection, RSSI));
                    break;
            }
        }

		#endregion

		#region NON-EVENT HANDLERS

		private void AbleMainMenu(bool validUser, bool onlineUser, bool userVerd)
        {
		}
        /// <summary>
        /// Rebuilds the Select User drop-down from omniAPI.GetUserList. With no users it shows one
        /// ticked placeholder row with the no-account name and no handler. Otherwise it adds one
        /// row per name: local accounts get the local icon, while online accounts get the online
        /// icon only when not in error and under the limit, and the error icon otherwise.
        /// </summary>
        private void UpdateUserList()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(UpdateUserList));
                return;
            }
            List<string> usernames = this.omniAPI.GetUserList();
            this.userSelectMainToolStripMenuItem.DropDownItems.Clear();
            if (usernames.Count == 0)
            {   // add a default state
                OmniToolStripMenuItem tsmi = new OmniToolStripMenuItem(ToolStripItems.User_Generic, BasicUserProfile.NoAccountDisplayName, images.GetMenu_Green(ToolStripItems.User_Generic), null, true, null);
                tsmi.Checked = true;
                this.userSelectMainToolStripMenuItem.DropDownItems.Add(tsmi);
            }
            else
            {   // fill up based on currents
                ToolStripItems toAdd;
                foreach (string s in usernames)
                {
                    toAdd = ToolStripItems.User_Generic;
                    if (this.omniAPI.IsOnlineAccount(s))
                    {
                        // The error check comes first, so an account in error shows the error icon
                        // even when it is under the limit.
                        if (this.omniAPI.IsOnlineAccountInError(s))               // offline, uh-oh
                            toAdd = ToolStripItems.User_Online_Error;       
                        else if (this.omniAPI.IsUserUnderLimit(s))                // offline, limit not exceeded
                            toAdd = ToolStripItems.User_Online;             
                        else                                                 // offline, limit exceeded
                            toAdd = ToolStripItems.User_Online_Error;            
                    }
                    else                                                     // is local
                        toAdd = ToolStripItems.User_Local;              

                    OmniToolStripMenuItem tsmi = new OmniToolStripMenuItem(toAdd, s, images.GetMenu_Green(toAdd), this.UserSelect_Click, true, null);                  
                    // Ticked only on an exact, case-sensitive name match with the current user.
                    tsmi.Checked = (this.currentUser != null && s == this.currentUser.Name);
                    this.userSelectMainToolStripMenuItem.DropDownItems.Add(tsmi);
                }
                //This allows the user to scroll through the dropdown when the names overlay
                Size temp = this.userSelectMainToolStripMenuItem.DropDownItems[0].Size;
                this.userSelectMainToolStripMenuItem.DropDown.MaximumSize = new System.Drawing.Size(0,  temp.Height * 7);
            }
        }
        /// <summary>
        /// Shows the current user in the picture box and label and ticks the matching row. A null
        /// user gets the generic icon and the no-account name. A local user gets the local icon. An
        /// online user gets, in order of priority, the resend-email icon, the syncing icon, the
        /// error icon if unverified, dirty or holding step sessions, and otherwise the online icon.
        /// </summary>
        private void SetUserInUI()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(SetUserInUI));
                return;
            }
            if (this.currentUser == null)
            {
                this.UpdateImage(this.currentUserPictureBox, images.GetUserIcon(UserIcons.Generic));
                this.UpdateLabel(this.currentUserOmniLabel, OmniEngine.BasicUserProfile.NoAccountDisplayName);
                this.AbleMainMenu(false, false, false);
            }
            else
            {
                // The loop casts every entry to ToolStripMenuItem, so the user drop-down must hold
                // only menu items, as UpdateUserList builds it.
                foreach (ToolStripMenuItem tsmi in this.userSelectMainToolStripMenuItem.DropDownItems)
                    tsmi.Checked = tsmi.Text == this.currentUser.Name;

                UserIcons icon = UserIcons.Generic;
                if (this.currentUser.Online)
                {
                    if (this._resendEmail)                               // resending email?
                        icon = UserIcons.Online_ResendEmail;
                    else if (this._syncing)                              // syncing?
                        icon = UserIcons.Online_Syncing;
                    else
                    {                                                   // online
                        if (!this.currentUser.IsVerified())                  // not verified
                        {
                            icon = UserIcons.Online_Error;
                        }
                        else if (this.currentUser.UsernamePasswordDirty)     // dirty
                        {
                            icon = UserIcons.Online_Error;
                        }
                        else if (this.currentUser.StepSessions.Count > 0)    // have sessions
                        {
                            icon = UserIcons.Online_Error;
                        }
                        else
                        {
                            icon = UserIcons.Online;
                        }
                    }
                    // Converts the stored sync time to local time; the line break puts it on the
                    // second line of the disabled status item.
                    UpdateText(this.userLastSyncMainToolStripMenuItem, ("Last Synced:\r\n" + this.currentUser.LastSynchronized.ToLocalTime().ToString()));
                }
                else
                {   // local
                    icon = UserIcons.Local;
                }
                this.UpdateImage(this.currentUserPictureBox, images.GetUserIcon(icon));
                this.UpdateLabel(this.currentUserOmniLabel, this.currentUser.Name);
                this.AbleMainMenu(true, this.currentUser.Online, this.currentUser.IsVerified());
            }
        }

        /// <summary>
        /// Thin wrappers over the inherited HideForm, ShowForm and EnableForm for this single
        /// window.
        /// </summary>
        private void HideAllForms()
        {
            this.HideForm();
        }
		private void ShowAllForms()
        {
            this.ShowForm();
        }
		private void CloseAllForms()
        {
            
        }
		private void AbleAllForms(bool en, bool includeFirmware)
        {
			this.EnableForm(en);
		}

        #endregion

        /// <summary>
        /// Exit menu path: removes the three API handlers, then invokes the inherited CloseProgram
        /// delegate.
        /// </summary>
        private void CloseProgram_Click(object sender, EventArgs e)
        {
            omniAPI.OmniInfoEvents -= HandleOmniInfoEvents;
            omniAPI.PodInfoEvents -= HandlePodInfoEvents;
            omniAPI.PodUpdateEvents -= HandlePodUpdateEvents;
            CloseProgram.Invoke();
        }

        #region DESIGNER CODE

        /// <summary>
        /// Lays out a 265 by 222 borderless, double-buffered window: a 40-pixel title row holding
        /// the logo menu, title, minimize and close, over a device area. The title panel and label
        /// forward MouseDown to Movement_MouseDown for dragging. The mode strip starts disabled
        /// until HandleOmniInfoEvents sees a connected device.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmallMainForm));
			this.mainOmniBorderedPanel = new OmniConfig.OmniBorderedPanel();
			this.mainOmniTableLayoutPanel = new OmniConfig.OmniTableLayoutPanel();
			this.titleOmniTableLayoutPanel = new OmniConfig.OmniTableLayoutPanel();
			this.mainToolStrip = new OmniConfig.OmniToolStrip();
			this.mainToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
			this.titleMinimizePictureBox = new System.Windows.Forms.PictureBox();
			this.titleClosePictureBox = new System.Windows.Forms.PictureBox();
			this.titleOmniLabel = new OmniConfig.OmniLabel();
			this.devicesOmniTableLayoutPanel = new OmniConfig.OmniTableLayoutPanel();
			this.omniModeToolStrip = new OmniConfig.OmniToolStrip();
			this.omniModeToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
			this.omniStatusPictureBox = new System.Windows.Forms.PictureBox();
			this.pod1StatusPictureBox = new System.Windows.Forms.PictureBox();
			this.pod2StatusPictureBox = new System.Windows.Forms.PictureBox();
			this.pod1RSSIPictureBox = new System.Windows.Forms.PictureBox();
			this.pod1BatteryPictureBox = new System.Windows.Forms.PictureBox();
			this.pod2RSSIPictureBox = new System.Windows.Forms.PictureBox();
			this.pod2BatteryPictureBox = new System.Windows.Forms.PictureBox();
			this.userDataOmniTableLayoutPanel = new OmniConfig.OmniTableLayoutPanel();
			this.currentUserPictureBox = new System.Windows.Forms.PictureBox();
			this.currentUserOmniLabel = new OmniConfig.OmniLabel();
			this.mainOmniBorderedPanel.SuspendLayout();
			this.mainOmniTableLayoutPanel.SuspendLayout();
			this.titleOmniTableLayoutPanel.SuspendLayout();
			this.mainToolStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.titleMinimizePictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.titleClosePictureBox)).BeginInit();
			this.devicesOmniTableLayoutPanel.SuspendLayout();
			this.omniModeToolStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.omniStatusPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pod1StatusPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pod2StatusPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pod1RSSIPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pod1BatteryPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pod2RSSIPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pod2BatteryPictureBox)).BeginInit();
			this.userDataOmniTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.currentUserPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// mainOmniBorderedPanel
			// 
			this.mainOmniBorderedPanel.BackColor = System.Drawing.Color.Transparent;
			this.mainOmniBorderedPanel.Controls.Add(this.mainOmniTableLayoutPanel);
			this.mainOmniBorderedPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainOmniBorderedPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
			this.mainOmniBorderedPanel.Location = new System.Drawing.Point(0, 0);
			this.mainOmniBorderedPanel.Margin = new System.Windows.Forms.Padding(0);
			this.mainOmniBorderedPanel.Name = "mainOmniBorderedPanel";
			this.mainOmniBorderedPanel.Size = new System.Drawing.Size(265, 222);
			this.mainOmniBorderedPanel.TabIndex = 0;
			// 
			// mainOmniTableLayoutPanel
			// 
			this.mainOmniTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
			this.mainOmniTableLayoutPanel.ColumnCount = 1;
			this.mainOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.mainOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.mainOmniTableLayoutPanel.Controls.Add(this.titleOmniTableLayoutPanel, 0, 0);
			this.mainOmniTableLayoutPanel.Controls.Add(this.devicesOmniTableLayoutPanel, 0, 1);
			this.mainOmniTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainOmniTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.mainOmniTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.mainOmniTableLayoutPanel.Name = "mainOmniTableLayoutPanel";
			this.mainOmniTableLayoutPanel.RowCount = 2;
			this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.mainOmniTableLayoutPanel.Size = new System.Drawing.Size(265, 222);
			this.mainOmniTableLayoutPanel.TabIndex = 0;
			// 
			// titleOmniTableLayoutPanel
			// 
			this.titleOmniTableLayoutPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
			this.titleOmniTableLayoutPanel.ColumnCount = 4;
			this.titleOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.titleOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.titleOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
			this.titleOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.titleOmniTableLayoutPanel.Controls.Add(this.mainToolStrip, 0, 0);
			this.titleOmniTableLayoutPanel.Controls.Add(this.titleMinimizePictureBox, 2, 0);
			this.titleOmniTableLayoutPanel.Controls.Add(this.titleClosePictureBox, 3, 0);
			this.titleOmniTableLayoutPanel.Controls.Add(this.titleOmniLabel, 1, 0);
			this.titleOmniTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.titleOmniTableLayoutPanel.Location = new System.Drawing.Point(1, 1);
			this.titleOmniTableLayoutPanel.Margin = new System.Windows.Forms.Padding(1);
			this.titleOmniTableLayoutPanel.Name = "titleOmniTableLayoutPanel";
			this.titleOmniTableLayoutPanel.RowCount = 1;
			this.titleOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.titleOmniTableLayoutPanel.Size = new System.Drawing.Size(263, 38);
			this.titleOmniTableLayoutPanel.TabIndex = 0;
			this.titleOmniTableLayoutPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
			// 
			// mainToolStrip
			// 
			this.mainToolStrip.BackColor = System.Drawing.Color.Transparent;
			this.mainToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainToolStrip.Font = new System.Drawing.Font("Lato", 10F);
			this.mainToolStrip.GripMargin = new System.Windows.Forms.Padding(0);
			this.mainToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.mainToolStrip.ImageScalingSize = new System.Drawing.Size(26, 26);
			this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainToolStripDropDownButton});
			this.mainToolStrip.Location = new System.Drawing.Point(0, 0);
			this.mainToolStrip.Name = "mainToolStrip";
			this.mainToolStrip.Padding = new System.Windows.Forms.Padding(0);
			this.mainToolStrip.Size = new System.Drawing.Size(50, 38);
			this.mainToolStrip.TabIndex = 5;
			// 
			// mainToolStripDropDownButton
			// 
			this.mainToolStripDropDownButton.BackColor = System.Drawing.Color.Transparent;
			this.mainToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.mainToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.mainToolStripDropDownButton.Margin = new System.Windows.Forms.Padding(0);
			this.mainToolStripDropDownButton.Name = "mainToolStripDropDownButton";
			this.mainToolStripDropDownButton.Size = new System.Drawing.Size(14, 38);
			// 
			// titleMinimizePictureBox
			// 
			this.titleMinimizePictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.titleMinimizePictureBox.Location = new System.Drawing.Point(199, 6);
			this.titleMinimizePictureBox.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
			this.titleMinimizePictureBox.Name = "titleMinimizePictureBox";
			this.titleMinimizePictureBox.Size = new System.Drawing.Size(26, 26);
			this.titleMinimizePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.titleMinimizePictureBox.TabIndex = 3;
			this.titleMinimizePictureBox.TabStop = false;
			this.titleMinimizePictureBox.Click += new System.EventHandler(this.titleMinimizePictureBox_Click);
			// 
			// titleClosePictureBox
			// 
			this.titleClosePictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.titleClosePictureBox.Location = new System.Drawing.Point(231, 6);
			this.titleClosePictureBox.Margin = new System.Windows.Forms.Padding(3, 6, 6, 6);
			this.titleClosePictureBox.Name = "titleClosePictureBox";
			this.titleClosePictureBox.Size = new System.Drawing.Size(26, 26);
			this.titleClosePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.titleClosePictureBox.TabIndex = 0;
			this.titleClosePictureBox.TabStop = false;
			this.titleClosePictureBox.Click += new System.EventHandler(this.titleClosePictureBox_Click);
			// 
			// titleOmniLabel
			// 
			this.titleOmniLabel.AutoSize = true;
			this.titleOmniLabel.BackColor = System.Drawing.Color.Transparent;
			this.titleOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.titleOmniLabel.Font = new System.Drawing.Font("Lato", 12F, System.Drawing.FontStyle.Bold);
			this.titleOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
			this.titleOmniLabel.Location = new System.Drawing.Point(50, 0);
			this.titleOmniLabel.Margin = new System.Windows.Forms.Padding(0);
			this.titleOmniLabel.Name = "titleOmniLabel";
			this.titleOmniLabel.Size = new System.Drawing.Size(146, 38);
			this.titleOmniLabel.TabIndex = 4;
			this.titleOmniLabel.Text = "Omni Connect";
			this.titleOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.titleOmniLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
			// 
			// devicesOmniTableLayoutPanel
			// 
			this.devicesOmniTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
			this.devicesOmniTableLayoutPanel.ColumnCount = 9;
			this.devicesOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			this.devicesOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33332F));
			this.devicesOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.devicesOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.devicesOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.devicesOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.devicesOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.devicesOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.devicesOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
			this.devicesOmniTableLayoutPanel.Controls.Add(this.omniModeToolStrip, 1, 3);
			this.devicesOmniTableLayoutPanel.Controls.Add(this.omniStatusPictureBox, 1, 2);
			this.devicesOmniTableLayoutPanel.Controls.Add(this.pod1StatusPictureBox, 3, 2);
			this.devicesOmniTableLayoutPanel.Controls.Add(this.pod2StatusPictureBox, 6, 2);
			this.devicesOmniTableLayoutPanel.Controls.Add(this.pod1RSSIPictureBox, 3, 3);
			this.devicesOmniTableLayoutPanel.Controls.Add(this.pod1BatteryPictureBox, 4, 3);
			this.devicesOmniTableLayoutPanel.Controls.Add(this.pod2RSSIPictureBox, 6, 3);
			this.devicesOmniTableLayoutPanel.Controls.Add(this.pod2BatteryPictureBox, 7, 3);
			this.devicesOmniTableLayoutPanel.Controls.Add(this.userDataOmniTableLayoutPanel, 1, 1);
			this.devicesOmniTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.devicesOmniTableLayoutPanel.Location = new System.Drawing.Point(0, 40);
			this.devicesOmniTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.devicesOmniTableLayoutPanel.Name = "devicesOmniTableLayoutPanel";
			this.devicesOmniTableLayoutPanel.RowCount = 5;
			this.devicesOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			this.devicesOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.devicesOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.devicesOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.devicesOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			this.devicesOmniTableLayoutPanel.Size = new System.Drawing.Size(265, 182);
			this.devicesOmniTableLayoutPanel.TabIndex = 1;
			// 
			// omniModeToolStrip
			// 
			this.omniModeToolStrip.BackColor = System.Drawing.Color.Transparent;
			this.omniModeToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
			this.omniModeToolStrip.Enabled = false;
			this.omniModeToolStrip.Font = new System.Drawing.Font("Lato", 10F);
			this.omniModeToolStrip.GripMargin = new System.Windows.Forms.Padding(0);
			this.omniModeToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.omniModeToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.omniModeToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.omniModeToolStripDropDownButton});
			this.omniModeToolStrip.Location = new System.Drawing.Point(5, 137);
			this.omniModeToolStrip.Name = "omniModeToolStrip";
			this.omniModeToolStrip.Padding = new System.Windows.Forms.Padding(0);
			this.omniModeToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.omniModeToolStrip.Size = new System.Drawing.Size(75, 40);
			this.omniModeToolStrip.TabIndex = 7;
			// 
			// omniModeToolStripDropDownButton
			// 
			this.omniModeToolStripDropDownButton.AutoToolTip = false;
			this.omniModeToolStripDropDownButton.BackColor = System.Drawing.Color.Transparent;
			this.omniModeToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.omniModeToolStripDropDownButton.Font = new System.Drawing.Font("Lato", 10F);
			this.omniModeToolStripDropDownButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
			this.omniModeToolStripDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("omniModeToolStripDropDownButton.Image")));
			this.omniModeToolStripDropDownButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.omniModeToolStripDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.omniModeToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.omniModeToolStripDropDownButton.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.omniModeToolStripDropDownButton.Name = "omniModeToolStripDropDownButton";
			this.omniModeToolStripDropDownButton.Size = new System.Drawing.Size(30, 40);
			this.omniModeToolStripDropDownButton.Text = "Omni Mode";
			this.omniModeToolStripDropDownButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			// 
			// omniStatusPictureBox
			// 
			this.omniStatusPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.omniStatusPictureBox.Location = new System.Drawing.Point(5, 35);
			this.omniStatusPictureBox.Margin = new System.Windows.Forms.Padding(0);
			this.omniStatusPictureBox.Name = "omniStatusPictureBox";
			this.omniStatusPictureBox.Size = new System.Drawing.Size(75, 102);
			this.omniStatusPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.omniStatusPictureBox.TabIndex = 0;
			this.omniStatusPictureBox.TabStop = false;
			// 
			// pod1StatusPictureBox
			// 
			this.devicesOmniTableLayoutPanel.SetColumnSpan(this.pod1StatusPictureBox, 2);
			this.pod1StatusPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pod1StatusPictureBox.Location = new System.Drawing.Point(90, 46);
			this.pod1StatusPictureBox.Margin = new System.Windows.Forms.Padding(0, 11, 0, 12);
			this.pod1StatusPictureBox.Name = "pod1StatusPictureBox";
			this.pod1StatusPictureBox.Size = new System.Drawing.Size(74, 79);
			this.pod1StatusPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pod1StatusPictureBox.TabIndex = 1;
			this.pod1StatusPictureBox.TabStop = false;
			// 
			// pod2StatusPictureBox
			// 
			this.devicesOmniTableLayoutPanel.SetColumnSpan(this.pod2StatusPictureBox, 2);
			this.pod2StatusPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pod2StatusPictureBox.Location = new System.Drawing.Point(174, 46);
			this.pod2StatusPictureBox.Margin = new System.Windows.Forms.Padding(0, 11, 0, 12);
			this.pod2StatusPictureBox.Name = "pod2StatusPictureBox";
			this.pod2StatusPictureBox.Size = new System.Drawing.Size(74, 79);
			this.pod2StatusPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pod2StatusPictureBox.TabIndex = 2;
			this.pod2StatusPictureBox.TabStop = false;
			// 
			// pod1RSSIPictureBox
			// 
			this.pod1RSSIPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pod1RSSIPictureBox.Location = new System.Drawing.Point(90, 142);
			this.pod1RSSIPictureBox.Margin = new System.Windows.Forms.Padding(0, 5, 3, 5);
			this.pod1RSSIPictureBox.Name = "pod1RSSIPictureBox";
			this.pod1RSSIPictureBox.Size = new System.Drawing.Size(34, 30);
			this.pod1RSSIPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pod1RSSIPictureBox.TabIndex = 3;
			this.pod1RSSIPictureBox.TabStop = false;
			// 
			// pod1BatteryPictureBox
			// 
			this.pod1BatteryPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pod1BatteryPictureBox.Location = new System.Drawing.Point(130, 142);
			this.pod1BatteryPictureBox.Margin = new System.Windows.Forms.Padding(3, 5, 0, 5);
			this.pod1BatteryPictureBox.Name = "pod1BatteryPictureBox";
			this.pod1BatteryPictureBox.Size = new System.Drawing.Size(34, 30);
			this.pod1BatteryPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pod1BatteryPictureBox.TabIndex = 4;
			this.pod1BatteryPictureBox.TabStop = false;
			// 
			// pod2RSSIPictureBox
			// 
			this.pod2RSSIPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pod2RSSIPictureBox.Location = new System.Drawing.Point(174, 142);
			this.pod2RSSIPictureBox.Margin = new System.Windows.Forms.Padding(0, 5, 3, 5);
			this.pod2RSSIPictureBox.Name = "pod2RSSIPictureBox";
			this.pod2RSSIPictureBox.Size = new System.Drawing.Size(34, 30);
			this.pod2RSSIPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pod2RSSIPictureBox.TabIndex = 5;
			this.pod2RSSIPictureBox.TabStop = false;
			// 
			// pod2BatteryPictureBox
			// 
			this.pod2BatteryPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pod2BatteryPictureBox.Location = new System.Drawing.Point(214, 142);
			this.pod2BatteryPictureBox.Margin = new System.Windows.Forms.Padding(3, 5, 0, 5);
			this.pod2BatteryPictureBox.Name = "pod2BatteryPictureBox";
			this.pod2BatteryPictureBox.Size = new System.Drawing.Size(34, 30);
			this.pod2BatteryPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pod2BatteryPictureBox.TabIndex = 6;
			this.pod2BatteryPictureBox.TabStop = false;
			// 
			// userDataOmniTableLayoutPanel
			// 
			this.userDataOmniTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
			this.userDataOmniTableLayoutPanel.ColumnCount = 2;
			this.devicesOmniTableLayoutPanel.SetColumnSpan(this.userDataOmniTableLayoutPanel, 8);
			this.userDataOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.userDataOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.userDataOmniTableLayoutPanel.Controls.Add(this.currentUserPictureBox, 0, 0);
			this.userDataOmniTableLayoutPanel.Controls.Add(this.currentUserOmniLabel, 1, 0);
			this.userDataOmniTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.userDataOmniTableLayoutPanel.Location = new System.Drawing.Point(45, 5);
			this.userDataOmniTableLayoutPanel.Margin = new System.Windows.Forms.Padding(40, 0, 40, 0);
			this.userDataOmniTableLayoutPanel.Name = "userDataOmniTableLayoutPanel";
			this.userDataOmniTableLayoutPanel.RowCount = 1;
			this.userDataOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.userDataOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.userDataOmniTableLayoutPanel.Size = new System.Drawing.Size(180, 30);
			this.userDataOmniTableLayoutPanel.TabIndex = 8;
			// 
			// currentUserPictureBox
			// 
			this.currentUserPictureBox.Location = new System.Drawing.Point(0, 0);
			this.currentUserPictureBox.Margin = new System.Windows.Forms.Padding(0);
			this.currentUserPictureBox.Name = "currentUserPictureBox";
			this.currentUserPictureBox.Size = new System.Drawing.Size(30, 30);
			this.currentUserPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.currentUserPictureBox.TabIndex = 0;
			this.currentUserPictureBox.TabStop = false;
			// 
			// currentUserOmniLabel
			// 
			this.currentUserOmniLabel.AutoSize = true;
			this.currentUserOmniLabel.BackColor = System.Drawing.Color.Transparent;
			this.currentUserOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.currentUserOmniLabel.Font = new System.Drawing.Font("Lato", 8F);
			this.currentUserOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
			this.currentUserOmniLabel.Location = new System.Drawing.Point(30, 0);
			this.currentUserOmniLabel.Margin = new System.Windows.Forms.Padding(0);
			this.currentUserOmniLabel.Name = "currentUserOmniLabel";
			this.currentUserOmniLabel.Size = new System.Drawing.Size(150, 30);
			this.currentUserOmniLabel.TabIndex = 1;
			this.currentUserOmniLabel.Text = "[----]";
			this.currentUserOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SmallMainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.Black;
			this.BackgroundImage = global::OmniConfig.Properties.Resources.test;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(265, 222);
			this.Controls.Add(this.mainOmniBorderedPanel);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Lato", 10F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "SmallMainForm";
			this.Text = "Omni Connect";
			this.mainOmniBorderedPanel.ResumeLayout(false);
			this.mainOmniTableLayoutPanel.ResumeLayout(false);
			this.titleOmniTableLayoutPanel.ResumeLayout(false);
			this.titleOmniTableLayoutPanel.PerformLayout();
			this.mainToolStrip.ResumeLayout(false);
			this.mainToolStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.titleMinimizePictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.titleClosePictureBox)).EndInit();
			this.devicesOmniTableLayoutPanel.ResumeLayout(false);
			this.devicesOmniTableLayoutPanel.PerformLayout();
			this.omniModeToolStrip.ResumeLayout(false);
			this.omniModeToolStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.omniStatusPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pod1StatusPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pod2StatusPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pod1RSSIPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pod1BatteryPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pod2RSSIPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pod2BatteryPictureBox)).EndInit();
			this.userDataOmniTableLayoutPanel.ResumeLayout(false);
			this.userDataOmniTableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.currentUserPictureBox)).EndInit();
			this.ResumeLayout(false);

        }

        /// <summary>
        /// Stays null in the code shown, so Dispose skips it and disposes only through the base
        /// class.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Standard form dispose: managed components only when disposing is true, then the base
        /// form.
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
        /// The field indentation follows the control hierarchy: bordered panel, main table, then
        /// the title and device panels and their children.
        /// </summary>
        private OmniBorderedPanel mainOmniBorderedPanel;
            private OmniTableLayoutPanel mainOmniTableLayoutPanel;
                // the panel allows for dragging of the window from this area
                private OmniTableLayoutPanel titleOmniTableLayoutPanel;//-TITLE PANEL--------------------------------
                    private System.Windows.Forms.PictureBox titleMinimizePictureBox;
                    private System.Windows.Forms.PictureBox titleClosePictureBox;
                    private OmniLabel titleOmniLabel;
                    private OmniToolStrip mainToolStrip;
                        private System.Windows.Forms.ToolStripDropDownButton mainToolStripDropDownButton;

                /// <summary>
                /// Nine columns by five rows: the omni status box sits in column 1 with the mode
                /// strip beneath it, each pod's status box spans two columns with its signal and
                /// battery boxes below, and the user panel spans eight columns across row 1.
                /// </summary>
                private OmniTableLayoutPanel devicesOmniTableLayoutPanel;//-DEVICES PANEL--------------------------------
                    private System.Windows.Forms.PictureBox omniStatusPictureBox;
                    private System.Windows.Forms.PictureBox pod1StatusPictureBox;
                    private System.Windows.Forms.PictureBox pod2StatusPictureBox;

                    private System.Windows.Forms.PictureBox pod1RSSIPictureBox;
                    private System.Windows.Forms.PictureBox pod1BatteryPictureBox;
                    private System.Windows.Forms.PictureBox pod2RSSIPictureBox;
                    private System.Windows.Forms.PictureBox pod2BatteryPictureBox;

                    private OmniToolStrip omniModeToolStrip;
                        private System.Windows.Forms.ToolStripDropDownButton omniModeToolStripDropDownButton;
                    private OmniTableLayoutPanel userDataOmniTableLayoutPanel;
                        private System.Windows.Forms.PictureBox currentUserPictureBox;
                        private OmniLabel currentUserOmniLabel;

        #endregion
	}
}
