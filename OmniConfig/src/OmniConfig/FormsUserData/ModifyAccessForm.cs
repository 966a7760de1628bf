/*
 * Shows a borderless dialog that either checks the password of a locked profile or lets an
 * unfinished local profile claim a username and password that are tested against the server. The
 * constructor builds the controls and loads the localized strings. It then picks the mode from
 * currentUser.UsernamePasswordDirty and applies fonts, tooltips and text, so the strings must be
 * loaded before the mode setup and tooltips read them. Login either compares the fields with the
 * stored profile or runs OmniAPI.TestOnlineAccount on a BackgroundWorker, whose completion handler
 * updates currentUser, saves it through OmniAPI and closes. The reset link opens ResetPasswordForm
 * modally and can also close this form. The outcome is left in ReturnType and ReturnData, which
 * keep their initial values on cancel or Escape.
 */
using OmniEngine;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace OmniConfig.FormsUserData
{
    /// <summary>
    /// The form has no border (FormBorderStyle.None in InitializeComponent), so it offers no title
    /// bar to drag; Movement_MouseDown is hooked to the layout panels, labels and help icons to
    /// supply one.
    /// </summary>
    class ModifyAccessForm : CustomForm
    {
        #region Public Member Variables
        public const int WM_NCLBUTTONDOWN = 0xA1;  // These two constants are for moving the borderless form.
        public const int HT_CAPTION = 0x2;          // ^^^ ^^^
        #endregion
        #region Private Member Variables
        // Localization.
        private string UsernameText = "Username";
        /// <summary>
        /// These English defaults are each overwritten by InitializeLocalization before any control
        /// shows them.
        /// </summary>
        private string PasswordText = "Password";
        private string ResetPasswordText = "Reset Password";
        private string LoginText = "Login";
        private string SetText_ = "Set";
        private string CancelText = "Cancel";
        /// <summary>
        /// This text has two lines, and dirty mode adds 30 pixels of height to fit it; see
        /// CompleteOmniComponentInitialization.
        /// </summary>
        private string Instruction_DirtyProfile = "Please enter the valid username and password\r\nfor this profile or reset the password";
        private string Instruction_Login = "Please login to modify the selected profile";
        /// <summary>
        /// Shown by the custom tooltip on the username "?" icon; omniToolTip_Popup measures this
        /// same string to size the popup.
        /// </summary>
        private string UsernameHelpText = "Username must be between 3 and 25 characters long\nand contain only letters, numbers, and the following\nspecial characters: ` ~ ! @ # $ % ^ & * ( ) _ - + = { } [ ] | \\ : ; \" ' < > , . ?";
        private string PasswordHelpText = "Password must be between 6 and 25 characters long\nand contain only letters, spaces, numbers, and the following\nspecial characters: ` ~ ! @ # $ % ^ & * ( ) _ - + = { } [ ] | \\ : ; \" ' < > , . ?";
        private string InvalidDataText = "Invalid Data";
        private string InvalidFieldsText = "Invalid fields:";
        private string InvalidField_UsernameText = "username";
        private string InvalidField_PasswordText = "password";
        // Class variables.
        private LocalizationManager localization;
        // Font and tooltip variables.
        private Font HelpTextFont;                              // This font is used to draw the tool tip.
        private CustomFonts customFonts;                          // Custom font loader for the application.
        private OmniToolTip omniToolTip;                          // Custom tool tip that allows rich text.
        // Data variables.
        private BasicUserProfile currentUser;                   // The user currently selected and being examined.
        private OmniAPI omniAPI;                                // Omni's API class.
        // Images variables.
        private PreLoadedImages images;                         // Image object storage.
        // Command line variables.
        private CommandLineEnables clens;                       // Class that contains the results of the command line.
        // Containers.
        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel buttonTableLayoutPanel;
        // Components.
        private OmniButton loginOmniButton;
        private OmniButton cancelOmniButton;
        private OmniLabel usernameOmniLabel;
        private OmniLabel passwordOmniLabel;
        private OmniTextBox usernameOmniTextBox;
        private OmniTextBox passwordOmniTextBox;
        private System.Windows.Forms.LinkLabel resetPasswordLinkLabel;
        private OmniLabel InstructionsOmniLabel;
        private System.Windows.Forms.PictureBox usernameHelpPictureBox;
        private System.Windows.Forms.PictureBox passwordHelpPictureBox;
        // Enums.
        internal FormReturn ReturnType = FormReturn.Failure;
        #endregion
        #region Public Member Variables
        /// <summary>
        /// Set to the updated profile only on the two CloseAndSync paths; otherwise it stays null.
        /// </summary>
        internal BasicUserProfile ReturnData;
        #endregion
        #region DLL Imports
        [DllImport("user32.dll")]                          // These two DLL imports are for moving the borderless form.
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);  // ^^^ ^^^
        [DllImport("user32.dll")]                          // ^^^ ^^^
        public static extern bool ReleaseCapture();        // ^^^ ^^^
        #endregion
        #region Constructors
        /// <summary>
        /// The call order matters: InitializeComponent creates every control used afterwards, and
        /// InitializeLocalization must run before CompleteOmniComponentInitialization and
        /// SetFontsAndHelpText, which copy the instruction, button and help strings into controls
        /// and tooltips.
        /// </summary>
        internal ModifyAccessForm(CustomFonts fonts, BasicUserProfile user, OmniAPI api, PreLoadedImages ims, CommandLineEnables clen, LocalizationManager localization_in)
        {
            customFonts = fonts;
            currentUser = user;
            omniAPI = api;
            images = ims;
            clens = clen;
            localization = localization_in;
            InitializeComponent();
            InitializeLocalization();
            CompleteOmniComponentInitialization(images);
            SetFontsAndHelpText();
            SetText();
        }

        private void InitializeLocalization()
        {
            // Each key replaces the English default in the matching field; the form then uses
            // whatever GetString returns.
            UsernameText = localization.GetString("UserForm.ModifyAccess.Username");
            PasswordText = localization.GetString("UserForm.ModifyAccess.Password");
            ResetPasswordText = localization.GetString("UserForm.ModifyAccess.ResetPassword");
            LoginText = localization.GetString("UserForm.ModifyAccess.Login");
            SetText_ = localization.GetString("UserForm.ModifyAccess.Set");
            CancelText = localization.GetString("UserForm.ModifyAccess.Cancel");
            Instruction_DirtyProfile = localization.GetString("UserForm.ModifyAccess.Instruction.DirtyProfile");
            Instruction_Login = localization.GetString("UserForm.ModifyAccess.Instruction.Login");
            UsernameHelpText = localization.GetString("UserForm.ModifyAccess.Tooltip.Username");
            PasswordHelpText = localization.GetString("UserForm.ModifyAccess.Tooltip.Password");
            InvalidDataText = localization.GetString("UserForm.ModifyAccess.InvalidData");
            InvalidFieldsText = localization.GetString("UserForm.ModifyAccess.InvalidFields");
            InvalidField_UsernameText = localization.GetString("UserForm.ModifyAccess.InvalidField.Username");
            InvalidField_PasswordText = localization.GetString("UserForm.ModifyAccess.InvalidField.Password");
        }
        #endregion
        #region Private Helper Functions
        /// <summary>
        /// The login button's text is not set here, because CompleteOmniComponentInitialization has
        /// already chosen Login or Set by mode.
        /// </summary>
        private void SetText()
        {
            usernameOmniLabel.Text = UsernameText;
            passwordOmniLabel.Text = PasswordText;
            resetPasswordLinkLabel.Text = ResetPasswordText;
            cancelOmniButton.Text = CancelText;
        }
        // Sets the fonts and the text for the tooltips of the components of this user form.
        private void SetFontsAndHelpText()
        {
            // Label components.
            usernameOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            passwordOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            resetPasswordLinkLabel.Font = FormManager.OmniFont_PWResetLink(clens, customFonts);
            // Button components.
            loginOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
            cancelOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
            // Text box components.
            usernameOmniTextBox.SetFont(FormManager.OmniFont_TextStandard(clens, customFonts));
            passwordOmniTextBox.SetFont(FormManager.OmniFont_TextStandard(clens, customFonts));
            // This help text is for the "?" pictures beside the username and password fields.
            omniToolTip = new OmniToolTip();
            // Draw and Popup are both handled so that the tooltip is painted and sized with
            // HelpTextFont, not the tooltip's default font.
            omniToolTip.Draw += omniToolTip_Draw;
            omniToolTip.Popup += omniToolTip_Popup;
            // Associate the tooltips with targets using the custom tooltip.
            omniToolTip.SetToolTip(usernameHelpPictureBox, UsernameHelpText);
            omniToolTip.SetToolTip(passwordHelpPictureBox, PasswordHelpText);
            // Precreate the Help Text font.
            HelpTextFont = FormManager.OmniFont_MouseOver(clens, customFonts);
        }
        // Move the borderless window around with the mouse.
        private void Movement_MouseDown(object sender, MouseEventArgs e)
        {
            // ReleaseCapture drops the mouse capture the control took on the press, and
            // WM_NCLBUTTONDOWN with HT_CAPTION makes Windows treat the press as one on a title
            // bar, so it starts a native window drag.
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }
        // Some fields setup with this method that are unique to this form.
        private void CompleteOmniComponentInitialization(PreLoadedImages images)
        {
            // Set the images on the picture boxes.
            usernameHelpPictureBox.Image = images.QUESTION_MARK;
            passwordHelpPictureBox.Image = images.QUESTION_MARK;
            // Hook in the appropriate events from components in the form.
            usernameOmniTextBox.KeyDown += keyDown;
            passwordOmniTextBox.KeyDown += keyDown;
            resetPasswordLinkLabel.PreviewKeyDown += previewKeyDown;
            loginOmniButton.PreviewKeyDown += previewKeyDown;
            cancelOmniButton.PreviewKeyDown += previewKeyDown;
            // Both fields share one handler that caps their length at BasicUserProfile.MaxLength.
            usernameOmniTextBox.TextChanged += dataEntryTextBox_TextChanged;
            passwordOmniTextBox.TextChanged += dataEntryTextBox_TextChanged;
            // Mask the characters typed into the password field.
            passwordOmniTextBox.PasswordTextBox = true;
            // Set the Username to the name of the passed-in user profile.
            usernameOmniTextBox.Text = currentUser.Name;
            // The user might have made a profile locally, but not finished it, in that case they can
            // choose a username and chose a password to become an online blanket profile.  The app will
            // go to the server and see if those credentials are valid, and if so, the profile will be linked.
            if (currentUser.UsernamePasswordDirty)
            {
                InstructionsOmniLabel.Text = Instruction_DirtyProfile;
                usernameOmniTextBox.Enabled = true;
                loginOmniButton.Text = SetText_;
                // Focus goes to the password because the username is already filled in; the
                // designer gives the password box TabIndex 0 for the same starting point.
                passwordOmniTextBox.Focus();
                // With no border, Height equals the client height, so 240 becomes 270. The
                // instructions row is the only percent row, so it takes all 30 pixels: the
                // absolute rows sum to 200, so the row grows from 40 to 70 and fits the two-line
                // dirty-profile text.
                Height += 30; // Make the window bigger to accomodate the instructions.
            }
            // In this case, a full fledged online profile is being examined and ModifyAccess
            // has been called on it because it is locked.  The username is fixed and the user
            // has to enter the matching password to continue.
            else
            {
                InstructionsOmniLabel.Text = Instruction_Login;
                // A locked online profile keeps its name fixed; only the password is checked.
                usernameOmniTextBox.Enabled = false;
                loginOmniButton.Text = LoginText;
            }
        }
        // Closes the form without any changes.
        private void cancelOmniButton_Click(object sender, EventArgs e)
        {
            // ReturnType keeps its initial Failure, so closing here reports no change.
            Close();
        }
        // When keys are pressed, find out if it's enter or escape, and if so, close the form correctly with the appropriate results.
        private void keyDown(object sender, KeyEventArgs e)
        {
            // Enter acts exactly like clicking Login and Escape like Cancel; the handlers receive
            // null sender and args and do not read them.
            if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Return)) loginOmniButton_Click(null, null);
            else if (e.KeyCode == Keys.Escape) cancelOmniButton_Click(null, null);
        }
        // This method is used to handle any textchange events on the associated custom form to keep the size of the components fall inside a valid range.
        private void dataEntryTextBox_TextChanged(object sender, EventArgs e)
        {
            // The sender must be a TextBox, or this cast throws.
            TextBox box = (TextBox)sender;
            // The caret position is saved because assigning Text resets the selection.
            var curPos = box.SelectionStart;
            // Example: with a limit of N, pasting text of N+3 characters keeps the first N. Text
            // that is already within the limit is written back unchanged, so the reassignment
            // below cannot keep cutting.
            var text = box.Text;
            // Cut the text back to the maximum allowable length if it exceeds it.
            if (text.Length > BasicUserProfile.MaxLength) text = text.Substring(0, BasicUserProfile.MaxLength);
            // Reset the text back to the corrected value, and set the cursor position back to where it was before the change.
            box.Text = text;
            box.SelectionStart = curPos;
        }
        // Custom keydown method for the components on the form.
        private void previewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) cancelOmniButton_Click(null, null);
        }
        // This draw method explains how to draw the custom tooltips on the form.
        private void omniToolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            // A new DrawToolTipEventArgs is built only to swap in HelpTextFont; the other values
            // are copied from the incoming event.
            var args = new DrawToolTipEventArgs(e.Graphics, e.AssociatedWindow, e.AssociatedControl, e.Bounds, e.ToolTipText, omniToolTip.BackColor, omniToolTip.ForeColor, HelpTextFont);
            args.DrawBackground();
            args.DrawBorder();
            args.DrawText(TextFormatFlags.TextBoxControl | TextFormatFlags.VerticalCenter);
        }
        // Popup events for the tooltips.
        private void omniToolTip_Popup(object sender, PopupEventArgs e)
        {
            string message = string.Empty;
            // Only the two help icons get a custom size; any other control returns early and keeps
            // the default size.
            if (e.AssociatedControl == usernameHelpPictureBox) message = UsernameHelpText;
            else if (e.AssociatedControl == passwordHelpPictureBox) message = PasswordHelpText;
            else return;
            e.ToolTipSize = TextRenderer.MeasureText(message, HelpTextFont);
            // The measured text size gets 5 extra pixels in each direction for the border and
            // padding, so text measuring 300x40 gives a 305x45 tooltip.
            e.ToolTipSize = new Size(e.ToolTipSize.Width + 5, e.ToolTipSize.Height + 5);
        }
        // ResetPasswordLinkLabel fires this method when the reset password link label is clicked, it brings up
        // the reset password form for the entered username.
        private void resetPasswordLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var username = usernameOmniTextBox.Text;
            // The username is checked against the profile regex before any reset starts, so the
            // reset form always receives a well-formed name.
            bool validInput = Regex.IsMatch(username, BasicUserProfile.GetUserNameRegex());
            if (!validInput)
            {
                OmniMessageBox.Show_DownloadProfile_ResetPWUsernameError(customFonts, this, clens, localization);
                return;
            }
            ResetPasswordForm modifyAccessForm = new ResetPasswordForm(customFonts, omniAPI, username, images, clens, localization);
            modifyAccessForm.StartPosition = FormStartPosition.CenterParent;
            // This form is hidden while the modal reset dialog runs and shown again after
            // ShowDialog returns, whatever the outcome.
            Hide();
            modifyAccessForm.ShowDialog(this);
            Show();
            // if the user created a new account, then it needs to be linked and this dialog should close
            if (modifyAccessForm.ReturnUsername != string.Empty && modifyAccessForm.ReturnPassword != string.Empty)
            {
                currentUser.Name = modifyAccessForm.ReturnUsername;
                currentUser.Password = modifyAccessForm.ReturnPassword;
                // The new credentials are saved through OmniAPI before the form closes with
                // CloseAndSync.
                omniAPI.SetUserData(currentUser);
                ReturnData = currentUser;
                ReturnType = FormReturn.CloseAndSync;
                Close();
            }
        }
        // Just in case you can't decipher the method name; this creates an online user with a
        // username and password if the user is valid, and then syncs it.
        private void loginOmniButton_Click(object sender, EventArgs e)
        {
            // if it's a dirty profile, then use the user and pass to set it to login
            if (currentUser.UsernamePasswordDirty)
            {
                // check that the username and password match the requirements
                var username = usernameOmniTextBox.Text;
                // VerifyDataFields shows its own message on failure, so this path only returns.
                if (!VerifyDataFields()) return;
                // if the username has been changed, and the new one is taken
                if (currentUser.Name != username && omniAPI.UserNameIsTaken(username))
                {
                    if (omniAPI.IsOnlineAccount(username))
                        OmniMessageBox.Show_DownloadProfile_AlreadyDownloaded(customFonts, this, clens, localization);
                    else
                        OmniMessageBox.Show_DownloadProfile_NameUsedByLocal(customFonts, this, clens, localization);
                }
                else
                {
                    // Controls are disabled for the whole server test so that the field values
                    // cannot change before TestAccount_Completed reads them again.
                    AbleControls(false);
                    // online access
                    BackgroundWorker testAccountThread = new BackgroundWorker();
                    testAccountThread.DoWork += TestAccount_AsyncCall;
                    testAccountThread.RunWorkerCompleted += TestAccount_Completed;
                    // The field values are packed into a Tuple because RunWorkerAsync takes one
                    // argument; TestAccount_AsyncCall unpacks it on the worker thread.
                    testAccountThread.RunWorkerAsync(Tuple.Create(usernameOmniTextBox.Text, passwordOmniTextBox.Text));
                }
            }
            else
            {
                // A locked profile is unlocked by matching both fields exactly against the stored
                // name and password, with no server call.
                if (usernameOmniTextBox.Text == currentUser.Name && passwordOmniTextBox.Text == currentUser.Password)
                {
                    // Continue tells the caller the profile was unlocked without changes to sync.
                    ReturnType = FormReturn.Continue;
                    Close();
                }
                else
                {
                    OmniMessageBox.Show_DownloadProfile_Invalid(customFonts, this, clens, localization);
                }
            }
        }
        /// <summary>
        /// Runs on a worker thread and touches no controls; the result is handed to
        /// TestAccount_Completed through e.Result.
        /// </summary>
        private void TestAccount_AsyncCall(object sender, DoWorkEventArgs e)
        {
            var data = (Tuple<string, string>)e.Argument;
            e.Result = omniAPI.TestOnlineAccount(data.Item1, data.Item2);
        }
        /// <summary>
        /// BackgroundWorker raises this on the thread that started the worker, here the UI thread,
        /// so controls can be used directly.
        /// </summary>
        private void TestAccount_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            var result = (TestUsernamePasswordResult)e.Result;
            // Three outcomes: a network issue and any result other than Success leave the form
            // open for another attempt, while Success saves and closes.
            if (result == TestUsernamePasswordResult.NetworkIssue)
            {
                OmniMessageBox.Show_FileServerError(customFonts, this, clens, localization);
            }
            else if (result == TestUsernamePasswordResult.Success)
            {
                OmniMessageBox.Show_TestProfile_Success(customFonts, this, clens, localization);
                // assign everything to the class data
                var username = usernameOmniTextBox.Text;
                var password = passwordOmniTextBox.Text;
                // The name is applied and RenameUser called only when it changed, so keeping the
                // same name skips the rename.
                if (username != currentUser.Name)
                {
                    currentUser.Name = username;
                    omniAPI.RenameUser(username);
                }
                if (password != currentUser.Password) currentUser.Password = password;
                // Clearing the flag makes the profile a normal online one, so a later open of this
                // form uses login mode.
                currentUser.UsernamePasswordDirty = false;
                // close this form when the user is confirmed to exist on the server, and the back-end assets for an online account are created
                // the caller will call single sync on the updated profile so the server can download it
                omniAPI.SetUserData(currentUser);
                ReturnData = currentUser;
                ReturnType = FormReturn.CloseAndSync;
                Close();
            }
            else
            {
                OmniMessageBox.Show_TestProfile_Failure(customFonts, this, clens, localization);
            }
            // Controls are re-enabled on every path, even after Close on success.
            AbleControls(true);
        }
        private void AbleControls(bool enable)
        {
            // Calls from another thread are re-posted to the UI thread with the same argument,
            // then this call returns so controls are touched on the UI thread only.
            if (this.InvokeRequired)
            {
                Invoke(new Action<bool>(AbleControls), new object[] { enable });
                return;
            }
            // The wait cursor is set for the whole application, not just this form, while controls
            // are disabled.
            Application.UseWaitCursor = !enable;
            usernameOmniTextBox.Enabled = enable;
            passwordOmniTextBox.Enabled = enable;
            resetPasswordLinkLabel.Enabled = enable;
            cancelOmniButton.Enabled = enable;
            loginOmniButton.Enabled = enable;
        }
        // verify that the currently entered data is acceptable and valid.
        // Return Type: True or False, if there is an error it is shown in a message box.
        private bool VerifyDataFields()
        {
            // create local data copies to validate
            bool validUsername = Regex.IsMatch(usernameOmniTextBox.Text, BasicUserProfile.GetUserNameRegex());
            bool validPassword = Regex.IsMatch(passwordOmniTextBox.Text, BasicUserProfile.GetPasswordRegex());
            // Both fields are checked first so one message can list every invalid field.
            if (!validUsername || !validPassword)
            {
                string message = string.Format("{0} ", InvalidFieldsText);
                if (!validUsername) message += string.Format("{0}, ", InvalidField_UsernameText);
                if (!validPassword) message += string.Format("{0}, ", InvalidField_PasswordText);
                // Each listed field ends in ", ", so the last two characters are cut. Example:
                // both invalid gives "Invalid fields: username, password, ", trimmed to "Invalid
                // fields: username, password"; only the password gives "Invalid fields: password".
                message = message.Substring(0, message.Length - 2);
                OmniMessageBox.Show(message, InvalidDataText, customFonts, clens, localization, this, MessageBoxButtons.OK);
                return false;
            }
            return true;
        }
        #endregion
        #region Private Components
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region Dispose
        /// <summary>
        /// Disposes the component container when one exists, then lets the base form release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Windows Form Designer generated code
        /// <summary>
        /// Builds a 5-column, 7-row grid. The columns are a 20 margin, 150 for labels, the rest for
        /// text boxes, 40 for help icons and a 20 margin. The rows are 20, the instructions (the
        /// only percent row), 40 username, 40 password, 30 reset link, 50 buttons and 20. The
        /// nested button grid spans three columns, 588 wide: its absolute columns take 248, so 65%
        /// and 35% of the remaining 340 give 221 and 119. After the 4-pixel margins on each side,
        /// those match the 213 and 111 button widths. The password box has TabIndex 0, so focus
        /// starts there.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.passwordHelpPictureBox = new System.Windows.Forms.PictureBox();
            this.usernameHelpPictureBox = new System.Windows.Forms.PictureBox();
            this.buttonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.loginOmniButton = new OmniButton();
            this.cancelOmniButton = new OmniButton();
            this.usernameOmniLabel = new OmniLabel();
            this.passwordOmniLabel = new OmniLabel();
            this.usernameOmniTextBox = new OmniTextBox();
            this.passwordOmniTextBox = new OmniTextBox();
            this.resetPasswordLinkLabel = new System.Windows.Forms.LinkLabel();
            this.InstructionsOmniLabel = new OmniLabel();
            this.mainTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.passwordHelpPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.usernameHelpPictureBox)).BeginInit();
            this.buttonTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.mainTableLayoutPanel.ColumnCount = 5;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.Controls.Add(this.passwordHelpPictureBox, 3, 3);
            this.mainTableLayoutPanel.Controls.Add(this.usernameHelpPictureBox, 3, 2);
            this.mainTableLayoutPanel.Controls.Add(this.buttonTableLayoutPanel, 1, 5);
            this.mainTableLayoutPanel.Controls.Add(this.usernameOmniLabel, 1, 2);
            this.mainTableLayoutPanel.Controls.Add(this.passwordOmniLabel, 1, 3);
            this.mainTableLayoutPanel.Controls.Add(this.usernameOmniTextBox, 2, 2);
            this.mainTableLayoutPanel.Controls.Add(this.passwordOmniTextBox, 2, 3);
            this.mainTableLayoutPanel.Controls.Add(this.resetPasswordLinkLabel, 2, 4);
            this.mainTableLayoutPanel.Controls.Add(this.InstructionsOmniLabel, 1, 1);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 7;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(628, 240);
            this.mainTableLayoutPanel.TabIndex = 8;
            this.mainTableLayoutPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // passwordHelpPictureBox
            // 
            this.passwordHelpPictureBox.Location = new System.Drawing.Point(570, 102);
            this.passwordHelpPictureBox.Margin = new System.Windows.Forms.Padding(2);
            this.passwordHelpPictureBox.Name = "passwordHelpPictureBox";
            this.passwordHelpPictureBox.Size = new System.Drawing.Size(36, 36);
            this.passwordHelpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.passwordHelpPictureBox.TabIndex = 11;
            this.passwordHelpPictureBox.TabStop = false;
            this.passwordHelpPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // usernameHelpPictureBox
            // 
            this.usernameHelpPictureBox.Location = new System.Drawing.Point(570, 62);
            this.usernameHelpPictureBox.Margin = new System.Windows.Forms.Padding(2);
            this.usernameHelpPictureBox.Name = "usernameHelpPictureBox";
            this.usernameHelpPictureBox.Size = new System.Drawing.Size(36, 36);
            this.usernameHelpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.usernameHelpPictureBox.TabIndex = 10;
            this.usernameHelpPictureBox.TabStop = false;
            this.usernameHelpPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // buttonTableLayoutPanel
            // 
            this.buttonTableLayoutPanel.ColumnCount = 5;
            this.mainTableLayoutPanel.SetColumnSpan(this.buttonTableLayoutPanel, 3);
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.buttonTableLayoutPanel.Controls.Add(this.loginOmniButton, 1, 0);
            this.buttonTableLayoutPanel.Controls.Add(this.cancelOmniButton, 3, 0);
            this.buttonTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTableLayoutPanel.Location = new System.Drawing.Point(20, 170);
            this.buttonTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonTableLayoutPanel.Name = "buttonTableLayoutPanel";
            this.buttonTableLayoutPanel.RowCount = 1;
            this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.buttonTableLayoutPanel.Size = new System.Drawing.Size(588, 50);
            this.buttonTableLayoutPanel.TabIndex = 9;
            this.buttonTableLayoutPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // loginOmniButton
            // 
            this.loginOmniButton.AutoSize = true;
            this.loginOmniButton.BackColor = System.Drawing.Color.Transparent;
            this.loginOmniButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loginOmniButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.loginOmniButton.Font = new System.Drawing.Font("Lato Black", 10F, System.Drawing.FontStyle.Bold);
            this.loginOmniButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.loginOmniButton.Location = new System.Drawing.Point(84, 4);
            this.loginOmniButton.Margin = new System.Windows.Forms.Padding(4);
            this.loginOmniButton.Name = "loginOmniButton";
            this.loginOmniButton.Size = new System.Drawing.Size(213, 42);
            this.loginOmniButton.TabIndex = 2;
            this.loginOmniButton.TabStop = true;
            this.loginOmniButton.Text = "Login";
            this.loginOmniButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.loginOmniButton.Click += new System.EventHandler(this.loginOmniButton_Click);
            // 
            // cancelOmniButton
            // 
            this.cancelOmniButton.AutoSize = true;
            this.cancelOmniButton.BackColor = System.Drawing.Color.Transparent;
            this.cancelOmniButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cancelOmniButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cancelOmniButton.Font = new System.Drawing.Font("Lato Black", 10F, System.Drawing.FontStyle.Bold);
            this.cancelOmniButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.cancelOmniButton.Location = new System.Drawing.Point(385, 4);
            this.cancelOmniButton.Margin = new System.Windows.Forms.Padding(4);
            this.cancelOmniButton.Name = "cancelOmniButton";
            this.cancelOmniButton.Size = new System.Drawing.Size(111, 42);
            this.cancelOmniButton.TabIndex = 3;
            this.cancelOmniButton.TabStop = true;
            this.cancelOmniButton.Text = "Cancel";
            this.cancelOmniButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cancelOmniButton.Click += new System.EventHandler(this.cancelOmniButton_Click);
            // 
            // usernameOmniLabel
            // 
            this.usernameOmniLabel.AutoSize = true;
            this.usernameOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.usernameOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usernameOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.usernameOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.usernameOmniLabel.Location = new System.Drawing.Point(20, 60);
            this.usernameOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.usernameOmniLabel.Name = "usernameOmniLabel";
            this.usernameOmniLabel.Size = new System.Drawing.Size(150, 40);
            this.usernameOmniLabel.TabIndex = 6;
            this.usernameOmniLabel.Text = "Username";
            this.usernameOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.usernameOmniLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // passwordOmniLabel
            // 
            this.passwordOmniLabel.AutoSize = true;
            this.passwordOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.passwordOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.passwordOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.passwordOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.passwordOmniLabel.Location = new System.Drawing.Point(20, 100);
            this.passwordOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.passwordOmniLabel.Name = "passwordOmniLabel";
            this.passwordOmniLabel.Size = new System.Drawing.Size(150, 40);
            this.passwordOmniLabel.TabIndex = 7;
            this.passwordOmniLabel.Text = "Password";
            this.passwordOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.passwordOmniLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // usernameOmniTextBox
            // 
            this.usernameOmniTextBox.BackColor = System.Drawing.Color.Transparent;
            this.usernameOmniTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usernameOmniTextBox.Location = new System.Drawing.Point(170, 66);
            this.usernameOmniTextBox.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.usernameOmniTextBox.Name = "usernameOmniTextBox";
            this.usernameOmniTextBox.Padding = new System.Windows.Forms.Padding(3);
            this.usernameOmniTextBox.Size = new System.Drawing.Size(398, 28);
            this.usernameOmniTextBox.TabIndex = 4;
            // 
            // passwordOmniTextBox
            // 
            this.passwordOmniTextBox.BackColor = System.Drawing.Color.Transparent;
            this.passwordOmniTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.passwordOmniTextBox.Location = new System.Drawing.Point(170, 106);
            this.passwordOmniTextBox.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.passwordOmniTextBox.Name = "passwordOmniTextBox";
            this.passwordOmniTextBox.Padding = new System.Windows.Forms.Padding(3);
            this.passwordOmniTextBox.Size = new System.Drawing.Size(398, 28);
            this.passwordOmniTextBox.TabIndex = 0;
            // 
            // resetPasswordLinkLabel
            // 
            this.resetPasswordLinkLabel.ActiveLinkColor = System.Drawing.Color.White;
            this.resetPasswordLinkLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.resetPasswordLinkLabel.AutoSize = true;
            this.resetPasswordLinkLabel.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.resetPasswordLinkLabel.Font = new System.Drawing.Font("Lato", 9F);
            this.resetPasswordLinkLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.resetPasswordLinkLabel.Location = new System.Drawing.Point(173, 146);
            this.resetPasswordLinkLabel.Name = "resetPasswordLinkLabel";
            this.resetPasswordLinkLabel.Size = new System.Drawing.Size(113, 18);
            this.resetPasswordLinkLabel.TabIndex = 1;
            this.resetPasswordLinkLabel.TabStop = true;
            this.resetPasswordLinkLabel.Text = "Reset Password";
            this.resetPasswordLinkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.resetPasswordLinkLabel.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.resetPasswordLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.resetPasswordLinkLabel_LinkClicked);
            // 
            // InstructionsOmniLabel
            // 
            this.InstructionsOmniLabel.AutoSize = true;
            this.InstructionsOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.mainTableLayoutPanel.SetColumnSpan(this.InstructionsOmniLabel, 3);
            this.InstructionsOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InstructionsOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.InstructionsOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.InstructionsOmniLabel.Location = new System.Drawing.Point(20, 20);
            this.InstructionsOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.InstructionsOmniLabel.Name = "InstructionsOmniLabel";
            this.InstructionsOmniLabel.Size = new System.Drawing.Size(588, 40);
            this.InstructionsOmniLabel.TabIndex = 5;
            this.InstructionsOmniLabel.Text = "This is an instruction.";
            this.InstructionsOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.InstructionsOmniLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // ModifyAccessForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(628, 240);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ModifyAccessForm";
            this.Text = "Omni Connect - Login";
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.passwordHelpPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.usernameHelpPictureBox)).EndInit();
            this.buttonTableLayoutPanel.ResumeLayout(false);
            this.buttonTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
