using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace OmniConfig.FormsUserData
{
    public class DownloadUserForm : CustomForm
    {
        #region Movement Stuffs
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        #endregion

        #region Localization
        string UsernameText = "Username";
        string PasswordText = "Password";
        string ResetPasswordText = "Reset Password";
        string DownloadProfileText = "Download Profile";
        string CancelText = "Cancel";
        string UsernameHelpText = "Username must be between 3 and 25 characters long\nand contain only letters, numbers, and the following\nspecial characters: ` ~ ! @ # $ % ^ & * ( ) _ - + = { } [ ] | \\ : ; \" ' < > , . ?";
        string PasswordHelpText = "Password must be between 6 and 25 characters long\nand contain only letters, spaces, numbers, and the following\nspecial characters: ` ~ ! @ # $ % ^ & * ( ) _ - + = { } [ ] | \\ : ; \" ' < > , . ?";
        string ErrorText = "Error";
        string InvalidDataText = "Invalid Data";
        string InvalidFieldsText = "Invalid fields:";
        string InvalidField_UsernameText = "username";
        string InvalidField_PasswordText = "password";

        OmniEngine.LocalizationManager localization;

        private void InitializeLocalization()
        {
            UsernameText = localization.GetString("UserForm.Download.Username");
            PasswordText = localization.GetString("UserForm.Download.Password");
            ResetPasswordText = localization.GetString("UserForm.Download.ResetPassword");
            DownloadProfileText = localization.GetString("UserForm.Download.DownloadProfile");
            CancelText = localization.GetString("UserForm.Download.Cancel");
            UsernameHelpText = localization.GetString("UserForm.Download.Tooltip.Username");
            PasswordHelpText = localization.GetString("UserForm.Download.Tooltip.Password");
            ErrorText = localization.GetGenericErrorString(62);
            InvalidDataText = localization.GetString("UserForm.Download.InvalidData");
            InvalidFieldsText = localization.GetString("UserForm.Download.InvalidFields");
            InvalidField_UsernameText = localization.GetString("UserForm.Download.InvalidField.Username");
            InvalidField_PasswordText = localization.GetString("UserForm.Download.InvalidField.Password");
        }
        private void SetText()
        {
            usernameOmniLabel.Text = UsernameText;
            passwordOmniLabel.Text = PasswordText;
            resetPasswordLinkLabel.Text = ResetPasswordText;
            downloadProfileOmniButton.Text = DownloadProfileText;
            cancelOmniButton.Text = CancelText;
        }
        #endregion

        #region Fonts and Help Text
        Font HelpTextFont;

        void SetFontsAndHelpText()
        {
            usernameOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            passwordOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            resetPasswordLinkLabel.Font = FormManager.OmniFont_PWResetLink(clens, customFonts);
            downloadProfileOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
            cancelOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);

            usernameOmniTextBox.SetFont(FormManager.OmniFont_TextStandard(clens, customFonts));
            passwordOmniTextBox.SetFont(FormManager.OmniFont_TextStandard(clens, customFonts));
            
            omniToolTip = new OmniToolTip();
            omniToolTip.Draw += new DrawToolTipEventHandler(omniToolTip_Draw);
            omniToolTip.Popup += new PopupEventHandler(omniToolTip_Popup);
            omniToolTip.SetToolTip(usernameHelpPictureBox, UsernameHelpText);
            omniToolTip.SetToolTip(passwordHelpPictureBox, PasswordHelpText);
            
            HelpTextFont = FormManager.OmniFont_MouseOver(clens, customFonts);
        }
        #endregion

        #region Events
        private void Movement_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }
        #endregion
        
        #region Initialization
        // Instantiated dependency from parent.
        OmniEngine.CustomFonts customFonts;
        OmniEngine.OmniAPI omniAPI;
        PreLoadedImages images;
        OmniEngine.CommandLineEnables clens;

        // This is the newly downloaded's AccountData.
        internal OmniEngine.BasicUserProfile ReturnData;

        OmniToolTip omniToolTip;

        /// <summary>
        /// Method called when all of the content of the window
        /// has been set up for functionality. This assigns images to
        /// pictureBoxes and sets up certain event handlers needed for interaction.
        /// </summary>
        /// <param name="images">PreLoadedImages struct for images in program to use.</param>
        private void CompleteOmniComponentInitialization(PreLoadedImages images)
        {
            // Assign preloaded images.
            usernameHelpPictureBox.Image = images.QUESTION_MARK;
            passwordHelpPictureBox.Image = images.QUESTION_MARK;

            // Assign form's event handlers for enter key.
            usernameOmniTextBox.KeyDown += keyDown;
            passwordOmniTextBox.KeyDown += keyDown;

            // Assign some form's event handlers for escape key.
            resetPasswordLinkLabel.PreviewKeyDown += previewKeyDown_escOnly;
            downloadProfileOmniButton.PreviewKeyDown += previewKeyDown_escOnly;
            cancelOmniButton.PreviewKeyDown += previewKeyDown_escOnly;

            // Assign textbox textChanged handler for keeping text within the allowed length.
            usernameOmniTextBox.TextChanged += dataEntryTextBox_TextChanged;
            passwordOmniTextBox.TextChanged += dataEntryTextBox_TextChanged;

            // Hide password.
            passwordOmniTextBox.PasswordTextBox = true;
        }

        /// <summary>
        /// This is the constructor. It assigns the references to the main objects that were already
        /// set up and also handles setting heavy stuff such as the fonts to the buttons and
        /// other components that are standardized, as opposed to window-specific components.
        /// </summary>
        /// <param name="fonts">Custom fonts used by the program.</param>
        /// <param name="api">API used to download and store user profiles.</param>
        /// <param name="im">PreLoadedImages struct for images in program to use.</param>
        /// <param name="clen">Command line options.</param>
        /// <param name="localization_in">Localization manager for the form's texts.</param>
        internal DownloadUserForm
            (
            OmniEngine.CustomFonts fonts,
            OmniEngine.OmniAPI api,
            PreLoadedImages im,
            OmniEngine.CommandLineEnables clen,
            OmniEngine.LocalizationManager localization_in
            )
        {
            this.customFonts = fonts;
            this.omniAPI = api;
            this.images = im;
            this.clens = clen;
            this.localization = localization_in;

            InitializeComponent();

            CompleteOmniComponentInitialization(this.images);
            InitializeLocalization();
            SetFontsAndHelpText();
            SetText();
        }
        #endregion

        #region OmniComponent Events
        /// <summary>
        /// This is a simple close OmniForm.
        /// </summary>
        private void cancelOmniButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// This handles the 'enter' key being pressed and handles that
        /// the download button is clicked. This is supposed to simulate the
        /// interpretation that the button is the main focus of the window.
        /// This simulation trigger indpendent of whether the button is focused
        /// also aids in keeping the code smaller and prettier.
        /// The 'escape' key cancels the operation.
        /// </summary>
        private void keyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
                downloadProfileOmniButton_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                cancelOmniButton_Click(null, null);
        }
        private void dataEntryTextBox_TextChanged(object sender, EventArgs e)
        {
            // Attempt to maintain cursor.
            TextBox box = (TextBox)sender;
            int StoredPosition = box.SelectionStart;

            // Maintain length.
            int Limit = OmniEngine.BasicUserProfile.MaxLength;
            string CurrentText = box.Text;
            if (CurrentText.Length > Limit) CurrentText = CurrentText.Substring(0, Limit);
            box.Text = CurrentText;

            // Attempt to restore cursor.
            box.SelectionStart = StoredPosition;
        }
        private void previewKeyDown_escOnly(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) cancelOmniButton_Click(null, null);
        }
        private void omniToolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            DrawToolTipEventArgs args = new DrawToolTipEventArgs(e.Graphics, e.AssociatedWindow, e.AssociatedControl, e.Bounds, e.ToolTipText, omniToolTip.BackColor, omniToolTip.ForeColor, HelpTextFont);
            args.DrawBackground();
            args.DrawBorder();
            args.DrawText(TextFormatFlags.TextBoxControl | TextFormatFlags.VerticalCenter);
        }
        private void omniToolTip_Popup(object sender, PopupEventArgs e)
        {
            string text;
            if (e.AssociatedControl == usernameHelpPictureBox)
            {
                // Set our text.
                text = UsernameHelpText;
            }
            else if (e.AssociatedControl == passwordHelpPictureBox)
            {
                // Set our text.
                text = PasswordHelpText;
            }
            else return;

            // Calculate text size.
            e.ToolTipSize = TextRenderer.MeasureText(text, HelpTextFont);
            e.ToolTipSize = new Size(e.ToolTipSize.Width + 5, e.ToolTipSize.Height + 5);
        }
        #endregion

        #region Form Events
        /// <summary>
        /// This handles the link label that opens the password reset form.
        /// </summary>
        private void resetPasswordLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Validate username field to know username being passed for reset.
            string username = usernameOmniTextBox.Text;
            bool username_pass = Regex.IsMatch(username, OmniEngine.BasicUserProfile.GetUserNameRegex());

            if (!username_pass)
            {
                // Just show a reminder for the user username.
                OmniMessageBox.Show_DownloadProfile_ResetPWUsernameError(customFonts, this, clens, localization);
            }
            else
            {
                // Create form and set it up.
                ResetPasswordForm form = new ResetPasswordForm(customFonts, omniAPI, username, images, clens, localization);
                form.StartPosition = FormStartPosition.CenterParent;

                // Link the two forms (conceptually).
                this.Hide();
                form.ShowDialog(this);
                this.Show();

                // Once this has returned, fill fields and assume user wants to download the profile.
                if (form.ReturnUsername != string.Empty && form.ReturnPassword != string.Empty)
                {
                    usernameOmniTextBox.Text = form.ReturnUsername;
                    passwordOmniTextBox.Text = form.ReturnPassword;

                    downloadProfileOmniButton_Click(null, null);
                }
            }
        }

        /// <summary>
        /// This downloads an online account by confirming the entered data is valid and then
        /// starting the download through the omniAPI in the background.
        /// </summary>
        private void downloadProfileOmniButton_Click(object sender, EventArgs e)
        {
            // Get the data from the boxes.
            string username = usernameOmniTextBox.Text;
            string password = passwordOmniTextBox.Text;

            // If the username is taken, show an error once again.
            if (omniAPI.UserNameIsTaken(username))
            {
                // Show different errors.
                if (omniAPI.IsOnlineAccount(username))
                    OmniMessageBox.Show_DownloadProfile_AlreadyDownloaded(customFonts, this, clens, localization);
                else
                    OmniMessageBox.Show_DownloadProfile_NameUsedByLocal(customFonts, this, clens, localization);

                // Log.
                omniAPI.WriteToFile_IOI_Message("User profile creation error, Online_Download: name already taken: " + username);

                return;
            }

            try
            {
                // Validate the typed data.
                if (VerifyDataFields())
                    AbleControls(false);
                else
                {
                    omniAPI.WriteToFile_IOI_Message("User profile creation error, Online_Download: Invalid Data");
                    return;
                }

                // Log.
                omniAPI.WriteToFile_IOI_Message("User profile creation attempt, Online_Download: " + username);

                // Begin asynchronous call.
                BackgroundWorker DownloadWorker = new BackgroundWorker();
                DownloadWorker.DoWork += DownloadAccount_AsyncCall;
                DownloadWorker.RunWorkerCompleted += DownloadAccount_Completed;
                DownloadWorker.RunWorkerAsync(new Tuple<string, string>(username, password));
            }
            catch (Exception exc)
            {
                AbleControls(true);

                // Log.
                omniAPI.WriteToFile_IOI_Message("User profile creation error, Online_Download: " + exc.Message);

                // Let the user know what happened.
                OmniMessageBox.Show(exc.Message, ErrorText, customFonts, clens, localization, this, MessageBoxButtons.OK);
            }
        }
        private void DownloadAccount_AsyncCall(object sender, DoWorkEventArgs e)
        {
            // Extract argument.
            Tuple<string, string> args = (Tuple<string, string>)e.Argument;

            // Call the other api and assign result resultant.
            e.Result = omniAPI.DownloadOnlineAccount(args.Item1, args.Item2);
        }
        /// <summary>
        /// At the completion of the asynchronous account download operation, continue operations.
        /// </summary>
        private void DownloadAccount_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            Tuple<string, OmniEngine.BasicUserProfile> results = (Tuple<string, OmniEngine.BasicUserProfile>)e.Result;
            if (results.Item1 != "OK")
                omniAPI.WriteToFile_IOI_Message("User profile creation error, Online_Download: " + results.Item1);

            // Check for invalid account or server error.
            if (results.Item1 == "Unauthorized")
                OmniMessageBox.Show_DownloadProfile_Invalid(customFonts, this, clens, localization);
            else if (results.Item1 == "NetworkError")
                OmniMessageBox.Show_DownloadProfile_NetworkError(customFonts, this, clens, localization);
            else if (results.Item1 == "PartialNetworkError")
                OmniMessageBox.Show_DownloadProfile_PartialNetworkError(customFonts, this, clens, localization);
            else if (results.Item1 == "IncompleteProfileError")
            {
                // This means there's some data there, but probably verified_email is false.
                // So, download user, but print message later.
                if (results.Item2 != null)
                    if (results.Item2.IsVerified())
                        OmniMessageBox.Show_DownloadProfile_IncompleteProfileError(customFonts, this, clens, localization);
            }

            // Return to allowing functionality to form.
            AbleControls(true);

            // Close form when completed and return user profile to parent.
            if (results.Item2 != null)
            {
                // Log.
                omniAPI.WriteToFile_IOI_Message("User profile creation success, Online_Download");

                ReturnData = results.Item2;
                if (!results.Item2.IsVerified())
                    OmniMessageBox.Show_VerificationEmailMessage_Downloaded(results.Item2.Email, customFonts, this, clens, localization);

                this.Close();
            }
            else
                omniAPI.WriteToFile_IOI_Message("User profile creation failure, Online_Download");
        }
        private void AbleControls(bool enable)
        {
            // Check if we're invoking from another thread.
            if (this.InvokeRequired)
            {
                // Reinvoke this method but on the UI thread and wait until it has finished.
                this.Invoke(new Action<bool>(AbleControls), enable);
            }
            else
            {
                Application.UseWaitCursor = !enable;
                usernameOmniTextBox.Enabled = enable;
                passwordOmniTextBox.Enabled = enable;
                resetPasswordLinkLabel.Enabled = enable;
                cancelOmniButton.Enabled = enable;
                downloadProfileOmniButton.Enabled = enable;
            }
        }
        /// <summary>
        /// This method handles the validity check for the data entry fields. 
        /// If it is invalid in a particular field, pump an error box.
        /// </summary>
        private bool VerifyDataFields()
        {
            bool username_pass = Regex.IsMatch(usernameOmniTextBox.Text, OmniEngine.BasicUserProfile.GetUserNameRegex());
            bool password_pass = Regex.IsMatch(passwordOmniTextBox.Text, OmniEngine.BasicUserProfile.GetPasswordRegex());

            // If any of the data is invalid, pump a messagebox.
            if (!username_pass | !password_pass)
            {
                // String listing invalid fields.
                string InvalidIndicators = string.Format("{0} ", InvalidFieldsText);

                // Show message based on what's invalid.
                // Just set some strings to be concatenated.
                if (!username_pass) InvalidIndicators += string.Format("{0}, ", InvalidField_UsernameText);
                if (!password_pass) InvalidIndicators += string.Format("{0}, ", InvalidField_PasswordText);

                InvalidIndicators = InvalidIndicators.Substring(0, InvalidIndicators.Length - 2);

                OmniMessageBox.Show(InvalidIndicators, InvalidDataText, customFonts, clens, localization, this, MessageBoxButtons.OK);

                // If any failure, invalid.
                return false;
            }
            else return true;
        }
        #endregion

        #region Cleaning Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.passwordHelpPictureBox = new System.Windows.Forms.PictureBox();
            this.usernameHelpPictureBox = new System.Windows.Forms.PictureBox();
            this.buttonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.downloadProfileOmniButton = new OmniButton();
            this.cancelOmniButton = new OmniButton();
            this.usernameOmniLabel = new OmniLabel();
            this.passwordOmniLabel = new OmniLabel();
            this.usernameOmniTextBox = new OmniTextBox();
            this.passwordOmniTextBox = new OmniTextBox();
            this.resetPasswordLinkLabel = new System.Windows.Forms.LinkLabel();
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
            this.mainTableLayoutPanel.Controls.Add(this.passwordHelpPictureBox, 3, 2);
            this.mainTableLayoutPanel.Controls.Add(this.usernameHelpPictureBox, 3, 1);
            this.mainTableLayoutPanel.Controls.Add(this.buttonTableLayoutPanel, 1, 4);
            this.mainTableLayoutPanel.Controls.Add(this.usernameOmniLabel, 1, 1);
            this.mainTableLayoutPanel.Controls.Add(this.passwordOmniLabel, 1, 2);
            this.mainTableLayoutPanel.Controls.Add(this.usernameOmniTextBox, 2, 1);
            this.mainTableLayoutPanel.Controls.Add(this.passwordOmniTextBox, 2, 2);
            this.mainTableLayoutPanel.Controls.Add(this.resetPasswordLinkLabel, 2, 3);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 6;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(628, 200);
            this.mainTableLayoutPanel.TabIndex = 8;
            this.mainTableLayoutPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // passwordHelpPictureBox
            // 
            this.passwordHelpPictureBox.Location = new System.Drawing.Point(570, 62);
            this.passwordHelpPictureBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.passwordHelpPictureBox.Name = "passwordHelpPictureBox";
            this.passwordHelpPictureBox.Size = new System.Drawing.Size(36, 36);
            this.passwordHelpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.passwordHelpPictureBox.TabIndex = 9;
            this.passwordHelpPictureBox.TabStop = false;
            this.passwordHelpPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // usernameHelpPictureBox
            // 
            this.usernameHelpPictureBox.Location = new System.Drawing.Point(570, 22);
            this.usernameHelpPictureBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.usernameHelpPictureBox.Name = "usernameHelpPictureBox";
            this.usernameHelpPictureBox.Size = new System.Drawing.Size(36, 36);
            this.usernameHelpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.usernameHelpPictureBox.TabIndex = 8;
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
            this.buttonTableLayoutPanel.Controls.Add(this.downloadProfileOmniButton, 1, 0);
            this.buttonTableLayoutPanel.Controls.Add(this.cancelOmniButton, 3, 0);
            this.buttonTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTableLayoutPanel.Location = new System.Drawing.Point(20, 130);
            this.buttonTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonTableLayoutPanel.Name = "buttonTableLayoutPanel";
            this.buttonTableLayoutPanel.RowCount = 1;
            this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.buttonTableLayoutPanel.Size = new System.Drawing.Size(588, 50);
            this.buttonTableLayoutPanel.TabIndex = 7;
            this.buttonTableLayoutPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // downloadProfileOmniButton
            // 
            this.downloadProfileOmniButton.AutoSize = true;
            this.downloadProfileOmniButton.BackColor = System.Drawing.Color.Transparent;
            this.downloadProfileOmniButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.downloadProfileOmniButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.downloadProfileOmniButton.Font = new System.Drawing.Font("Lato Black", 10F, System.Drawing.FontStyle.Bold);
            this.downloadProfileOmniButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.downloadProfileOmniButton.Location = new System.Drawing.Point(84, 4);
            this.downloadProfileOmniButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.downloadProfileOmniButton.Name = "downloadProfileOmniButton";
            this.downloadProfileOmniButton.Size = new System.Drawing.Size(213, 42);
            this.downloadProfileOmniButton.TabIndex = 3;
            this.downloadProfileOmniButton.TabStop = true;
            this.downloadProfileOmniButton.Text = "Download Profile";
            this.downloadProfileOmniButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.downloadProfileOmniButton.Click += new System.EventHandler(this.downloadProfileOmniButton_Click);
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
            this.cancelOmniButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cancelOmniButton.Name = "cancelOmniButton";
            this.cancelOmniButton.Size = new System.Drawing.Size(111, 42);
            this.cancelOmniButton.TabIndex = 4;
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
            this.usernameOmniLabel.Font = new Font("Lato", 10.0f);
            this.usernameOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.usernameOmniLabel.Location = new System.Drawing.Point(20, 20);
            this.usernameOmniLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.usernameOmniLabel.Name = "usernameOmniLabel";
            this.usernameOmniLabel.Size = new System.Drawing.Size(150, 40);
            this.usernameOmniLabel.TabIndex = 5;
            this.usernameOmniLabel.Text = "Username";
            this.usernameOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.usernameOmniLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // passwordOmniLabel
            // 
            this.passwordOmniLabel.AutoSize = true;
            this.passwordOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.passwordOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.passwordOmniLabel.Font = new Font("Lato", 10.0f);
            this.passwordOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.passwordOmniLabel.Location = new System.Drawing.Point(20, 60);
            this.passwordOmniLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.passwordOmniLabel.Name = "passwordOmniLabel";
            this.passwordOmniLabel.Size = new System.Drawing.Size(150, 40);
            this.passwordOmniLabel.TabIndex = 6;
            this.passwordOmniLabel.Text = "Password";
            this.passwordOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.passwordOmniLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // usernameOmniTextBox
            // 
            this.usernameOmniTextBox.BackColor = System.Drawing.Color.Transparent;
            this.usernameOmniTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usernameOmniTextBox.Location = new System.Drawing.Point(170, 26);
            this.usernameOmniTextBox.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.usernameOmniTextBox.Name = "usernameOmniTextBox";
            this.usernameOmniTextBox.Padding = new System.Windows.Forms.Padding(3);
            this.usernameOmniTextBox.Size = new System.Drawing.Size(398, 28);
            this.usernameOmniTextBox.TabIndex = 0;
            // 
            // passwordOmniTextBox
            // 
            this.passwordOmniTextBox.BackColor = System.Drawing.Color.Transparent;
            this.passwordOmniTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.passwordOmniTextBox.Location = new System.Drawing.Point(170, 66);
            this.passwordOmniTextBox.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.passwordOmniTextBox.Name = "passwordOmniTextBox";
            this.passwordOmniTextBox.Padding = new System.Windows.Forms.Padding(3);
            this.passwordOmniTextBox.Size = new System.Drawing.Size(398, 28);
            this.passwordOmniTextBox.TabIndex = 1;
            // 
            // resetPasswordLinkLabel
            // 
            this.resetPasswordLinkLabel.ActiveLinkColor = System.Drawing.Color.White;
            this.resetPasswordLinkLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.resetPasswordLinkLabel.AutoSize = true;
            this.resetPasswordLinkLabel.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.resetPasswordLinkLabel.Font = new Font("Lato", 9f);
            this.resetPasswordLinkLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.resetPasswordLinkLabel.Location = new System.Drawing.Point(173, 106);
            this.resetPasswordLinkLabel.Name = "resetPasswordLinkLabel";
            this.resetPasswordLinkLabel.Size = new System.Drawing.Size(113, 18);
            this.resetPasswordLinkLabel.TabIndex = 2;
            this.resetPasswordLinkLabel.TabStop = true;
            this.resetPasswordLinkLabel.Text = "Reset Password";
            this.resetPasswordLinkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.resetPasswordLinkLabel.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.resetPasswordLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.resetPasswordLinkLabel_LinkClicked);
            // 
            // DownloadUserForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(628, 200);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DownloadUserForm";
            this.Text = "Omni Connect - Download User";
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.passwordHelpPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.usernameHelpPictureBox)).EndInit();
            this.buttonTableLayoutPanel.ResumeLayout(false);
            this.buttonTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel buttonTableLayoutPanel;
        private OmniButton downloadProfileOmniButton;
        private OmniButton cancelOmniButton;
        private OmniLabel usernameOmniLabel;
        private OmniLabel passwordOmniLabel;
        private OmniTextBox usernameOmniTextBox;
        private OmniTextBox passwordOmniTextBox;
        private System.Windows.Forms.LinkLabel resetPasswordLinkLabel;
        private System.Windows.Forms.PictureBox usernameHelpPictureBox;
        private System.Windows.Forms.PictureBox passwordHelpPictureBox;
    }
}
