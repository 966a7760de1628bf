using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using OmniEngine;
using System.IO;
using System.Threading;
using System.Security.Cryptography;
using TelbeRex;
using TelbeRex.rest;
using System.Drawing;
using System.Diagnostics;
using OmniCommon;
using System.ComponentModel;
using OmniConfig.Properties;
using System.Drawing.Drawing2D;
using System.Timers;

namespace OmniConfig.FormsMediumUI
{
    // This is the firmware update window.
    // It has labels for text, check boxes for choosing the updates, the table layout, the main menu, etc.


    public partial class MediumFirmwareUpdateForm : CustomForm
    {
        // The constant FullHeight is the height of the window in its full version. There is also the other version
        // that includes the status bar at the bottom (that is not the full version). The constant MediumHeight is the
        // height of the version that includes the progress bar while updating.
        internal const int FullHeight = 400;
        private const int MediumHeight = 172;

        // The constant SmallHeight is the height of the window after it is reduced to its minimal size.
        private const int SmallHeight = 82;

        // This is a very simple instance of localization.
        private LocalizationManager localization;

        // The action called in the main form when the mouse is pressed on a draggable control.
        private Action<object, MouseEventArgs, CustomForms> MouseDownEventInMain;

        // The controls that can be used to drag the window.
        private List<Control> Draggables;

        // The timer for fading the window in and out.
        private System.Timers.Timer FadeTimer;

        // The shared objects handed over by the main form.
        private CustomFonts customFonts;
        private OmniAPI omniAPI;
        private PreLoadedImages images;
        private CommandLineEnables clens;
        private bool EnablePodFirmware;

        // The main menu items.
        private OmniToolStripMenuItem hide_showDetailsMainToolStripMenuItem;
        private OmniToolStripMenuItem checkForUpdatesMainToolStripMenuItem;
        private OmniToolStripMenuItem closeMainToolStripMenuItem;

        // The fadeTimerInterval is the speed in milliseconds that each step of the fade will occur. The fadeStep
        // is the change in opacity that each step of the fade will take. The fadeValue is the current opacity value of
        // the form.
        private const int fadeTimerInterval = 20;
        private const double fadeStep = 0.05;
        private double FadeValue = 0;

        // The constant TivaInstallTime is the amount of time that is expected for the Tiva firmware update process.
        // The constant TivaInstallUpdatePeriod is the frequency in milliseconds to update the progress bar while the
        // Tiva firmware is being updated.
        private const int TivaInstallTime = 8000;
        private const int TivaInstallUpdatePeriod = 200;

        // This is the name of the data file that contains the list of available updates.
        private const string UpdatesFileName = "updates.data";

        // These actions are used to handle the closing of this window.
        internal event Action CloseTheForm;
        private event Action CloseTheProgram;

        // The currentFormSize is the height enum that has the current size of the window. This automatically updates, so
        // try not to change it manually!
        private FirmwareFormSizes currentFormSize = FirmwareFormSizes.IncludeProgressBar;

        // This object is simply used as a lock to the fade operations.
        private object FadeTimerLock = new object();
        private object FadeDisplayLock = new object();

        // The bool opening is used to determine whether this window is also currently opening.
        private bool opening = true;

        // The timers updateTivaInstallPercentTimer and endTivaInstallPercentTimer are used for a progress indicator that
        // estimates the progress while the Tiva firmware installs. TivaInstallUpdatePeriod and TivaInstallCounter are
        // both for those timers too.
        private System.Timers.Timer updateTivaInstallPercentTimer = null;
        private System.Timers.Timer endTivaInstallPercentTimer = null;
        private int TivaInstallCounter = 0;

        // This object is simply used as a lock for the timer.
        private Object TimerLock = new Object();

        // The object UpdateData contains the firmware available update information.
        private UpdateInfo UpdateData = new UpdateInfo(Application.ProductVersion);

        // This object is simply a lock for the UpdateData.
        private Object UpdateDataLockObject = new Object();

        // The background worker CheckUpdatesThread is the thread that is invoked when a function call is made that requires
        // checking for updates.
        private BackgroundWorker CheckUpdatesThread = null;

        // The object Hasher is used to hash the data files when downloaded. This is done to see if the files are authentic.
        private MD5 Hasher = MD5.Create();

        // The bool Install_OmniConnect_First is used to dictate whether or not Omni Connect needs to be upgraded before
        // anything else.
        private bool Install_OmniConnect_First = false;

        // The AbilityState holds the current update window's state so that it knows how the window should be etc.
        private UpdatesWindowDisabilityChanges AbilityState = UpdatesWindowDisabilityChanges.StartChecking;


        private void InitializeLocalization()
        {
            // get some strings.
            DisconnectWarningText                = localization.GetString("FirmwareUpdates.DisconnectedWarning");
            AdvancedInstructionText              = localization.GetString("FirmwareUpdates.AdvancedInstruction");

            ProgressText_Name                    = localization.GetString("FirmwareUpdates.Progress.Name");
            ProgressText_Status                  = localization.GetString("FirmwareUpdates.Progress.Status");
            ProgressText_Progress                = localization.GetString("FirmwareUpdates.Progress.Progress");

            SelectionText_Item                   = localization.GetString("FirmwareUpdates.Selection.Item");
            SelectionText_Status                 = localization.GetString("FirmwareUpdates.Selection.Status");
            SelectionText_Installed              = localization.GetString("FirmwareUpdates.Selection.Installed");
            SelectionText_Available              = localization.GetString("FirmwareUpdates.Selection.Available");


            DeviceText_OmniConnect               = localization.GetString("FirmwareUpdates.Device.OmniConnect");
            DeviceText_Omni                      = localization.GetString("FirmwareUpdates.Device.Omni");
            DeviceText_OmniRadio                 = localization.GetString("FirmwareUpdates.Device.OmniRadio");
            DeviceText_OmniRadioSettings         = localization.GetString("FirmwareUpdates.Device.OmniRadioSettings");
            DeviceText_Pod1                      = localization.GetString("FirmwareUpdates.Device.Pod1");
            DeviceText_Pod1RadioSettings         = localization.GetString("FirmwareUpdates.Device.Pod1RadioSettings");
            DeviceText_Pod2                      = localization.GetString("FirmwareUpdates.Device.Pod2");
            DeviceText_Pod2RadioSettings         = localization.GetString("FirmwareUpdates.Device.Pod2RadioSettings");
            DeviceText_NoUpdate                  = localization.GetString("FirmwareUpdates.Device.None");

            ButtonText_Checking                  = localization.GetString("FirmwareUpdates.Button.Checking");
            ButtonText_UpToDate                  = localization.GetString("FirmwareUpdates.Button.UpToDate");
            ButtonText_Unknown                   = localization.GetString("FirmwareUpdates.Button.Unknown");
            ButtonText_UpdateAll                 = localization.GetString("FirmwareUpdates.Button.UpdateAll");
            ButtonText_UpdateSelection           = localization.GetString("FirmwareUpdates.Button.UpdateSelection");
            ButtonText_NoneSelected              = localization.GetString("FirmwareUpdates.Button.NoneSelected");
            ButtonText_Updating                  = localization.GetString("FirmwareUpdates.Button.Updating");

            StatusText_Downloading               = localization.GetString("FirmwareUpdates.Status.Downloading");
            StatusText_Installing                = localization.GetString("FirmwareUpdates.Status.Installing");
            StatusText_OutOfDate                 = localization.GetString("FirmwareUpdates.Status.OutOfDate");
            StatusText_UpToDate                  = localization.GetString("FirmwareUpdates.Status.UpToDate");
            StatusText_Unknown                   = localization.GetString("FirmwareUpdates.Status.Unknown");
            StatusText_Preparing                 = localization.GetString("FirmwareUpdates.Status.Preparing");
            StatusText_Restarting                = localization.GetString("FirmwareUpdates.Status.Restarting");

            MainMenu_HideDetails                 = localization.GetString("FirmwareUpdates.MainMenu.HideDetails");
            MainMenu_ShowDetails                 = localization.GetString("FirmwareUpdates.MainMenu.ShowDetails");
            MainMenu_CheckForUpdates             = localization.GetString("FirmwareUpdates.MainMenu.CheckForUpdates");
            MainMenu_Close                       = localization.GetString("FirmwareUpdates.MainMenu.Close");

            UnknownText                          = localization.GetString("FirmwareUpdates.Unknown");
        }

        private void SetText()
        {
            // Apply the localized text to the controls.
            checkForUpdatesMainToolStripMenuItem.Text           = MainMenu_CheckForUpdates;
            closeMainToolStripMenuItem.Text                     = MainMenu_Close;

            warningOmniLabel.Text                               = DisconnectWarningText;

            progressNameOmniLabel.Text                          = ProgressText_Name;
            progressStatusOmniLabel.Text                        = ProgressText_Status;
            progressProgressOmniLabel.Text                      = ProgressText_Progress;
            progressNameDataOmniLabel.Text                      = DeviceText_NoUpdate;
            progressStatusDataOmniLabel.Text                    = DeviceText_NoUpdate;

            instructionOmniLabel.Text                           = AdvancedInstructionText;

            selectionItemOmniLabel.Text                         = SelectionText_Item;
            selectionStatusOmniLabel.Text                       = SelectionText_Status;
            selectionInstalledOmniLabel.Text                    = SelectionText_Installed;
            selectionAvailableOmniLabel.Text                    = SelectionText_Available;

            selectionOmniConnectOmniCheckBox.Text               = DeviceText_OmniConnect;
            selectionOmniOmniCheckBox.Text                      = DeviceText_Omni;
            selectionOmniRadioOmniCheckBox.Text                 = DeviceText_OmniRadio;
            selectionOmniRadioSettingsOmniCheckBox.Text         = DeviceText_OmniRadioSettings;
            selectionPod1OmniCheckBox.Text                      = DeviceText_Pod1;
            selectionPod1RadioSettingsOmniCheckBox.Text         = DeviceText_Pod1RadioSettings;
            selectionPod2OmniCheckBox.Text                      = DeviceText_Pod2;
            selectionPod2RadioSettingsOmniCheckBox.Text         = DeviceText_Pod2RadioSettings;
        }

        private void SetFonts(CustomFonts customFonts)
        {
            // Apply the custom fonts to the controls.
            updateOmniButton.Font                                   = FormManager.OmniFont_Button(clens, customFonts);

            hide_showDetailsMainToolStripMenuItem.Font              = FormManager.OmniFont_TextStandard(clens, customFonts);
            checkForUpdatesMainToolStripMenuItem.Font               = FormManager.OmniFont_TextStandard(clens, customFonts);
            closeMainToolStripMenuItem.Font                         = FormManager.OmniFont_TextStandard(clens, customFonts);

            warningOmniLabel.Font                                   = FormManager.OmniFont_TextStandard(clens, customFonts);

            progressNameOmniLabel.Font                              = FormManager.OmniFont_TextMajor(clens, customFonts);
            progressStatusOmniLabel.Font                            = FormManager.OmniFont_TextMajor(clens, customFonts);
            progressProgressOmniLabel.Font                          = FormManager.OmniFont_TextMajor(clens, customFonts);
            progressNameDataOmniLabel.Font                          = FormManager.OmniFont_TextMinor(clens, customFonts);
            progressStatusDataOmniLabel.Font                        = FormManager.OmniFont_TextMinor(clens, customFonts);

            instructionOmniLabel.Font                               = FormManager.OmniFont_TextStandard(clens, customFonts);

            selectionItemOmniLabel.Font                             = FormManager.OmniFont_TextMajor(clens, customFonts);
            selectionStatusOmniLabel.Font                           = FormManager.OmniFont_TextMajor(clens, customFonts);
            selectionInstalledOmniLabel.Font                        = FormManager.OmniFont_TextMajor(clens, customFonts);
            selectionAvailableOmniLabel.Font                        = FormManager.OmniFont_TextMajor(clens, customFonts);

            selectionOmniConnectOmniCheckBox.Font                   = FormManager.OmniFont_TextMinor(clens, customFonts);
            selectionOmniConnectStatusOmniLabel.Font                = FormManager.OmniFont_TextMinor(clens, customFonts);
            selectionOmniConnectInstalledOmniLabel.Font             = FormManager.OmniFont_TextMinor(clens, customFonts);
            selectionOmniConnectAvailableOmniLabel.Font             = FormManager.OmniFont_TextMinor(clens, customFonts);

            selectionOmniOmniCheckBox.Font                          = FormManager.OmniFont_TextMinor(clens, customFonts);
            selectionOmniStatusOmniLabel.Font                       = FormManager.OmniFont_TextMinor(clens, customFonts);
            selectionOmniInstalledOmniLabel.Font                    = FormManager.OmniFont_TextMinor(clens, customFonts);
            selectionOmniAvailableOmniLabel.Font                    = FormManager.OmniFont_TextMinor(clens, customFonts);

            selectionOmniRadioOmniCheckBox.Font                     = FormManager.OmniFont_TextMinor(clens, customFonts);
            selectionOmniRadioStatusOmniLabel.Font                  = FormManager.OmniFont_TextMinor(clens, customFonts);
            selectionOmniRadioInstalledOmniLabel.Font               = FormManager.OmniFont_TextMinor(clens, customFonts);
            selectionOmniRadioAvailableOmniLabel.Font               = FormManager.OmniFont_TextMinor(clens, customFonts);

            selectionOmniRadioSettingsOmniCheckBox.Font             = FormManager.OmniFont_TextMinor(clens, customFonts);
            selectionOmniRadioSettingsStatusOmniLabel.Font          = FormManager.OmniFont_TextMinor(clens, customFonts);
            selectionOmniRadioSettingsInstalledOmniLabel.Font       = FormManager.OmniFont_TextMinor(clens, customFonts);
            selectionOmniRadioSettingsAvailableOmniLabel.Font       = FormManager.OmniFont_TextMinor(clens, customFonts);

            selectionPod1OmniCheckBox.Font                          = FormManager.OmniFont_TextMinor(clens, customFonts);
            selectionPod1StatusOmniLabel.Font                       = FormManager.OmniFont_TextMinor(clens, customFonts);
            selectionPod1InstalledOmniLabel.Font                    = FormManager.OmniFont_TextMinor(clens, customFonts);
            selectionPod1AvailableOmniLabel.Font                    = FormManager.OmniFont_TextMinor(clens, customFonts);

            selectionPod1RadioSettingsOmniCheckBox.Font             = FormManager.OmniFont_TextMinor(clens, customFonts);
            selectionPod1RadioSettingsStatusOmniLabel.Font          = FormManager.OmniFont_TextMinor(clens, customFonts);
            selectionPod1RadioSettingsInstalledOmniLabel.Font       = FormManager.OmniFont_TextMinor(clens, customFonts);
            selectionPod1RadioSettingsAvailableOmniLabel.Font       = FormManager.OmniFont_TextMinor(clens, customFonts);

            selectionPod2OmniCheckBox.Font                          = FormManager.OmniFont_TextMinor(clens, customFonts);
            selectionPod2StatusOmniLabel.Font                       = FormManager.OmniFont_TextMinor(clens, customFonts);
            selectionPod2InstalledOmniLabel.Font                    = FormManager.OmniFont_TextMinor(clens, customFonts);
            selectionPod2AvailableOmniLabel.Font                    = FormManager.OmniFont_TextMinor(clens, customFonts);

            selectionPod2RadioSettingsOmniCheckBox.Font             = FormManager.OmniFont_TextMinor(clens, customFonts);
            selectionPod2RadioSettingsStatusOmniLabel.Font          = FormManager.OmniFont_TextMinor(clens, customFonts);
            selectionPod2RadioSettingsInstalledOmniLabel.Font       = FormManager.OmniFont_TextMinor(clens, customFonts);
            selectionPod2RadioSettingsAvailableOmniLabel.Font       = FormManager.OmniFont_TextMinor(clens, customFonts);
        }

        private string DisconnectWarningText                = "Do NOT disconnect hardware while update is in progress!";
        private string AdvancedInstructionText              = "Select the items you want, then click Update";
        private string ProgressText_Name                    = "Name";
        private string ProgressText_Status                  = "Status";
        private string ProgressText_Progress                = "Progress";

        private string SelectionText_Item                   = "Item";
        private string SelectionText_Status                 = "Status";
        private string SelectionText_Installed              = "Installed";
        private string SelectionText_Available              = "Available";

        private string DeviceText_OmniConnect               = "Omni Connect";
        private string DeviceText_Omni                      = "Omni";
        private string DeviceText_OmniRadio                 = "Omni Radio";
        private string DeviceText_OmniRadioSettings         = "Omni Radio Settings";
        private string DeviceText_Pod1                      = "Pod 1";
        private string DeviceText_Pod1RadioSettings         = "Pod 1 Radio Settings";
        private string DeviceText_Pod2                      = "Pod 2";
        private string DeviceText_Pod2RadioSettings         = "Pod 2 Radio Settings";
        private string DeviceText_NoUpdate                  = "NA";

        private string ButtonText_Checking                  = "Checking For Updates";
        private string ButtonText_UpToDate                  = "Up-To-Date";
        private string ButtonText_Unknown                   = "Server Connection Error";
        private string ButtonText_UpdateAll                 = "Update All";
        private string ButtonText_UpdateSelection           = "Update Selection";
        private string ButtonText_NoneSelected              = "None Selected";
        private string ButtonText_Updating                  = "Updating";

        private string StatusText_Downloading               = "Downloading";
        private string StatusText_Installing                = "Installing";
        private string StatusText_OutOfDate                 = "Out-of-date";
        private string StatusText_UpToDate                  = "Up-to-date";
        private string StatusText_Unknown                   = "----";
        private string StatusText_Preparing                 = "Preparing";
        private string StatusText_Restarting                = "Restarting";

        private string MainMenu_HideDetails                 = "Hide Details";
        private string MainMenu_ShowDetails                 = "Show Details";
        private string MainMenu_CheckForUpdates             = "Check For Updates";
        private string MainMenu_Close                       = "Close";

        private string UnknownText                          = "----";


        internal MediumFirmwareUpdateForm(CustomFonts fonts, OmniAPI api, PreLoadedImages ims, CommandLineEnables clen, LocalizationManager localization_in, Action CloseAction, int width, bool podFirmwareEnable, Action<object, MouseEventArgs, CustomForms> mouseDown, Action<object, MouseEventArgs> mouseUp, Action<object, MouseEventArgs> mouseMove)
        {
            // This opening code is pretty standard. It sets everything up.
            customFonts = fonts;
            omniAPI = api;
            images = ims;
            clens = clen;
            localization = localization_in;
            CloseTheProgram = CloseAction;
            EnablePodFirmware = podFirmwareEnable;
            InitializeComponent();
            InitializeLocalization();
            InitializeMainMenu();
            SetFonts(fonts);
            SetText();
            InitializeOtherComponents(width, mouseDown, mouseUp, mouseMove);
        }

        private void InitializeMainMenu()
        {
            // This function is basic. It simply sets up the main menu for this form.

            // The click on hide/show details
            hide_showDetailsMainToolStripMenuItem = new OmniToolStripMenuItem(
                ToolStripItems.FWUpdate_Hide_Show,
                MainMenu_ShowDetails,
                images.FW_HIDE_SHOW_DETAILS_GREEN,
                new EventHandler(show_hide_OmniToolStripMenuItem_Click),
                true,
                null);

            // The click on check for updates
            checkForUpdatesMainToolStripMenuItem = new OmniToolStripMenuItem(
                ToolStripItems.CheckForUpdates,
                MainMenu_CheckForUpdates,
                images.CHECKFORUPDATES_GREEN,
                new EventHandler(CheckUpdates),
                true,
                null);

            // The click on close
            closeMainToolStripMenuItem = new OmniToolStripMenuItem(
                ToolStripItems.FWUpdate_Close,
                MainMenu_Close,
                images.WINDOW_CLOSE_GREEN,
                new EventHandler(closeOmniToolStripMenuItem_Click),
                true,
                null);

            // Set the main menu to an array
            ToolStripItem[] items = new ToolStripItem[] {
                hide_showDetailsMainToolStripMenuItem,
                new ToolStripSeparator() { Enabled = false },
                checkForUpdatesMainToolStripMenuItem,
                new ToolStripSeparator() { Enabled = false },
                closeMainToolStripMenuItem };

            // display the main menu
            menuToolStripDropDownButton.DropDownItems.AddRange(items);
        }

        private void InitializeOtherComponents(int width, Action<object, MouseEventArgs, CustomForms> mouseDown, Action<object, MouseEventArgs> mouseUp, Action<object, MouseEventArgs> mouseMove)
        {
            // This function sets some images, text, sizes, and sets mouse actions for when things are clicked.

            // Set the mouse event handlers.
            MouseDownEventInMain = mouseDown;

            // set the extra images.
            menuToolStripDropDownButton.DropDown.BackColor = Color.Black;
            menuToolStrip.Renderer = new OmniToolStripRenderer(images);
            windowClosePictureBox.Image = images.WINDOW_CLOSE_GREEN;

            // set the width
            this.Width = width;

            // Set the size of the forms.
            SetHeight(FirmwareFormSizes.Minimal);

            // Set each of the components which should be draggable using the CustomForm method.
            // We also set the mouse action for when things are clicked.
            Draggables = new List<Control>() 
            {
                firmwareSelectionTableLayoutPanel, instructionOmniLabel, mainTableLayoutPanel, progressBarOmniProgressBar, progressNameDataOmniLabel,
                progressNameOmniLabel, progressProgressOmniLabel, progressStatusDataOmniLabel, progressStatusOmniLabel, progressTableLayoutPanel,
                selectionItemOmniLabel, selectionStatusOmniLabel, selectionInstalledOmniLabel, selectionAvailableOmniLabel, selectionOmniConnectStatusOmniLabel,
                selectionOmniConnectInstalledOmniLabel, selectionOmniConnectAvailableOmniLabel, selectionOmniStatusOmniLabel, selectionOmniInstalledOmniLabel,
                selectionOmniAvailableOmniLabel, selectionOmniRadioStatusOmniLabel, selectionOmniRadioInstalledOmniLabel, selectionOmniRadioAvailableOmniLabel,
                selectionOmniRadioSettingsStatusOmniLabel, selectionOmniRadioSettingsInstalledOmniLabel, selectionOmniRadioSettingsAvailableOmniLabel,
                selectionPod1StatusOmniLabel, selectionPod1InstalledOmniLabel, selectionPod1AvailableOmniLabel, selectionPod1RadioSettingsStatusOmniLabel,
                selectionPod1RadioSettingsInstalledOmniLabel, selectionPod1RadioSettingsAvailableOmniLabel, selectionPod2StatusOmniLabel,
                selectionPod2InstalledOmniLabel, selectionPod2AvailableOmniLabel, selectionPod2RadioSettingsStatusOmniLabel,
                selectionPod2RadioSettingsInstalledOmniLabel, selectionPod2RadioSettingsAvailableOmniLabel, titleOmniTableLayoutPanel, warningOmniLabel
            };
            CustomForm.SetMouseEventHandlers(Draggables, new MouseEventHandler(MouseDownEvent), mouseUp, mouseMove);

            this.Opacity = 0;
        }

        private void MouseDownEvent(object sender, MouseEventArgs e)
        {
            // call for moving the form.
            if (MouseDownEventInMain != null)
                MouseDownEventInMain(sender, e, CustomForms.FirmwareUpdate);
        }

        private void InitializeOmniAPI()
        {
            // Set the subscriptions to the notifications.
            omniAPI.OmniInfoEvents += HandleOmniInfoEvents;
            omniAPI.PodInfoEvents += HandlePodInfoEvents;
            omniAPI.FirmwareDataEvents += HandleFirmwareNotification;

            // Initialize ala calling the callbacks.
            HandleOmniInfoEvents(null);
            HandlePodInfoEvents(null);
        }

        private void MediumFirmwareUpdateForm_Load(object sender, EventArgs e)
        {
            // Subscribe to the notifications and check for updates.
            InitializeOmniAPI();
            CheckUpdates(null, null);

            // Start fading the window in.
            FadeTimer = new System.Timers.Timer(fadeTimerInterval);
            FadeTimer.Elapsed += FadeTimer_Elapsed;
            FadeTimer.Start();
        }

        #region FORM FADE CONTROLS

        private void closeOmniToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This is the starting point for closing the window.

            // Set the value opening to false.
            opening = false;

            // Have a check that we're invoking.
            if (this.InvokeRequired)
            {
                // we're not in the right thread, need to marshal this to the right thread.
                this.Invoke(new Action<object, EventArgs>(closeOmniToolStripMenuItem_Click), sender, e);
            }
            else
            {
                // unsubscribe all events
                omniAPI.OmniInfoEvents -= HandleOmniInfoEvents;
                omniAPI.PodInfoEvents -= HandlePodInfoEvents;
                omniAPI.FirmwareDataEvents -= HandleFirmwareNotification;

                // Unset some mouse actions.
                CustomForm.RemoveMouseDownEventHandler(Draggables, new MouseEventHandler(MouseDownEvent));

                // Disable the form.
                AbleOverall(UpdatesWindowDisabilityChanges.Closing);

                // Start the fade timer.
                lock (FadeTimerLock)
                {
                    // Start the timer if it doesn't have anything yet.
                    if (FadeTimer == null)
                    {
                        // Prepare and kick off the timer.
                        FadeTimer = new System.Timers.Timer(fadeTimerInterval);
                        FadeTimer.Elapsed += FadeTimer_Elapsed;
                        FadeTimer.Start();
                    }
                }
            }
        }

        private void FadeTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // This is the main timer for fading the window on and off the screen.

            try // just best be safe...
            {
                // Get the lock.
                lock (FadeTimerLock)
                {
                    // Check if it's creating.
                    if (opening == true)
                    {
                        // Check that the fade will be over and stop the fade if so.
                        if (FadeValue >= 1 - fadeStep)
                        {
                            // display changes
                            FadeValue = 1;
                            if (FadeTimer != null)
                                FadeTimer.Stop();
                            FadeTimer = null;
                        }
                        else // and continue to fade.
                        {
                            // display changes.
                            FadeValue += fadeStep;
                        }
                    }
                    else
                    {
                        // Check that the fade will be over and stop the fade if so.
                        if (FadeValue <= 0 + fadeStep)
                        {
                            // stop the timer.
                            if (FadeTimer != null)
                                FadeTimer.Stop();
                            FadeTimer = null;

                            // call a change in the other form.
                            if (CloseTheForm != null) CloseTheForm();
                        }
                        else // and continue to fade.
                        {
                            // display changes.
                            FadeValue -= fadeStep;
                        }
                    }
                }

                // Try to call the other function that will properly apply the change.
                TryCallFadeDisplay();
            }
            catch { }
        }

        private void TryCallFadeDisplay()
        {
            // This function is to apply whatever changes the fade timer made. Since we want to
            // apply the change to the GUI thread... we can't just do it. We can use invoke, but
            // then if something is wrong, the program hangs and the forced wait for the change
            // may never return. Instead, we can use the sync function to see if we can do the change
            // and then apply it. If we find that we can't get the lock, we just wait until later.
            // That is some wait time... but not much.

            // Try to get the lock for modifying the code. If found get it, do code, release lock.
            if (Monitor.TryEnter(FadeDisplayLock) == true)
            {
                try
                {
                    // call the changes function.
                    FadeDisplay();
                }
                finally
                {
                    // make sure the change is complete
                    if (FadeValue == 1)
                        VerifyFullFade();

                    // release the lock.
                    Monitor.Exit(FadeDisplayLock);
                }
            }
        }

        private void FadeDisplay()
        {
            // This function is simple. It just changes the opacity of the form depending upon the
            // value that the fade timer stored in memory. It's very simple.
            
            // Have a check that we're invoking.
            if (this.InvokeRequired)
            {
                // we're not in the right thread, need to marshal this to the right thread.
                this.Invoke(new Action(FadeDisplay));
            }
            else
            {
                // actually set the value.
                Opacity = FadeValue;
            }
        }

        private void VerifyFullFade()
        {
            // This function simply makes sure that the transparency is completely set through to 
            // the end of sifting it.
            
            // Have a check that we're invoking.
            if (this.InvokeRequired)
            {
                // we're not in the right thread, need to marshal this to the right thread.
                this.Invoke(new Action(VerifyFullFade));
            }
            else
            {
                // This checks that it's finishing the .95 step of fading.. if it isn't it makes it be.
                // so we don't get ghostly outlines.
                if (Opacity != FadeValue)
                    Opacity = FadeValue;
            }
        }

        #endregion


        #region NOTIFICATIONS AND UPDATES CHANGES

        private string CreateCustomWiredPodHash(PodsInfoLimited info)
        {
            // This function creates a custom hash of the data so that a change in the connection is recognized.

            // make sure there is no null.
            if (info == null) return string.Empty;

            // prepare for building the hash.
            string ans = string.Empty;

            // check the left
            if (info.Left != null)
            {
                // check if connected
                if (info.Left.USBConnection == true)
                {
                    ans += ";L;" + info.Left.Status.ToString();
                }
            }

            // check the right
            if (info.Right != null)
            {
                // check if connected
                if (info.Right.USBConnection == true)
                {
                    ans += ";R;" + info.Right.Status.ToString();
                }
            }

            // return the string.
            return ans;
        }

        private void HandleOmniInfoEvents(CompleteOmniData omniInfo)
        {
            // This function is called when a notification has been built for the omni connection, most likely
            // in the form of a plug and play or unplug and play. We don't do a lot of excessive logic in here
            // since it's from a notification and then the notification handlers might be holding on.

            // If we got a null, we can build it ourselves.
            CompleteOmniData data = omniInfo == null ? omniAPI.GetOmniData() : omniInfo;

            // Do the rest of it in another thread.
            BackgroundWorker checkOmni = new BackgroundWorker();
            checkOmni.DoWork += ProcessOmniConnectionEvent;
            checkOmni.RunWorkerAsync(data);
        }

        private void ProcessOmniConnectionEvent(object sender, DoWorkEventArgs e)
        {
            // This function does the work for the Omni Connect connection notification.

            // Get the thread on the right one
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<object, DoWorkEventArgs>(ProcessOmniConnectionEvent), sender, e);
            }
            else
            {
                // Get the data back out.
                CompleteOmniData data = (CompleteOmniData)e.Argument;

                // Check the installing status.
                if (UpdateData.InstallingStatus == InstallingStatuses.Omni)
                {
                    // We are currently doing a firmware update of the Tiva chip. Once the Omni is connected
                    // again with its serial port open, the update is done.
                    if (data != null)
                        if (data.USBConnected == true && data.SerialPortOpen == true)
                        {
                            // Indicate that we're done programming.
                            UpdateData.InstallingStatus = InstallingStatuses.None;

                            // Setting this in case the end timeout was called during disconnect.
                            EndTivaInstallPercentTimer_Elapsed(null, null);

                            // This is an update we KNOW is on.
                            UpdateData.SetSelection(FW_ChartRow.Omni, false);

                            // Set the version into the custom class.
                            bool didTakeLock = false;
                            try
                            {
                                // Try to take the lock
                                Monitor.Enter(UpdateDataLockObject, ref didTakeLock);

                                // Do work
                                UpdateData.SetOmniVersions(data);
                            }
                            finally
                            {
                                if (didTakeLock == true)
                                    Monitor.Exit(UpdateDataLockObject);
                            }

                            // Move onto the next check.
                            DoNextUpdate();
                        }
                }
                else if (UpdateData.InstallingStatus == InstallingStatuses.OmniRadio)
                {
                    // We are currently doing a firmware update of the Omni radio. Once the Omni is connected
                    // again with its serial port open, the update is done.
                    if (data != null)
                        if (data.USBConnected == true && data.SerialPortOpen == true)
                        {
                            // Indicate that we're done programming.
                            UpdateData.InstallingStatus = InstallingStatuses.None;

                            // This is an update we KNOW is on.
                            UpdateData.SetSelection(FW_ChartRow.OmniRadio, false);

                            // Set the version into the custom class.
                            bool didTakeLock = false;
                            try
                            {
                                // Try to take the lock
                                Monitor.Enter(UpdateDataLockObject, ref didTakeLock);

                                // Do work
                                UpdateData.SetOmniVersions(data);
                            }
                            finally
                            {
                                if (didTakeLock == true)
                                    Monitor.Exit(UpdateDataLockObject);
                            }

                            // Move onto the next check.
                            DoNextUpdate();
                        }
                }
                else if (UpdateData.InstallingStatus == InstallingStatuses.OmniRadioSettings)
                {
                    // We are currently updating the Omni radio settings. Once the Omni is connected
                    // again with its serial port open, the update is done.
                    if (data != null)
                        if (data.USBConnected == true && data.SerialPortOpen == true)
                        {
                            // Indicate that we're done programming.
                            UpdateData.InstallingStatus = InstallingStatuses.None;

                            // This is an update we KNOW is on.
                            UpdateData.SetSelection(FW_ChartRow.OmniRadioSettings, false);

                            // Set the version into the custom class.
                            bool didTakeLock = false;
                            try
                            {
                                // Try to take the lock
                                Monitor.Enter(UpdateDataLockObject, ref didTakeLock);

                                // Do work
                                UpdateData.SetOmniVersions(data);
                            }
                            finally
                            {
                                if (didTakeLock == true)
                                    Monitor.Exit(UpdateDataLockObject);
                            }

                            // Move onto the next check.
                            SetDetailsChart();
                            DoNextUpdate();
                        }
                }
                else
                {
                    // Just set the info and update.
                    // Set the version into the custom class.
                    bool didTakeLock = false;
                    try
                    {
                        // Try to take the lock
                        Monitor.Enter(UpdateDataLockObject, ref didTakeLock);

                        // Do work
                        UpdateData.SetOmniVersions(data);
                    }
                    finally
                    {
                        if (didTakeLock == true)
                            Monitor.Exit(UpdateDataLockObject);
                    }

                    // Update the data if we are sure we're done.
                    if (UpdateData.InstallingOrDownloading == false)
                        SetDetailsChart();

                    // Check if the window is idle and update the controls for the hardware change.
                    if (AbilityState == UpdatesWindowDisabilityChanges.StopChecking ||
                        AbilityState == UpdatesWindowDisabilityChanges.StopUpdating ||
                        AbilityState == UpdatesWindowDisabilityChanges.ServerError)
                        AbleOverall(UpdatesWindowDisabilityChanges.HardwareChange);
                }
            }
        }

        private void HandlePodInfoEvents(List<CompletePodData> podInfo)
        {
            // This function is called when a notification has been built for the pod connection, most likely
            // in the form of a plug and play or unplug and play. We don't do a lot of excessive logic in here
            // since it's from a notification and then the notification handlers might be holding on.

            // Build the pod data. The event is used for the notification only; the data itself is
            // pulled from the API.
            List<CompletePodData> data = omniAPI.GetAllPodData();

            // Do the rest of it in another thread.
            BackgroundWorker checkPods = new BackgroundWorker();
            checkPods.DoWork += ProcessPodConnectionEvent;
            checkPods.RunWorkerAsync(data);
        }

        private void ProcessPodConnectionEvent(object sender, DoWorkEventArgs e)
        {
            // This function does the work for the pod connection notification.

            // Get the thread on the right one
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<object, DoWorkEventArgs>(ProcessPodConnectionEvent), sender, e);
            }
            else
            {
                // Get the data back out.
                List<CompletePodData> data = (List<CompletePodData>)e.Argument;

                // Check the installing status.
                if (UpdateData.InstallingStatus == InstallingStatuses.Pod1)
                {
                    // We are currently doing a firmware update of pod 1. Once the pod shows up again
                    // on its com port, the update is done.
                    string comPort = UpdateData.GetPodComPort(1);

                    // Find the matching pod.
                    CompletePodData matchingPod = data.Find((it) => it.ComPort == comPort);

                    // Ensure a matching pod was found.
                    if (matchingPod != null)
                    {
                        // Indicate that we're done programming.
                        UpdateData.InstallingStatus = InstallingStatuses.None;

                        // This is an update we KNOW is on.
                        UpdateData.SetSelection(FW_ChartRow.Pod1, false);

                        // Set the version into the custom class.
                        bool didTakeLock = false;
                        try
                        {
                            // Try to take the lock
                            Monitor.Enter(UpdateDataLockObject, ref didTakeLock);

                            // Do work
                            UpdateData.SetPodVersions(data);
                        }
                        finally
                        {
                            if (didTakeLock == true)
                                Monitor.Exit(UpdateDataLockObject);
                        }

                        // Move onto the next check.
                        DoNextUpdate();
                    }
                }
                else if (UpdateData.InstallingStatus == InstallingStatuses.Pod2)
                {
                    // We are currently doing a firmware update of pod 2. Once the pod shows up again
                    // on its com port, the update is done.
                    string comPort = UpdateData.GetPodComPort(2);

                    // Find the matching pod.
                    CompletePodData matchingPod = data.Find((it) => it.ComPort == comPort);

                    // Ensure a matching pod was found.
                    if (matchingPod != null)
                    {
                        // Indicate that we're done programming.
                        UpdateData.InstallingStatus = InstallingStatuses.None;

                        // This is an update we KNOW is on.
                        UpdateData.SetSelection(FW_ChartRow.Pod2, false);

                        // Set the version into the custom class.
                        bool didTakeLock = false;
                        try
                        {
                            // Try to take the lock
                            Monitor.Enter(UpdateDataLockObject, ref didTakeLock);

                            // Do work
                            UpdateData.SetPodVersions(data);
                        }
                        finally
                        {
                            if (didTakeLock == true)
                                Monitor.Exit(UpdateDataLockObject);
                        }

                        // Move onto the next check.
                        DoNextUpdate();
                    }
                }
                else if (UpdateData.InstallingStatus == InstallingStatuses.Pod1RadioSettings)
                {
                    // We are currently updating the radio settings of pod 1. Once the pod shows up again
                    // on its com port, the update is done.
                    string comPort = UpdateData.GetPodComPort(1);

                    // Find the matching pod.
                    CompletePodData matchingPod = data.Find((it) => it.ComPort == comPort);

                    // Ensure a matching pod was found.
                    if (matchingPod != null)
                    {
                        // Indicate that we're done programming.
                        UpdateData.InstallingStatus = InstallingStatuses.None;

                        // This is an update we KNOW is on.
                        UpdateData.SetSelection(FW_ChartRow.Pod1RadioSettings, false);

                        // Set the version into the custom class.
                        bool didTakeLock = false;
                        try
                        {
                            // Try to take the lock
                            Monitor.Enter(UpdateDataLockObject, ref didTakeLock);

                            // Do work
                            UpdateData.SetPodVersions(data);
                        }
                        finally
                        {
                            if (didTakeLock == true)
                                Monitor.Exit(UpdateDataLockObject);
                        }

                        // Move onto the next check.
                        SetDetailsChart();
                        DoNextUpdate();
                    }
                }
                else if (UpdateData.InstallingStatus == InstallingStatuses.Pod2RadioSettings)
                {
                    // We are currently updating the radio settings of pod 2. Once the pod shows up again
                    // on its com port, the update is done.

                    // Get the com port.
                    string comPort = UpdateData.GetPodComPort(2);

                    // Find the matching pod.
                    CompletePodData matchingPod = data.Find((it) => it.ComPort == comPort);

                    // Ensure a matching pod was found.
                    if (matchingPod != null)
                    {
                        // Indicate that we're done programming.
                        UpdateData.InstallingStatus = InstallingStatuses.None;

                        // This is an update we KNOW is on.
                        UpdateData.SetSelection(FW_ChartRow.Pod2RadioSettings, false);

                        // Set the version into the custom class.
                        bool didTakeLock = false;
                        try
                        {
                            // Try to take the lock
                            Monitor.Enter(UpdateDataLockObject, ref didTakeLock);

                            // Do work
                            UpdateData.SetPodVersions(data);
                        }
                        finally
                        {
                            if (didTakeLock == true)
                                Monitor.Exit(UpdateDataLockObject);
                        }

                        // Move onto the next check.
                        SetDetailsChart();
                        DoNextUpdate();
                    }
                }
                else
                {
                    // Just set the info and update.
                    // Set the version into the custom class.
                    bool didTakeLock = false;
                    try
                    {
                        // Try to take the lock
                        Monitor.Enter(UpdateDataLockObject, ref didTakeLock);

                        // Do work
                        UpdateData.SetPodVersions(data);
                    }
                    finally
                    {
                        if (didTakeLock == true)
                            Monitor.Exit(UpdateDataLockObject);
                    }

                    // Update the data if we are sure we're done.
                    if (UpdateData.InstallingOrDownloading == false)
                        SetDetailsChart();

                    // Check if the window is idle and update the controls for the hardware change.
                    if (AbilityState == UpdatesWindowDisabilityChanges.StopChecking ||
                        AbilityState == UpdatesWindowDisabilityChanges.StopUpdating ||
                        AbilityState == UpdatesWindowDisabilityChanges.ServerError)
                        AbleOverall(UpdatesWindowDisabilityChanges.HardwareChange);
                }
            }
        }

        private void HandleFirmwareNotification(string message)
        {
            BackgroundWorker checkFirmware = new BackgroundWorker();
            checkFirmware.DoWork += ProcessFirmwareNotificationEvent;
            checkFirmware.RunWorkerAsync(message);
        }

        private void ProcessFirmwareNotificationEvent(object sender, DoWorkEventArgs e)
        {
            // This function is called when Omni Connect reports on a firmware update task. This allows this update
            // window to be updated with the progression of the update. It also allows failure notifications to
            // be shown that tell what has occured.

            // Do a thread marshal to get the right thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<object, DoWorkEventArgs>(ProcessFirmwareNotificationEvent), sender, e);
            }
            else
            {
                // Get the data from the notification.
                string data = (string)e.Argument;

                if (data.StartsWith("TivaError."))
                {
                    // This is a tiva update error.
                    string rest;

                    rest = data.Substring("TivaError.".Length);

                    if (rest.StartsWith("Failed to read data from file."))
                    {
                        // The rest of the message is the file name.
                        string filename = rest.Substring("Failed to read data from file.".Length);

                        OmniMessageBox.Show_FWUpdate_OmniFailure_FailedToReadFile(filename, customFonts, this, clens, localization);
                    }
                    else
                    {
                        switch (rest)
                        {
                            case "Failed to initialize":
                                OmniMessageBox.Show_FWUpdate_OmniFailure_Initializing(customFonts, this, clens, localization);
                                break;
                            case "Omni did not start in runtime mode":
                                OmniMessageBox.Show_FWUpdate_OmniFailure_OmniNotStartInRuntimeMode(customFonts, this, clens, localization);
                                break;
                            case "Failed to switch to DFU mode":
                                OmniMessageBox.Show_FWUpdate_OmniFailure_FailedSwitchToDFUMode(customFonts, this, clens, localization);
                                break;
                            case "Check Failed. Failed to switch to DFU mode":
                                OmniMessageBox.Show_FWUpdate_OmniFailure_FailedSwitchToDFUModeCheck(customFonts, this, clens, localization);
                                break;
                            case "Failed to upgrade Tiva":
                                OmniMessageBox.Show_FWUpdate_OmniFailure_FailedToProgram(customFonts, this, clens, localization);
                                break;
                            case "Failed to reset the omni. Please manually reset the omni.":
                                OmniMessageBox.Show_FWUpdate_OmniFailure_FailedToResetOmni(customFonts, this, clens, localization);
                                break;
                            default:
                                OmniMessageBox.Show_FWUpdate_OmniFailure_Generic(rest, customFonts, this, clens, localization);
                                break;
                        }
                    }
                }
                else if (data == "Tiva Firmware Update Complete")
                {
                    // Windows 7 detection.
                    OperatingSystemDetector OSDetection = new OperatingSystemDetector();

                    // Give a status window for the driver resetting.
                    if (OSDetection.Version == WindowsVersions.W_7)
                        OmniMessageBox.Show_FWUpdate_Windows7_ReconnectOmni(customFonts, this, clens, localization);
                }
                else if (data.StartsWith("Radio."))
                {
                    // This is an update of the radio.
                    if (data.StartsWith("Radio.Preparing"))
                    {
                        // The tiva and the radio it's changing is almost ready.
                        try
                        {
                            // Data will be Radio.Preparing;1;5 (as an example)... the ; is the
                            // split character. 1 is the current passing step of the update, where 5 is
                            // the total update steps needed.
                            string[] array = data.Split(';');

                            int val1 = int.Parse(array[1]);
                            int val2 = int.Parse(array[2]);

                            double fraction = (double)val1 / (double)val2;

                            UpdateLabel(selectionOmniRadioStatusOmniLabel, string.Format("{0} {1:P0}", StatusText_Preparing, fraction));
                            UpdateLabel(progressStatusDataOmniLabel, StatusText_Preparing);
                            UpdateProgressBar(progressBarOmniProgressBar, (int)(fraction * 100));
                        }
                        catch { }
                    }
                    else if (data.StartsWith("Radio.Installing"))
                    {
                        // The radio getting updated has been given the file.
                        try
                        {
                            string[] array = data.Split(';');

                            int val1 = int.Parse(array[1]);
                            int val2 = int.Parse(array[2]);

                            double fraction = (double)val1 / (double)val2;

                            UpdateLabel(selectionOmniRadioStatusOmniLabel, string.Format("{0} {1:P0}", StatusText_Installing, fraction));
                            UpdateLabel(progressStatusDataOmniLabel, StatusText_Installing);
                            UpdateProgressBar(progressBarOmniProgressBar, (int)(fraction * 100));
                        }
                        catch { }
                    }
                    else if (data.StartsWith("Radio.Restarting"))
                    {
                        // The radio being update is restarting.
                        try
                        {
                            string[] array = data.Split(';');

                            int val1 = int.Parse(array[1]);
                            int val2 = int.Parse(array[2]);

                            double fraction = (double)val1 / (double)val2;

                            UpdateLabel(selectionOmniRadioStatusOmniLabel, string.Format("{0} {1:P0}", StatusText_Restarting, fraction));
                            UpdateLabel(progressStatusDataOmniLabel, StatusText_Restarting);
                            UpdateProgressBar(progressBarOmniProgressBar, (int)(fraction * 100));

                            // Windows 7 detection.
                            if (val1 == 5)
                            {
                                // The update finished, 5/5. No need to keep going, so this is a good checkpoint.
                                OperatingSystemDetector OSDetection = new OperatingSystemDetector();

                                // Give a status window for the driver resetting.
                                if (OSDetection.Version == WindowsVersions.W_7)
                                    OmniMessageBox.Show_FWUpdate_Windows7_ReconnectOmni(customFonts, this, clens, localization);
                            }
                        }
                        catch { }
                    }
                    else if (data.StartsWith("Radio.Failure"))
                    {
                        // Update of the radio has failed for some reason.

                        // Clear the update stuff.
                        UpdateData.InstallingStatus = InstallingStatuses.None;

                        // Try to give a more reason driven failure.                        
                        try
                        {
                            switch (data)
                            {
                                case ("Radio.Failure;ReadDataFromFile"):
                                    OmniMessageBox.Show_FWUpdate_OmniRadioFailure_ReadDataFromFile(customFonts, this, clens, localization);
                                    break;
                                case ("Radio.Failure;ReadFile"):
                                    OmniMessageBox.Show_FWUpdate_OmniRadioFailure_ReadFile(customFonts, this, clens, localization);
                                    break;
                                case ("Radio.Failure;SendData"):
                                    OmniMessageBox.Show_FWUpdate_OmniRadioFailure_SendData(customFonts, this, clens, localization);
                                    break;
                                case ("Radio.Failure;StartSendingData"):
                                    OmniMessageBox.Show_FWUpdate_OmniRadioFailure_StartSendingData(customFonts, this, clens, localization);
                                    break;
                                case "Radio.Failure;TimeoutOnOmni":
                                    OmniMessageBox.Show_FWUpdate_OmniRadioFailure_TimeoutOnOmni(customFonts, this, clens, localization);
                                    break;
                            }
                        }
                        catch
                        {
                            OmniMessageBox.Show_FWUpdate_OmniRadioFailure_Generic(customFonts, this, clens, localization);
                        }

                        // Recheck the updates.
                        CheckUpdates(null, null);
                    }
                }
                else if (data.StartsWith("Pod."))
                {
                    // This is an update of a pod.
                    if (data.StartsWith("Pod.Preparing"))
                    {
                        // The radio are almost ready.
                        try
                        {
                            // Data will be Pod.Preparing;1;5 (as an example)... the ; is the
                            // split character. 1 is the current passing step of the update, where 5 is
                            // the total update steps needed.
                            string[] array = data.Split(';');

                            int val1 = int.Parse(array[1]);
                            int val2 = int.Parse(array[2]);

                            double fraction = (double)val1 / (double)val2;

                            if (UpdateData.InstallingStatus == InstallingStatuses.Pod1)
                                UpdateLabel(selectionPod1StatusOmniLabel, string.Format("{0} {1:P0}", StatusText_Preparing, fraction));
                            else if (UpdateData.InstallingStatus == InstallingStatuses.Pod2)
                                UpdateLabel(selectionPod2StatusOmniLabel, string.Format("{0} {1:P0}", StatusText_Preparing, fraction));
                            UpdateLabel(progressStatusDataOmniLabel, StatusText_Preparing);
                            UpdateProgressBar(progressBarOmniProgressBar, (int)(fraction * 100));
                        }
                        catch { }
                    }
                    else if (data.StartsWith("Pod.Installing"))
                    {
                        // The radio getting updated has been given the file.
                        try
                        {
                            string[] array = data.Split(';');

                            int val1 = int.Parse(array[1]);
                            int val2 = int.Parse(array[2]);

                            double fraction = (double)val1 / (double)val2;

                            if (UpdateData.InstallingStatus == InstallingStatuses.Pod1)
                                UpdateLabel(selectionPod1StatusOmniLabel, string.Format("{0} {1:P0}", StatusText_Installing, fraction));
                            else if (UpdateData.InstallingStatus == InstallingStatuses.Pod2)
                                UpdateLabel(selectionPod2StatusOmniLabel, string.Format("{0} {1:P0}", StatusText_Installing, fraction));
                            UpdateLabel(progressStatusDataOmniLabel, StatusText_Installing);
                            UpdateProgressBar(progressBarOmniProgressBar, (int)(fraction * 100));
                        }
                        catch { }
                    }
                    else if (data.StartsWith("Pod.Restarting"))
                    {
                        // The radio being update is restarting.
                        try
                        {
                            string[] array = data.Split(';');

                            int val1 = int.Parse(array[1]);
                            int val2 = int.Parse(array[2]);

                            double fraction = (double)val1 / (double)val2;

                            if (UpdateData.InstallingStatus == InstallingStatuses.Pod1)
                                UpdateLabel(selectionPod1StatusOmniLabel, string.Format("{0} {1:P0}", StatusText_Restarting, fraction));
                            else if (UpdateData.InstallingStatus == InstallingStatuses.Pod2)
                                UpdateLabel(selectionPod2StatusOmniLabel, string.Format("{0} {1:P0}", StatusText_Restarting, fraction));
                            UpdateLabel(progressStatusDataOmniLabel, StatusText_Restarting);
                            UpdateProgressBar(progressBarOmniProgressBar, (int)(fraction * 100));
                        }
                        catch { }
                    }
                    else if (data.StartsWith("Pod.Failure;Resetting"))
                    {
                        // The pod failed while resetting.

                        // Clear the update stuff.
                        UpdateData.InstallingStatus = InstallingStatuses.None;

                        OmniMessageBox.Show_FWUpdate_PodFailure_Resetting(customFonts, this, clens, localization);

                        // This is probably a good time to check updates again.
                        CheckUpdates(null, null);
                    }
                    else if (data.StartsWith("Pod.Failure"))
                    {
                        // Update of the radio has failed for some reason.

                        // Clear the update stuff.
                        UpdateData.InstallingStatus = InstallingStatuses.None;

                        // Try to give a more reason driven failure.                        
                        try
                        {
                            switch (data)
                            {
                                case "Pod.Failure;EnterBootloaderMode":
                                    OmniMessageBox.Show_FWUpdate_PodFailure_EnterBootloaderMode(customFonts, this, clens, localization);
                                    break;
                                case "Pod.Failure;ReadDataFromFile":
                                    OmniMessageBox.Show_FWUpdate_PodFailure_ReadDataFromFile(customFonts, this, clens, localization);
                                    break;
                                case "Pod.Failure;SendData":
                                    OmniMessageBox.Show_FWUpdate_PodFailure_SendData(customFonts, this, clens, localization);
                                    break;
                                case "Pod.Failure;EnteringBootloaderMode":
                                    OmniMessageBox.Show_FWUpdate_PodFailure_EnteringBootloaderMode(customFonts, this, clens, localization);
                                    break;
                                case "Pod.Failure;InBootloaderMode":
                                    OmniMessageBox.Show_FWUpdate_PodFailure_InBootloaderMode(customFonts, this, clens, localization);
                                    break;
                                case "Pod.Failure;LeavingBootloaderMode":
                                    OmniMessageBox.Show_FWUpdate_PodFailure_LeavingBootloaderMode(customFonts, this, clens, localization);
                                    break;
                                case "Pod.Failure;ReadFile":
                                    OmniMessageBox.Show_FWUpdate_PodFailure_ReadFile(customFonts, this, clens, localization);
                                    break;
                                default:
                                    OmniMessageBox.Show_FWUpdate_PodFailure_Generic(customFonts, this, clens, localization);
                                    break;
                            }
                        }
                        catch
                        {
                            OmniMessageBox.Show_FWUpdate_PodFailure_Generic(customFonts, this, clens, localization);
                        }

                        // Recheck the updates.
                        CheckUpdates(null, null);
                    }
                }
            }
        }

        #endregion


        #region UI UPDATES

        private void windowClosePictureBox_Click(object sender, EventArgs e)
        {
            // Same function as the closing in the main menu just replicated here for ease of access.
            closeOmniToolStripMenuItem_Click(null, null);
        }

        private void show_hide_OmniToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This tool menu strip item either shows the details (adds the bottom bars) or 
            // hides them (removes the bottom bars).
            if (menuToolStrip.InvokeRequired)
            {
                menuToolStrip.Invoke(new Action<object, EventArgs>(show_hide_OmniToolStripMenuItem_Click), sender, e);
            }
            else
            {

                // Do an enum to see if the form is "minimal." If the form is "Full," change to "Minimal." If the form
                // is "IncludePorgressBar," change to "Full." Otherwise do "Full."
                switch (currentFormSize)
                {
                    case FirmwareFormSizes.Minimal:
                        SetHeight(FirmwareFormSizes.Full);
                        hide_showDetailsMainToolStripMenuItem.Text = MainMenu_HideDetails;
                        break;
                    case FirmwareFormSizes.IncludeProgressBar:
                        SetHeight(FirmwareFormSizes.Full);
                        hide_showDetailsMainToolStripMenuItem.Text = MainMenu_HideDetails;
                        break;
                    case FirmwareFormSizes.Full:
                        // Do the else for this bit, but the form can't be shrunk during an update.
                        // Check the state of the window to see if we are updating.
                        if (AbilityState == UpdatesWindowDisabilityChanges.StartUpdating)
                        {
                            // If we are updating, resize the window to the medium size.
                            SetHeight(FirmwareFormSizes.IncludeProgressBar);
                            hide_showDetailsMainToolStripMenuItem.Text = MainMenu_ShowDetails;
                        }
                        else
                        {
                            // If we aren't updating, then set the window to the small size.
                            SetHeight(FirmwareFormSizes.Minimal);
                            hide_showDetailsMainToolStripMenuItem.Text = MainMenu_ShowDetails;
                        }
                        break;
                }
            }
        }

        // For checkbox changes
        private void selectionOmniCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // This function is called when check and uncheck events are invoked on check boxes... internal to 
            // the program as well.

            // Build the value and take the object.
            CheckBox cbox = (CheckBox)sender;

            FW_ChartRow device = FW_ChartRow.OmniConnect;
            if(sender == selectionOmniConnectOmniCheckBox)                  device = FW_ChartRow.OmniConnect;
            else if(sender == selectionOmniOmniCheckBox)                    device = FW_ChartRow.Omni;
            else if(sender == selectionOmniRadioOmniCheckBox)               device = FW_ChartRow.OmniRadio;
            else if(sender == selectionOmniRadioSettingsOmniCheckBox)       device = FW_ChartRow.OmniRadioSettings;
            else if(sender == selectionPod1OmniCheckBox)                    device = FW_ChartRow.Pod1;
            else if(sender == selectionPod1RadioSettingsOmniCheckBox)       device = FW_ChartRow.Pod1RadioSettings;
            else if(sender == selectionPod2OmniCheckBox)                    device = FW_ChartRow.Pod2;
            else if(sender == selectionPod2RadioSettingsOmniCheckBox)       device = FW_ChartRow.Pod2RadioSettings;

            // Apply the change.
            bool didTakeLock = false;
            try
            {
                // Try to take the lock
                Monitor.Enter(UpdateDataLockObject, ref didTakeLock);

                // Do work
                UpdateData.SetSelection(device, cbox.Checked);
            }
            finally
            {
                if (didTakeLock == true)
                    Monitor.Exit(UpdateDataLockObject);
            }

            // Set the button.
            AbleMagicButtonAndSetText(UpdatesWindowDisabilityChanges.CheckedChange);
        }

        // For drawing lines for tables.
        private void tableLayoutPanel_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Get the panel
            TableLayoutPanel tablePanel = sender as TableLayoutPanel;

            // Draw lines between each cell for the table.
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            Rectangle r = e.CellBounds;
            using (Pen pen = new Pen(FormManager.OmniGreen(), 1))
            {
                pen.Alignment = PenAlignment.Center;
                pen.DashStyle = DashStyle.Solid;

                if (e.Row == tablePanel.RowCount - 1)
                    r.Height -= 1;
                if (e.Column == tablePanel.ColumnCount - 1)
                    r.Width -= 1;
                e.Graphics.DrawRectangle(pen, r);
            }
        }

        #endregion


        #region UI MODIFICATIONS

        private void SetDetailsChart()
        {
            // This function sets the details text given the information in the update class.
            if (this.InvokeRequired)
            {
                // we're not in the right thread, need to marshal this to the right thread.
                this.Invoke(new Action(SetDetailsChart));
            }
            else
            {
                UpdateLabel(selectionOmniConnectStatusOmniLabel, TranslateChartText(UpdateData.GetChartText(FW_ChartRow.OmniConnect, FW_ChartColumn.Status)));
                UpdateLabel(selectionOmniConnectInstalledOmniLabel, TranslateChartText(UpdateData.GetChartText(FW_ChartRow.OmniConnect, FW_ChartColumn.Installed)));
                UpdateLabel(selectionOmniConnectAvailableOmniLabel, TranslateChartText(UpdateData.GetChartText(FW_ChartRow.OmniConnect, FW_ChartColumn.Available)));

                UpdateLabel(selectionOmniStatusOmniLabel, TranslateChartText(UpdateData.GetChartText(FW_ChartRow.Omni, FW_ChartColumn.Status)));
                UpdateLabel(selectionOmniInstalledOmniLabel, TranslateChartText(UpdateData.GetChartText(FW_ChartRow.Omni, FW_ChartColumn.Installed)));
                UpdateLabel(selectionOmniAvailableOmniLabel, TranslateChartText(UpdateData.GetChartText(FW_ChartRow.Omni, FW_ChartColumn.Available)));

                UpdateLabel(selectionOmniRadioStatusOmniLabel, TranslateChartText(UpdateData.GetChartText(FW_ChartRow.OmniRadio, FW_ChartColumn.Status)));
                UpdateLabel(selectionOmniRadioInstalledOmniLabel, TranslateChartText(UpdateData.GetChartText(FW_ChartRow.OmniRadio, FW_ChartColumn.Installed)));
                UpdateLabel(selectionOmniRadioAvailableOmniLabel, TranslateChartText(UpdateData.GetChartText(FW_ChartRow.OmniRadio, FW_ChartColumn.Available)));

                UpdateLabel(selectionOmniRadioSettingsStatusOmniLabel, TranslateChartText(UpdateData.GetChartText(FW_ChartRow.OmniRadioSettings, FW_ChartColumn.Status)));
                UpdateLabel(selectionOmniRadioSettingsInstalledOmniLabel, TranslateChartText(UpdateData.GetChartText(FW_ChartRow.OmniRadioSettings, FW_ChartColumn.Installed)));
                UpdateLabel(selectionOmniRadioSettingsAvailableOmniLabel, TranslateChartText(UpdateData.GetChartText(FW_ChartRow.OmniRadioSettings, FW_ChartColumn.Available)));

                UpdateLabel(selectionPod1StatusOmniLabel, TranslateChartText(UpdateData.GetChartText(FW_ChartRow.Pod1, FW_ChartColumn.Status)));
                UpdateLabel(selectionPod1InstalledOmniLabel, TranslateChartText(UpdateData.GetChartText(FW_ChartRow.Pod1, FW_ChartColumn.Installed)));
                UpdateLabel(selectionPod1AvailableOmniLabel, TranslateChartText(UpdateData.GetChartText(FW_ChartRow.Pod1, FW_ChartColumn.Available)));

                UpdateLabel(selectionPod1RadioSettingsStatusOmniLabel, TranslateChartText(UpdateData.GetChartText(FW_ChartRow.Pod1RadioSettings, FW_ChartColumn.Status)));
                UpdateLabel(selectionPod1RadioSettingsInstalledOmniLabel, TranslateChartText(UpdateData.GetChartText(FW_ChartRow.Pod1RadioSettings, FW_ChartColumn.Installed)));
                UpdateLabel(selectionPod1RadioSettingsAvailableOmniLabel, TranslateChartText(UpdateData.GetChartText(FW_ChartRow.Pod1RadioSettings, FW_ChartColumn.Available)));

                UpdateLabel(selectionPod2StatusOmniLabel, TranslateChartText(UpdateData.GetChartText(FW_ChartRow.Pod2, FW_ChartColumn.Status)));
                UpdateLabel(selectionPod2InstalledOmniLabel, TranslateChartText(UpdateData.GetChartText(FW_ChartRow.Pod2, FW_ChartColumn.Installed)));
                UpdateLabel(selectionPod2AvailableOmniLabel, TranslateChartText(UpdateData.GetChartText(FW_ChartRow.Pod2, FW_ChartColumn.Available)));

                UpdateLabel(selectionPod2RadioSettingsStatusOmniLabel, TranslateChartText(UpdateData.GetChartText(FW_ChartRow.Pod2RadioSettings, FW_ChartColumn.Status)));
                UpdateLabel(selectionPod2RadioSettingsInstalledOmniLabel, TranslateChartText(UpdateData.GetChartText(FW_ChartRow.Pod2RadioSettings, FW_ChartColumn.Installed)));
                UpdateLabel(selectionPod2RadioSettingsAvailableOmniLabel, TranslateChartText(UpdateData.GetChartText(FW_ChartRow.Pod2RadioSettings, FW_ChartColumn.Available)));
            }
        }

        // This very simple function takes the chart text and returns the value from the localization.
        private string TranslateChartText(string input)
        {
            string output = input;

            switch (output)
            {
                case "Out-of-date":
                    return StatusText_OutOfDate;
                case "--":
                    return StatusText_Unknown;
                case "Up-to-date":
                    return StatusText_UpToDate;
                case "Disconnected":
                    return StatusText_Unknown;
                case "----":
                    return UnknownText;
                default:
                    return input;
            }
        }

        private void SetHeight(FirmwareFormSizes size)
        {
            // This function is for resizing the window to the size specified. It has some logics for making the move a little less
            // choppy and keeps the window in the right place. It is far from magic, but the movement usually isn't too terrible.
            
            // Make sure there is no threaded issue.
            if (this.InvokeRequired)
            {
                // we're not in the right thread, need to marshal this to the right thread.
                this.Invoke(new Action<FirmwareFormSizes>(SetHeight), size);
            }
            else
            {
                // Check that we have a valid change...
                switch (size)
                {
                    case FirmwareFormSizes.Minimal: // to minimal size
                        switch (currentFormSize)
                        {
                            case FirmwareFormSizes.Minimal: break; // nothing.
                            case FirmwareFormSizes.IncludeProgressBar: // move the form down 90 pixels
                                this.Location = new Point(this.Left, this.Top + 90);
                                this.Height = SmallHeight;
                                break;
                            case FirmwareFormSizes.Full: // move the form down by 318 pixels
                                this.Location = new Point(this.Left, this.Top + 318);
                                this.Height = SmallHeight;
                                break;
                        }
                        break;
                    case FirmwareFormSizes.IncludeProgressBar: // from any to the medium size
                        switch (currentFormSize)
                        {
                            case FirmwareFormSizes.Minimal: // move the form up 90 pixels
                                this.Location = new Point(this.Left, this.Top - 90);
                                this.Height = MediumHeight;
                                break; 
                            case FirmwareFormSizes.IncludeProgressBar: break; // nothing.
                            case FirmwareFormSizes.Full: // move the form down by 228 pixels
                                this.Location = new Point(this.Left, this.Top + 228);
                                this.Height = MediumHeight;
                                break; 
                        }
                        break;
                    case FirmwareFormSizes.Full: // from any to the full size
                        switch (currentFormSize)
                        {
                            case FirmwareFormSizes.Minimal: // move the form up by 318 pixels
                                this.Location = new Point(this.Left, this.Top - 318);
                                this.Height = FullHeight;
                                break; 
                            case FirmwareFormSizes.IncludeProgressBar: // move the form up by 228 pixels
                                this.Location = new Point(this.Left, this.Top - 228);
                                this.Height = FullHeight; 
                                break; 
                            case FirmwareFormSizes.Full: break; // nothing.
                        }
                        break;
                }

                // set the height after all of the changes.
                currentFormSize = size;
            }
        }

        internal void MoveForm(int MainFormLeft, int MainFormTop, int MainFormRight, int MainFormBottom)
        {
            // This function is used to relocate the window.
            
            // Make sure there is no threaded issue.
            if (this.InvokeRequired)
            {
                // we're not in the right thread, need to marshal this to the right thread.
                this.Invoke(new MoveForms(MoveForm), MainFormLeft, MainFormTop, MainFormRight, MainFormBottom);
            }
            else
            {
                this.Location = new Point(MainFormLeft, (MainFormTop - this.Height));
            }
        }

        internal override void EnableForm(bool en)
        {
            // This function disables the form. It doesn't prevent the form from being closed.

            if (this.InvokeRequired)
                this.Invoke(new Action<bool>(EnableForm), en);
            else
            {
                menuToolStripDropDownButton.Enabled = en;
                updateOmniButton.Enabled = en;
            }
        }

        #endregion


        #region UPDATES CHECKING

        private void CheckUpdates_WithUIWrapper()
        {
            // This is just a wrapping function just so we can pass the ui thread check logic that we've implemented in here.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(CheckUpdates_WithUIWrapper));
            }
            else
            {
                CheckUpdates(null, null);
            }
        }

        private void CheckUpdates(object sender, EventArgs e)
        {
            // This is the generic update call that does the check.

            if (CheckUpdatesThread == null) // only do it once.
            {
                // Clear the previous data because it will be irrelevant when the new update data comes in.
                bool didTakeLock = false;
                try
                {
                    // Try to take the lock
                    Monitor.Enter(UpdateDataLockObject, ref didTakeLock);

                    // Do work
                    UpdateData.SetAvailableData(null);
                }
                finally
                {
                    if (didTakeLock == true)
                        Monitor.Exit(UpdateDataLockObject);
                }

                // update the UI.
                SetDetailsChart();

                // disable the form to prepare for checking.
                AbleOverall(UpdatesWindowDisabilityChanges.StartChecking);

                // Prepare and start the task.
                CheckUpdatesThread = new BackgroundWorker();
                CheckUpdatesThread.DoWork += CheckUpdatesThread_DoWork;
                CheckUpdatesThread.RunWorkerCompleted += CheckUpdatesThread_RunWorkerCompleted;
                CheckUpdatesThread.RunWorkerAsync();
            }
        }

        private void CheckUpdatesThread_DoWork(object sender, DoWorkEventArgs e)
        {
            // This function does the work of downloading the config file and updating the objects.

            // Download the updates data file.
            Tuple<string, byte[]> downloadInfo = omniAPI.DownloadFile(UpdatesFileName, FileServerVersion.V2);

            // Check that all is well.
            if (downloadInfo.Item1 != "OK")
            {
                // Indicate File Download Failure
                e.Cancel = true;
            }
            else // move onto trying to load the data file
            {
                UpdatesDataFile data;

                // Try to load it.
                try
                {
                    data = UpdatesDataFile.ConvertFromByteArray(downloadInfo.Item2);
                }
                catch
                {
                    // Indicate File Corrupt Failure.
                    e.Cancel = true;
                    return;
                }

                // Set the version into the custom class.
                bool didTakeLock = false;
                try
                {
                    // Try to take the lock
                    Monitor.Enter(UpdateDataLockObject, ref didTakeLock);

                    // Do work
                    UpdateData.SetAvailableData(data);
                }
                finally
                {
                    if (didTakeLock == true)
                        Monitor.Exit(UpdateDataLockObject);
                }

                // Check the radio values and update them if needed.
                List<BasicRadioSettings> radioSettings = UpdateData.GetRadioSettingsForConfigFile();
                if (radioSettings != null)
                {
                    omniAPI.SetRadioSettings(radioSettings);
                    HandleOmniInfoEvents(null);
                    HandlePodInfoEvents(null);
                }
            }
        }

        private void CheckUpdatesThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // This function is called when the check has completed.
            CheckUpdatesThread = null;

            // We're done, so say so.
            AbleOverall(e.Cancelled ? UpdatesWindowDisabilityChanges.ServerError : UpdatesWindowDisabilityChanges.StopChecking);
            SetDetailsChart();
        }

        #endregion


        #region UPDATING

        private void updateOmniButton_Click(object sender, EventArgs e)
        {
            // The Update button has been pushed.

            // If the details aren't showing, bring them up while we're trying to install.
            if (currentFormSize == FirmwareFormSizes.Minimal)
                SetHeight(FirmwareFormSizes.IncludeProgressBar);

            // Disable the stuff right away.
            AbleOverall(UpdatesWindowDisabilityChanges.StartUpdating);

            // Start a thread that checks the other updates before starting.
            BackgroundWorker verifyUpdates = new BackgroundWorker();
            verifyUpdates.DoWork += VerifyUpdatesThread_DoWork;
            verifyUpdates.RunWorkerAsync();
        }

        private void VerifyUpdatesThread_DoWork(object sender, DoWorkEventArgs e)
        {
            // This function makes sure the update can go ahead. It downloads the updates data file again to check
            // that nothing changed, then checks the connected pods and whether the selected updates can be
            // programmed. If all is well, the first update is started.

            // Check the update files.
            Tuple<string, byte[]> associatedData = omniAPI.DownloadFile(UpdatesFileName, FileServerVersion.V2);

            // Verify that we didn't fail somehow.
            if (associatedData.Item1 != "OK")
            {
                OmniMessageBox.Show_FWUpdate_ServerError(customFonts, this, clens, localization);
                CheckUpdates_WithUIWrapper();
            }
            else // move onto trying to load the data file
            {
                // Try to get the file and convert it.
                UpdatesDataFile newData;

                // Try to load it.
                try
                {
                    newData = UpdatesDataFile.ConvertFromByteArray(associatedData.Item2);
                }
                catch
                {
                    OmniMessageBox.Show_FWUpdate_ServerError(customFonts, this, clens, localization);
                    CheckUpdates_WithUIWrapper();
                    return;
                }

                // Check that the same updates exist still.
                if (UpdateData.DidServerDataStaySame(newData) == false)
                {
                    // They changed, we can't proceed.
                    OmniMessageBox.Show_FWUpdate_UpdatesFileChanged(customFonts, this, clens, localization);
                    CheckUpdates_WithUIWrapper();
                }
                else
                {
                    // Setup for variable used to see if a wireless pod is used.
                    bool usesWiredPodAndWireless = false;

                    // Check if a selected pod has no com port, meaning it is wireless. If so, we can't proceed.
                    if (UpdateData.GetPodComPort(1) == string.Empty &&
                        (UpdateData.GetSelection(FW_ChartRow.Pod1) == true ||
                        UpdateData.GetSelection(FW_ChartRow.Pod1RadioSettings) == true))
                        usesWiredPodAndWireless = true;
                    if (UpdateData.GetPodComPort(2) == string.Empty &&
                        (UpdateData.GetSelection(FW_ChartRow.Pod2) == true ||
                        UpdateData.GetSelection(FW_ChartRow.Pod2RadioSettings) == true))
                        usesWiredPodAndWireless = true;

                    // make the logic choice.
                    if (usesWiredPodAndWireless == true)
                    {
                        // Can't update a pod that's being used wireless..
                        // Tell user.
                        OmniMessageBox.Show_FWUpdate_WirelessPodsPresent(customFonts, this, clens, localization);
                        CheckUpdates_WithUIWrapper();
                    }
                    else // check the wired pods next.
                    {
                        // Build the pod number.
                        List<CompletePodData> pods = omniAPI.GetAllPodData();

                        // Check the pods themselves. No matter what the update setting is, if more than two pods are
                        // connected, we can't continue. This just prevents the program from trying to install for
                        // example a pod radio file to the wrong pod.
                        if (pods.Count > 2)
                        {
                            // Tell user.
                            OmniMessageBox.Show_FWUpdate_TooManyPods(customFonts, this, clens, localization);
                            CheckUpdates_WithUIWrapper();
                        }
                        else // PROCEED TO CONTINUE
                        {
                            // The update is safe to take place.
                            // Check if the new OC version can't program anything.
                            if (UpdateData.CanProgram() == false)
                            {
                                // tell the user.
                                OmniMessageBox.Show_FWUpdate_CannotProgram(customFonts, this, clens, localization);
                                CheckUpdates_WithUIWrapper(); // recheck
                            }
                            else
                            {
                                if (UpdateData.GetSelection(FW_ChartRow.OmniConnect))
                                {
                                    // Determine if Omni Connect should be updated first.
                                    Install_OmniConnect_First = UpdateData.CanProgram_WithCurrentOCVersion() == false;
                                    if (Install_OmniConnect_First == true)
                                    {
                                        // Tell the user that the version of Omni Connect in use can't update the device even
                                        // with the latest versions.
                                        OmniMessageBox.Show_FWUpdate_UpdateOmniConnectFirst(customFonts, this, clens, localization);
                                    }
                                }

                                if (UpdateData.IsNewSystemValid() == false)
                                {
                                    // Warn the user that updating the radios and pods will still leave the product in
                                    // an invalid state. They need to reupdate and update all of Omni firmware until
                                    // all are aligned.
                                    DialogResult answer = OmniMessageBox.Show_FWUpdate_InvalidSystem(customFonts, this, clens, localization);
                                    if (answer == DialogResult.No)
                                    {
                                        CheckUpdates_WithUIWrapper(); // recheck
                                        return;
                                    }
                                }

                                // This is the path of progression.
                                DoNextUpdate();
                            }
                        }
                    }
                }
            }
        }

        private void DoNextUpdate()
        {
            // This function is the bread and butter of the progression in the update process. The logic goes:
            //
            //    Check if OC should be updated first.
            //        Update Omni Connect
            //    else
            //        Update Omni
            //        Update Omni Radio
            //        Update Omni Radio Settings
            //        Update Pod 1
            //        Update Pod 1 Radio Settings
            //        Update Pod 2
            //        Update Pod 2 Radio Settings
            //        
            //        Check if OC need to be updated and then UpdateOmniConnect();
            //        Cancel the update and reset the window to ready for another update.
            //

            // Redirect the function call to the correct thread.
            if (this.InvokeRequired)
            {
                // we're not in the right thread, need to marshal this to the right thread.
                this.Invoke(new Action(DoNextUpdate));
            }
            else
            {
                SetDetailsChart(); // updates the nice display chart for showing the update logic.

                // This if checks if OC is to be updated before all other Omni files. Othewise, the else just
                // goes through the list and checks each one.
                if (Install_OmniConnect_First == true && UpdateData.GetSelection(FW_ChartRow.OmniConnect) == true)
                {
                    UpdateOmniConnect();
                }
                else if (UpdateData.GetSelection(FW_ChartRow.Omni) == true)
                {
                    UpdateOmni();
                }
                else if (UpdateData.GetSelection(FW_ChartRow.OmniRadio) == true)
                {
                    UpdateOmniRadio();
                }
                else if (UpdateData.GetSelection(FW_ChartRow.OmniRadioSettings) == true)
                {
                    UpdateOmniRadioSettings();
                }
                else if (UpdateData.GetSelection(FW_ChartRow.Pod1) == true)
                {
                    UpdatePodRadio(1);
                }
                else if (UpdateData.GetSelection(FW_ChartRow.Pod1RadioSettings) == true)
                {
                    UpdatePodRadioSettings(1);
                }
                else if (UpdateData.GetSelection(FW_ChartRow.Pod2) == true)
                {
                    UpdatePodRadio(2);
                }
                else if (UpdateData.GetSelection(FW_ChartRow.Pod2RadioSettings) == true)
                {
                    UpdatePodRadioSettings(2);
                }
                // Check if OC is to be updated LAST at this point.
                else if (Install_OmniConnect_First == false && UpdateData.GetSelection(FW_ChartRow.OmniConnect) == true)
                {
                    UpdateOmniConnect();
                }
                else // catch all case. We're done.
                {
                    // Clear install.
                    UpdateData.InstallingStatus = InstallingStatuses.None;

                    // Close the window back to being small again.
                    if (currentFormSize == FirmwareFormSizes.IncludeProgressBar)
                        SetHeight(FirmwareFormSizes.Minimal);

                    // Set the data back up.
                    UpdateLabel(progressNameDataOmniLabel, DeviceText_NoUpdate);
                    UpdateLabel(progressStatusDataOmniLabel, DeviceText_NoUpdate);
                    UpdateProgressBar(progressBarOmniProgressBar, 0);

                    // We're done, so say so.
                    AbleOverall(UpdatesWindowDisabilityChanges.StopUpdating);
                }
            }
        }

        private void UpdateOmniConnect()
        {
            // Set up UI.
            UpdateLabel(progressNameDataOmniLabel, DeviceText_OmniConnect);
            UpdateLabel(progressStatusDataOmniLabel, StatusText_Downloading);
            UpdateLabel(selectionOmniConnectStatusOmniLabel, StatusText_Downloading);

            // Start another thread that downloads the file.
            BackgroundWorker downloadFile = new BackgroundWorker();
            downloadFile.DoWork += Omni_Connect_Downloading_AsyncCall;
            downloadFile.RunWorkerCompleted += Omni_Connect_Downloading_Completed;
            downloadFile.RunWorkerAsync();
        }

        private void Omni_Connect_Downloading_AsyncCall(object sender, DoWorkEventArgs e)
        {
            // Get the file name and download the file.
            string dataFile = UpdateData.GetUpdateFileName(FW_ChartRow.OmniConnect);
            if (dataFile == string.Empty)
            {
                e.Result = new Tuple<string, byte[], string>("DeviceDisconnected", null, string.Empty);
            }
            else
            {
                // Download the file.
                Tuple<string, byte[]> result = omniAPI.DownloadFile(dataFile, FileServerVersion.V2);
                e.Result = Tuple.Create(result.Item1, result.Item2, dataFile);
            }
        }

        private void Omni_Connect_Downloading_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // This checks if the file was valid and sets up the next step. The program
            // will quit after the launch of the new verion of the program.

            // Get the result.
            Tuple<string, byte[], string> result = (Tuple<string, byte[], string>)e.Result;

            // Check that the connection still exists.
            if (result.Item1 == "DeviceDisconnected")
            {
                // something has gone terribly wrong.
                HandleError();
            }
            else if (result.Item1 != "OK")
            {
                // Indicate that we're done with downloading.
                UpdateData.InstallingStatus = InstallingStatuses.None;

                // Tell the user there was a connection error.
                OmniMessageBox.Show_FWUpdate_ServerError(customFonts, this, clens, localization);
                CheckUpdates_WithUIWrapper(); // recheck
            }
            else // continue installing.
            {
                // Hash the file data.
                byte[] fileHash = Hasher.ComputeHash(result.Item2);

                // Check if the file is the same as expected downloading as expected.
                if (UpdateData.IsHashValid(FW_ChartRow.OmniConnect, fileHash) == false)
                {
                    // Indicate that we're done with downloading.
                    UpdateData.InstallingStatus = InstallingStatuses.None;

                    // There was an issue downloading.. tell the user and retry the update.
                    OmniMessageBox.Show_FWUpdate_DownloadError(customFonts, this, clens, localization);
                    CheckUpdates_WithUIWrapper(); // recheck
                }
                else
                {
                    // Save the file to the Temp directory.
                    string tempPath = System.IO.Path.GetDirectoryName(System.IO.Path.GetTempPath());
                    string filename = result.Item3;

                    // The file name goes into a command line, so refuse any name that could break out of it.
                    if (filename.IndexOfAny(new char[] { '"', '&', '|', '<', '>', '^', '%', '\\', '/', '\r', '\n' }) >= 0)
                    {
                        HandleError();
                        return;
                    }

                    File.WriteAllBytes(tempPath + "\\" + filename, result.Item2);

                    // Launch a command line call. The wait gives this program the time to close before the
                    // new version starts.
                    string launchArgs = "/C Choice /C Y /N /D Y /T 4 & Start \"\" /D \"{0}\" \"{1}\"";
                    ProcessStartInfo startInfo = new ProcessStartInfo() 
                    {
                        Arguments = string.Format(launchArgs, tempPath, filename),
                        WindowStyle = ProcessWindowStyle.Hidden,
                        CreateNoWindow = true,
                        FileName = "cmd.exe"
                    };
                    System.Diagnostics.Process.Start(startInfo);

                    // Call that close application! It's important to remember that a new version is starting!
                    if (CloseTheProgram != null) CloseTheProgram();
                    else Application.Exit();
                }
            }
        }

        private void UpdateOmni()
        {
            // Set the UI.
            UpdateLabel(progressNameDataOmniLabel, DeviceText_Omni);
            UpdateLabel(progressStatusDataOmniLabel, StatusText_Downloading);
            UpdateLabel(selectionOmniStatusOmniLabel, StatusText_Downloading);

            // Start another thread that downloads the file.
            BackgroundWorker downloadFile = new BackgroundWorker();
            downloadFile.DoWork += Omni_Downloading_AsyncCall;
            downloadFile.RunWorkerCompleted += Omni_Downloading_Completed;
            downloadFile.RunWorkerAsync();
        }

        private void Omni_Downloading_AsyncCall(object sender, DoWorkEventArgs e)
        {
            // Get the file name and download the file.
            string dataFile = UpdateData.GetUpdateFileName(FW_ChartRow.Omni);
            if (dataFile == string.Empty)
            {
                e.Result = new Tuple<string, byte[]>("DeviceDisconnected", null);
            }
            else
                e.Result = omniAPI.DownloadFile(dataFile, FileServerVersion.V2);
        }

        private void Omni_Downloading_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // This indicates if it is safe to begin programming.

            // Get the result.
            Tuple<string, byte[]> result = (Tuple<string, byte[]>)e.Result;

            // Check that the connection still exists.
            if (result.Item1 == "DeviceDisconnected")
            {
                // something has gone terribly wrong.
                HandleError();
            }
            else if (result.Item1 != "OK")
            {
                // Indicate that we're done with downloading.
                UpdateData.InstallingStatus = InstallingStatuses.None;

                // Tell the user there was a connection error.
                OmniMessageBox.Show_FWUpdate_ServerError(customFonts, this, clens, localization);
                CheckUpdates_WithUIWrapper(); // recheck
            }
            else // continue installing.
            {
                // Hash the file data.
                byte[] fileHash = Hasher.ComputeHash(result.Item2);

                // Check if the file is the same as expected downloading as expected.
                if (UpdateData.IsHashValid(FW_ChartRow.Omni, fileHash) == false)
                {
                    // Indicate that we're done with downloading.
                    UpdateData.InstallingStatus = InstallingStatuses.None;

                    // There was an issue downloading.. tell the user and retry the update.
                    OmniMessageBox.Show_FWUpdate_DownloadError(customFonts, this, clens, localization);
                    CheckUpdates_WithUIWrapper(); // recheck
                }
                else
                {
                    // Continue in the process. Verify the wiring is still connected correctly.
                    CompleteOmniData connectionData = omniAPI.GetOmniData();

                    if (connectionData.USBConnected == false || result.Item2 == null)
                    {
                        HandleError();
                    }
                    else
                    {
                        // Update the UI.
                        UpdateLabel(progressStatusDataOmniLabel, StatusText_Installing);

                        // This shows an estimated progress while the firmware installs.
                        TivaInstallCounter = 0;
                        updateTivaInstallPercentTimer = new System.Timers.Timer(TivaInstallUpdatePeriod);
                        updateTivaInstallPercentTimer.Elapsed += UpdateTivaInstallPercentTimer_Elapsed;
                        updateTivaInstallPercentTimer.Start();
                        endTivaInstallPercentTimer = new System.Timers.Timer(TivaInstallTime);
                        endTivaInstallPercentTimer.Elapsed += EndTivaInstallPercentTimer_Elapsed;
                        endTivaInstallPercentTimer.Start();

                        // Save that we're doing the programming
                        UpdateData.InstallingStatus = InstallingStatuses.Omni;

                        // Start a thread to make this asynchronous.
                        BackgroundWorker doUpdate = new BackgroundWorker();
                        doUpdate.DoWork += UpdateOmni_ThreadCall;
                        doUpdate.RunWorkerAsync(result.Item2);
                    }
                }
            }
        }

        private void UpdateOmni_ThreadCall(object sender, DoWorkEventArgs e)
        {
            // This just makes the update call in another thread.
            byte[] data = (byte[])e.Argument;
            omniAPI.UpdateOmniTivaFirmware(data);
        }

        private void UpdateTivaInstallPercentTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // This updates the UI again with some proceeding code just to give the user indication
            // things are moving along. It goes for about 8 seconds which is the max.

            // Check for thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<object, ElapsedEventArgs>(UpdateTivaInstallPercentTimer_Elapsed), sender, e);
            }
            else
            {
                // Take the lock on the timer.
                bool didTakeLock = false;
                try
                {
                    // Check for the timer still working before re-writing the status.
                    Monitor.Enter(TimerLock, ref didTakeLock);
                    if (UpdateData.InstallingStatus == InstallingStatuses.Omni)
                    {
                        TivaInstallCounter += TivaInstallUpdatePeriod;

                        double fraction = ((double)TivaInstallCounter) / ((double)TivaInstallTime);

                        UpdateLabel(selectionOmniStatusOmniLabel, string.Format("{0} {1:P0}", StatusText_Installing, fraction));
                        UpdateProgressBar(progressBarOmniProgressBar, (int)(fraction * 100));
                    }
                }
                finally
                {
                    if (didTakeLock == true)
                        Monitor.Exit(TimerLock);
                }
            }
        }

        private void EndTivaInstallPercentTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // This just kills a couple timers when the program finishes or hangs.

            // Check for thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<object, ElapsedEventArgs>(EndTivaInstallPercentTimer_Elapsed), sender, e);
            }
            else
            {
                // Try to get the lock on the timer.
                bool didTakeLock = false;
                try
                {
                    // Kill the responsiveness timer.
                    Monitor.Enter(TimerLock, ref didTakeLock);

                    // Prepare the tiva install counter for the next.
                    TivaInstallCounter = 0;

                    // Kill the end blocker for the percent updaters.
                    if (endTivaInstallPercentTimer != null) endTivaInstallPercentTimer.Stop();
                    endTivaInstallPercentTimer = null;

                    // Kill that percent changer!
                    if (updateTivaInstallPercentTimer != null) updateTivaInstallPercentTimer.Stop();
                    updateTivaInstallPercentTimer = null;
                }
                finally
                {
                    if (didTakeLock == true)
                        Monitor.Exit(TimerLock);
                }
            }
        }

        private void UpdateOmniRadio()
        {
            // Set up the UI
            UpdateLabel(progressNameDataOmniLabel, DeviceText_OmniRadio);
            UpdateLabel(progressStatusDataOmniLabel, StatusText_Downloading);
            UpdateLabel(selectionOmniRadioStatusOmniLabel, StatusText_Downloading);

            // Start another thread that downloads the file.
            BackgroundWorker downloadFile = new BackgroundWorker();
            downloadFile.DoWork += OmniRadio_Downloading_AsyncCall;
            downloadFile.RunWorkerCompleted += OmniRadio_Downloading_Completed;
            downloadFile.RunWorkerAsync();
        }

        private void OmniRadio_Downloading_AsyncCall(object sender, DoWorkEventArgs e)
        {
            // Get the file name and download the file.
            string dataFile = UpdateData.GetUpdateFileName(FW_ChartRow.OmniRadio);
            if (dataFile == string.Empty)
            {
                e.Result = new Tuple<string, byte[]>("DeviceDisconnected", null);
            }
            else
                e.Result = omniAPI.DownloadFile(dataFile, FileServerVersion.V2);
        }

        private void OmniRadio_Downloading_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // This indicates if it is safe to begin programming.

            // Get the result.
            Tuple<string, byte[]> result = (Tuple<string, byte[]>)e.Result;

            // Check that the connection still exists.
            if (result.Item1 == "DeviceDisconnected")
            {
                // something has gone terribly wrong.
                HandleError();
            }
            else if (result.Item1 != "OK")
            {
                // Indicate that we're done with downloading.
                UpdateData.InstallingStatus = InstallingStatuses.None;

                // Tell the user there was a connection error.
                OmniMessageBox.Show_FWUpdate_ServerError(customFonts, this, clens, localization);
                CheckUpdates_WithUIWrapper(); // recheck
            }
            else // continue installing.
            {
                // Hash the file data.
                byte[] fileHash = Hasher.ComputeHash(result.Item2);

                // Check if the file is the same as expected downloading as expected.
                if (UpdateData.IsHashValid(FW_ChartRow.OmniRadio, fileHash) == false)
                {
                    // Indicate that we're done with downloading.
                    UpdateData.InstallingStatus = InstallingStatuses.None;

                    // There was an issue downloading.. tell the user and retry the update.
                    OmniMessageBox.Show_FWUpdate_DownloadError(customFonts, this, clens, localization);
                    CheckUpdates_WithUIWrapper(); // recheck
                }
                else
                {
                    // Continue in the process. Verify the wiring is still connected correctly.
                    CompleteOmniData connectionData = omniAPI.GetOmniData();

                    if (connectionData.USBConnected == false || result.Item2 == null)
                    {
                        HandleError();
                    }
                    else
                    {
                        // update UI.
                        UpdateLabel(progressStatusDataOmniLabel, StatusText_Installing);

                        // Save that we're doing the programming
                        UpdateData.InstallingStatus = InstallingStatuses.OmniRadio;

                        // Start a thread to make this asynchronous.
                        BackgroundWorker doUpdate = new BackgroundWorker();
                        doUpdate.DoWork += UpdateOmniRadio_ThreadCall;
                        doUpdate.RunWorkerAsync(result.Item2);
                    }
                }
            }
        }

        private void UpdateOmniRadio_ThreadCall(object sender, DoWorkEventArgs e)
        {
            // This just calls in another thread the data.
            byte[] data = (byte[])e.Argument;
            omniAPI.UpdateOmniRadioFirmware(data, RadioNumber.RadioNumber_2);
        }

        private void UpdateOmniRadioSettings()
        {
            // Prepare for the program.
            RaftUnivProtocolConfigurationChangeMost radioParameters = UpdateData.GetRadioParameters(FW_ChartRow.OmniRadioSettings);

            // Check if the Omni is still connected.
            CompleteOmniData omni = omniAPI.GetOmniData();
            if (omni.USBConnected == false || radioParameters == null)
            {
                // The program has failed.
                HandleError();
            }
            else
            {
                // Update UI.
                UpdateLabel(progressNameDataOmniLabel, DeviceText_OmniRadioSettings);
                UpdateLabel(progressStatusDataOmniLabel, StatusText_Installing);
                UpdateLabel(selectionOmniStatusOmniLabel, StatusText_Installing);

                // Save that we're doing the programming
                UpdateData.InstallingStatus = InstallingStatuses.OmniRadioSettings;

                // Start a thread to make this asynchronous.
                BackgroundWorker doUpdate = new BackgroundWorker();
                doUpdate.DoWork += UpdateOmniRadioSettings_ThreadCall;
                doUpdate.RunWorkerAsync(radioParameters);
            }
        }

        private void UpdateOmniRadioSettings_ThreadCall(object sender, DoWorkEventArgs e)
        {
            // This just does it in another thread.
            RaftUnivProtocolConfigurationChangeMost data = (RaftUnivProtocolConfigurationChangeMost)e.Argument;
            omniAPI.SetOmniRadioSettings(data, RadioNumber.RadioNumber_2);
        }

        private void UpdatePodRadio(int podNumber)
        {
            // Prepare the update.

            // Update the UI.
            switch (podNumber)
            {
                case 1:
                    UpdateLabel(progressNameDataOmniLabel, DeviceText_Pod1);
                    UpdateLabel(progressStatusDataOmniLabel, StatusText_Downloading);
                    UpdateLabel(selectionPod1StatusOmniLabel, StatusText_Downloading);

                    // Start another thread that downloads the file.
                    BackgroundWorker downloadFile_1 = new BackgroundWorker();
                    downloadFile_1.DoWork += Pod_Radio_Downloading_AsyncCall;
                    downloadFile_1.RunWorkerCompleted += Pod_Radio_Downloading_Completed;
                    downloadFile_1.RunWorkerAsync(1);
                    break;
                case 2:
                    UpdateLabel(progressNameDataOmniLabel, DeviceText_Pod2);
                    UpdateLabel(progressStatusDataOmniLabel, StatusText_Downloading);
                    UpdateLabel(selectionPod2StatusOmniLabel, StatusText_Downloading);

                    // Start another thread that downloads the file.
                    BackgroundWorker downloadFile_2 = new BackgroundWorker();
                    downloadFile_2.DoWork += Pod_Radio_Downloading_AsyncCall;
                    downloadFile_2.RunWorkerCompleted += Pod_Radio_Downloading_Completed;
                    downloadFile_2.RunWorkerAsync(2);
                    break;
            }
        }

        private void Pod_Radio_Downloading_AsyncCall(object sender, DoWorkEventArgs e)
        {
            // This is the download for the firmware.
            int podNumber = (int)e.Argument;
            string dataFile = string.Empty;

            // Get the correct file.
            switch (podNumber)
            {
                case 1:
                    dataFile = UpdateData.GetUpdateFileName(FW_ChartRow.Pod1);
                    break;
                case 2:
                    dataFile = UpdateData.GetUpdateFileName(FW_ChartRow.Pod2);
                    break;
            }

            // Make sure the connection is still good.
            if (dataFile == string.Empty)
            {
                e.Result = new Tuple<string, byte[], int>("DeviceDisconnected", null, podNumber);
            }
            else
            {
                // Download the file.
                Tuple<string, byte[]> result = omniAPI.DownloadFile(dataFile, FileServerVersion.V2);
                e.Result = new Tuple<string, byte[], int>(result.Item1, result.Item2, podNumber);
            }
        }

        private void Pod_Radio_Downloading_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // This indicates if it is safe to begin programming.

            // Get the result information.
            Tuple<string, byte[], int> result = (Tuple<string, byte[], int>)e.Result;
            string State = result.Item1;
            byte[] data = result.Item2;
            int podNumber = result.Item3;

            // Check that the connection still exists.
            if (State == "DeviceDisconnected")
            {
                // something has gone terribly wrong.
                HandleError();
            }
            else if (State != "OK")
            {
                // Indicate that we're done with downloading.
                UpdateData.InstallingStatus = InstallingStatuses.None;

                // Tell the user there was a connection error.
                OmniMessageBox.Show_FWUpdate_ServerError(customFonts, this, clens, localization);
                CheckUpdates_WithUIWrapper(); // recheck
            }
            else // continue installing.
            {
                // Verify it isn't corrupt and prepare for programming.
                string comPort;
                BackgroundWorker backgroundProcess;
                byte[] fileHash;
                switch (podNumber)
                {
                    case 1:
                        // Hash the file data.
                        fileHash = Hasher.ComputeHash(result.Item2);

                        // Check if the file is the same as expected downloading as expected.
                        if (UpdateData.IsHashValid(FW_ChartRow.Pod1, fileHash) == false)
                        {
                            // Indicate that we're done with downloading.
                            UpdateData.InstallingStatus = InstallingStatuses.None;

                            // There was an issue downloading.. tell the user and retry the update.
                            OmniMessageBox.Show_FWUpdate_DownloadError(customFonts, this, clens, localization);
                            CheckUpdates_WithUIWrapper(); // recheck
                        }
                        else
                        {
                            // update UI.
                            UpdateLabel(progressStatusDataOmniLabel, StatusText_Installing);

                            // Continue in the process. Verify the wiring is still connected correctly.
                            comPort = UpdateData.GetPodComPort(1);
                            if (comPort == string.Empty || data == null)
                            {
                                HandleError();
                            }
                            else
                            {
                                // Save that we're doing the programming
                                UpdateData.InstallingStatus = InstallingStatuses.Pod1;

                                // Start a thread to make this asynchronous.
                                backgroundProcess = new BackgroundWorker();
                                backgroundProcess.DoWork += UpdatePodRadio_ThreadCall;
                                backgroundProcess.RunWorkerAsync(new Tuple<string, byte[]>(comPort, data));
                            }
                        }
                        break;
                    case 2:
                        // Hash the file data.
                        fileHash = Hasher.ComputeHash(result.Item2);

                        // Check if the file is the same as expected downloading as expected.
                        if (UpdateData.IsHashValid(FW_ChartRow.Pod2, fileHash) == false)
                        {
                            // Indicate that we're done with downloading.
                            UpdateData.InstallingStatus = InstallingStatuses.None;

                            // There was an issue downloading.. tell the user and retry the update.
                            OmniMessageBox.Show_FWUpdate_DownloadError(customFonts, this, clens, localization);
                            CheckUpdates_WithUIWrapper(); // recheck
                        }
                        else
                        {
                            // update UI.
                            UpdateLabel(progressStatusDataOmniLabel, StatusText_Installing);

                            // Continue in the process. Verify the wiring is still connected correctly.
                            comPort = UpdateData.GetPodComPort(2);
                            if (comPort == string.Empty || data == null)
                            {
                                HandleError();
                            }
                            else
                            {
                                // Save that we're doing the programming
                                UpdateData.InstallingStatus = InstallingStatuses.Pod2;

                                // Start a thread to make this asynchronous.
                                backgroundProcess = new BackgroundWorker();
                                backgroundProcess.DoWork += UpdatePodRadio_ThreadCall;
                                backgroundProcess.RunWorkerAsync(new Tuple<string, byte[]>(comPort, data));
                            }
                        }
                        break;
                    default:
                        HandleError();
                        break;
                }
            }
        }

        private void UpdatePodRadio_ThreadCall(object sender, DoWorkEventArgs e)
        {
            // This just does it in another thread.
            Tuple<string, byte[]> data = (Tuple<string, byte[]>)e.Argument;
            omniAPI.UpdatePodFirmware(data.Item1, data.Item2);
        }

        private void UpdatePodRadioSettings(int podNumber)
        {
            // Get the parameters.
            BackgroundWorker backgroundProcess;
            RaftUnivProtocolConfigurationChangeMost radioParameters = null;
            switch (podNumber)
            {
                case 1:
                    radioParameters = UpdateData.GetRadioParameters(FW_ChartRow.Pod1RadioSettings);
                    break;
                case 2:
                    radioParameters = UpdateData.GetRadioParameters(FW_ChartRow.Pod2RadioSettings);
                    break;
            }

            // get the com port.
            string comPort = UpdateData.GetPodComPort(podNumber);

            // Check if the pod is still connected. If not, we have to stop now.
            if (radioParameters == null || comPort == string.Empty)
            {
                // The program has failed.
                HandleError();
            }
            else
            {
                // Update the UI.
                switch (podNumber)
                {
                    case 1:
                        UpdateLabel(progressNameDataOmniLabel, DeviceText_Pod1RadioSettings);
                        UpdateLabel(progressStatusDataOmniLabel, StatusText_Installing);
                        UpdateLabel(selectionPod1StatusOmniLabel, StatusText_Installing);

                        // Save that we're doing the programming
                        UpdateData.InstallingStatus = InstallingStatuses.Pod1RadioSettings;

                        // Start a thread to make this asynchronous.
                        BackgroundWorker doUpdate_1 = new BackgroundWorker();
                        doUpdate_1.DoWork += UpdatePodRadioSettings_ThreadCall;
                        doUpdate_1.RunWorkerAsync(new Tuple<string, RaftUnivProtocolConfigurationChangeMost>(comPort, radioParameters));
                        break;
                    case 2:
                        UpdateLabel(progressNameDataOmniLabel, DeviceText_Pod2RadioSettings);
                        UpdateLabel(progressStatusDataOmniLabel, StatusText_Installing);
                        UpdateLabel(selectionPod2StatusOmniLabel, StatusText_Installing);

                        // Save that we're doing the programming
                        UpdateData.InstallingStatus = InstallingStatuses.Pod2RadioSettings;

                        // Start a thread to make this asynchronous.
                        BackgroundWorker doUpdate_2 = new BackgroundWorker();
                        doUpdate_2.DoWork += UpdatePodRadioSettings_ThreadCall;
                        doUpdate_2.RunWorkerAsync(new Tuple<string, RaftUnivProtocolConfigurationChangeMost>(comPort, radioParameters));
                        break;
                }
            }
        }

        private void UpdatePodRadioSettings_ThreadCall(object sender, DoWorkEventArgs e)
        {
            // This just does it in another thread.
            Tuple<string, RaftUnivProtocolConfigurationChangeMost> data = (Tuple<string, RaftUnivProtocolConfigurationChangeMost>)e.Argument;
            omniAPI.SetPodRadioSettings(data.Item1, data.Item2);
        }

        private void HandleError()
        {
            // Tell user.
            OmniMessageBox.Show_FWUpdate_GenericError(customFonts, this, clens, localization);

            // Clearing disabled items.
            UpdateData.InstallingStatus = InstallingStatuses.None;
            UpdateData.SetSelection(FW_ChartRow.OmniConnect, false);
            UpdateData.SetSelection(FW_ChartRow.Omni, false);
            UpdateData.SetSelection(FW_ChartRow.OmniRadio, false);
            UpdateData.SetSelection(FW_ChartRow.OmniRadioSettings, false);
            UpdateData.SetSelection(FW_ChartRow.Pod1, false);
            UpdateData.SetSelection(FW_ChartRow.Pod1RadioSettings, false);
            UpdateData.SetSelection(FW_ChartRow.Pod2, false);
            UpdateData.SetSelection(FW_ChartRow.Pod2RadioSettings, false);

            // Close the window back to being small again.
            if (currentFormSize == FirmwareFormSizes.IncludeProgressBar)
                SetHeight(FirmwareFormSizes.Minimal);

            // Set the data back up.
            UpdateLabel(progressNameDataOmniLabel, DeviceText_NoUpdate);
            UpdateLabel(progressStatusDataOmniLabel, DeviceText_NoUpdate);
            UpdateProgressBar(progressBarOmniProgressBar, 0);

            // We're done, so say so.
            AbleOverall(UpdatesWindowDisabilityChanges.StopUpdating);

            // Check if the updates need to happen again.
            CheckUpdates_WithUIWrapper();
        }

        #region WINDOW DISABILITY LOGIC

        private void AbleOverall(UpdatesWindowDisabilityChanges change)
        {
            // This function enables and disables all items on the form depending upon the context it is being used in. There is a lot to this function and
            // it is probably one of the most important things in this entire program, so I will try to explain this as best I can.

            // The enum UpdatesWindowDisabilityChanges tells this function what context it is being invoked in so it knows what values to switch to. There
            // are 8 different enums that it can receive:

            /*
                StartUpdating        : This is when the user hits the update button and starts updating firmware.
                StopUpdating         : This is when the program is done updating firmware.
                StartChecking        : This is when the program starts an update check.
                StopChecking         : This is when the program is done checking.
                ServerError          : This is when there is an error during the update check (bad connection).
                HardwareChange       : This is when we find out that new hardware is plugged in or something is unplugged.
                CheckedChange        : This is when the user checks or unchecks a quality.
                Closing              : This is when the window is closing, probably so we can do the close action.
             */

            // It's important to note that for some of the enums, the only enums that actually make big changes and are important to this function are for updating,
            // closing, and checking. The others are pretty self-explanatory and have fail safes within the rest of the program.

            // Check for changes in updating.
            if (change == UpdatesWindowDisabilityChanges.StartUpdating)
                UpdateData.InstallingOrDownloading = true;
            else if (change == UpdatesWindowDisabilityChanges.StopUpdating || change == UpdatesWindowDisabilityChanges.StartChecking
                || change == UpdatesWindowDisabilityChanges.ServerError)
                UpdateData.InstallingOrDownloading = false;

            // Set the ability state.
            if (change != UpdatesWindowDisabilityChanges.HardwareChange &&
                change != UpdatesWindowDisabilityChanges.CheckedChange)
                AbilityState = change;

            // Do the specific UI changes
            AbleMainMenu(change);
            AbleCheckBoxes(change);
            AbleMagicButtonAndSetText(change);
        }

        private void AbleMainMenu(UpdatesWindowDisabilityChanges change)
        {
            // This function is described in pretty good detail in the main function. It enables and disables
            // the main menu items for this form. It can do so on the basis of the various reasons explained
            // in the bigger function.
            switch (change)
            {
                case UpdatesWindowDisabilityChanges.StartChecking:
                    EnableControl(hide_showDetailsMainToolStripMenuItem, true);
                    EnableControl(checkForUpdatesMainToolStripMenuItem, false);
                    EnableControl(closeMainToolStripMenuItem, true);
                    EnableControl(windowClosePictureBox, true);
                    break;
                case UpdatesWindowDisabilityChanges.StartUpdating:
                    EnableControl(hide_showDetailsMainToolStripMenuItem, true);
                    EnableControl(checkForUpdatesMainToolStripMenuItem, false);
                    EnableControl(closeMainToolStripMenuItem, false);
                    EnableControl(windowClosePictureBox, false);
                    break;
                case UpdatesWindowDisabilityChanges.StopChecking:
                case UpdatesWindowDisabilityChanges.StopUpdating:
                case UpdatesWindowDisabilityChanges.ServerError:
                    EnableControl(hide_showDetailsMainToolStripMenuItem, true);
                    EnableControl(checkForUpdatesMainToolStripMenuItem, true);
                    EnableControl(closeMainToolStripMenuItem, true);
                    EnableControl(windowClosePictureBox, true);
                    break;
                case UpdatesWindowDisabilityChanges.Closing:
                    EnableControl(menuToolStripDropDownButton, false);
                    EnableControl(windowClosePictureBox, false);
                    break;
            }
        }

        private void AbleCheckBoxes(UpdatesWindowDisabilityChanges change)
        {
            // This function is described in pretty good detail in the main function. It enables and disables
            // the check boxes for this form. It can do so on the basis of the various reasons explained
            // in the bigger function.
            switch (change)
            {
                case UpdatesWindowDisabilityChanges.HardwareChange:
                    AbleCheckBoxes_Partial();
                    break;
                case UpdatesWindowDisabilityChanges.StopChecking:
                case UpdatesWindowDisabilityChanges.StopUpdating:
                    AbleCheckBoxes_ByForce(true);
                    break;
                case UpdatesWindowDisabilityChanges.StartUpdating:
                    AbleCheckBoxes_Updating();
                    break;
                case UpdatesWindowDisabilityChanges.StartChecking:
                case UpdatesWindowDisabilityChanges.Closing:
                case UpdatesWindowDisabilityChanges.ServerError:
                    AbleCheckBoxes_ByForce(false);
                    break;
            }
        }

        // There are three variations upon the able checkboxes function. The first is to forcefully set them all. the second is to 
        // enable all that should be available. The third is for when updating is happening.
        private void AbleCheckBoxes_ByForce(bool en)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<bool>(AbleCheckBoxes_ByForce), en);
            }
            else
            {
                AbleCheckBoxes_ByForce_internal(FW_ChartRow.OmniConnect, selectionOmniConnectOmniCheckBox, en);
                AbleCheckBoxes_ByForce_internal(FW_ChartRow.Omni, selectionOmniOmniCheckBox, en);
                AbleCheckBoxes_ByForce_internal(FW_ChartRow.OmniRadio, selectionOmniRadioOmniCheckBox, en);
                AbleCheckBoxes_ByForce_internal(FW_ChartRow.OmniRadioSettings, selectionOmniRadioSettingsOmniCheckBox, en);
                AbleCheckBoxes_ByForce_internal(FW_ChartRow.Pod1, selectionPod1OmniCheckBox, en);
                AbleCheckBoxes_ByForce_internal(FW_ChartRow.Pod1RadioSettings, selectionPod1RadioSettingsOmniCheckBox, en);
                AbleCheckBoxes_ByForce_internal(FW_ChartRow.Pod2, selectionPod2OmniCheckBox, en);
                AbleCheckBoxes_ByForce_internal(FW_ChartRow.Pod2RadioSettings, selectionPod2RadioSettingsOmniCheckBox, en);
            }
        }
        private void AbleCheckBoxes_ByForce_internal(FW_ChartRow device, OmniCheckBox box, bool en)
        {
            bool canUpdate = UpdateData.CanUpdate(device) && en;
            UpdateData.SetSelection(device, canUpdate);
            EnableControl(box, canUpdate);
            box.CheckedChanged -= selectionOmniCheckBox_CheckedChanged;
            box.Checked = canUpdate;
            box.CheckedChanged += selectionOmniCheckBox_CheckedChanged;
        }

        private void AbleCheckBoxes_Partial()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(AbleCheckBoxes_Partial));
            }
            else
            {
                AbleCheckBoxes_Partial_internal(FW_ChartRow.OmniConnect, selectionOmniConnectOmniCheckBox);
                AbleCheckBoxes_Partial_internal(FW_ChartRow.Omni, selectionOmniOmniCheckBox);
                AbleCheckBoxes_Partial_internal(FW_ChartRow.OmniRadio, selectionOmniRadioOmniCheckBox);
                AbleCheckBoxes_Partial_internal(FW_ChartRow.OmniRadioSettings, selectionOmniRadioSettingsOmniCheckBox);
                AbleCheckBoxes_Partial_internal(FW_ChartRow.Pod1, selectionPod1OmniCheckBox);
                AbleCheckBoxes_Partial_internal(FW_ChartRow.Pod1RadioSettings, selectionPod1RadioSettingsOmniCheckBox);
                AbleCheckBoxes_Partial_internal(FW_ChartRow.Pod2, selectionPod2OmniCheckBox);
                AbleCheckBoxes_Partial_internal(FW_ChartRow.Pod2RadioSettings, selectionPod2RadioSettingsOmniCheckBox);
            }
        }
        private void AbleCheckBoxes_Partial_internal(FW_ChartRow device, OmniCheckBox box)
        {
            bool canUpdate = UpdateData.CanUpdate(device);
            if (box.Enabled != canUpdate) // don't overwrite if it were the same.
                UpdateData.SetSelection(device, canUpdate);
            box.CheckedChanged -= selectionOmniCheckBox_CheckedChanged;
            EnableControlAndSetCheckedIfChanged(box, canUpdate);
            box.CheckedChanged += selectionOmniCheckBox_CheckedChanged;
        }

        private void AbleCheckBoxes_Updating()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(AbleCheckBoxes_Updating));
            }
            else
            {
                // Set them all false not matter what.
                EnableControl(selectionOmniConnectOmniCheckBox, false);
                EnableControl(selectionOmniOmniCheckBox, false);
                EnableControl(selectionOmniRadioOmniCheckBox, false);
                EnableControl(selectionOmniRadioSettingsOmniCheckBox, false);
                EnableControl(selectionPod1OmniCheckBox, false);
                EnableControl(selectionPod1RadioSettingsOmniCheckBox, false);
                EnableControl(selectionPod2OmniCheckBox, false);
                EnableControl(selectionPod2RadioSettingsOmniCheckBox, false);
            }
        }

        private void AbleMagicButtonAndSetText(UpdatesWindowDisabilityChanges change)
        {
            // This is another important function for all of the cases relating to the button. It basically makes the update button say exactly what it needs to and enables and 
            // disables what it can and cannot do. The context this function works in is explained in greater detail in the main function. In cases relating to the button,
            // the enums that this function cares about are for starting and stopping the checking and stopping updating, as well as disconnecting hardware or changing 
            // which updates that the program should proceed with doing.

            switch (change)
            {
                // This case checks which updates are available and selected, and uses this to see what the button should do.
                case UpdatesWindowDisabilityChanges.StopChecking:
                case UpdatesWindowDisabilityChanges.StopUpdating:
                case UpdatesWindowDisabilityChanges.HardwareChange:
                case UpdatesWindowDisabilityChanges.CheckedChange:
                    bool hasUpdates = UpdateData.CanUpdate_Anything();
                    bool hasUnselected = UpdateData.AreAnyUpdatesUnchecked();
                    bool areAnyChecked = UpdateData.AreAnyUpdatesChecked();
                    if (hasUpdates) // do we have updates?
                    {
                        if (hasUnselected == false) // are any of them unchecked?
                        {
                            UpdateLabel(updateOmniButton, ButtonText_UpdateAll); // no? we're going to update all
                            EnableControl(updateOmniButton, true); // let the user hit the button
                        }
                        else if (areAnyChecked == false) // if something has been unchecked, are any of them checked?
                        {
                            UpdateLabel(updateOmniButton, ButtonText_NoneSelected); // no? nothing is selected
                            EnableControl(updateOmniButton, false); // don't let the user hit the button
                        }
                        else // yes? we're going to update.
                        {
                            UpdateLabel(updateOmniButton, ButtonText_UpdateSelection); // we're going to update the selection
                            EnableControl(updateOmniButton, true); // let the user hit the button
                        }
                    }
                    else // nothing can be updated.
                    {
                        UpdateLabel(updateOmniButton, ButtonText_UpToDate); // everything is up to date
                        EnableControl(updateOmniButton, false); // don't allow the click
                    }
                    break;
                case UpdatesWindowDisabilityChanges.ServerError:
                    UpdateLabel(updateOmniButton, ButtonText_Unknown); // we got a server error
                    EnableControl(updateOmniButton, false); // don't allow the click
                    break;
                case UpdatesWindowDisabilityChanges.StartChecking:
                    UpdateLabel(updateOmniButton, ButtonText_Checking); // we're checking for updates
                    EnableControl(updateOmniButton, false); // don't allow the click
                    break;
                case UpdatesWindowDisabilityChanges.StartUpdating:
                    UpdateLabel(updateOmniButton, ButtonText_Updating); // we're updating
                    EnableControl(updateOmniButton, false); // don't allow the click
                    break;
                case UpdatesWindowDisabilityChanges.Closing:
                    EnableControl(updateOmniButton, false); // don't allow the click
                    break;
            }
        }

        #endregion
        #endregion
    }
}
