/*
 * Builds the password reset window, fills it with localized text and fonts, and drives two server
 * calls, each on a BackgroundWorker so the window keeps responding. When the window is shown,
 * input is locked while the reset key is requested. If that request fails, the form closes; if it
 * succeeds, input is unlocked. Reset validates the fields, then sends the password and trimmed key
 * on a second worker. Its completion either stores the return values and closes, or shows an error
 * and unlocks input for another try.
 */
using OmniEngine;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace OmniConfig.FormsUserData
{
    /// <summary>
    /// Password reset for an online profile. On opening, the server is asked to e-mail a reset key
    /// for the username; the user then enters that key and a new password. Callers read
    /// ReturnUsername and ReturnPassword after it closes: both stay empty unless the reset
    /// succeeded.
    /// </summary>
    class ResetPasswordForm : CustomForm
    {
        #region Private Member Variables
        // Localization.
        private string TitleText = "Reset Password";
        /// <summary>
        /// SetText formats this text with the username as its only argument, so a localized
        /// replacement may use {0} but not {1}, which would make string.Format throw a
        /// FormatException.
        /// </summary>
        private string InstructionText = "A reset key was sent to the e-mail address of \"{0}\".\r\nEnter the key and a new password.";
        private string ResetKeyText = "Reset Key";
        private string PasswordText = "New Password";
        private string ConfirmPasswordText = "Confirm Password";
        private string ResetButtonText = "Reset";
        private string CancelText = "Cancel";
        /// <summary>
        /// InvalidDataText is the caption of the validation message box, and the two InvalidField_
        /// texts are the field names joined into its list.
        /// </summary>
        private string InvalidDataText = "Invalid Data";
        private string InvalidFieldsText = "Invalid fields:";
        private string InvalidField_ResetKeyText = "reset key";
        private string InvalidField_PasswordText = "password";
        // Class variables.
        private LocalizationManager localization;
        private CustomFonts customFonts;
        private OmniAPI omniAPI;
        private CommandLineEnables clens;
        /// <summary>
        /// The same username is used for the key request, for the reset call and as ReturnUsername,
        /// and it never changes while the form is open.
        /// </summary>
        private string username;
        // Components.
        private OmniBorderedPanel mainOmniBorderedPanel;
        private OmniTableLayoutPanel mainOmniTableLayoutPanel;
        private OmniTableLayoutPanel buttonOmniTableLayoutPanel;
        private OmniLabel titleOmniLabel;
        private OmniLabel instructionOmniLabel;
        private OmniLabel resetKeyOmniLabel;
        private OmniLabel passwordOmniLabel;
        private OmniLabel confirmPasswordOmniLabel;
        private OmniTextBox resetKeyOmniTextBox;
        private OmniTextBox passwordOmniTextBox;
        private OmniTextBox confirmPasswordOmniTextBox;
        private OmniButton resetOmniButton;
        private OmniButton cancelOmniButton;
        #endregion
        #region Public Member Variables
        internal string ReturnUsername = string.Empty;
        internal string ReturnPassword = string.Empty;
        #endregion

        #region Constructors
        internal ResetPasswordForm(CustomFonts fonts, OmniAPI api, string username_in, PreLoadedImages ims, CommandLineEnables clen, LocalizationManager localization_in)
        {
            customFonts = fonts;
            omniAPI = api;
            username = username_in;
            clens = clen;
            localization = localization_in;

            // InitializeComponent must run first because SetText and SetFonts write to the
            // controls it creates. InitializeLocalization must run before SetText, so that the
            // localized strings, not the field defaults, reach the labels.
            InitializeComponent();
            InitializeLocalization();
            SetText();
            SetFonts();
        }

        private void InitializeLocalization()
        {
            TitleText = localization.GetString("UserForm.ResetPassword.Title");
            InstructionText = localization.GetString("UserForm.ResetPassword.Instruction");
            ResetKeyText = localization.GetString("UserForm.ResetPassword.ResetKey");
            PasswordText = localization.GetString("UserForm.ResetPassword.Password");
            ConfirmPasswordText = localization.GetString("UserForm.ResetPassword.ConfirmPassword");
            ResetButtonText = localization.GetString("UserForm.ResetPassword.Reset");
            CancelText = localization.GetString("UserForm.ResetPassword.Cancel");
            InvalidDataText = localization.GetString("UserForm.ResetPassword.InvalidData");
            InvalidFieldsText = localization.GetString("UserForm.ResetPassword.InvalidFields");
            InvalidField_ResetKeyText = localization.GetString("UserForm.ResetPassword.InvalidField.ResetKey");
            InvalidField_PasswordText = localization.GetString("UserForm.ResetPassword.InvalidField.Password");
        }
        #endregion

        #region Private Helper Functions
        private void SetText()
        {
            titleOmniLabel.Text = TitleText;
            // The instruction names the account the key goes to, e.g. "... of \"jane\".".
            instructionOmniLabel.Text = string.Format(InstructionText, username);
            resetKeyOmniLabel.Text = ResetKeyText;
            passwordOmniLabel.Text = PasswordText;
            confirmPasswordOmniLabel.Text = ConfirmPasswordText;
            resetOmniButton.Text = ResetButtonText;
            cancelOmniButton.Text = CancelText;
        }

        private void SetFonts()
        {
            // The fonts are chosen by FormManager from the command-line switches and the custom
            // fonts, so the Lato title font set in InitializeComponent is replaced here.
            titleOmniLabel.Font = FormManager.OmniFont_Title(clens, customFonts);
            instructionOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            resetKeyOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            passwordOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            confirmPasswordOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            resetKeyOmniTextBox.SetFont(FormManager.OmniFont_TextStandard(clens, customFonts));
            passwordOmniTextBox.SetFont(FormManager.OmniFont_TextStandard(clens, customFonts));
            confirmPasswordOmniTextBox.SetFont(FormManager.OmniFont_TextStandard(clens, customFonts));
            resetOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
            cancelOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
        }

        /// <summary>
        /// Input is locked while a server call runs, so a second click cannot start another one.
        /// </summary>
        private void AbleControls(bool en)
        {
            // Cancel is not in this list, so the form can still be closed while a call runs.
            EnableControl(resetKeyOmniTextBox, en);
            EnableControl(passwordOmniTextBox, en);
            EnableControl(confirmPasswordOmniTextBox, en);
            EnableControl(resetOmniButton, en);
        }

        private bool VerifyDataFields()
        {
            // The key only has to be non-blank after trimming. The password is matched untrimmed
            // against the profile password pattern.
            bool validResetKey = resetKeyOmniTextBox.Text.Trim() != string.Empty;
            bool validPassword = Regex.IsMatch(passwordOmniTextBox.Text, BasicUserProfile.GetPasswordRegex());
            if (!validResetKey || !validPassword)
            {
                // Each failing field adds its name and ", ". If both fields fail, the text is
                // "Invalid fields: reset key, password, ", and the Substring cuts it to "Invalid
                // fields: reset key, password". At least one name is always added in this branch,
                // so the cut never removes part of the prefix.
                string message = string.Format("{0} ", InvalidFieldsText);
                if (!validResetKey) message += string.Format("{0}, ", InvalidField_ResetKeyText);
                if (!validPassword) message += string.Format("{0}, ", InvalidField_PasswordText);
                // Drops the trailing ", " of the last field.
                message = message.Substring(0, message.Length - 2);
                OmniMessageBox.Show(message, InvalidDataText, customFonts, clens, localization, this, MessageBoxButtons.OK);
                return false;
            }
            // The confirmation is compared only after both fields pass, so at most one message box
            // appears per click.
            if (passwordOmniTextBox.Text != confirmPasswordOmniTextBox.Text)
            {
                OmniMessageBox.Show_CreateProfile_PasswordsDontMatch(customFonts, this, clens, localization);
                return false;
            }
            return true;
        }
        #endregion

        #region Events
        /// <summary>
        /// The key is requested once the window shows; without it there is nothing to enter, so a
        /// failed request reports the server error and closes the form.
        /// </summary>
        private void ResetPasswordForm_Shown(object sender, EventArgs e)
        {
            AbleControls(false);
            BackgroundWorker sendKeyWorker = new BackgroundWorker();
            // The worker result is the bool from SendResetPasswordKey, which the completion
            // handler casts back.
            sendKeyWorker.DoWork += (s, args) => { args.Result = omniAPI.SendResetPasswordKey(username); };
            sendKeyWorker.RunWorkerCompleted += SendResetPasswordKey_Completed;
            sendKeyWorker.RunWorkerAsync();
        }

        private void SendResetPasswordKey_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error is checked first because reading Result on a worker that threw raises an
            // exception instead of returning a value.
            if (e.Error != null || !(bool)e.Result)
            {
                OmniMessageBox.Show_FileServerError(customFonts, this, clens, localization);
                Close();
                return;
            }
            // Input is unlocked only after the key has been sent, and focus moves to the key box
            // because the key is the next thing the user types.
            AbleControls(true);
            resetKeyOmniTextBox.Focus();
        }

        private void resetOmniButton_Click(object sender, EventArgs e)
        {
            // When validation fails, the method returns before AbleControls(false), so the fields
            // stay editable for correction.
            if (!VerifyDataFields()) return;

            AbleControls(false);
            BackgroundWorker resetWorker = new BackgroundWorker();
            resetWorker.DoWork += ResetPassword_AsyncCall;
            resetWorker.RunWorkerCompleted += ResetPassword_Completed;
            // The values are read here, on the UI thread, because DoWork must not touch controls.
            resetWorker.RunWorkerAsync(Tuple.Create(passwordOmniTextBox.Text, resetKeyOmniTextBox.Text.Trim()));
        }

        private void ResetPassword_AsyncCall(object sender, DoWorkEventArgs e)
        {
            var data = (Tuple<string, string>)e.Argument;
            // Item1 of the argument is the password and Item2 is the key, in the order built in
            // the click handler. The password is passed back in the result so the completion
            // handler can return the exact value that was sent.
            e.Result = Tuple.Create(omniAPI.ResetPassword(username, data.Item1, data.Item2), data.Item1);
        }

        private void ResetPassword_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            var result = (Tuple<TestUsernamePasswordResult, string>)e.Result;
            if (result.Item1 == TestUsernamePasswordResult.Success)
            {
                ReturnUsername = username;
                ReturnPassword = result.Item2;
                Close();
                return;
            }

            // NetworkIssue shows the server error box, and every other non-success result shows
            // the reset failure box. Both paths unlock input so the user can retry.
            if (result.Item1 == TestUsernamePasswordResult.NetworkIssue)
                OmniMessageBox.Show_FileServerError(customFonts, this, clens, localization);
            else
                OmniMessageBox.Show_ResetPassword_Failure(customFonts, this, clens, localization);
            AbleControls(true);
        }

        private void cancelOmniButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void keyDown(object sender, KeyEventArgs e)
        {
            // Return goes through the same click handler, so it is validated in the same way as a
            // mouse click. The handler ignores the null sender and arguments.
            if (e.KeyCode == Keys.Return) resetOmniButton_Click(null, null);
            else if (e.KeyCode == Keys.Escape) cancelOmniButton_Click(null, null);
        }

        /// <summary>
        /// This handler is attached only to the two buttons and handles only Escape. Return is
        /// handled through the text boxes' KeyDown.
        /// </summary>
        private void previewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) cancelOmniButton_Click(null, null);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// The main table has 20-pixel margin columns and rows around a 170-pixel label column and
        /// a field column that takes the remaining width. The instruction row takes the remaining
        /// height. The buttons sit in the last two thirds of the button panel, leaving the first
        /// third empty.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainOmniBorderedPanel = new OmniBorderedPanel();
            this.mainOmniTableLayoutPanel = new OmniTableLayoutPanel();
            this.buttonOmniTableLayoutPanel = new OmniTableLayoutPanel();
            this.titleOmniLabel = new OmniLabel();
            this.instructionOmniLabel = new OmniLabel();
            this.resetKeyOmniLabel = new OmniLabel();
            this.passwordOmniLabel = new OmniLabel();
            this.confirmPasswordOmniLabel = new OmniLabel();
            this.resetKeyOmniTextBox = new OmniTextBox();
            this.passwordOmniTextBox = new OmniTextBox();
            this.confirmPasswordOmniTextBox = new OmniTextBox();
            this.resetOmniButton = new OmniButton();
            this.cancelOmniButton = new OmniButton();
            this.SuspendLayout();
            // 
            // mainOmniTableLayoutPanel
            // 
            this.mainOmniTableLayoutPanel.ColumnCount = 4;
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170F));
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.mainOmniTableLayoutPanel.RowCount = 8;
            this.mainOmniTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.mainOmniTableLayoutPanel.Controls.Add(this.titleOmniLabel, 1, 1);
            this.mainOmniTableLayoutPanel.Controls.Add(this.instructionOmniLabel, 1, 2);
            this.mainOmniTableLayoutPanel.Controls.Add(this.resetKeyOmniLabel, 1, 3);
            this.mainOmniTableLayoutPanel.Controls.Add(this.resetKeyOmniTextBox, 2, 3);
            this.mainOmniTableLayoutPanel.Controls.Add(this.passwordOmniLabel, 1, 4);
            this.mainOmniTableLayoutPanel.Controls.Add(this.passwordOmniTextBox, 2, 4);
            this.mainOmniTableLayoutPanel.Controls.Add(this.confirmPasswordOmniLabel, 1, 5);
            this.mainOmniTableLayoutPanel.Controls.Add(this.confirmPasswordOmniTextBox, 2, 5);
            this.mainOmniTableLayoutPanel.Controls.Add(this.buttonOmniTableLayoutPanel, 1, 6);
            this.mainOmniTableLayoutPanel.SetColumnSpan(this.titleOmniLabel, 2);
            this.mainOmniTableLayoutPanel.SetColumnSpan(this.instructionOmniLabel, 2);
            this.mainOmniTableLayoutPanel.SetColumnSpan(this.buttonOmniTableLayoutPanel, 2);
            // 
            // buttonOmniTableLayoutPanel
            // 
            this.buttonOmniTableLayoutPanel.ColumnCount = 3;
            this.buttonOmniTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.buttonOmniTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.buttonOmniTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.buttonOmniTableLayoutPanel.RowCount = 1;
            this.buttonOmniTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.buttonOmniTableLayoutPanel.Controls.Add(this.resetOmniButton, 1, 0);
            this.buttonOmniTableLayoutPanel.Controls.Add(this.cancelOmniButton, 2, 0);
            // 
            // text boxes
            // 
            this.passwordOmniTextBox.PasswordTextBox = true;
            this.confirmPasswordOmniTextBox.PasswordTextBox = true;
            this.resetKeyOmniTextBox.KeyDown += new KeyEventHandler(this.keyDown);
            this.passwordOmniTextBox.KeyDown += new KeyEventHandler(this.keyDown);
            this.confirmPasswordOmniTextBox.KeyDown += new KeyEventHandler(this.keyDown);
            // 
            // buttons
            // 
            this.resetOmniButton.Click += new EventHandler(this.resetOmniButton_Click);
            this.resetOmniButton.PreviewKeyDown += new PreviewKeyDownEventHandler(this.previewKeyDown);
            this.cancelOmniButton.Click += new EventHandler(this.cancelOmniButton_Click);
            this.cancelOmniButton.PreviewKeyDown += new PreviewKeyDownEventHandler(this.previewKeyDown);
            // 
            // titleOmniLabel
            // 
            this.titleOmniLabel.Font = new Font("Lato", 12F, FontStyle.Bold);
            // 
            // mainOmniBorderedPanel
            // 
            this.mainOmniBorderedPanel.Controls.Add(this.mainOmniTableLayoutPanel);
            // 
            // ResetPasswordForm
            // 
            this.AutoScaleDimensions = new SizeF(120F, 120F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.Black;
            this.ClientSize = new Size(560, 330);
            this.Controls.Add(this.mainOmniBorderedPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "ResetPasswordForm";
            this.ShowInTaskbar = false;
            this.Text = "Omni Connect - Reset Password";
            this.Shown += new EventHandler(this.ResetPasswordForm_Shown);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
