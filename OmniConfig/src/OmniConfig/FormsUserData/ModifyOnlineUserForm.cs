/*
 * A borderless form that edits an online user profile. It fills its text boxes and unit combo
 * boxes from the profile passed to the constructor, checks the entries, and sends the change to
 * the server on a background worker. The constructor fixes the setup order: the controls are
 * built, filled and wired first, then localized strings replace the English defaults and are
 * copied into fonts, tooltips and captions. Toggling the Metric check box converts the chosen
 * height and weight between unit systems through a scratch profile. On submit, a name check, field
 * verification and the asynchronous ModifyOnlineAccount call run in turn, and a returned profile
 * is stored in ReturnData before the form closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace OmniConfig.FormsUserData
{
    /// <summary>
    /// ReturnData is the form's only output. It stays null unless ModifyAccount_Completed receives
    /// a non-null profile, so a null value after closing means the form was cancelled or no profile
    /// came back.
    /// </summary>
    public class ModifyOnlineUserForm : CustomForm
    {
        #region Dll Imports

        /// <summary>
        /// Sending WM_NCLBUTTONDOWN with HT_CAPTION makes Windows treat a click as a press on the
        /// title bar, which is how this form, having no border or title bar of its own, gets
        /// dragged.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        /// <summary>
        /// Only Movement_MouseDown calls these two imports. The mouse capture is released first so
        /// that the control under the pointer stops holding mouse input before the caption message
        /// starts the drag.
        /// </summary>
        [DllImportAttribute("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();

        #endregion

        #region Members necessary for language localization implementation


        /// <summary>
        /// Set in the constructor before anything else reads it. InitializeLocalization
        /// dereferences it directly, and it is also passed to every OmniComboBox and OmniMessageBox
        /// call in this class.
        /// </summary>
        private OmniEngine.LocalizationManager localization;


        /// <summary>
        /// These are English defaults. InitializeLocalization overwrites each one before SetText,
        /// SetFontsAndHelpText or VerifyDataFields read them, so they only show if that order
        /// changes.
        /// </summary>
        private string UsernameText = "Username";
        private string EmailText = "Email Address";
        private string Email2Text = "Email Address Again";
        private string PasswordText = "Passsword";
        private string Password2Text = "Password Again";
        private string CountryText = "Country";
        private string StateText = "State";
        private string ZipcodeText = "Zipcode";
        private string HeightText = "Height";
        private string WeightText = "Weight";
        private string MetricText = "Metric";
        /// <summary>
        /// RequiredFieldText is the short marker beside each required row.
        /// RequiredFieldText_WithWords goes on the single legend label that explains the marker.
        /// </summary>
        private string RequiredFieldText = "*";
        private string RequiredFieldText_WithWords = "*Required Field";

        private string ModifyProfileText = "Modify Profile";
        private string CancelText = "Cancel";

        /// <summary>
        /// The tooltip texts only describe the limits. The actual checks come from the
        /// BasicUserProfile regex getters and IsValidEmail in VerifyDataFields, so editing these
        /// strings does not change what is accepted.
        /// </summary>
        private string UsernameHelpText = "Username must be between 3 and 25 characters long\nand contain only letters, numbers, and the following\nspecial characters: ` ~ ! @ # $ % ^ & * ( ) _ - + = { } [ ] | \\ : ; \" ' < > , . ?";
        private string EmailAddressHelpText = "User's email address";
        private string PasswordHelpText = "Password must be between 6 and 25 characters long\nand contain only letters, spaces, numbers, and the following\nspecial characters: ` ~ ! @ # $ % ^ & * ( ) _ - + = { } [ ] | \\ : ; \" ' < > , . ?";
        private string CountryHelpText = "Country must be between 0 and 60 characters long\nand contain only letters";
        private string StateHelpText = "State must be between 0 and 60 characters long\nand contain only letters";
        private string ZipcodeHelpText = "Zipcode must be either empty or between 3 and 20 characters long\nand contain only letters, spaces, numbers, and the following\nspecial characters: - \\";
        private string WeightHelpText = "Used for calorie calculations";

        /// <summary>
        /// These are the parts of the validation dialog. VerifyDataFields starts with
        /// InvalidFieldsText, appends the name of each failing field, and uses InvalidDataText as
        /// the title.
        /// </summary>
        private string ErrorText = "Error";
        private string InvalidDataText = "Invalid Data";
        private string InvalidFieldsText = "Invalid fields:";
        private string InvalidField_UsernameText = "username";
        private string InvalidField_PasswordText = "password";
        private string InvalidField_EmailText = "email";
        private string InvalidField_CountryText = "country";
        private string InvalidField_StateText = "state";
        private string InvalidField_ZipcodeText = "zip code";
        
        #endregion
        #region Localization and Font functions

        /// <summary>
        /// Replaces every English default with the LocalizationManager entry for its key; ErrorText
        /// is the only one taken from the generic error table. It must run before
        /// SetFontsAndHelpText and SetText, which copy these strings into tooltips and captions.
        /// </summary>
        private void InitializeLocalization()
        {
            UsernameText = localization.GetString("UserForm.ModifyOnline.Username");
            EmailText = localization.GetString("UserForm.ModifyOnline.Email");
            Email2Text = localization.GetString("UserForm.ModifyOnline.EmailAgain");
            PasswordText = localization.GetString("UserForm.ModifyOnline.Password");
            Password2Text = localization.GetString("UserForm.ModifyOnline.PasswordAgain");
            CountryText = localization.GetString("UserForm.ModifyOnline.Country");
            StateText = localization.GetString("UserForm.ModifyOnline.State");
            ZipcodeText = localization.GetString("UserForm.ModifyOnline.Zipcode");
            HeightText = localization.GetString("UserForm.ModifyOnline.Height");
            WeightText = localization.GetString("UserForm.ModifyOnline.Weight");
            MetricText = localization.GetString("UserForm.ModifyOnline.Metric");
            RequiredFieldText = localization.GetString("UserForm.ModifyOnline.Required");
            RequiredFieldText_WithWords = localization.GetString("UserForm.ModifyOnline.RequiredWithExplanation");

            ModifyProfileText = localization.GetString("UserForm.ModifyOnline.ModifyProfile");
            CancelText = localization.GetString("UserForm.ModifyOnline.Cancel");

            UsernameHelpText = localization.GetString("UserForm.ModifyOnline.Tooltip.Username");
            EmailAddressHelpText = localization.GetString("UserForm.ModifyOnline.Tooltip.Email");
            PasswordHelpText = localization.GetString("UserForm.ModifyOnline.Tooltip.Password");
            CountryHelpText = localization.GetString("UserForm.ModifyOnline.Tooltip.Country");
            StateHelpText = localization.GetString("UserForm.ModifyOnline.Tooltip.State");
            ZipcodeHelpText = localization.GetString("UserForm.ModifyOnline.Tooltip.Zipcode");
            WeightHelpText = localization.GetString("UserForm.ModifyOnline.Tooltip.Weight");

            ErrorText = localization.GetGenericErrorString(OmniEngine.LocalizationManager.GenericErrorCode.Error);
            InvalidDataText = localization.GetString("UserForm.ModifyOnline.InvalidData");
            InvalidFieldsText = localization.GetString("UserForm.ModifyOnline.InvalidFields");
            InvalidField_UsernameText = localization.GetString("UserForm.ModifyOnline.InvalidField.Username");
            InvalidField_PasswordText = localization.GetString("UserForm.ModifyOnline.InvalidField.Password");
            InvalidField_EmailText = localization.GetString("UserForm.ModifyOnline.InvalidField.Email");
            InvalidField_CountryText = localization.GetString("UserForm.ModifyOnline.InvalidField.Country");
            InvalidField_StateText = localization.GetString("UserForm.ModifyOnline.InvalidField.State");
            InvalidField_ZipcodeText = localization.GetString("UserForm.ModifyOnline.InvalidField.Zipcode");

        }

        /// <summary>
        /// Copies the localized captions onto the labels, the check box and both buttons. The seven
        /// asterisk labels share one string, while requiredOmniLabel0 gets the longer legend.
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
            modifyAccountOmniButton.Text = ModifyProfileText;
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

        /// <summary>
        /// Replaces the fonts set in InitializeComponent with FormManager's standard, button and
        /// italic fonts for the current clens and customFonts. It also builds the help tooltips
        /// from the already localized help strings.
        /// </summary>
        private void SetFontsAndHelpText()
        {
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

            modifyAccountOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
            cancelOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);

            // The OmniTextBox controls take their font through SetFont rather than the Font
            // property used for the labels and combo boxes.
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

            // The tooltip is created here, after localization, so that each help icon is
            // registered with its translated text. The Draw and Popup handlers are attached before
            // any icon can be hovered.
            omniToolTip = new OmniToolTip();
            omniToolTip.Draw += new DrawToolTipEventHandler(omniToolTip_Draw);
            omniToolTip.Popup += new PopupEventHandler(omniToolTip_Popup);
            omniToolTip.SetToolTip(usernameHelpPictureBox, UsernameHelpText);
            omniToolTip.SetToolTip(emailAddressHelpPictureBox, EmailAddressHelpText);
            omniToolTip.SetToolTip(passwordHelpPictureBox, PasswordHelpText);
            omniToolTip.SetToolTip(countryHelpPictureBox, CountryHelpText);
            omniToolTip.SetToolTip(stateHelpPictureBox, StateHelpText);
            omniToolTip.SetToolTip(zipcodeHelpPictureBox, ZipcodeHelpText);
            omniToolTip.SetToolTip(weightHelpPictureBox, WeightHelpText);

            // HelpTextFont is set before any tooltip can pop up. omniToolTip_Popup measures with
            // this font and omniToolTip_Draw draws with it, so the measured box fits the drawn
            // text.
            HelpTextFont = FormManager.OmniFont_MouseOver(clens, customFonts);
        }

        #endregion

        /// <summary>
        /// Shared by the tooltip's Popup handler, which uses it for sizing, and its Draw handler,
        /// which uses it for rendering.
        /// </summary>
        Font HelpTextFont;
        OmniEngine.CustomFonts customFonts;

        /// <summary>
        /// omniAPI answers the name checks on the UI thread and performs the account update on the
        /// worker thread.
        /// </summary>
        OmniEngine.OmniAPI omniAPI;
        OmniEngine.CommandLineEnables clens;

        /// <summary>
        /// startingData is the profile the form opened with. Its Name and Password identify the
        /// account in the modify call, and its Name exempts the user's own name from the taken-name
        /// check.
        /// </summary>
        OmniEngine.BasicUserProfile startingData;
        /// <summary>
        /// Written only in ModifyAccount_Completed, which runs on the UI thread.
        /// </summary>
        internal OmniEngine.BasicUserProfile ReturnData;

        private OmniToolTip omniToolTip;

        /// <summary>
        /// Attached to the layout panels, labels and help icons, so pressing on any of them drags
        /// the form. Only the left button starts a drag, and the text boxes and combo boxes are not
        /// wired to it.
        /// </summary>
        private void Movement_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        //Important, assignes behavior to omni components (mouse over, ended up just being help text stuff) PLUS assign images to help buttons
        private void CompleteOmniComponentInitialization(PreLoadedImages images)
        {
            // Each help icon shows images.QUESTION_MARK. Its hover text is attached later, in
            // SetFontsAndHelpText.
            usernameHelpPictureBox.Image = images.QUESTION_MARK;
            emailAddressHelpPictureBox.Image = images.QUESTION_MARK;
            passwordHelpPictureBox.Image = images.QUESTION_MARK;
            countryHelpPictureBox.Image = images.QUESTION_MARK;
            stateHelpPictureBox.Image = images.QUESTION_MARK;
            zipcodeHelpPictureBox.Image = images.QUESTION_MARK;
            weightHelpPictureBox.Image = images.QUESTION_MARK;

            // Pressing Enter in any input control submits the form, and pressing Escape cancels
            // it. The two buttons are wired only for Escape, through PreviewKeyDown.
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
            modifyAccountOmniButton.PreviewKeyDown += new PreviewKeyDownEventHandler(previewKeyDown);
            cancelOmniButton.PreviewKeyDown += new PreviewKeyDownEventHandler(previewKeyDown);

            // These handlers are attached before the boxes are filled from startingData below.
            // That way the stored values are already clipped to MaxLength when they first appear.
            usernameOmniTextBox.TextChanged +=new EventHandler(dataEntryTextBox_TextChanged);
            emailAddressOmniTextBox.TextChanged += new EventHandler(dataEntryTextBox_TextChanged);
            emailAddressAgainOmniTextBox.TextChanged += new EventHandler(dataEntryTextBox_TextChanged);
            passwordOmniTextBox.TextChanged += new EventHandler(dataEntryTextBox_TextChanged);
            passwordAgainOmniTextBox.TextChanged += new EventHandler(dataEntryTextBox_TextChanged);
            countryOmniTextBox.TextChanged += new EventHandler(dataEntryTextBox_TextChanged);
            zipcodeOmniTextBox.TextChanged += new EventHandler(dataEntryTextBox_TextChanged);

            // Keyboard shortcuts are off in both email boxes, so the second entry cannot be filled
            // from the first by a paste shortcut before the match check in VerifyDataFields.
            emailAddressOmniTextBox.ShortcutsEnabled = false;
            emailAddressAgainOmniTextBox.ShortcutsEnabled = false;

            // Both password boxes are masked and then filled with the stored password. An
            // unchanged form therefore resubmits the same password and passes the password match
            // check.
            passwordOmniTextBox.PasswordTextBox = true;
            passwordAgainOmniTextBox.PasswordTextBox = true;
            passwordOmniTextBox.ShortcutsEnabled = false;
            passwordAgainOmniTextBox.ShortcutsEnabled = false;

            // The check box state is set before its CheckedChanged handler is attached. Attaching
            // the handler first would run the unit conversion against combo boxes that have no
            // lists or selections yet.
            metricOmniCheckBox.Checked = startingData.Metric;

            metricOmniCheckBox.CheckedChanged += new EventHandler(metricOmniCheckBox_CheckedChanged);
            // The option lists for the current unit system must be loaded before the selected
            // texts are assigned below. These are DropDownList combo boxes, which can only show an
            // item that is in their list.
            UpdateHeightComboBoxes();
            UpdateWeightComboBox();

            usernameOmniTextBox.Text = startingData.Name;
            emailAddressOmniTextBox.Text = startingData.Email;
            emailAddressAgainOmniTextBox.Text = startingData.Email;
            passwordOmniTextBox.Text = startingData.Password;
            passwordAgainOmniTextBox.Text = startingData.Password;

            // startingData.Address is dereferenced directly, so the profile must carry a non-null
            // Address.
            countryOmniTextBox.Text = startingData.Address.Country;
            stateOmniTextBox.Text = startingData.Address.State;
            zipcodeOmniTextBox.Text = startingData.Address.Zipcode;

            // The stored value is taken in the profile's own unit system: HeightM and HeightCM_noM
            // for metric profiles, HeightFeet and HeightInches_noFeet otherwise. The boolean after
            // the value selects the major box (true) or the minor box (false).
            heightMajorOmniComboBox.Text = OmniComboBox.HeightText(((startingData.Metric) ? startingData.HeightM : startingData.HeightFeet), true, startingData.Metric, localization);
            heightMinorOmniComboBox.Text = OmniComboBox.HeightText(((startingData.Metric) ? startingData.HeightCM_noM : startingData.HeightInches_noFeet), false, startingData.Metric, localization);

            // Weight follows the same rule, using WeightKGS for metric profiles and WeightLBS
            // otherwise.
            weightOmniComboBox.Text = OmniComboBox.WeightText(((startingData.Metric) ? startingData.WeightKGS : startingData.WeightLBS), startingData.Metric, localization);
        }
        //Traps enter and escape while in a text box
        private void keyDown(object sender, KeyEventArgs e)
        {
            // Both click handlers are called with null sender and args, so they must not read
            // those parameters. Each such keypress runs the full submit path, including the name
            // check and verification.
            if (e.KeyCode == System.Windows.Forms.Keys.Enter || e.KeyCode == System.Windows.Forms.Keys.Enter) { modifyAccountOmniButton_Click(null, null); }
            else if (e.KeyCode == System.Windows.Forms.Keys.Escape) { cancelOmniButton_Click(null, null); }
        }
        //Traps escape while the tab is selected on a button
        private void previewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape on either focused button closes the form without saving, exactly like Cancel.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape) { cancelOmniButton_Click(null, null); }
        }

        /// <summary>
        /// The order matters. The fields are stored first because
        /// CompleteOmniComponentInitialization reads startingData and localization. The controls
        /// must exist before they are filled. Localization must load before SetFontsAndHelpText and
        /// SetText publish the strings.
        /// </summary>
        internal ModifyOnlineUserForm(OmniEngine.CustomFonts fonts, OmniEngine.OmniAPI api, PreLoadedImages images, OmniEngine.BasicUserProfile currentUser, OmniEngine.CommandLineEnables clen, OmniEngine.LocalizationManager localization_in)
        {
            customFonts = fonts;
            omniAPI = api;

            startingData = currentUser;

            this.clens = clen;

            this.localization = localization_in;

            InitializeComponent();
            // This fills the controls while they still show the English captions from
            // InitializeComponent; the captions are replaced two calls later.
            CompleteOmniComponentInitialization(images);

            InitializeLocalization();

            SetFontsAndHelpText();
            SetText();
        }

        /// <summary>
        /// Rebuilds the event arguments with HelpTextFont and the tooltip's own colors, so the text
        /// is drawn in HelpTextFont rather than the font the incoming arguments carry. It then
        /// draws the background, the border and the text, vertically centered.
        /// </summary>
        private void omniToolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            DrawToolTipEventArgs newE = new DrawToolTipEventArgs(e.Graphics, e.AssociatedWindow, e.AssociatedControl, e.Bounds, e.ToolTipText, omniToolTip.BackColor, omniToolTip.ForeColor, HelpTextFont);

            newE.DrawBackground();
            newE.DrawBorder();
            newE.DrawText(TextFormatFlags.TextBoxControl | TextFormatFlags.VerticalCenter);
        }

        /// <summary>
        /// Sizes each tooltip to fit its text in HelpTextFont. The text is looked up by comparing
        /// the associated control with each help icon. Any other control returns early and keeps
        /// the default size.
        /// </summary>
        private void omniToolTip_Popup(object sender, PopupEventArgs e)
        {
            string helpText = string.Empty;
            if (e.AssociatedControl == usernameHelpPictureBox) helpText = UsernameHelpText;
            else if (e.AssociatedControl == emailAddressHelpPictureBox) helpText = EmailAddressHelpText;
            else if (e.AssociatedControl == passwordHelpPictureBox) helpText = PasswordHelpText;
            else if (e.AssociatedControl == countryHelpPictureBox) helpText = CountryHelpText;
            else if (e.AssociatedControl == stateHelpPictureBox) helpText = StateHelpText;
            else if (e.AssociatedControl == zipcodeHelpPictureBox) helpText = ZipcodeHelpText;
            else if (e.AssociatedControl == weightHelpPictureBox) helpText = WeightHelpText;
            else return;

            // The measured size is padded by 5 pixels each way. For example, text measuring 300 by
            // 48 gives a 305 by 53 tooltip.
            e.ToolTipSize = TextRenderer.MeasureText(helpText, HelpTextFont);
            e.ToolTipSize = new System.Drawing.Size(e.ToolTipSize.Width + 5, e.ToolTipSize.Height + 5);
        }

        /// <summary>
        /// Clips the text to BasicUserProfile.MaxLength and puts the caret back, because assigning
        /// Text moves the caret to the start. For example, pasting MaxLength + 5 characters keeps
        /// the first MaxLength. If the assignment raises TextChanged again, the second pass finds
        /// the text already short enough and leaves it unchanged.
        /// </summary>
        private void dataEntryTextBox_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            int selectionStart = textBox.SelectionStart;
            string newText = textBox.Text;
            if (newText.Length > OmniEngine.BasicUserProfile.MaxLength) newText = newText.Substring(0, OmniEngine.BasicUserProfile.MaxLength);
            textBox.Text = newText;
            textBox.SelectionStart = selectionStart;
        }

        /// <summary>
        /// Converts the current selections into the newly chosen unit system. The combo boxes still
        /// hold the old system's values, so they are parsed with the old flag (!metric), loaded
        /// into a scratch profile through the old-system setter, and read back through the new
        /// system's getters after the lists are swapped.
        /// </summary>
        private void metricOmniCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            bool metric = metricOmniCheckBox.Checked;
            // The second argument selects the major part (true) or the minor part (false) of the
            // height, just as it does in HeightText.
            int heightFeet_or_Meters = OmniComboBox.ParseHeight(heightMajorOmniComboBox, true, (!metric), localization);
            int heightInches_or_Centimeters = OmniComboBox.ParseHeight(heightMinorOmniComboBox, false, (!metric), localization);
            int weightLbs_or_Kg = OmniComboBox.ParseWeight(weightOmniComboBox, (!metric), localization);

            // toConvert is used only for the conversion. The code sets one unit system on it and
            // reads the other, relying on BasicUserProfile to derive both from the same stored
            // height and weight.
            OmniEngine.BasicUserProfile toConvert = new OmniEngine.BasicUserProfile();

            if (metric)
            {
                toConvert.SetHeight_Imperial(heightFeet_or_Meters, heightInches_or_Centimeters);
                toConvert.WeightLBS = weightLbs_or_Kg;

                // The lists are reloaded only after parsing, because parsing reads the old-unit
                // texts that the reload replaces.
                UpdateHeightComboBoxes();
                UpdateWeightComboBox();

                heightMajorOmniComboBox.Text = OmniComboBox.HeightText(toConvert.HeightM, true, true, localization);
                heightMinorOmniComboBox.Text = OmniComboBox.HeightText(toConvert.HeightCM_noM, false, true, localization);

                weightOmniComboBox.Text = OmniComboBox.WeightText(toConvert.WeightKGS, true, localization);
            }
            else
            {
                toConvert.SetHeight_Metric(heightFeet_or_Meters, heightInches_or_Centimeters);
                toConvert.WeightKGS = weightLbs_or_Kg;

                UpdateHeightComboBoxes();
                UpdateWeightComboBox();

                // Imperial results are capped at 10 feet and 500 pounds. For example, a metric
                // entry that converts to 11 feet shows 10 in the major box. Inches and the metric
                // branch have no such cap.
                heightMajorOmniComboBox.Text = OmniComboBox.HeightText(((toConvert.HeightFeet < 11) ? toConvert.HeightFeet : 10), true, false, localization);
                heightMinorOmniComboBox.Text = OmniComboBox.HeightText(toConvert.HeightInches_noFeet, false, false, localization);

                weightOmniComboBox.Text = OmniComboBox.WeightText(((toConvert.WeightLBS < 501) ? toConvert.WeightLBS : 500), false, localization);
            }

            // Forces the owner-drawn combo boxes to repaint with their new texts.
            heightMajorOmniComboBox.Invalidate();
            heightMinorOmniComboBox.Invalidate();
            weightOmniComboBox.Invalidate();
        }

        /// <summary>
        /// Closes the form without setting ReturnData, so ReturnData stays null.
        /// </summary>
        private void cancelOmniButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Rejects a name that omniAPI reports as taken unless it is the user's current name,
        /// choosing the message by whether the name belongs to an online account or a local one.
        /// Otherwise it verifies the fields, disables the form and hands the new profile to a
        /// background worker.
        /// </summary>
        private void modifyAccountOmniButton_Click(object sender, EventArgs e)
        {
            string username = usernameOmniTextBox.Text;

            bool metricEnabled = metricOmniCheckBox.Checked;

            // The comparison with startingData.Name uses ordinal string equality, so only the
            // exact current name is exempt from the taken-name check.
            if (omniAPI.UserNameIsTaken(username) && username != startingData.Name)
            {
                if (omniAPI.IsOnlineAccount(username))
                {
                    OmniMessageBox.Show_CreateProfile_UserNameTaken(customFonts, this, clens, localization);
                }
                else
                {
                    OmniMessageBox.Show_DownloadProfile_NameUsedByLocal(customFonts, this, clens, localization);
                }
            }
            else
            {
                try
                {
                    // The controls are disabled only after verification succeeds. A failed check
                    // has already shown its own message, and the method returns with the form
                    // still editable.
                    if (VerifyDataFields()) { AbleControls(false); } else { return; }

                    // Status, gender, stride length and birth year come from BasicUserProfile
                    // defaults rather than from startingData, and Online is always true.
                    OmniEngine.BasicUserProfile toModify = new OmniEngine.BasicUserProfile()
                    {
                        Email = emailAddressOmniTextBox.Text,
                        Password = passwordOmniTextBox.Text,
                        Name = username,
                        Status = OmniEngine.BasicUserProfile.UnverifiedStatus,
                        Metric = metricEnabled,
                        Online = true,
                        Address = new OmniEngine.OmniConnectUserAddress()
                        { Country = countryOmniTextBox.Text, State = stateOmniTextBox.Text, Zipcode = zipcodeOmniTextBox.Text },
                        Gender = OmniEngine.BasicUserProfile.DefaultGender,
                    };
                    // Weight and height are parsed in the unit system the check box shows now.
                    // This matches the combo contents because CheckedChanged converts them on
                    // every toggle.
                    if (metricEnabled)
                    {
                        toModify.WeightKGS = OmniComboBox.ParseWeight(weightOmniComboBox, true, localization);
                        toModify.SetHeight_Metric(OmniComboBox.ParseHeight(heightMajorOmniComboBox, true, true, localization), OmniComboBox.ParseHeight(heightMinorOmniComboBox, false, true, localization));
                    }
                    else
                    {
                        toModify.WeightLBS = OmniComboBox.ParseWeight(weightOmniComboBox, false, localization);
                        toModify.SetHeight_Imperial(OmniComboBox.ParseHeight(heightMajorOmniComboBox, true, false, localization), OmniComboBox.ParseHeight(heightMinorOmniComboBox, false, false, localization));
                    }
                    toModify.StrideLengthInches = OmniEngine.BasicUserProfile.DefaultStrideLength_int;
                    toModify.Birthyear = OmniEngine.BasicUserProfile.AssumedBirthYear;

                    // The worker receives the old name and old password, which identify the
                    // account, followed by the new profile. ModifyAccount_AsyncCall unpacks the
                    // tuple in that same order.
                    BackgroundWorker completeRegistration = new BackgroundWorker();
                    completeRegistration.DoWork += new DoWorkEventHandler(ModifyAccount_AsyncCall);
                    completeRegistration.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ModifyAccount_Completed);
                    completeRegistration.RunWorkerAsync(Tuple.Create(startingData.Name, startingData.Password, toModify));
                }
                catch (Exception ex)
                {
                    // This catches exceptions thrown while building or starting the request, then
                    // re-enables the controls and shows the message. The worker's own call runs
                    // later on another thread, outside this try block.
                    AbleControls(true);
                    OmniMessageBox.Show(ex.Message, ErrorText, customFonts, clens, localization, this, MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread, so it must not touch any controls. It only calls omniAPI and
        /// passes the return value to ModifyAccount_Completed through e.Result.
        /// </summary>
        private void ModifyAccount_AsyncCall(object sender, DoWorkEventArgs e)
        {
            Tuple<string, string, OmniEngine.BasicUserProfile> data = (Tuple<string, string, OmniEngine.BasicUserProfile>)e.Argument;
            e.Result = omniAPI.ModifyOnlineAccount(data.Item1, data.Item2, data.Item3);
        }

        /// <summary>
        /// Runs back on the UI thread. The string in the result tuple is a status: "Unauthorized"
        /// and "NetworkError" each show their own message. Separately, any non-null profile is
        /// stored in ReturnData and closes the form, whatever the status. A null profile leaves the
        /// form open and re-enabled for another try.
        /// </summary>
        private void ModifyAccount_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            AbleControls(true);
            // The cast expects ModifyOnlineAccount to return a Tuple of a status string and a
            // BasicUserProfile.
            Tuple<string, OmniEngine.BasicUserProfile> result = (Tuple<string, OmniEngine.BasicUserProfile>)e.Result;
            if (result.Item1 == "Unauthorized") OmniMessageBox.Show_ModifyProfile_Invalid(customFonts, this, clens, localization);
            else if (result.Item1 == "NetworkError") OmniMessageBox.Show_ModifyProfile_NetworkError(customFonts, this, clens, localization);

            if (result.Item2 != null)
            {
                ReturnData = result.Item2;
                Close();
            }
        }

        /// <summary>
        /// The checks run in order and stop at the first mismatch: the email pair first, then the
        /// password pair. Only when both pairs match are the six field checks run together, so that
        /// one dialog lists every failing field.
        /// </summary>
        private bool VerifyDataFields()
        {
            string username = usernameOmniTextBox.Text;
            string email = emailAddressOmniTextBox.Text;
            string email2 = emailAddressAgainOmniTextBox.Text;
            string password = passwordOmniTextBox.Text;
            string password2 = passwordAgainOmniTextBox.Text;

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
                // The email is checked with BasicUserProfile.IsValidEmail. The other five fields
                // are matched against BasicUserProfile regex patterns.
                bool usernameValid = Regex.IsMatch(username, OmniEngine.BasicUserProfile.GetUserNameRegex());
                bool passwordValid = Regex.IsMatch(password, OmniEngine.BasicUserProfile.GetPasswordRegex());
                bool emailValid = OmniEngine.BasicUserProfile.IsValidEmail(emailAddressOmniTextBox.Text);
                bool countryValid = Regex.IsMatch(countryOmniTextBox.Text, OmniEngine.BasicUserProfile.GetCountryRegex());
                bool stateValid = Regex.IsMatch(stateOmniTextBox.Text, OmniEngine.BasicUserProfile.GetStateRegex());
                bool zipValid = Regex.IsMatch(zipcodeOmniTextBox.Text, OmniEngine.BasicUserProfile.GetZipcodeRegex());

                if (!(usernameValid && passwordValid && emailValid && countryValid && stateValid && zipValid))
                {
                    // With the English defaults, an invalid username and zip code build "Invalid
                    // fields: username, zip code, ". Cutting the last two characters then leaves
                    // "Invalid fields: username, zip code".
                    string dialogText = string.Format("{0} ", this.InvalidFieldsText);
                    if (!usernameValid) dialogText += string.Format("{0}, ", InvalidField_UsernameText);
                    if (!passwordValid) dialogText += string.Format("{0}, ", InvalidField_PasswordText);
                    if (!emailValid) dialogText += string.Format("{0}, ", InvalidField_EmailText);
                    if (!countryValid) dialogText += string.Format("{0}, ", InvalidField_CountryText);
                    if (!stateValid) dialogText += string.Format("{0}, ", InvalidField_StateText);
                    if (!zipValid) dialogText += string.Format("{0}, ", InvalidField_ZipcodeText);

                    dialogText = dialogText.Substring(0, dialogText.Length - 2); //Clear off the trailing ',' and ' ' that will always exist
                    OmniMessageBox.Show(dialogText, InvalidDataText, customFonts, clens, localization, this, MessageBoxButtons.OK);
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Switches every input and both buttons on or off, and shows the wait cursor while they
        /// are off. If it is called from a thread other than the UI thread, it re-invokes itself
        /// through Invoke so the controls are changed only on the UI thread.
        /// </summary>
        private void AbleControls(bool enable)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<bool>(AbleControls), enable);
            }
            else
            {
                // Application.UseWaitCursor affects every open form of the application, not only
                // this one.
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

                modifyAccountOmniButton.Enabled = enable;
                cancelOmniButton.Enabled = enable;
            }
        }

        /// <summary>
        /// Loads the height lists for whichever unit system the check box shows when this method is
        /// called, so Checked must be set first.
        /// </summary>
        private void UpdateHeightComboBoxes()
        {
            UpdateComboBoxList(heightMajorOmniComboBox, ((metricOmniCheckBox.Checked) ? OmniComboBox.HeightMajorOptions_Metric(localization) : OmniComboBox.HeightMajorOptions_Imperial(localization)));
            UpdateComboBoxList(heightMinorOmniComboBox, ((metricOmniCheckBox.Checked) ? OmniComboBox.HeightMinorOptions_Metric(localization) : OmniComboBox.HeightMinorOptions_Imperial(localization)));
        }

        /// <summary>
        /// Loads the weight list with the same rule: the check box state at the time of the call
        /// decides metric or imperial options.
        /// </summary>
        private void UpdateWeightComboBox()
        {
            UpdateComboBoxList(weightOmniComboBox, ((metricOmniCheckBox.Checked) ? OmniComboBox.WeightOptions_Metric(localization) : OmniComboBox.WeightOptions_Imperial(localization)));
        }

        #region Windows Generated

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components starts as null, and this guard skips it in that case. base.Dispose then
            // releases the form and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.requiredOmniLabel6 = new OmniLabel();
            this.emailAddressAgainOmniTextBox = new OmniTextBox();
            this.emailAddressAgainOmniLabel = new OmniLabel();
            this.weightHelpPictureBox = new System.Windows.Forms.PictureBox();
            this.zipcodeHelpPictureBox = new System.Windows.Forms.PictureBox();
            this.stateHelpPictureBox = new System.Windows.Forms.PictureBox();
            this.countryHelpPictureBox = new System.Windows.Forms.PictureBox();
            this.passwordHelpPictureBox = new System.Windows.Forms.PictureBox();
            this.emailAddressHelpPictureBox = new System.Windows.Forms.PictureBox();
            this.requiredOmniLabel0 = new OmniLabel();
            this.requiredOmniLabel7 = new OmniLabel();
            this.requiredOmniLabel5 = new OmniLabel();
            this.requiredOmniLabel4 = new OmniLabel();
            this.requiredOmniLabel3 = new OmniLabel();
            this.requiredOmniLabel2 = new OmniLabel();
            this.zipcodeOmniTextBox = new OmniTextBox();
            this.stateOmniTextBox = new OmniTextBox();
            this.countryOmniTextBox = new OmniTextBox();
            this.passwordAgainOmniTextBox = new OmniTextBox();
            this.passwordOmniTextBox = new OmniTextBox();
            this.emailAddressOmniTextBox = new OmniTextBox();
            this.usernameOmniTextBox = new OmniTextBox();
            this.heightMajorOmniComboBox = new OmniComboBox();
            this.heightMinorOmniComboBox = new OmniComboBox();
            this.weightOmniComboBox = new OmniComboBox();
            this.buttonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cancelOmniButton = new OmniButton();
            this.modifyAccountOmniButton = new OmniButton();
            this.metricOmniCheckBox = new OmniCheckBox();
            this.requiredOmniLabel1 = new OmniLabel();
            this.usernameHelpPictureBox = new System.Windows.Forms.PictureBox();
            this.usernameOmniLabel = new OmniLabel();
            this.emailAddressOmniLabel = new OmniLabel();
            this.passwordOmniLabel = new OmniLabel();
            this.passwordAgainOmniLabel = new OmniLabel();
            this.countryOmniLabel = new OmniLabel();
            this.stateOmniLabel = new OmniLabel();
            this.zipcodeOmniLabel = new OmniLabel();
            this.heightOmniLabel = new OmniLabel();
            this.weightOmniLabel = new OmniLabel();
            this.mainTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.weightHelpPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zipcodeHelpPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateHelpPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.countryHelpPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordHelpPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailAddressHelpPictureBox)).BeginInit();
            this.buttonTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.usernameHelpPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.mainTableLayoutPanel.ColumnCount = 8;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 175F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.Controls.Add(this.requiredOmniLabel6, 4, 6);
            this.mainTableLayoutPanel.Controls.Add(this.emailAddressAgainOmniTextBox, 2, 3);
            this.mainTableLayoutPanel.Controls.Add(this.emailAddressAgainOmniLabel, 1, 3);
            this.mainTableLayoutPanel.Controls.Add(this.weightHelpPictureBox, 5, 10);
            this.mainTableLayoutPanel.Controls.Add(this.zipcodeHelpPictureBox, 5, 8);
            this.mainTableLayoutPanel.Controls.Add(this.stateHelpPictureBox, 5, 7);
            this.mainTableLayoutPanel.Controls.Add(this.countryHelpPictureBox, 5, 6);
            this.mainTableLayoutPanel.Controls.Add(this.passwordHelpPictureBox, 5, 4);
            this.mainTableLayoutPanel.Controls.Add(this.emailAddressHelpPictureBox, 5, 2);
            this.mainTableLayoutPanel.Controls.Add(this.requiredOmniLabel0, 4, 11);
            this.mainTableLayoutPanel.Controls.Add(this.requiredOmniLabel7, 4, 10);
            this.mainTableLayoutPanel.Controls.Add(this.requiredOmniLabel5, 4, 5);
            this.mainTableLayoutPanel.Controls.Add(this.requiredOmniLabel4, 4, 4);
            this.mainTableLayoutPanel.Controls.Add(this.requiredOmniLabel3, 4, 3);
            this.mainTableLayoutPanel.Controls.Add(this.requiredOmniLabel2, 4, 2);
            this.mainTableLayoutPanel.Controls.Add(this.zipcodeOmniTextBox, 2, 8);
            this.mainTableLayoutPanel.Controls.Add(this.stateOmniTextBox, 2, 7);
            this.mainTableLayoutPanel.Controls.Add(this.countryOmniTextBox, 2, 6);
            this.mainTableLayoutPanel.Controls.Add(this.passwordAgainOmniTextBox, 2, 5);
            this.mainTableLayoutPanel.Controls.Add(this.passwordOmniTextBox, 2, 4);
            this.mainTableLayoutPanel.Controls.Add(this.emailAddressOmniTextBox, 2, 2);
            this.mainTableLayoutPanel.Controls.Add(this.usernameOmniTextBox, 2, 1);
            this.mainTableLayoutPanel.Controls.Add(this.heightMajorOmniComboBox, 2, 9);
            this.mainTableLayoutPanel.Controls.Add(this.heightMinorOmniComboBox, 3, 9);
            this.mainTableLayoutPanel.Controls.Add(this.weightOmniComboBox, 2, 10);
            this.mainTableLayoutPanel.Controls.Add(this.buttonTableLayoutPanel, 1, 13);
            this.mainTableLayoutPanel.Controls.Add(this.metricOmniCheckBox, 2, 11);
            this.mainTableLayoutPanel.Controls.Add(this.requiredOmniLabel1, 4, 1);
            this.mainTableLayoutPanel.Controls.Add(this.usernameHelpPictureBox, 5, 1);
            this.mainTableLayoutPanel.Controls.Add(this.usernameOmniLabel, 1, 1);
            this.mainTableLayoutPanel.Controls.Add(this.emailAddressOmniLabel, 1, 2);
            this.mainTableLayoutPanel.Controls.Add(this.passwordOmniLabel, 1, 4);
            this.mainTableLayoutPanel.Controls.Add(this.passwordAgainOmniLabel, 1, 5);
            this.mainTableLayoutPanel.Controls.Add(this.countryOmniLabel, 1, 6);
            this.mainTableLayoutPanel.Controls.Add(this.stateOmniLabel, 1, 7);
            this.mainTableLayoutPanel.Controls.Add(this.zipcodeOmniLabel, 1, 8);
            this.mainTableLayoutPanel.Controls.Add(this.heightOmniLabel, 1, 9);
            this.mainTableLayoutPanel.Controls.Add(this.weightOmniLabel, 1, 10);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 15;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(628, 540);
            this.mainTableLayoutPanel.TabIndex = 17;
            this.mainTableLayoutPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // requiredOmniLabel6
            // 
            this.requiredOmniLabel6.AutoSize = true;
            this.requiredOmniLabel6.BackColor = System.Drawing.Color.Transparent;
            this.requiredOmniLabel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.requiredOmniLabel6.Font = new System.Drawing.Font("Lato", 10F, System.Drawing.FontStyle.Italic);
            this.requiredOmniLabel6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.requiredOmniLabel6.Location = new System.Drawing.Point(458, 220);
            this.requiredOmniLabel6.Margin = new System.Windows.Forms.Padding(0);
            this.requiredOmniLabel6.Name = "requiredOmniLabel6";
            this.requiredOmniLabel6.Size = new System.Drawing.Size(30, 40);
            this.requiredOmniLabel6.TabIndex = 60;
            this.requiredOmniLabel6.Text = "*";
            this.requiredOmniLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.requiredOmniLabel6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // emailAddressAgainOmniTextBox
            // 
            this.emailAddressAgainOmniTextBox.BackColor = System.Drawing.Color.Transparent;
            this.mainTableLayoutPanel.SetColumnSpan(this.emailAddressAgainOmniTextBox, 2);
            this.emailAddressAgainOmniTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emailAddressAgainOmniTextBox.Location = new System.Drawing.Point(195, 106);
            this.emailAddressAgainOmniTextBox.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.emailAddressAgainOmniTextBox.Name = "emailAddressAgainOmniTextBox";
            this.emailAddressAgainOmniTextBox.Padding = new System.Windows.Forms.Padding(3);
            this.emailAddressAgainOmniTextBox.Size = new System.Drawing.Size(263, 28);
            this.emailAddressAgainOmniTextBox.TabIndex = 2;
            // 
            // emailAddressAgainOmniLabel
            // 
            this.emailAddressAgainOmniLabel.AutoSize = true;
            this.emailAddressAgainOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.emailAddressAgainOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emailAddressAgainOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.emailAddressAgainOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.emailAddressAgainOmniLabel.Location = new System.Drawing.Point(20, 100);
            this.emailAddressAgainOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.emailAddressAgainOmniLabel.Name = "emailAddressAgainOmniLabel";
            this.emailAddressAgainOmniLabel.Size = new System.Drawing.Size(175, 40);
            this.emailAddressAgainOmniLabel.TabIndex = 58;
            this.emailAddressAgainOmniLabel.Text = "Email Address Again";
            this.emailAddressAgainOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.emailAddressAgainOmniLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // weightHelpPictureBox
            // 
            this.weightHelpPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.weightHelpPictureBox.Location = new System.Drawing.Point(490, 382);
            this.weightHelpPictureBox.Margin = new System.Windows.Forms.Padding(2);
            this.weightHelpPictureBox.Name = "weightHelpPictureBox";
            this.weightHelpPictureBox.Size = new System.Drawing.Size(36, 36);
            this.weightHelpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.weightHelpPictureBox.TabIndex = 45;
            this.weightHelpPictureBox.TabStop = false;
            this.weightHelpPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // zipcodeHelpPictureBox
            // 
            this.zipcodeHelpPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zipcodeHelpPictureBox.Location = new System.Drawing.Point(490, 302);
            this.zipcodeHelpPictureBox.Margin = new System.Windows.Forms.Padding(2);
            this.zipcodeHelpPictureBox.Name = "zipcodeHelpPictureBox";
            this.zipcodeHelpPictureBox.Size = new System.Drawing.Size(36, 36);
            this.zipcodeHelpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.zipcodeHelpPictureBox.TabIndex = 42;
            this.zipcodeHelpPictureBox.TabStop = false;
            this.zipcodeHelpPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // stateHelpPictureBox
            // 
            this.stateHelpPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stateHelpPictureBox.Location = new System.Drawing.Point(490, 262);
            this.stateHelpPictureBox.Margin = new System.Windows.Forms.Padding(2);
            this.stateHelpPictureBox.Name = "stateHelpPictureBox";
            this.stateHelpPictureBox.Size = new System.Drawing.Size(36, 36);
            this.stateHelpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.stateHelpPictureBox.TabIndex = 41;
            this.stateHelpPictureBox.TabStop = false;
            this.stateHelpPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // countryHelpPictureBox
            // 
            this.countryHelpPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.countryHelpPictureBox.Location = new System.Drawing.Point(490, 222);
            this.countryHelpPictureBox.Margin = new System.Windows.Forms.Padding(2);
            this.countryHelpPictureBox.Name = "countryHelpPictureBox";
            this.countryHelpPictureBox.Size = new System.Drawing.Size(36, 36);
            this.countryHelpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.countryHelpPictureBox.TabIndex = 40;
            this.countryHelpPictureBox.TabStop = false;
            this.countryHelpPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // passwordHelpPictureBox
            // 
            this.passwordHelpPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.passwordHelpPictureBox.Location = new System.Drawing.Point(490, 142);
            this.passwordHelpPictureBox.Margin = new System.Windows.Forms.Padding(2);
            this.passwordHelpPictureBox.Name = "passwordHelpPictureBox";
            this.passwordHelpPictureBox.Size = new System.Drawing.Size(36, 36);
            this.passwordHelpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.passwordHelpPictureBox.TabIndex = 38;
            this.passwordHelpPictureBox.TabStop = false;
            this.passwordHelpPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // emailAddressHelpPictureBox
            // 
            this.emailAddressHelpPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emailAddressHelpPictureBox.Location = new System.Drawing.Point(490, 62);
            this.emailAddressHelpPictureBox.Margin = new System.Windows.Forms.Padding(2);
            this.emailAddressHelpPictureBox.Name = "emailAddressHelpPictureBox";
            this.emailAddressHelpPictureBox.Size = new System.Drawing.Size(36, 36);
            this.emailAddressHelpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.emailAddressHelpPictureBox.TabIndex = 37;
            this.emailAddressHelpPictureBox.TabStop = false;
            this.emailAddressHelpPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // requiredOmniLabel0
            // 
            this.requiredOmniLabel0.AutoSize = true;
            this.requiredOmniLabel0.BackColor = System.Drawing.Color.Transparent;
            this.mainTableLayoutPanel.SetColumnSpan(this.requiredOmniLabel0, 3);
            this.requiredOmniLabel0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.requiredOmniLabel0.Font = new System.Drawing.Font("Lato", 10F, System.Drawing.FontStyle.Italic);
            this.requiredOmniLabel0.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.requiredOmniLabel0.Location = new System.Drawing.Point(458, 420);
            this.requiredOmniLabel0.Margin = new System.Windows.Forms.Padding(0);
            this.requiredOmniLabel0.Name = "requiredOmniLabel0";
            this.requiredOmniLabel0.Size = new System.Drawing.Size(150, 40);
            this.requiredOmniLabel0.TabIndex = 35;
            this.requiredOmniLabel0.Text = "*Required Field";
            this.requiredOmniLabel0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.requiredOmniLabel0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // requiredOmniLabel7
            // 
            this.requiredOmniLabel7.AutoSize = true;
            this.requiredOmniLabel7.BackColor = System.Drawing.Color.Transparent;
            this.requiredOmniLabel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.requiredOmniLabel7.Font = new System.Drawing.Font("Lato", 10F, System.Drawing.FontStyle.Italic);
            this.requiredOmniLabel7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.requiredOmniLabel7.Location = new System.Drawing.Point(458, 380);
            this.requiredOmniLabel7.Margin = new System.Windows.Forms.Padding(0);
            this.requiredOmniLabel7.Name = "requiredOmniLabel7";
            this.requiredOmniLabel7.Size = new System.Drawing.Size(30, 40);
            this.requiredOmniLabel7.TabIndex = 34;
            this.requiredOmniLabel7.Text = "*";
            this.requiredOmniLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.requiredOmniLabel7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // requiredOmniLabel5
            // 
            this.requiredOmniLabel5.AutoSize = true;
            this.requiredOmniLabel5.BackColor = System.Drawing.Color.Transparent;
            this.requiredOmniLabel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.requiredOmniLabel5.Font = new System.Drawing.Font("Lato", 10F, System.Drawing.FontStyle.Italic);
            this.requiredOmniLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.requiredOmniLabel5.Location = new System.Drawing.Point(458, 180);
            this.requiredOmniLabel5.Margin = new System.Windows.Forms.Padding(0);
            this.requiredOmniLabel5.Name = "requiredOmniLabel5";
            this.requiredOmniLabel5.Size = new System.Drawing.Size(30, 40);
            this.requiredOmniLabel5.TabIndex = 33;
            this.requiredOmniLabel5.Text = "*";
            this.requiredOmniLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.requiredOmniLabel5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // requiredOmniLabel4
            // 
            this.requiredOmniLabel4.AutoSize = true;
            this.requiredOmniLabel4.BackColor = System.Drawing.Color.Transparent;
            this.requiredOmniLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.requiredOmniLabel4.Font = new System.Drawing.Font("Lato", 10F, System.Drawing.FontStyle.Italic);
            this.requiredOmniLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.requiredOmniLabel4.Location = new System.Drawing.Point(458, 140);
            this.requiredOmniLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.requiredOmniLabel4.Name = "requiredOmniLabel4";
            this.requiredOmniLabel4.Size = new System.Drawing.Size(30, 40);
            this.requiredOmniLabel4.TabIndex = 32;
            this.requiredOmniLabel4.Text = "*";
            this.requiredOmniLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.requiredOmniLabel4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // requiredOmniLabel3
            // 
            this.requiredOmniLabel3.AutoSize = true;
            this.requiredOmniLabel3.BackColor = System.Drawing.Color.Transparent;
            this.requiredOmniLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.requiredOmniLabel3.Font = new System.Drawing.Font("Lato", 10F, System.Drawing.FontStyle.Italic);
            this.requiredOmniLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.requiredOmniLabel3.Location = new System.Drawing.Point(458, 100);
            this.requiredOmniLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.requiredOmniLabel3.Name = "requiredOmniLabel3";
            this.requiredOmniLabel3.Size = new System.Drawing.Size(30, 40);
            this.requiredOmniLabel3.TabIndex = 31;
            this.requiredOmniLabel3.Text = "*";
            this.requiredOmniLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.requiredOmniLabel3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // requiredOmniLabel2
            // 
            this.requiredOmniLabel2.AutoSize = true;
            this.requiredOmniLabel2.BackColor = System.Drawing.Color.Transparent;
            this.requiredOmniLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.requiredOmniLabel2.Font = new System.Drawing.Font("Lato", 10F, System.Drawing.FontStyle.Italic);
            this.requiredOmniLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.requiredOmniLabel2.Location = new System.Drawing.Point(458, 60);
            this.requiredOmniLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.requiredOmniLabel2.Name = "requiredOmniLabel2";
            this.requiredOmniLabel2.Size = new System.Drawing.Size(30, 40);
            this.requiredOmniLabel2.TabIndex = 30;
            this.requiredOmniLabel2.Text = "*";
            this.requiredOmniLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.requiredOmniLabel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // zipcodeOmniTextBox
            // 
            this.zipcodeOmniTextBox.BackColor = System.Drawing.Color.Transparent;
            this.mainTableLayoutPanel.SetColumnSpan(this.zipcodeOmniTextBox, 2);
            this.zipcodeOmniTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zipcodeOmniTextBox.Location = new System.Drawing.Point(195, 306);
            this.zipcodeOmniTextBox.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.zipcodeOmniTextBox.Name = "zipcodeOmniTextBox";
            this.zipcodeOmniTextBox.Padding = new System.Windows.Forms.Padding(3);
            this.zipcodeOmniTextBox.Size = new System.Drawing.Size(263, 28);
            this.zipcodeOmniTextBox.TabIndex = 7;
            // 
            // stateOmniTextBox
            // 
            this.stateOmniTextBox.BackColor = System.Drawing.Color.Transparent;
            this.mainTableLayoutPanel.SetColumnSpan(this.stateOmniTextBox, 2);
            this.stateOmniTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stateOmniTextBox.Location = new System.Drawing.Point(195, 266);
            this.stateOmniTextBox.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.stateOmniTextBox.Name = "stateOmniTextBox";
            this.stateOmniTextBox.Padding = new System.Windows.Forms.Padding(3);
            this.stateOmniTextBox.Size = new System.Drawing.Size(263, 28);
            this.stateOmniTextBox.TabIndex = 6;
            // 
            // countryOmniTextBox
            // 
            this.countryOmniTextBox.BackColor = System.Drawing.Color.Transparent;
            this.mainTableLayoutPanel.SetColumnSpan(this.countryOmniTextBox, 2);
            this.countryOmniTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.countryOmniTextBox.Location = new System.Drawing.Point(195, 226);
            this.countryOmniTextBox.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.countryOmniTextBox.Name = "countryOmniTextBox";
            this.countryOmniTextBox.Padding = new System.Windows.Forms.Padding(3);
            this.countryOmniTextBox.Size = new System.Drawing.Size(263, 28);
            this.countryOmniTextBox.TabIndex = 5;
            // 
            // passwordAgainOmniTextBox
            // 
            this.passwordAgainOmniTextBox.BackColor = System.Drawing.Color.Transparent;
            this.mainTableLayoutPanel.SetColumnSpan(this.passwordAgainOmniTextBox, 2);
            this.passwordAgainOmniTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.passwordAgainOmniTextBox.Location = new System.Drawing.Point(195, 186);
            this.passwordAgainOmniTextBox.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.passwordAgainOmniTextBox.Name = "passwordAgainOmniTextBox";
            this.passwordAgainOmniTextBox.Padding = new System.Windows.Forms.Padding(3);
            this.passwordAgainOmniTextBox.Size = new System.Drawing.Size(263, 28);
            this.passwordAgainOmniTextBox.TabIndex = 4;
            // 
            // passwordOmniTextBox
            // 
            this.passwordOmniTextBox.BackColor = System.Drawing.Color.Transparent;
            this.mainTableLayoutPanel.SetColumnSpan(this.passwordOmniTextBox, 2);
            this.passwordOmniTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.passwordOmniTextBox.Location = new System.Drawing.Point(195, 146);
            this.passwordOmniTextBox.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.passwordOmniTextBox.Name = "passwordOmniTextBox";
            this.passwordOmniTextBox.Padding = new System.Windows.Forms.Padding(3);
            this.passwordOmniTextBox.Size = new System.Drawing.Size(263, 28);
            this.passwordOmniTextBox.TabIndex = 3;
            // 
            // emailAddressOmniTextBox
            // 
            this.emailAddressOmniTextBox.BackColor = System.Drawing.Color.Transparent;
            this.mainTableLayoutPanel.SetColumnSpan(this.emailAddressOmniTextBox, 2);
            this.emailAddressOmniTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emailAddressOmniTextBox.Location = new System.Drawing.Point(195, 66);
            this.emailAddressOmniTextBox.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.emailAddressOmniTextBox.Name = "emailAddressOmniTextBox";
            this.emailAddressOmniTextBox.Padding = new System.Windows.Forms.Padding(3);
            this.emailAddressOmniTextBox.Size = new System.Drawing.Size(263, 28);
            this.emailAddressOmniTextBox.TabIndex = 1;
            // 
            // usernameOmniTextBox
            // 
            this.usernameOmniTextBox.BackColor = System.Drawing.Color.Transparent;
            this.mainTableLayoutPanel.SetColumnSpan(this.usernameOmniTextBox, 2);
            this.usernameOmniTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usernameOmniTextBox.Location = new System.Drawing.Point(195, 26);
            this.usernameOmniTextBox.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.usernameOmniTextBox.Name = "usernameOmniTextBox";
            this.usernameOmniTextBox.Padding = new System.Windows.Forms.Padding(3);
            this.usernameOmniTextBox.Size = new System.Drawing.Size(263, 28);
            this.usernameOmniTextBox.TabIndex = 0;
            // 
            // heightMajorOmniComboBox
            // 
            this.heightMajorOmniComboBox.BackColor = System.Drawing.Color.Black;
            this.heightMajorOmniComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.heightMajorOmniComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.heightMajorOmniComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.heightMajorOmniComboBox.Font = new System.Drawing.Font("Lato", 10F);
            this.heightMajorOmniComboBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.heightMajorOmniComboBox.FormattingEnabled = true;
            this.heightMajorOmniComboBox.Location = new System.Drawing.Point(198, 343);
            this.heightMajorOmniComboBox.Name = "heightMajorOmniComboBox";
            this.heightMajorOmniComboBox.Size = new System.Drawing.Size(107, 28);
            this.heightMajorOmniComboBox.TabIndex = 8;
            // 
            // heightMinorOmniComboBox
            // 
            this.heightMinorOmniComboBox.BackColor = System.Drawing.Color.Black;
            this.heightMinorOmniComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.heightMinorOmniComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.heightMinorOmniComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.heightMinorOmniComboBox.Font = new System.Drawing.Font("Lato", 10F);
            this.heightMinorOmniComboBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.heightMinorOmniComboBox.FormattingEnabled = true;
            this.heightMinorOmniComboBox.Location = new System.Drawing.Point(311, 343);
            this.heightMinorOmniComboBox.Name = "heightMinorOmniComboBox";
            this.heightMinorOmniComboBox.Size = new System.Drawing.Size(144, 28);
            this.heightMinorOmniComboBox.TabIndex = 9;
            // 
            // weightOmniComboBox
            // 
            this.weightOmniComboBox.BackColor = System.Drawing.Color.Black;
            this.mainTableLayoutPanel.SetColumnSpan(this.weightOmniComboBox, 2);
            this.weightOmniComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.weightOmniComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.weightOmniComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.weightOmniComboBox.Font = new System.Drawing.Font("Lato", 10F);
            this.weightOmniComboBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.weightOmniComboBox.FormattingEnabled = true;
            this.weightOmniComboBox.Location = new System.Drawing.Point(198, 383);
            this.weightOmniComboBox.Name = "weightOmniComboBox";
            this.weightOmniComboBox.Size = new System.Drawing.Size(257, 28);
            this.weightOmniComboBox.TabIndex = 10;
            // 
            // buttonTableLayoutPanel
            // 
            this.buttonTableLayoutPanel.ColumnCount = 5;
            this.mainTableLayoutPanel.SetColumnSpan(this.buttonTableLayoutPanel, 6);
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.buttonTableLayoutPanel.Controls.Add(this.cancelOmniButton, 3, 0);
            this.buttonTableLayoutPanel.Controls.Add(this.modifyAccountOmniButton, 1, 0);
            this.buttonTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTableLayoutPanel.Location = new System.Drawing.Point(20, 470);
            this.buttonTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonTableLayoutPanel.Name = "buttonTableLayoutPanel";
            this.buttonTableLayoutPanel.RowCount = 1;
            this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.buttonTableLayoutPanel.Size = new System.Drawing.Size(588, 50);
            this.buttonTableLayoutPanel.TabIndex = 28;
            this.buttonTableLayoutPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // cancelOmniButton
            // 
            this.cancelOmniButton.AutoSize = true;
            this.cancelOmniButton.BackColor = System.Drawing.Color.Transparent;
            this.cancelOmniButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cancelOmniButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cancelOmniButton.Font = new System.Drawing.Font("Lato Black", 10F, System.Drawing.FontStyle.Bold);
            this.cancelOmniButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.cancelOmniButton.Location = new System.Drawing.Point(370, 4);
            this.cancelOmniButton.Margin = new System.Windows.Forms.Padding(4);
            this.cancelOmniButton.Name = "cancelOmniButton";
            this.cancelOmniButton.Size = new System.Drawing.Size(136, 42);
            this.cancelOmniButton.TabIndex = 15;
            this.cancelOmniButton.TabStop = true;
            this.cancelOmniButton.Text = "Cancel";
            this.cancelOmniButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cancelOmniButton.Click += new System.EventHandler(this.cancelOmniButton_Click);
            // 
            // modifyAccountOmniButton
            // 
            this.modifyAccountOmniButton.AutoSize = true;
            this.modifyAccountOmniButton.BackColor = System.Drawing.Color.Transparent;
            this.modifyAccountOmniButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.modifyAccountOmniButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.modifyAccountOmniButton.Font = new System.Drawing.Font("Lato Black", 10F, System.Drawing.FontStyle.Bold);
            this.modifyAccountOmniButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.modifyAccountOmniButton.Location = new System.Drawing.Point(79, 4);
            this.modifyAccountOmniButton.Margin = new System.Windows.Forms.Padding(4);
            this.modifyAccountOmniButton.Name = "modifyAccountOmniButton";
            this.modifyAccountOmniButton.Size = new System.Drawing.Size(208, 42);
            this.modifyAccountOmniButton.TabIndex = 14;
            this.modifyAccountOmniButton.TabStop = true;
            this.modifyAccountOmniButton.Text = "Modify Profile";
            this.modifyAccountOmniButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.modifyAccountOmniButton.Click += new System.EventHandler(this.modifyAccountOmniButton_Click);
            // 
            // metricOmniCheckBox
            // 
            this.metricOmniCheckBox.AutoSize = true;
            this.metricOmniCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.metricOmniCheckBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.metricOmniCheckBox.Font = new System.Drawing.Font("Lato", 10F);
            this.metricOmniCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.metricOmniCheckBox.Location = new System.Drawing.Point(195, 420);
            this.metricOmniCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.metricOmniCheckBox.Name = "metricOmniCheckBox";
            this.metricOmniCheckBox.Size = new System.Drawing.Size(81, 40);
            this.metricOmniCheckBox.TabIndex = 13;
            this.metricOmniCheckBox.Text = "Metric";
            this.metricOmniCheckBox.UseVisualStyleBackColor = false;
            // 
            // requiredOmniLabel1
            // 
            this.requiredOmniLabel1.AutoSize = true;
            this.requiredOmniLabel1.BackColor = System.Drawing.Color.Transparent;
            this.requiredOmniLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.requiredOmniLabel1.Font = new System.Drawing.Font("Lato", 10F, System.Drawing.FontStyle.Italic);
            this.requiredOmniLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.requiredOmniLabel1.Location = new System.Drawing.Point(458, 20);
            this.requiredOmniLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.requiredOmniLabel1.Name = "requiredOmniLabel1";
            this.requiredOmniLabel1.Size = new System.Drawing.Size(30, 40);
            this.requiredOmniLabel1.TabIndex = 29;
            this.requiredOmniLabel1.Text = "*";
            this.requiredOmniLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.requiredOmniLabel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // usernameHelpPictureBox
            // 
            this.usernameHelpPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usernameHelpPictureBox.Location = new System.Drawing.Point(490, 22);
            this.usernameHelpPictureBox.Margin = new System.Windows.Forms.Padding(2);
            this.usernameHelpPictureBox.Name = "usernameHelpPictureBox";
            this.usernameHelpPictureBox.Size = new System.Drawing.Size(36, 36);
            this.usernameHelpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.usernameHelpPictureBox.TabIndex = 36;
            this.usernameHelpPictureBox.TabStop = false;
            this.usernameHelpPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // usernameOmniLabel
            // 
            this.usernameOmniLabel.AutoSize = true;
            this.usernameOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.usernameOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usernameOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.usernameOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.usernameOmniLabel.Location = new System.Drawing.Point(20, 20);
            this.usernameOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.usernameOmniLabel.Name = "usernameOmniLabel";
            this.usernameOmniLabel.Size = new System.Drawing.Size(175, 40);
            this.usernameOmniLabel.TabIndex = 48;
            this.usernameOmniLabel.Text = "Username";
            this.usernameOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.usernameOmniLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // emailAddressOmniLabel
            // 
            this.emailAddressOmniLabel.AutoSize = true;
            this.emailAddressOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.emailAddressOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emailAddressOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.emailAddressOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.emailAddressOmniLabel.Location = new System.Drawing.Point(20, 60);
            this.emailAddressOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.emailAddressOmniLabel.Name = "emailAddressOmniLabel";
            this.emailAddressOmniLabel.Size = new System.Drawing.Size(175, 40);
            this.emailAddressOmniLabel.TabIndex = 49;
            this.emailAddressOmniLabel.Text = "Email Address";
            this.emailAddressOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.emailAddressOmniLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // passwordOmniLabel
            // 
            this.passwordOmniLabel.AutoSize = true;
            this.passwordOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.passwordOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.passwordOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.passwordOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.passwordOmniLabel.Location = new System.Drawing.Point(20, 140);
            this.passwordOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.passwordOmniLabel.Name = "passwordOmniLabel";
            this.passwordOmniLabel.Size = new System.Drawing.Size(175, 40);
            this.passwordOmniLabel.TabIndex = 50;
            this.passwordOmniLabel.Text = "Password";
            this.passwordOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.passwordOmniLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // passwordAgainOmniLabel
            // 
            this.passwordAgainOmniLabel.AutoSize = true;
            this.passwordAgainOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.passwordAgainOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.passwordAgainOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.passwordAgainOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.passwordAgainOmniLabel.Location = new System.Drawing.Point(20, 180);
            this.passwordAgainOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.passwordAgainOmniLabel.Name = "passwordAgainOmniLabel";
            this.passwordAgainOmniLabel.Size = new System.Drawing.Size(175, 40);
            this.passwordAgainOmniLabel.TabIndex = 51;
            this.passwordAgainOmniLabel.Text = "Password Again";
            this.passwordAgainOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.passwordAgainOmniLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // countryOmniLabel
            // 
            this.countryOmniLabel.AutoSize = true;
            this.countryOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.countryOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.countryOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.countryOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.countryOmniLabel.Location = new System.Drawing.Point(20, 220);
            this.countryOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.countryOmniLabel.Name = "countryOmniLabel";
            this.countryOmniLabel.Size = new System.Drawing.Size(175, 40);
            this.countryOmniLabel.TabIndex = 52;
            this.countryOmniLabel.Text = "Country";
            this.countryOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.countryOmniLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // stateOmniLabel
            // 
            this.stateOmniLabel.AutoSize = true;
            this.stateOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.stateOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stateOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.stateOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.stateOmniLabel.Location = new System.Drawing.Point(20, 260);
            this.stateOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.stateOmniLabel.Name = "stateOmniLabel";
            this.stateOmniLabel.Size = new System.Drawing.Size(175, 40);
            this.stateOmniLabel.TabIndex = 53;
            this.stateOmniLabel.Text = "State";
            this.stateOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.stateOmniLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // zipcodeOmniLabel
            // 
            this.zipcodeOmniLabel.AutoSize = true;
            this.zipcodeOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.zipcodeOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zipcodeOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.zipcodeOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.zipcodeOmniLabel.Location = new System.Drawing.Point(20, 300);
            this.zipcodeOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.zipcodeOmniLabel.Name = "zipcodeOmniLabel";
            this.zipcodeOmniLabel.Size = new System.Drawing.Size(175, 40);
            this.zipcodeOmniLabel.TabIndex = 54;
            this.zipcodeOmniLabel.Text = "Zipcode";
            this.zipcodeOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.zipcodeOmniLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // heightOmniLabel
            // 
            this.heightOmniLabel.AutoSize = true;
            this.heightOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.heightOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.heightOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.heightOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.heightOmniLabel.Location = new System.Drawing.Point(20, 340);
            this.heightOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.heightOmniLabel.Name = "heightOmniLabel";
            this.heightOmniLabel.Size = new System.Drawing.Size(175, 40);
            this.heightOmniLabel.TabIndex = 56;
            this.heightOmniLabel.Text = "Height";
            this.heightOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.heightOmniLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // weightOmniLabel
            // 
            this.weightOmniLabel.AutoSize = true;
            this.weightOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.weightOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.weightOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.weightOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.weightOmniLabel.Location = new System.Drawing.Point(20, 380);
            this.weightOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.weightOmniLabel.Name = "weightOmniLabel";
            this.weightOmniLabel.Size = new System.Drawing.Size(175, 40);
            this.weightOmniLabel.TabIndex = 57;
            this.weightOmniLabel.Text = "Weight";
            this.weightOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.weightOmniLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // ModifyOnlinUserForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(628, 540);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ModifyOnlinUserForm";
            this.Text = "ModifyOnlinUserForm";
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.weightHelpPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zipcodeHelpPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateHelpPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.countryHelpPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordHelpPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailAddressHelpPictureBox)).EndInit();
            this.buttonTableLayoutPanel.ResumeLayout(false);
            this.buttonTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.usernameHelpPictureBox)).EndInit();
            this.ResumeLayout(false);

        }
        
        /// <summary>
        /// These controls are created and placed in InitializeComponent.
        /// CompleteOmniComponentInitialization, SetFontsAndHelpText and SetText then fill, style
        /// and caption them, in that order.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private System.Windows.Forms.PictureBox weightHelpPictureBox;
        private System.Windows.Forms.PictureBox zipcodeHelpPictureBox;
        private System.Windows.Forms.PictureBox stateHelpPictureBox;
        private System.Windows.Forms.PictureBox countryHelpPictureBox;
        private System.Windows.Forms.PictureBox passwordHelpPictureBox;
        private System.Windows.Forms.PictureBox emailAddressHelpPictureBox;
        private OmniLabel requiredOmniLabel0;
        private OmniLabel requiredOmniLabel7;
        private OmniLabel requiredOmniLabel5;
        private OmniLabel requiredOmniLabel4;
        private OmniLabel requiredOmniLabel3;
        private OmniLabel requiredOmniLabel2;
        private OmniTextBox zipcodeOmniTextBox;
        private OmniTextBox stateOmniTextBox;
        private OmniTextBox countryOmniTextBox;
        private OmniTextBox passwordAgainOmniTextBox;
        private OmniTextBox passwordOmniTextBox;
        private OmniTextBox emailAddressOmniTextBox;
        private OmniTextBox usernameOmniTextBox;
        /// <summary>
        /// The height pair holds the major and minor parts of a height. ParseHeight and HeightText
        /// select between them with their boolean argument.
        /// </summary>
        private OmniComboBox heightMajorOmniComboBox;
        private OmniComboBox heightMinorOmniComboBox;
        private OmniComboBox weightOmniComboBox;
        private System.Windows.Forms.TableLayoutPanel buttonTableLayoutPanel;
        private OmniButton cancelOmniButton;
        private OmniButton modifyAccountOmniButton;
        /// <summary>
        /// Its Checked value decides which unit system every height and weight combo box currently
        /// holds.
        /// </summary>
        private OmniCheckBox metricOmniCheckBox;
        private OmniLabel requiredOmniLabel1;
        private System.Windows.Forms.PictureBox usernameHelpPictureBox;
        private OmniLabel usernameOmniLabel;
        private OmniLabel emailAddressOmniLabel;
        private OmniLabel passwordOmniLabel;
        private OmniLabel passwordAgainOmniLabel;
        private OmniLabel countryOmniLabel;
        private OmniLabel stateOmniLabel;
        private OmniLabel zipcodeOmniLabel;
        private OmniLabel heightOmniLabel;
        private OmniLabel weightOmniLabel;
        private OmniLabel emailAddressAgainOmniLabel;
        private OmniLabel requiredOmniLabel6;
        private OmniTextBox emailAddressAgainOmniTextBox;

        #endregion

        /// <summary>
        /// Read only by Dispose.
        /// </summary>
        System.ComponentModel.IContainer components = null;

        #endregion
    }
}
