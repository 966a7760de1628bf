/*
 * Shows a borderless dialog that collects a username, a weight and a unit choice, then creates a
 * local, offline profile through OmniAPI. The constructor runs its setup in a fixed order:
 * dependencies are stored, then InitializeComponent builds the controls, then images, key handlers
 * and the weight list are attached, then the localized strings are loaded, and only then are
 * fonts, tooltips and visible texts applied. Turning the metric box on or off converts the current
 * weight into the other unit so the value carries over. Pressing Enter in an input submits the
 * form, and Escape closes it. Dragging on labels, panels or help icons moves the window through
 * Win32 messages.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace OmniConfig.FormsUserData
{
    /// <summary>
    /// Form for creating new Local profiles.
    /// </summary>
    public class NewLocalUserForm : CustomForm
    {
        // Used for allowing the form to be moved by holding the mouse down anywhere on the form.
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        /// <summary>
        /// Calling ReleaseCapture and then sending WM_NCLBUTTONDOWN with HT_CAPTION makes Windows
        /// treat the click as a title-bar drag, which lets Movement_MouseDown move this borderless
        /// form.
        /// </summary>
        [DllImportAttribute("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();

        // Text.
        string UsernameText = "Username";
        string WeightText = "Weight";
        string MetricText = "Metric";
        string CreateProfileText = "Modify Profile";
        string CancelText = "Cancel";
        string WarningText = "NOTE: Local profiles will not have access to TelbeRex";
        string UsernameHelpText = "Username must be between 1 and 60 characters long\nand contain only letters, numbers, and the following\nspecial characters: ` ~ ! @ # $ % ^ & * ( ) _ - + = { } [ ] | \\ : ; \" ' < > , . ?";
        string WeightHelpText = "Used for calorie calculations";
        string ErrorText = "Error";
        string InvalidDataText = "Invalid Data";
        string InvalidFieldsText = "Invalid fields:";
        string InvalidField_UsernameText = "username";
        /// <summary>
        /// Overwrites the English defaults above with localized strings. It must run before SetText
        /// and SetFontsAndHelpText, because both read these fields. The error caption comes from an
        /// error-code lookup, not from a string key.
        /// </summary>
        private void InitializeLocalization()
        {
            UsernameText = localization.GetString("UserForm.NewLocal.Username");
            WeightText = localization.GetString("UserForm.NewLocal.Weight");
            MetricText = localization.GetString("UserForm.NewLocal.Metric");
            CreateProfileText = localization.GetString("UserForm.NewLocal.CreateProfile");
            CancelText = localization.GetString("UserForm.NewLocal.Cancel");
            WarningText = localization.GetString("UserForm.NewLocal.Warning");
            UsernameHelpText = localization.GetString("UserForm.NewLocal.Tooltip.Username");
            WeightHelpText = localization.GetString("UserForm.NewLocal.Tooltip.Weight");
            ErrorText = localization.GetGenericErrorString(OmniEngine.OmniErrorCode.NewLocalUserForm_Generic);
            InvalidDataText = localization.GetString("UserForm.NewLocal.InvalidData");
            InvalidFieldsText = localization.GetString("UserForm.NewLocal.InvalidFields");
            InvalidField_UsernameText = localization.GetString("UserForm.NewLocal.InvalidField.Username");
        }
        /// <summary>
        /// Copies the localized strings into the visible controls and replaces the designer texts.
        /// The two help texts are not set here; they reach the tooltip in SetFontsAndHelpText.
        /// </summary>
        private void SetText()
        {
            usernameOmniLabel.Text = UsernameText;
            weightOmniLabel.Text = WeightText;
            metricOmniCheckBox.Text = MetricText;
            createProfileOmniButton.Text = CreateProfileText;
            cancelOmniButton.Text = CancelText;
            warningOmniLabel.Text = WarningText;
        }

        /// <summary>
        /// Stays null when the form closes through Cancel, Escape or a failed attempt. It is
        /// assigned only after SetUserData returns, so a caller can test it to see whether a
        /// profile was made.
        /// </summary>
        internal OmniEngine.BasicUserProfile ReturnData = null; // Used to process input if this form is called to create a profile.

        OmniEngine.LocalizationManager localization;

        /// <summary>
        /// Assigned at the end of SetFontsAndHelpText. The Draw and Popup handlers both use it, so
        /// the measured tooltip size matches the drawn text.
        /// </summary>
        Font HelpTextFont;
        OmniEngine.CustomFonts customFonts;
        OmniEngine.CommandLineEnables clens;
        OmniEngine.OmniAPI omniAPI;
        OmniToolTip omniToolTip;

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        OmniLabel warningOmniLabel;
        OmniLabel usernameOmniLabel;
        OmniLabel weightOmniLabel;
        OmniTextBox usernameOmniTextBox;
        OmniComboBox weightOmniComboBox;
        OmniCheckBox metricOmniCheckBox;
        private System.Windows.Forms.TableLayoutPanel buttonTableLayoutPanel;
        OmniButton createProfileOmniButton;
        OmniButton cancelOmniButton;
        private System.Windows.Forms.PictureBox usernameHelpPictureBox;
        private System.Windows.Forms.PictureBox weightHelpPictureBox;

        /// <summary>
        /// Constructor for Local user form.
        /// </summary>
        /// <param name="fonts">used for setting fonts</param>
        /// <param name="api">used for creating profile</param>
        internal NewLocalUserForm(OmniEngine.CustomFonts fonts, OmniEngine.OmniAPI api, PreLoadedImages images, OmniEngine.CommandLineEnables clen, OmniEngine.LocalizationManager localization_in)
        {
            customFonts = fonts;
            omniAPI = api;
            clens = clen;
            localization = localization_in;

            // Controls must exist before images and handlers are attached, and
            // InitializeLocalization must run before SetFontsAndHelpText registers the help texts
            // and before SetText copies the labels.
            InitializeComponent();

            CompleteOmniComponentInitialization(images);

            InitializeLocalization();
            SetFontsAndHelpText();
            SetText();
        }

        // Required components.
        private void CompleteOmniComponentInitialization(PreLoadedImages images)
        {
            // Images.
            usernameHelpPictureBox.Image = images.QUESTION_MARK;
            weightHelpPictureBox.Image = images.QUESTION_MARK;

            // Keydown for inputs.
            usernameOmniTextBox.KeyDown += new KeyEventHandler(keyDown);
            weightOmniComboBox.KeyDown += new KeyEventHandler(keyDown);
            metricOmniCheckBox.KeyDown += new KeyEventHandler(keyDown);
            // The buttons get PreviewKeyDown instead of KeyDown, and only Escape is handled there.
            createProfileOmniButton.PreviewKeyDown += new PreviewKeyDownEventHandler(previewKeyDown);
            cancelOmniButton.PreviewKeyDown += new PreviewKeyDownEventHandler(previewKeyDown);
            usernameOmniTextBox.TextChanged += dataEntryTextBox_TextChanged;

            // The list is filled before the text is set. The initial text always carries the
            // pounds label, because the designer leaves the metric box unchecked.
            UpdateWeightComboBox();
            weightOmniComboBox.Text = String.Format("{0} {1}", OmniEngine.BasicUserProfile.DefaultWeight, localization.GetString("General.pounds"));
        }

        void UpdateWeightComboBox()
        {
            // Chooses the unit list from the checkbox's current state, so Checked must already
            // hold the new value when this is called.
            UpdateComboBoxList(weightOmniComboBox, metricOmniCheckBox.Checked ? OmniComboBox.WeightOptions_Metric(localization) : OmniComboBox.WeightOptions_Imperial(localization));
        }

        /// <summary>
        /// Used for switching units while preserving provided data.
        /// </summary>
        private void metricOmniCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The scratch profile serves only as a converter: the code sets the weight in one unit
            // and reads it back in the other. When this handler fires, Checked has already
            // flipped, so the combo box still shows text in the previous unit; that is why each
            // branch parses with the opposite flag, and why it parses before refilling the list.
            OmniEngine.BasicUserProfile bup = new OmniEngine.BasicUserProfile();

            if (metricOmniCheckBox.Checked)
            {
                // Last value was imperial.
                bup.WeightLBS = OmniComboBox.ParseWeight(weightOmniComboBox, false, localization);

                UpdateWeightComboBox();
                weightOmniComboBox.Text = OmniComboBox.WeightText(bup.WeightKGS, true, localization);
            }
            else
            {
                // Last value was metric.
                bup.WeightKGS = OmniComboBox.ParseWeight(weightOmniComboBox, true, localization);

                UpdateWeightComboBox();
                weightOmniComboBox.Text = OmniComboBox.WeightText(bup.WeightLBS, false, localization);
            }
            weightOmniComboBox.Invalidate(); // Redraw.
        }

        void dataEntryTextBox_TextChanged(object sender, EventArgs e)
        {
            // Cuts the text to BasicUserProfile.MaxLength and puts the caret back at its old
            // index. Assigning Text raises TextChanged again, but that second pass finds the text
            // within the limit and leaves it unchanged. The cast expects the sender to be a
            // TextBox.
            TextBox tb = (TextBox)sender;
            int pos = tb.SelectionStart;
            string text = tb.Text;
            if (text.Length > OmniEngine.BasicUserProfile.MaxLength)
                text = text.Substring(0, OmniEngine.BasicUserProfile.MaxLength);
            tb.Text = text;
            tb.SelectionStart = pos;
        }

        /// <summary>
        /// Used for drawing tooltips. This allows us to change the border color, as well as allows us to center the text.
        /// </summary>
        void omniToolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            // Rebuilds the event args so the tooltip's own colors and HelpTextFont are used, then
            // draws the background, the border and the text, centred vertically.
            DrawToolTipEventArgs newE = new DrawToolTipEventArgs(e.Graphics, e.AssociatedWindow, e.AssociatedControl, e.Bounds, e.ToolTipText, omniToolTip.BackColor, omniToolTip.ForeColor, HelpTextFont);
            newE.DrawBackground();
            newE.DrawBorder();
            newE.DrawText(TextFormatFlags.TextBoxControl | TextFormatFlags.VerticalCenter);
        }

        /// <summary>
        /// Used for setting the size of tooltips.
        /// </summary>
        void omniToolTip_Popup(object sender, PopupEventArgs e)
        {
            String tipText = String.Empty;

            // Controls other than the two help icons keep the default tooltip size.
            if (e.AssociatedControl == usernameHelpPictureBox)
                tipText = UsernameHelpText;
            else if (e.AssociatedControl == weightHelpPictureBox)
                tipText = WeightHelpText;
            else
                return; // Only these controls should call tooltips.


            // Measures with the same font the Draw handler uses and adds 5 pixels in each
            // direction. For example, text measuring 200×30 gets a 205×35 tip.
            e.ToolTipSize = TextRenderer.MeasureText(tipText, HelpTextFont);
            e.ToolTipSize = new Size(e.ToolTipSize.Width + 5, e.ToolTipSize.Height + 5);
        }

        /// <summary>
        /// Used for setting fonts and preload help icons.
        /// </summary>
        private void SetFontsAndHelpText()
        {
            warningOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            usernameOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            weightOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            metricOmniCheckBox.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            createProfileOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
            cancelOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
            usernameOmniTextBox.SetFont(FormManager.OmniFont_TextStandard(clens, customFonts));
            weightOmniComboBox.Font = FormManager.OmniFont_TextStandard(clens, customFonts);

            // Help icon tooltips.
            omniToolTip = new OmniToolTip(); // Let's use our tooltip so that we can play with color.
            omniToolTip.Draw += omniToolTip_Draw;
            omniToolTip.Popup += omniToolTip_Popup;
            omniToolTip.SetToolTip(usernameHelpPictureBox, UsernameHelpText);
            omniToolTip.SetToolTip(weightHelpPictureBox, WeightHelpText);
            // The font can be set after the handlers are attached, because those handlers only run
            // when a tooltip pops up.
            HelpTextFont = FormManager.OmniFont_MouseOver(clens, customFonts);
        }

        /// <summary>
        /// Used for moving the form by holding the left mouse button down anywhere on it.
        /// </summary>
        private void Movement_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag. Capture must be released first so that Windows
            // can take over the mouse for the move.
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private void cancelOmniButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void keyDown(object sender, KeyEventArgs e)
        {
            // Enter in any of the three inputs submits the form. The click handler is called with
            // null arguments, which it never reads.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
                createProfileOmniButton_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        /// <summary>
        /// Used for ensuring the buttons use Esc key to close.
        /// </summary>
        void previewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                cancelOmniButton_Click(null, null);
        }

        /// <summary>
        /// Used for collecting data and choosing how to move forward based on that data.
        /// </summary>
        private void createProfileOmniButton_Click(object sender, EventArgs e)
        {
            // Any exception from the API or from weight parsing is logged and shown in a message
            // box, and the form stays open so the user can try again.
            try
            {
                // Data validation.
                if (!VerifyDataFields())
                {
                    // VerifyDataFields has already shown its message box, so this branch only
                    // writes a log entry.
                    omniAPI.WriteToFile_IOI_Message("User profile creation error, Local: Invalid Data");
                    return;
                }

                String UserName = usernameOmniTextBox.Text;

                // Duplicate name checking.
                if (omniAPI.UserNameIsTaken(UserName))
                {
                    // A name that is already taken is logged and reported, and the form stays
                    // open.
                    omniAPI.WriteToFile_IOI_Message("User profile creation error, Local: name already taken: " + UserName);
                    OmniMessageBox.Show_CreateProfile_UserNameTaken(customFonts, this, clens, localization);
                    return;
                }

                omniAPI.WriteToFile_IOI_Message("User profile creation attempt, Local; name: " + UserName);

                // Starts from the API's default profile and overrides only the unit flag, the
                // online flag and the weight. The weight is stored in whichever unit the combo box
                // currently shows.
                var p = omniAPI.CreateDefaultUser(UserName);
                p.Metric = metricOmniCheckBox.Checked;
                p.Online = false;
                if (metricOmniCheckBox.Checked)
                    p.WeightKGS = OmniComboBox.ParseWeight(weightOmniComboBox, true, localization);
                else
                    p.WeightLBS = OmniComboBox.ParseWeight(weightOmniComboBox, false, localization);
                // ReturnData is set only after this call returns, so a save that throws leaves it
                // null and the catch block keeps the form open.
                omniAPI.SetUserData(p);
                ReturnData = p;
                omniAPI.WriteToFile_IOI_Message("User profile created, Local: " + p.Name);
                this.Close();
            }
            catch (Exception ex)
            {
                omniAPI.WriteToFile_IOI_Message("User profile creation error, Local: " + ex.Message);
                OmniMessageBox.Show(ex.Message, ErrorText, customFonts, clens, localization, this, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Used for verifying input before creating a new profile.
        /// </summary>
        bool VerifyDataFields()
        {
            // Only the username is checked here, against the pattern supplied by BasicUserProfile.
            // The weight comes from the drop-down list and is not validated.
            bool isUsernameValid = System.Text.RegularExpressions.Regex.IsMatch(
                usernameOmniTextBox.Text,
                OmniEngine.BasicUserProfile.GetLocalUserNameRegex()
            );

            if (!isUsernameValid)
            {
                // Appends each invalid field followed by ", " and then removes the last two
                // characters. For example, "Invalid fields: " plus "username, " gives "Invalid
                // fields: username, ", which is trimmed to "Invalid fields: username".
                string encompassingMessage = String.Format("{0} ", InvalidFieldsText);
                if (!isUsernameValid)
                    encompassingMessage += String.Format("{0}, ", InvalidField_UsernameText);
                encompassingMessage = encompassingMessage.Substring(0, encompassingMessage.Length - 2); // Remove the extra add from the loop above.

                OmniMessageBox.Show(
                    encompassingMessage,
                    InvalidDataText,
                    customFonts,
                    clens,
                    localization,
                    this,
                    MessageBoxButtons.OK
                );
                return false;
            }
            return true;
        }

        /// <summary>
        /// Disposes the designer container only on an explicit Dispose, not on finalization, and
        /// then lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Omni redesigned form.
        /// <summary>
        /// Lays out a 5×7 table: the outer rows and columns are 20-pixel margins, labels sit in a
        /// 150-pixel column, inputs fill the remaining width, and help icons sit in a 40-pixel
        /// column. The buttons are placed in a nested table that spans three columns. The texts and
        /// fonts set here are later replaced by SetText and SetFontsAndHelpText. Labels, panels and
        /// help icons send MouseDown to Movement_MouseDown for dragging, but the inputs and buttons
        /// do not.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.warningOmniLabel = new OmniConfig.OmniLabel();
            this.usernameOmniLabel = new OmniConfig.OmniLabel();
            this.weightOmniLabel = new OmniConfig.OmniLabel();
            this.usernameOmniTextBox = new OmniConfig.OmniTextBox();
            this.weightOmniComboBox = new OmniConfig.OmniComboBox();
            this.metricOmniCheckBox = new OmniConfig.OmniCheckBox();
            this.buttonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.createProfileOmniButton = new OmniConfig.OmniButton();
            this.cancelOmniButton = new OmniConfig.OmniButton();
            this.usernameHelpPictureBox = new System.Windows.Forms.PictureBox();
            this.weightHelpPictureBox = new System.Windows.Forms.PictureBox();
            this.mainTableLayoutPanel.SuspendLayout();
            this.buttonTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.usernameHelpPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.weightHelpPictureBox)).BeginInit();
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
            this.mainTableLayoutPanel.Controls.Add(this.warningOmniLabel, 1, 1);
            this.mainTableLayoutPanel.Controls.Add(this.usernameOmniLabel, 1, 2);
            this.mainTableLayoutPanel.Controls.Add(this.weightOmniLabel, 1, 3);
            this.mainTableLayoutPanel.Controls.Add(this.usernameOmniTextBox, 2, 2);
            this.mainTableLayoutPanel.Controls.Add(this.weightOmniComboBox, 2, 3);
            this.mainTableLayoutPanel.Controls.Add(this.metricOmniCheckBox, 2, 4);
            this.mainTableLayoutPanel.Controls.Add(this.buttonTableLayoutPanel, 1, 5);
            this.mainTableLayoutPanel.Controls.Add(this.usernameHelpPictureBox, 3, 2);
            this.mainTableLayoutPanel.Controls.Add(this.weightHelpPictureBox, 3, 3);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 7;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(628, 250);
            this.mainTableLayoutPanel.TabIndex = 8;
            this.mainTableLayoutPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // warningOmniLabel
            // 
            this.warningOmniLabel.AutoSize = true;
            this.warningOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.mainTableLayoutPanel.SetColumnSpan(this.warningOmniLabel, 3);
            this.warningOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.warningOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.warningOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.warningOmniLabel.Location = new System.Drawing.Point(20, 20);
            this.warningOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.warningOmniLabel.Name = "warningOmniLabel";
            this.warningOmniLabel.Size = new System.Drawing.Size(588, 40);
            this.warningOmniLabel.TabIndex = 5;
            this.warningOmniLabel.Text = "NOTE: Local profiles will not have access to TelbeRex.";
            this.warningOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.warningOmniLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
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
            // weightOmniLabel
            // 
            this.weightOmniLabel.AutoSize = true;
            this.weightOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.weightOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.weightOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.weightOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.weightOmniLabel.Location = new System.Drawing.Point(20, 100);
            this.weightOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.weightOmniLabel.Name = "weightOmniLabel";
            this.weightOmniLabel.Size = new System.Drawing.Size(150, 40);
            this.weightOmniLabel.TabIndex = 7;
            this.weightOmniLabel.Text = "Weight";
            this.weightOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.weightOmniLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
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
            this.usernameOmniTextBox.TabIndex = 0;
            // 
            // weightOmniComboBox
            // 
            this.weightOmniComboBox.BackColor = System.Drawing.Color.Black;
            this.weightOmniComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.weightOmniComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.weightOmniComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.weightOmniComboBox.Font = new System.Drawing.Font("Lato", 10F);
            this.weightOmniComboBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.weightOmniComboBox.FormattingEnabled = true;
            this.weightOmniComboBox.Location = new System.Drawing.Point(173, 103);
            this.weightOmniComboBox.Name = "weightOmniComboBox";
            this.weightOmniComboBox.Size = new System.Drawing.Size(392, 28);
            this.weightOmniComboBox.TabIndex = 1;
            // 
            // metricOmniCheckBox
            // 
            this.metricOmniCheckBox.AutoSize = true;
            this.metricOmniCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.metricOmniCheckBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.metricOmniCheckBox.Font = new System.Drawing.Font("Lato", 10F);
            this.metricOmniCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.metricOmniCheckBox.Location = new System.Drawing.Point(170, 140);
            this.metricOmniCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.metricOmniCheckBox.Name = "metricOmniCheckBox";
            this.metricOmniCheckBox.Size = new System.Drawing.Size(81, 40);
            this.metricOmniCheckBox.TabIndex = 2;
            this.metricOmniCheckBox.Text = "Metric";
            this.metricOmniCheckBox.UseVisualStyleBackColor = false;
            this.metricOmniCheckBox.CheckedChanged += new System.EventHandler(this.metricOmniCheckBox_CheckedChanged);
            // 
            // buttonTableLayoutPanel
            // 
            this.buttonTableLayoutPanel.ColumnCount = 5;
            this.mainTableLayoutPanel.SetColumnSpan(this.buttonTableLayoutPanel, 3);
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
            this.buttonTableLayoutPanel.Controls.Add(this.createProfileOmniButton, 1, 0);
            this.buttonTableLayoutPanel.Controls.Add(this.cancelOmniButton, 3, 0);
            this.buttonTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTableLayoutPanel.Location = new System.Drawing.Point(20, 180);
            this.buttonTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonTableLayoutPanel.Name = "buttonTableLayoutPanel";
            this.buttonTableLayoutPanel.RowCount = 1;
            this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.buttonTableLayoutPanel.Size = new System.Drawing.Size(588, 50);
            this.buttonTableLayoutPanel.TabIndex = 9;
            this.buttonTableLayoutPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // createProfileOmniButton
            // 
            this.createProfileOmniButton.AutoSize = true;
            this.createProfileOmniButton.BackColor = System.Drawing.Color.Transparent;
            this.createProfileOmniButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.createProfileOmniButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.createProfileOmniButton.Font = new System.Drawing.Font("Lato Black", 10F, System.Drawing.FontStyle.Bold);
            this.createProfileOmniButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.createProfileOmniButton.Location = new System.Drawing.Point(84, 4);
            this.createProfileOmniButton.Margin = new System.Windows.Forms.Padding(4);
            this.createProfileOmniButton.Name = "createProfileOmniButton";
            this.createProfileOmniButton.Size = new System.Drawing.Size(199, 42);
            this.createProfileOmniButton.TabIndex = 3;
            this.createProfileOmniButton.TabStop = true;
            this.createProfileOmniButton.Text = "Create Profile";
            this.createProfileOmniButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.createProfileOmniButton.Click += new System.EventHandler(this.createProfileOmniButton_Click);
            // 
            // cancelOmniButton
            // 
            this.cancelOmniButton.AutoSize = true;
            this.cancelOmniButton.BackColor = System.Drawing.Color.Transparent;
            this.cancelOmniButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cancelOmniButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cancelOmniButton.Font = new System.Drawing.Font("Lato Black", 10F, System.Drawing.FontStyle.Bold);
            this.cancelOmniButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.cancelOmniButton.Location = new System.Drawing.Point(371, 4);
            this.cancelOmniButton.Margin = new System.Windows.Forms.Padding(4);
            this.cancelOmniButton.Name = "cancelOmniButton";
            this.cancelOmniButton.Size = new System.Drawing.Size(130, 42);
            this.cancelOmniButton.TabIndex = 4;
            this.cancelOmniButton.TabStop = true;
            this.cancelOmniButton.Text = "Cancel";
            this.cancelOmniButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cancelOmniButton.Click += new System.EventHandler(this.cancelOmniButton_Click);
            // 
            // usernameHelpPictureBox
            // 
            this.usernameHelpPictureBox.Location = new System.Drawing.Point(570, 62);
            this.usernameHelpPictureBox.Margin = new System.Windows.Forms.Padding(2);
            this.usernameHelpPictureBox.Name = "usernameHelpPictureBox";
            this.usernameHelpPictureBox.Size = new System.Drawing.Size(36, 36);
            this.usernameHelpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.usernameHelpPictureBox.TabIndex = 7;
            this.usernameHelpPictureBox.TabStop = false;
            this.usernameHelpPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // weightHelpPictureBox
            // 
            this.weightHelpPictureBox.Location = new System.Drawing.Point(570, 102);
            this.weightHelpPictureBox.Margin = new System.Windows.Forms.Padding(2);
            this.weightHelpPictureBox.Name = "weightHelpPictureBox";
            this.weightHelpPictureBox.Size = new System.Drawing.Size(36, 36);
            this.weightHelpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.weightHelpPictureBox.TabIndex = 8;
            this.weightHelpPictureBox.TabStop = false;
            this.weightHelpPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // NewLocalUserForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(628, 250);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "NewLocalUserForm";
            this.Text = "Omni Connect - New Local User";
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.buttonTableLayoutPanel.ResumeLayout(false);
            this.buttonTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.usernameHelpPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.weightHelpPictureBox)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
