/*
 * Collects the details for a new online account in a borderless window and submits them through
 * the OmniAPI in the background. The constructor stores its services and builds the designer
 * controls. It then wires images, handlers and the default imperial height and weight, and loads
 * localized strings before they are pushed into tooltips and labels. Create (or Enter in an input)
 * checks whether the name is taken, validates the fields, disables the inputs and hands a filled
 * BasicUserProfile to a BackgroundWorker; the completion handler re-enables the inputs, reports
 * known error codes and, on success, stores the profile in ReturnData and closes. Toggling Metric
 * converts the chosen values into the other unit system, and presses on the body or labels drag
 * the window.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using OmniCommon;
using OmniEngine;

namespace OmniConfig
{
    namespace FormsUserData
    {
        public partial class NewOnlineUserForm : CustomForm
        {
            /// <summary>
            /// Dependencies are stored before anything else because later steps read them:
            /// CompleteOmniComponentInitialization fills the combo boxes through localization, and
            /// SetFontsAndHelpText builds fonts from clens and customFonts.
            /// </summary>
            internal NewOnlineUserForm(CustomFonts fonts, OmniAPI api, PreLoadedImages images, CommandLineEnables clen, LocalizationManager localization_in)
            {
                customFonts = fonts;
                omniAPI = api;
                clens = clen;
                localization = localization_in;

                InitializeComponent();

                CompleteOmniComponentInitialization(images);

                // InitializeLocalization must run before SetFontsAndHelpText, because SetToolTip
                // is handed the help strings as they stand at that moment; swapping the two would
                // leave the tooltips on the built-in English defaults. SetText likewise copies the
                // strings once, so later changes to the fields do not reach the labels.
                InitializeLocalization();
                SetFontsAndHelpText();
                SetText();
            }

            #region private members helping form to move

            /// <summary>
            /// Win32 message for a left button press in a window's non-client area, and the
            /// hit-test code for the title bar; sent together they make Windows start a title-bar
            /// drag.
            /// </summary>
            public const int WM_NCLBUTTONDOWN = 161;
            public const int HT_CAPTION = 0x2;

            /// <summary>
            /// Imported from user32 for Movement_MouseDown; their return values are not checked
            /// there.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("user32.dll")]
            public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

            [System.Runtime.InteropServices.DllImport("user32.dll")]
            public static extern bool ReleaseCapture();

            #endregion

            #region Misc

            #region private informational variables

            #region static localized strings

#pragma warning disable 0414

            string UsernameText = "Username";
            string EmailText = "Email Address";
            string Email2Text = "Email Address Again";
            string PasswordText = "Passsword";
            string Password2Text = "Password Again";
            string CountryText = "Country";
            string StateText = "State";
            string ZipcodeText = "Zipcode";
            string HeightText = "Height";
            string WeightText = "Weight";
            string MetricText = "Metric";
            string RequiredFieldText = "*";
            string RequiredFieldText_WithWords = "*Required Field";
            string CreateProfileText = "Create Profile";
            string CancelText = "Cancel";
            string UsernameHelpText = "Username must be between 3 and 25 characters long\nand contain only letters, numbers, and the following\nspecial characters: ` ~ ! @ # $ % ^ & * ( ) _ - + = { } [ ] | \\ : ; \" ' < > , . ?";
            string EmailAddressHelpText = "A verification email will be sent to this address";
            string PasswordHelpText = "Password must be between 6 and 25 characters long\nand contain only letters, spaces, numbers, and the following\nspecial characters: ` ~ ! @ # $ % ^ & * ( ) _ - + = { } [ ] | \\ : ; \" ' < > , . ?";
            string CountryHelpText = "Country must be between 0 and 60 characters long\nand contain only letters";
            string StateHelpText = "State must be between 0 and 60 characters long\nand contain only letters";
            string ZipcodeHelpText = "Zipcode must be either empty or between 3 and 20 characters long\nand contain only letters, spaces, numbers, and the following\nspecial characters: - \\";
            string WeightHelpText = "Used for calorie calculations";
            string ErrorText = "Error";

            string InvalidDataText = "Invalid Data";
            string InvalidFieldsText = "Invalid fields:";
            string InvalidField_UsernameText = "username";
            string InvalidField_PasswordText = "password";
            string InvalidField_EmailText = "email";
            string InvalidField_CountryText = "country";
            string InvalidField_StateText = "state";
            string InvalidField_ZipcodeText = "zip code";

#pragma warning restore 0414

            #endregion

            /// <summary>
            /// Font for tooltip text, assigned at the end of SetFontsAndHelpText and read by both
            /// omniToolTip_Draw and omniToolTip_Popup, so the size measured at popup matches the
            /// text drawn.
            /// </summary>
            Font HelpTextFont;

            LocalizationManager localization;
            CustomFonts customFonts;
            CommandLineEnables clens;
            OmniAPI omniAPI;

            /// <summary>
            /// Only CreateAccount_Completed assigns this, when the API returns a profile; closing
            /// through Cancel or Escape before that leaves it null.
            /// </summary>
            internal BasicUserProfile ReturnData;

            /// <summary>
            /// Created in SetFontsAndHelpText and shared by the seven help picture boxes.
            /// </summary>
            OmniToolTip omniToolTip;

            /// <summary>
            /// Replaces each default with the localized string for its key; ErrorText instead comes
            /// from a numbered generic error string.
            /// </summary>
            private void InitializeLocalization()
            {
                UsernameText = localization.GetString("UserForm.NewOnline.Username");
                EmailText = localization.GetString("UserForm.NewOnline.Email");
                Email2Text = localization.GetString("UserForm.NewOnline.EmailAgain");
                PasswordText = localization.GetString("UserForm.NewOnline.Password");
                Password2Text = localization.GetString("UserForm.NewOnline.PasswordAgain");
                CountryText = localization.GetString("UserForm.NewOnline.Country");
                StateText = localization.GetString("UserForm.NewOnline.State");
                ZipcodeText = localization.GetString("UserForm.NewOnline.Zipcode");
                HeightText = localization.GetString("UserForm.NewOnline.Height");
                WeightText = localization.GetString("UserForm.NewOnline.Weight");
                MetricText = localization.GetString("UserForm.NewOnline.Metric");
                RequiredFieldText = localization.GetString("UserForm.NewOnline.Required");
                RequiredFieldText_WithWords = localization.GetString("UserForm.NewOnline.RequiredWithExplanation");
                CreateProfileText = localization.GetString("UserForm.NewOnline.CreateProfile");
                CancelText = localization.GetString("UserForm.NewOnline.Cancel");
                UsernameHelpText = localization.GetString("UserForm.NewOnline.Tooltip.Username");
                EmailAddressHelpText = localization.GetString("UserForm.NewOnline.Tooltip.Email");
                PasswordHelpText = localization.GetString("UserForm.NewOnline.Tooltip.Password");
                CountryHelpText = localization.GetString("UserForm.NewOnline.Tooltip.Country");
                StateHelpText = localization.GetString("UserForm.NewOnline.Tooltip.State");
                ZipcodeHelpText = localization.GetString("UserForm.NewOnline.Tooltip.Zipcode");
                WeightHelpText = localization.GetString("UserForm.NewOnline.Tooltip.Weight");
                ErrorText = localization.GetGenericErrorString(66);
                InvalidDataText = localization.GetString("UserForm.NewOnline.InvalidData");
                InvalidFieldsText = localization.GetString("UserForm.NewOnline.InvalidFields");
                InvalidField_UsernameText = localization.GetString("UserForm.NewOnline.InvalidField.Username");
                InvalidField_PasswordText = localization.GetString("UserForm.NewOnline.InvalidField.Password");
                InvalidField_EmailText = localization.GetString("UserForm.NewOnline.InvalidField.Email");
                InvalidField_CountryText = localization.GetString("UserForm.NewOnline.InvalidField.Country");
                InvalidField_StateText = localization.GetString("UserForm.NewOnline.InvalidField.State");
                InvalidField_ZipcodeText = localization.GetString("UserForm.NewOnline.InvalidField.Zipcode");
            }

            /// <summary>
            /// Overrides the texts the designer set with the localized ones; the first required
            /// label gets the long explanation and the seven others the short marker.
            /// </summary>
            private void SetText()
            {
                usernameOmniLabel.Text = UsernameText;
                emailAddressOmniLabel.Text = EmailText;
                emailAddressAgainOmniLabel.Text = Email2Text;
                passwordOmniLabel.Text = PasswordText;
                passwordAgainOmniLabel.Text = Password2Text;
                countryOmniLabel.Text = CountryText;
                stateOmniLabel.Text = StateText;
                zipcodeOmniLabel.Text = ZipcodeText;
                heightOmniLabel.Text = HeightText;
                weightOmniLabel.Text = WeightText;
                metricOmniCheckBox.Text = MetricText;
                createAccountOmniButton.Text = CreateProfileText;
                cancelOmniButton.Text = CancelText;
                requiredOmniLabel0.Text = RequiredFieldText_WithWords;
                requiredOmniLabel1.Text = RequiredFieldText;
                requiredOmniLabel2.Text = RequiredFieldText;
                requiredOmniLabel3.Text = RequiredFieldText;
                requiredOmniLabel4.Text = RequiredFieldText;
                requiredOmniLabel5.Text = RequiredFieldText;
                requiredOmniLabel6.Text = RequiredFieldText;
                requiredOmniLabel7.Text = RequiredFieldText;
            }

            #endregion

            #region OmniComponent Helpers
            
            /// <summary>
            /// Each call asks FormManager for a font built from the command-line settings and the
            /// custom font set. Labels, combo boxes and the checkbox take it through Font, the Omni
            /// text boxes through SetFont; required markers use the italic variant and the two
            /// buttons the button variant.
            /// </summary>
            private void SetFontsAndHelpText()
            {
                // Set the fonts.
                usernameOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
                emailAddressOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
                emailAddressAgainOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
                passwordOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
                passwordAgainOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
                countryOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
                stateOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
                zipcodeOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
                heightOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
                weightOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
                createAccountOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
                cancelOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
                usernameOmniTextBox.SetFont(FormManager.OmniFont_TextStandard(clens, customFonts));
                emailAddressOmniTextBox.SetFont(FormManager.OmniFont_TextStandard(clens, customFonts));
                emailAddressAgainOmniTextBox.SetFont(FormManager.OmniFont_TextStandard(clens, customFonts));
                passwordOmniTextBox.SetFont(FormManager.OmniFont_TextStandard(clens, customFonts));
                passwordAgainOmniTextBox.SetFont(FormManager.OmniFont_TextStandard(clens, customFonts));
                countryOmniTextBox.SetFont(FormManager.OmniFont_TextStandard(clens, customFonts));
                stateOmniTextBox.SetFont(FormManager.OmniFont_TextStandard(clens, customFonts));
                zipcodeOmniTextBox.SetFont(FormManager.OmniFont_TextStandard(clens, customFonts));
                heightMajorOmniComboBox.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
                heightMinorOmniComboBox.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
                weightOmniComboBox.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
                metricOmniCheckBox.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
                requiredOmniLabel0.Font = FormManager.OmniFont_TextItalic(clens, customFonts);
                requiredOmniLabel1.Font = FormManager.OmniFont_TextItalic(clens, customFonts);
                requiredOmniLabel2.Font = FormManager.OmniFont_TextItalic(clens, customFonts);
                requiredOmniLabel3.Font = FormManager.OmniFont_TextItalic(clens, customFonts);
                requiredOmniLabel4.Font = FormManager.OmniFont_TextItalic(clens, customFonts);
                requiredOmniLabel5.Font = FormManager.OmniFont_TextItalic(clens, customFonts);
                requiredOmniLabel6.Font = FormManager.OmniFont_TextItalic(clens, customFonts);
                requiredOmniLabel7.Font = FormManager.OmniFont_TextItalic(clens, customFonts);

                // Set the help texts.
                omniToolTip = new OmniToolTip();
                // Draw and Popup are attached before any tip text is set, so every tip shown
                // afterwards is measured and painted with HelpTextFont.
                omniToolTip.Draw += new DrawToolTipEventHandler(omniToolTip_Draw);
                omniToolTip.Popup += new PopupEventHandler(omniToolTip_Popup);
                omniToolTip.SetToolTip(usernameHelpPictureBox, UsernameHelpText);
                omniToolTip.SetToolTip(emailAddressHelpPictureBox, EmailAddressHelpText);
                omniToolTip.SetToolTip(passwordHelpPictureBox, PasswordHelpText);
                omniToolTip.SetToolTip(countryHelpPictureBox, CountryHelpText);
                omniToolTip.SetToolTip(stateHelpPictureBox, StateHelpText);
                omniToolTip.SetToolTip(zipcodeHelpPictureBox, ZipcodeHelpText);
                omniToolTip.SetToolTip(weightHelpPictureBox, WeightHelpText);

                // Assigned inside the constructor, so it is in place before the form can be shown
                // and a tip can pop up.
                HelpTextFont = FormManager.OmniFont_MouseOver(clens, customFonts);
            }

            // This allows for the form body to be grabbed and moved
            private void Movement_MouseDown(object sender, MouseEventArgs e)
            {        
                // Only the left button drags. ReleaseCapture drops the mouse capture the control
                // took on the press, so the WM_NCLBUTTONDOWN with HT_CAPTION that follows is
                // handled as a press on a title bar and Windows moves the form until release. The
                // designer attaches this to the form, both layout panels, the labels and the help
                // images, but not to inputs or buttons.
                if (e.Button == MouseButtons.Left)
                {
                    ReleaseCapture();
                    SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
                }
            }

            private void CompleteOmniComponentInitialization(PreLoadedImages images)
            {
                // All seven help boxes show the same question-mark image; their tip texts are set
                // in SetFontsAndHelpText.
                usernameHelpPictureBox.Image = images.QUESTION_MARK;
                emailAddressHelpPictureBox.Image = images.QUESTION_MARK;
                passwordHelpPictureBox.Image = images.QUESTION_MARK;
                countryHelpPictureBox.Image = images.QUESTION_MARK;
                stateHelpPictureBox.Image = images.QUESTION_MARK;
                zipcodeHelpPictureBox.Image = images.QUESTION_MARK;
                weightHelpPictureBox.Image = images.QUESTION_MARK;

                #region Event Handling

                // Enter in any input submits and Escape cancels through keyDown; the two buttons
                // use PreviewKeyDown instead, handled by previewKeyDown.
                usernameOmniTextBox.KeyDown += new KeyEventHandler(keyDown);
                emailAddressOmniTextBox.KeyDown += new KeyEventHandler(keyDown);
                emailAddressAgainOmniTextBox.KeyDown += new KeyEventHandler(keyDown);
                passwordOmniTextBox.KeyDown += new KeyEventHandler(keyDown);
                passwordAgainOmniTextBox.KeyDown += new KeyEventHandler(keyDown);
                countryOmniTextBox.KeyDown += new KeyEventHandler(keyDown);
                stateOmniTextBox.KeyDown += new KeyEventHandler(keyDown);
                zipcodeOmniTextBox.KeyDown += new KeyEventHandler(keyDown);
                heightMajorOmniComboBox.KeyDown += new KeyEventHandler(keyDown);
                heightMinorOmniComboBox.KeyDown += new KeyEventHandler(keyDown);
                weightOmniComboBox.KeyDown += new KeyEventHandler(keyDown);
                metricOmniCheckBox.KeyDown += new KeyEventHandler(keyDown);
                createAccountOmniButton.PreviewKeyDown += new PreviewKeyDownEventHandler(previewKeyDown);
                cancelOmniButton.PreviewKeyDown += new PreviewKeyDownEventHandler(previewKeyDown);

                // Each of these text boxes is cut to BasicUserProfile.MaxLength as the user types
                // or pastes.
                usernameOmniTextBox.TextChanged += new EventHandler(dataEntryTextBox_TextChanged);
                emailAddressOmniTextBox.TextChanged += new EventHandler(dataEntryTextBox_TextChanged);
                emailAddressAgainOmniTextBox.TextChanged += new EventHandler(dataEntryTextBox_TextChanged);
                passwordOmniTextBox.TextChanged += new EventHandler(dataEntryTextBox_TextChanged);
                passwordAgainOmniTextBox.TextChanged += new EventHandler(dataEntryTextBox_TextChanged);
                countryOmniTextBox.TextChanged += new EventHandler(dataEntryTextBox_TextChanged);
                zipcodeOmniTextBox.TextChanged += new EventHandler(dataEntryTextBox_TextChanged);

                #endregion

                emailAddressOmniTextBox.ShortcutsEnabled = false;
                emailAddressAgainOmniTextBox.ShortcutsEnabled = false;
                passwordOmniTextBox.PasswordTextBox = true;
                passwordAgainOmniTextBox.PasswordTextBox = true;
                passwordOmniTextBox.ShortcutsEnabled = false;
                passwordAgainOmniTextBox.ShortcutsEnabled = false;

                // The Metric checkbox is unchecked here, as the designer never sets Checked, so
                // both updates load the imperial lists and the defaults below are written in feet,
                // inches and pounds.
                UpdateHeightComboBoxes();
                UpdateWeightComboBox();

                // Each default reads as the number, a space and the localized unit word; the
                // metric toggle and createAccountOmniButton_Click later parse this text back with
                // OmniComboBox.ParseHeight and ParseWeight.
                heightMajorOmniComboBox.Text = String.Format("{0} {1}", BasicUserProfile.DefaultHeightMajor, localization.GetString("General.feet"));
                heightMinorOmniComboBox.Text = String.Format("{0} {1}", BasicUserProfile.DefaultHeightMinor, localization.GetString("General.inches"));
                weightOmniComboBox.Text = String.Format("{0} {1}", BasicUserProfile.DefaultWeight, localization.GetString("General.pounds"));
            }

            #endregion

            #region Event handling

            /// <summary>
            /// Return runs the same path as clicking Create and Escape the same as Cancel; null
            /// sender and args are passed because neither click handler reads them.
            /// </summary>
            private void keyDown(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
                    createAccountOmniButton_Click(null, null);
                else if (e.KeyCode == Keys.Escape)
                    cancelOmniButton_Click(null, null);
            }

            // This is done because keyDown never has a chance to fire when the alt-key is down on a button.
            private void previewKeyDown(object sender, PreviewKeyDownEventArgs e)
            {
                // This is to allow the form to respond to the escape key, which is nice and matches functionality
                // of the x box in the upper right.
                if (e.KeyCode == Keys.Escape)
                    cancelOmniButton_Click(null, null);
            }

            // This overrides the owner drawing of the tooltip so we can set the font
            void omniToolTip_Draw(object sender, DrawToolTipEventArgs e)
            {
                // DrawToolTipEventArgs has no settable font, so a copy is built with the same
                // graphics, window, control, bounds and text, the tooltip's own colors, and
                // HelpTextFont.
                DrawToolTipEventArgs fakeArg = new DrawToolTipEventArgs(
                    e.Graphics,
                    e.AssociatedWindow,
                    e.AssociatedControl,
                    e.Bounds,
                    e.ToolTipText,
                    omniToolTip.BackColor,
                    omniToolTip.ForeColor,
                    HelpTextFont);
                // Background first, then border, then text, so the text is painted on top;
                // TextBoxControl and VerticalCenter set how the text is laid out and center it
                // vertically in the bounds.
                fakeArg.DrawBackground();
                fakeArg.DrawBorder();
                fakeArg.DrawText(TextFormatFlags.TextBoxControl | TextFormatFlags.VerticalCenter);
            }

            // Separate method needed to do something at popup time.
            void omniToolTip_Popup(object sender, PopupEventArgs e)
            {
                // Looks up the help text for the control raising the popup; for any other control
                // it returns early and the default size is kept.
                string helpText = String.Empty;

                if (e.AssociatedControl == usernameHelpPictureBox)
                    helpText = UsernameHelpText;
                else if (e.AssociatedControl == emailAddressHelpPictureBox)
                    helpText = EmailAddressHelpText;
                else if (e.AssociatedControl == passwordHelpPictureBox)
                    helpText = PasswordHelpText;
                else if (e.AssociatedControl == countryHelpPictureBox)
                    helpText = CountryHelpText;
                else if (e.AssociatedControl == stateHelpPictureBox)
                    helpText = StateHelpText;
                else if (e.AssociatedControl == zipcodeHelpPictureBox)
                    helpText = ZipcodeHelpText;
                else if (e.AssociatedControl == weightHelpPictureBox)
                    helpText = WeightHelpText;
                else
                    return;

                // Measured with HelpTextFont rather than the tooltip's own font so the owner-drawn
                // text fits, then padded by 5 pixels each way: a measured 320 by 48 becomes 325 by
                // 53.
                e.ToolTipSize = TextRenderer.MeasureText(helpText, HelpTextFont);
                e.ToolTipSize = new Size(e.ToolTipSize.Width + 5, e.ToolTipSize.Height + 5);
            }

            #region Help for fields

            private void dataEntryTextBox_TextChanged(object sender, EventArgs e)
            {
                // The sender is cast to TextBox, and the caret position is saved before Text is
                // reassigned, since assigning Text moves the caret.
                TextBox box = (TextBox)sender;
                int originalCursorPosition = box.SelectionStart;
                string text = box.Text;
                // Truncation keeps the first MaxLength characters, so text pasted in the middle
                // pushes the original tail off the end rather than being rejected.
                if (text.Length > BasicUserProfile.MaxLength)
                    text = text.Substring(0, BasicUserProfile.MaxLength);
                box.Text = text;
                // If the saved position lies beyond the shortened text, the TextBox puts the caret
                // at the end.
                box.SelectionStart = originalCursorPosition;
            }

            #endregion

            private void metricOmniCheckBox_CheckedChanged(object sender, EventArgs e)
            {
                // Checked already holds the new state while the combo texts are still in the
                // previous units, so they are parsed with the opposite flag;
                // createAccountOmniButton_Click passes the current state for the same parameter.
                bool useMetric = metricOmniCheckBox.Checked;
                int oldHeightMajor = OmniComboBox.ParseHeight(heightMajorOmniComboBox, true, !useMetric, localization);
                int oldHeightMinor = OmniComboBox.ParseHeight(heightMinorOmniComboBox, false, !useMetric, localization);
                int oldWeight = OmniComboBox.ParseWeight(weightOmniComboBox, !useMetric, localization);

                // A blank profile serves only as a converter: old values go in through the setter
                // for the old units and come out through the properties of the new ones.
                BasicUserProfile newProfileStyle = new BasicUserProfile();
                if (useMetric)
                {
                    // Switching to metric, so the parsed values were feet, inches and pounds.
                    newProfileStyle.SetHeight_Imperial(oldHeightMajor, oldHeightMinor);
                    newProfileStyle.WeightLBS = oldWeight;

                    // The lists are replaced only after the old values were parsed; both updates
                    // read the checkbox, which now selects the metric lists.
                    UpdateHeightComboBoxes();
                    UpdateWeightComboBox();

                    // The major box shows whole metres and the minor box the centimetres left
                    // over.
                    heightMajorOmniComboBox.Text = OmniComboBox.HeightText(newProfileStyle.HeightM, true, true, localization);
                    heightMinorOmniComboBox.Text = OmniComboBox.HeightText(newProfileStyle.HeightCM_noM, false, true, localization);
                    weightOmniComboBox.Text = OmniComboBox.WeightText(newProfileStyle.WeightKGS, true, localization);
                }
                else
                {
                    // Switching back to imperial, so the parsed values were metres, centimetres
                    // and kilograms.
                    newProfileStyle.SetHeight_Metric(oldHeightMajor, oldHeightMinor);
                    newProfileStyle.WeightKGS = oldWeight;

                    UpdateHeightComboBoxes();
                    UpdateWeightComboBox();

                    // Results are clamped to the ends of the imperial lists: 11 feet or more shows
                    // as 10 and 501 pounds or more as 500, while the inches value is passed
                    // unclamped.
                    heightMajorOmniComboBox.Text = OmniComboBox.HeightText((newProfileStyle.HeightFeet >= 11 ? 10 : newProfileStyle.HeightFeet), true, false, localization);
                    heightMinorOmniComboBox.Text = OmniComboBox.HeightText(newProfileStyle.HeightInches_noFeet, false, false, localization);
                    weightOmniComboBox.Text = OmniComboBox.WeightText((newProfileStyle.WeightLBS >= 501 ? 500 : newProfileStyle.WeightLBS), false, localization);
                }

                // The combo boxes are owner-drawn (OwnerDrawFixed in the designer), so they are
                // invalidated to repaint the new texts.
                heightMajorOmniComboBox.Invalidate();
                heightMinorOmniComboBox.Invalidate();
                weightOmniComboBox.Invalidate();
            }

            private void cancelOmniButton_Click(object sender, EventArgs e)
            {
                // Closes with ReturnData unchanged, which is null unless a creation already
                // succeeded; Escape reaches here as well.
                Close();
            }

            private void createAccountOmniButton_Click(object sender, EventArgs e)
            {
                #region verify username

                string username = usernameOmniTextBox.Text;

                bool metricEnabled = metricOmniCheckBox.Checked;

                // The name check runs before field validation. A taken name shows one of two
                // messages, depending on whether the API reports it as an online account or a
                // local one, and nothing is sent.
                if (omniAPI.UserNameIsTaken(username))
                {
                    if (omniAPI.IsOnlineAccount(username))
                        OmniMessageBox.Show_CreateProfile_UserNameTaken(customFonts, this, clens, localization);
                    else
                        OmniMessageBox.Show_CreateProfile_UserNameTaken_Local(customFonts, this, clens, localization);
                    // Taken-name attempts are logged with the name, like the other outcomes of
                    // this method.
                    omniAPI.WriteToFile_IOI_Message("User profile creation error, Online_New: name already taken: " + username);
                }
                else
                {
                    // A validation failure returns before AbleControls(false), so the inputs stay
                    // enabled and the dialog from VerifyDataFields is the only feedback.
                    try
                    {
                        // Verify data fields.
                        if (VerifyDataFields()) AbleControls(false);
                        else 
                        {
                            omniAPI.WriteToFile_IOI_Message("User profile creation error, Online_New: Invalid Data");
                            return;
                        }

                        // Fill in forward fields.
                        BasicUserProfile profileData = new BasicUserProfile()
                        {
                            Email = emailAddressOmniTextBox.Text,
                            Password = passwordOmniTextBox.Text,
                            Name = username,
                            Status = BasicUserProfile.UnverifiedStatus,
                            Metric = metricEnabled,
                            Online = true,
                            Address = new OmniConnectUserAddress()
                            {
                                Country = countryOmniTextBox.Text,
                                State = stateOmniTextBox.Text,
                                Zipcode = zipcodeOmniTextBox.Text
                            },

                            Gender = BasicUserProfile.DefaultGender
                        };

                        // The checkbox state read at the start decides both the units used to
                        // parse the combo boxes and the Metric flag on the profile, so the two
                        // agree.
                        if (metricEnabled)
                        {
                            profileData.WeightKGS = OmniComboBox.ParseWeight(weightOmniComboBox, true, localization);
                            profileData.SetHeight_Metric
                                (
                                    OmniComboBox.ParseHeight(heightMajorOmniComboBox, true, true, localization),
                                    OmniComboBox.ParseHeight(heightMinorOmniComboBox, false, true, localization)
                                );

                        }
                        else
                        {
                            profileData.WeightLBS = OmniComboBox.ParseWeight(weightOmniComboBox, false, localization);
                            profileData.SetHeight_Imperial
                                (
                                    OmniComboBox.ParseHeight(heightMajorOmniComboBox, true, false, localization),
                                    OmniComboBox.ParseHeight(heightMinorOmniComboBox, false, false, localization)
                                );
                        }

                        // Stride length and birth year are not asked for on this form and take
                        // BasicUserProfile defaults, as gender does above.
                        profileData.StrideLengthInches = BasicUserProfile.DefaultStrideLength_int;
                        profileData.Birthyear = BasicUserProfile.AssumedBirthYear;

                        omniAPI.WriteToFile_IOI_Message("User profile creation attempt, Online_New: " + username);

                        // The API call runs on a worker thread so the form stays responsive;
                        // because the worker is started on the UI thread, CreateAccount_Completed
                        // runs back on it.
                        BackgroundWorker b = new BackgroundWorker();
                        b.DoWork += new DoWorkEventHandler(CreateAccount_AsyncCall);
                        b.RunWorkerCompleted += new RunWorkerCompletedEventHandler(CreateAccount_Completed);
                        b.RunWorkerAsync(profileData);
                    }
                    catch (Exception exc)
                    {
                        // Any exception while building the profile or starting the worker
                        // enables the controls again, is logged and shown, and the request is not
                        // sent.
                        AbleControls(true);
                        // Logged with the exception message and shown to the user under the
                        // localized error title.
                        omniAPI.WriteToFile_IOI_Message("User profile creation error, Online_New: " + exc.Message);
                        OmniMessageBox.Show(exc.Message, ErrorText, customFonts, clens, localization, this);
                    }
                }

                #endregion
            }

            void CreateAccount_AsyncCall(object sender, DoWorkEventArgs e)
            {
                // Runs on the worker thread: it unwraps the profile passed to RunWorkerAsync and
                // stores the API's reply, which CreateAccount_Completed casts to Tuple<string,
                // BasicUserProfile>.
                BasicUserProfile profileData = (BasicUserProfile)e.Argument;

                e.Result = omniAPI.CreateOnlineAccount(profileData);
            }

            void CreateAccount_Completed(object sender, RunWorkerCompletedEventArgs e)
            {
                // Item1 is a status code and Item2 the created profile. Any code other than "OK"
                // is logged; only NetworkError, UserAlreadyExistsError and PartialNetworkError
                // have their own dialogs, and other codes are logged without one.
                Tuple<string, BasicUserProfile> results = (Tuple<string, BasicUserProfile>)e.Result;
                if (results.Item1 != "OK") omniAPI.WriteToFile_IOI_Message("User profile creation error, Online_New: " + results.Item1);
                if (results.Item1 == "NetworkError") OmniMessageBox.Show_CreateProfile_NetworkError(customFonts, this, clens, localization);
                else if (results.Item1 == "UserAlreadyExistsError") OmniMessageBox.Show_CreateProfile_UserNameTaken_Online(customFonts, this, clens, localization);
                else if (results.Item1 == "PartialNetworkError") OmniMessageBox.Show_CreateProfile_PartialNetworkError(customFonts, this, clens, localization);

                // Re-enabled on both paths, which also clears the application-wide wait cursor.
                AbleControls(true);
                // Success is decided by Item2, not Item1: a non-null profile is stored in
                // ReturnData and closes the form, a null one leaves the form open with its fields
                // intact for another try.
                if (results.Item2 != null)
                {
                    omniAPI.WriteToFile_IOI_Message("User profile creation success, Online_New");
                    ReturnData = results.Item2;
                    // An unverified profile triggers a message naming its email before the form
                    // closes.
                    if (results.Item2.Status == BasicUserProfile.UnverifiedStatus)
                        OmniMessageBox.Show_VerificationEmailMessage_Created(results.Item2.Email, customFonts, this, clens, localization);
                    Close();
                }
                else omniAPI.WriteToFile_IOI_Message("User profile creation failure, Online_New");
            }

            private bool VerifyDataFields()
            {
                string username = usernameOmniTextBox.Text;
                string email = emailAddressOmniTextBox.Text;
                string email2 = emailAddressAgainOmniTextBox.Text;
                string password = passwordOmniTextBox.Text;
                string password2 = passwordAgainOmniTextBox.Text;

                // Checks run in order and stop at the first mismatch, email pair then password
                // pair, each with its own message; the comparison is ordinal, so a case difference
                // counts as a mismatch.
                if (email != email2)
                {
                    OmniMessageBox.Show_CreateProfile_EmailAddressesDontMatch(customFonts, this, clens, localization);
                    return false;
                }
                else if (password != password2)
                {
                    OmniMessageBox.Show_CreateProfile_PasswordsDontMatch(customFonts, this, clens, localization);
                    return false;
                }
                else
                {
                    // verify data fields
                    bool validUsername = System.Text.RegularExpressions.Regex.IsMatch(username, BasicUserProfile.GetUserNameRegex());
                    // All six tests run even when an earlier one fails, so a single message can
                    // list every invalid field.
                    bool validPassword = System.Text.RegularExpressions.Regex.IsMatch(password, BasicUserProfile.GetPasswordRegex());
                    bool validEmail = BasicUserProfile.IsValidEmail(emailAddressOmniTextBox.Text);
                    bool validCountry = System.Text.RegularExpressions.Regex.IsMatch(countryOmniTextBox.Text, BasicUserProfile.GetCountryRegex());
                    bool validState = System.Text.RegularExpressions.Regex.IsMatch(stateOmniTextBox.Text, BasicUserProfile.GetStateRegex());
                    bool validZipcode = System.Text.RegularExpressions.Regex.IsMatch(zipcodeOmniTextBox.Text, BasicUserProfile.GetZipcodeRegex());

                    // kick out if data is invalid
                    if (!validUsername | !validPassword | !validEmail | !validCountry | !validState | !validZipcode)
                    {
                        // Each failing field name is appended with ", " and the last two
                        // characters are then cut; this branch always appends at least one name,
                        // so there is a trailing ", " to cut. With default strings and a bad
                        // username and zip code: "Invalid fields: username, zip code, " becomes
                        // "Invalid fields: username, zip code".
                        string errorText = String.Format("{0} ", InvalidFieldsText);
                        if (!validUsername) errorText = String.Format("{0}{1}, ", errorText, InvalidField_UsernameText);
                        if (!validPassword) errorText = String.Format("{0}{1}, ", errorText, InvalidField_PasswordText);
                        if (!validEmail) errorText = String.Format("{0}{1}, ", errorText, InvalidField_EmailText);
                        if (!validCountry) errorText = String.Format("{0}{1}, ", errorText, InvalidField_CountryText);
                        if (!validState) errorText = String.Format("{0}{1}, ", errorText, InvalidField_StateText);
                        if (!validZipcode) errorText = String.Format("{0}{1}, ", errorText, InvalidField_ZipcodeText);
                        errorText = errorText.Substring(0, errorText.Length - 2); // remove last ", "
                        OmniMessageBox.Show(errorText, InvalidDataText, customFonts, clens, localization, this);
                        return false;
                    }
                    else return true;
                }
            }

            /// <summary>
            /// Switches every input and both buttons together and toggles the wait cursor for the
            /// whole application; when called off the form's thread it re-invokes itself on the UI
            /// thread with the same argument.
            /// </summary>
            private void AbleControls(bool enable)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<bool>(AbleControls), new object[] { enable });
                }
                else
                {
                    Application.UseWaitCursor = !enable;
                    usernameOmniTextBox.Enabled = enable;
                    emailAddressOmniTextBox.Enabled = enable;
                    emailAddressAgainOmniTextBox.Enabled = enable;
                    passwordOmniTextBox.Enabled = enable;
                    passwordAgainOmniTextBox.Enabled = enable;
                    countryOmniTextBox.Enabled = enable;
                    stateOmniTextBox.Enabled = enable;
                    zipcodeOmniTextBox.Enabled = enable;
                    heightMajorOmniComboBox.Enabled = enable;
                    heightMinorOmniComboBox.Enabled = enable;
                    weightOmniComboBox.Enabled = enable;
                    metricOmniCheckBox.Enabled = enable;
                    createAccountOmniButton.Enabled = enable;
                    cancelOmniButton.Enabled = enable;
                }
            }

            #endregion

            /// <summary>
            /// Picks the metric or imperial lists for both height boxes from the checkbox and
            /// passes them to UpdateComboBoxList; callers set the shown texts afterwards.
            /// </summary>
            private void UpdateHeightComboBoxes()
            {
                UpdateComboBoxList(
                    heightMajorOmniComboBox,
                    (metricOmniCheckBox.Checked ? OmniComboBox.HeightMajorOptions_Metric(localization) : OmniComboBox.HeightMajorOptions_Imperial(localization)));

                UpdateComboBoxList(
                    heightMinorOmniComboBox,
                    (metricOmniCheckBox.Checked ? OmniComboBox.HeightMinorOptions_Metric(localization) : OmniComboBox.HeightMinorOptions_Imperial(localization)));
            }

            /// <summary>
            /// Same choice as for height, for the weight list.
            /// </summary>
            private void UpdateWeightComboBox()
            {
                UpdateComboBoxList(
                    weightOmniComboBox,
                    (metricOmniCheckBox.Checked ? OmniComboBox.WeightOptions_Metric(localization) : OmniComboBox.WeightOptions_Imperial(localization)));
            }

            #endregion
        }
    }
}
