/*
 * A borderless dialog for editing a local user profile's name, weight and unit choice. The
 * constructor stores the starting profile and services, then builds the controls, wires handlers
 * and fills starting values, then swaps in localized strings, then applies fonts and tooltips, and
 * finally writes the strings onto the controls. Enter in any input field saves, and Escape closes.
 * Saving checks the name against the API and a regex, renames the user if the name changed, writes
 * unit and weight into the starting profile, pushes it to the API and exposes it as ReturnData.
 * Dragging any background area moves the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;

using OmniEngine;

namespace OmniConfig.FormsUserData
{
    /// <summary>
    /// ReturnData is assigned only after a successful save, so a cancel, an Escape or a failed save
    /// leaves it unset.
    /// </summary>
    public class ModifyLocalUserForm : CustomForm
    {
        #region Allow movement

        /// <summary>
        /// Used with ReleaseCapture by Movement_MouseDown to start a window drag from ordinary
        /// controls.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        private LocalizationManager localization;

        /// <summary>
        /// Sent together, these make the system treat a client-area press as a press on the title
        /// bar, which is the only way this form, having no border, can be dragged.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1; //value of WM_NCLBUTTONDOWN
        public const int HT_CAPTION = 0x2; //value of HT_CAPTION

        #endregion

        #region Localization

        /// <summary>
        /// Overwrites the English defaults below, so it must run before SetText and
        /// SetFontsAndHelpText, which read these fields.
        /// </summary>
        private void InitializeLocalization()
        {
            UsernameText = localization.GetString("UserForm.ModifyLocal.Username");
            WeightText = localization.GetString("UserForm.ModifyLocal.Weight");
            MetricText = localization.GetString("UserForm.ModifyLocal.Metric");
            ModifyProfileText = localization.GetString("UserForm.ModifyLocal.ModifyProfile");
            CancelText = localization.GetString("UserForm.ModifyLocal.Cancel");
            WarningText = localization.GetString("UserForm.ModifyLocal.Warning");
            UsernameHelpText = localization.GetString("UserForm.ModifyLocal.Tooltip.Username");
            WeightHelpText = localization.GetString("UserForm.ModifyLocal.Tooltip.Weight");
            ErrorText = localization.GetGenericErrorString(LocalizationManager.GenericErrorCode.Error);
            InvalidDataText = localization.GetString("UserForm.ModifyLocal.InvalidData");
            InvalidFieldsText = localization.GetString("UserForm.ModifyLocal.InvalidFields");
            InvalidField_UsernameText = localization.GetString("UserForm.ModifyLocal.InvalidField.Username");
        }

        private string UsernameText = "Username";
        private string WeightText = "Weight";
        private string MetricText = "Metric";
        private string ModifyProfileText = "Modify Profile";
        private string CancelText = "Cancel";
        private string WarningText = "NOTE: Local profiles will not have access to TelbeRex";
        /// <summary>
        /// The embedded newlines give a multi-line tooltip, and omniToolTip_Popup measures this
        /// exact text to size the tip.
        /// </summary>
        private string UsernameHelpText = "Username must be between 1 and 60 characters long\nand contain only letters, numbers, and the following\nspecial characters: ` ~ ! @ # $ % ^ & * ( ) _ - + = { } [ ] | \\ : ; \" ' < > , . ?";
        private string WeightHelpText = "Used for calorie calculations";
        private string ErrorText = "Error";
        private string InvalidDataText = "Invalid Data";
        private string InvalidFieldsText = "Invalid fields:";
        /// <summary>
        /// VerifyDataFields appends this to InvalidFieldsText when the username fails the regex.
        /// </summary>
        private string InvalidField_UsernameText = "username";

        #endregion

        #region Setup

        private void SetText()
        {
            usernameOmniLabel.Text = UsernameText;
            weightOmniLabel.Text = WeightText;
            metricOmniCheckBox.Text = MetricText;
            modifyProfileOmniButton.Text = ModifyProfileText;
            cancelOmniButton.Text = CancelText;
            warningOmniLabel.Text = WarningText;
        }

        private void SetFontsAndHelpText()
        {
            // These runtime fonts replace the fonts set in InitializeComponent.
            warningOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            usernameOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            weightOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            metricOmniCheckBox.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            modifyProfileOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
            cancelOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
            usernameOmniTextBox.SetFont(FormManager.OmniFont_TextStandard(clens, customFonts));
            weightOmniComboBox.Font = FormManager.OmniFont_TextStandard(clens, customFonts);

            // The Draw and Popup handlers both use HelpTextFont, so the size measured in Popup
            // matches the text drawn in Draw.
            omniToolTip = new OmniToolTip();
            omniToolTip.Draw += new DrawToolTipEventHandler(omniToolTip_Draw);
            omniToolTip.Popup += new PopupEventHandler(omniToolTip_Popup);
            omniToolTip.SetToolTip(usernameHelpPictureBox, UsernameHelpText);
            omniToolTip.SetToolTip(weightHelpPictureBox, WeightHelpText);

            HelpTextFont = FormManager.OmniFont_MouseOver(clens, customFonts);
        }

        private Font HelpTextFont;
        #endregion

        private CustomFonts customFonts;
        private CommandLineEnables clens;
        private OmniAPI omniAPI;
        /// <summary>
        /// Compared with the text box to detect a rename, updated on save, and then handed back as
        /// ReturnData.
        /// </summary>
        private BasicUserProfile startingData;
        internal BasicUserProfile ReturnData;

        private OmniToolTip omniToolTip;

        #region All the forms
        private TableLayoutPanel mainTableLayoutPanel;
        private OmniLabel warningOmniLabel;
        private OmniLabel usernameOmniLabel;
        private OmniLabel weightOmniLabel;
        private OmniTextBox usernameOmniTextBox;
        private OmniComboBox weightOmniComboBox;
        private OmniCheckBox metricOmniCheckBox;
        private TableLayoutPanel buttonTableLayoutPanel;
        private OmniButton modifyProfileOmniButton;
        private OmniButton cancelOmniButton;
        #endregion

        #region
        private IContainer components = null;

        private PictureBox usernameHelpPictureBox;
        private PictureBox weightHelpPictureBox;

        /// <summary>
        /// Wired to the panels, labels and help icons, but not to the inputs or buttons, so clicks
        /// on those still work normally.
        /// </summary>
        private void Movement_MouseDown(object sender, MouseEventArgs e)
        {
            //If the button pressed is the left button on the mouse
            if (e.Button == MouseButtons.Left)
            {
                //Sends a message to this function saying that the user held the left mouse button down above this window
                ReleaseCapture();
                // Capture is released first so that the system can take over the mouse for the
                // caption drag.
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// The order matters: CompleteOmniComponentInitialization reads startingData and
        /// localization, and SetText must follow InitializeLocalization.
        /// </summary>
        internal ModifyLocalUserForm(CustomFonts fonts, OmniAPI api, PreLoadedImages images, BasicUserProfile currentUser, CommandLineEnables clen, LocalizationManager localization_in)
        {
            customFonts = fonts;
            omniAPI = api;
            startingData = currentUser;
            clens = clen;
            localization = localization_in;

            InitializeComponent();
            CompleteOmniComponentInitialization(images);
            InitializeLocalization();
            SetFontsAndHelpText();
            SetText();
        }

        private void CompleteOmniComponentInitialization(PreLoadedImages images)
        {
            //Apply images not set in designer
            usernameHelpPictureBox.Image = images.QUESTION_MARK;
            // Enter or Escape in the text box, combo box or check box goes through keyDown, while
            // the buttons only react to Escape through previewKeyDown.
            weightHelpPictureBox.Image = images.QUESTION_MARK;

            //Set up the the correct response to pressing enter on a textbox or combobox
            usernameOmniTextBox.KeyDown += new KeyEventHandler(keyDown);
            weightOmniComboBox.KeyDown += new KeyEventHandler(keyDown);
            metricOmniCheckBox.KeyDown += new KeyEventHandler(keyDown);
            modifyProfileOmniButton.PreviewKeyDown += new PreviewKeyDownEventHandler(previewKeyDown);
            cancelOmniButton.PreviewKeyDown += new PreviewKeyDownEventHandler(previewKeyDown);


            //Limit the username textbox to length 60
            usernameOmniTextBox.TextChanged += new EventHandler(dataEntryTextBox_TextChanged);

            // Checked is set before CheckedChanged is subscribed, so loading the stored unit does
            // not trigger a conversion of the still-empty combo box.
            metricOmniCheckBox.Checked = startingData.Metric;
            metricOmniCheckBox.CheckedChanged += new EventHandler(metricOmniCheckBox_CheckedChanged);
            // The list is filled in the matching units before Text is set, because the combo box
            // is a DropDownList and can only show text that matches an entry.
            UpdateWeightComboBox();
            weightOmniComboBox.Text = OmniComboBox.WeightText(startingData.Metric ? startingData.WeightKGS : startingData.WeightLBS, startingData.Metric, localization);
            usernameOmniTextBox.Text = startingData.Name;
        }

        private void UpdateWeightComboBox()
        {
            // Replaces the whole item list with either the metric or the imperial weight options,
            // depending on the check box.
            UpdateComboBoxList(weightOmniComboBox, metricOmniCheckBox.Checked ? OmniComboBox.WeightOptions_Metric(localization) : OmniComboBox.WeightOptions_Imperial(localization));
        }

        private void cancelOmniButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Dynamic product edit controls
        private void keyDown(object sender, KeyEventArgs e)
        {
            // The save handler ignores its arguments, so passing nulls is enough.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return) modifyProfileOmniButton_Click(null, null);
            else if (e.KeyCode == Keys.Escape) Close();
        }
        private void previewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) cancelOmniButton_Click(null, null);
        }

        /// <summary>
        /// Setting tb.Text re-raises TextChanged, but on that second pass the length is already
        /// within the limit, so the text is unchanged. For example, pasting MaxLength + 5
        /// characters keeps the first MaxLength characters.
        /// </summary>
        private void dataEntryTextBox_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;

            //Compensate for textbox buffer overflow by saving selectionstart.
            int temp = tb.SelectionStart;
            //Remove last character until string is length <= MaxLength.
            string tempString = tb.Text;
            if (tempString.Length > BasicUserProfile.MaxLength) tempString = tempString.Substring(0, BasicUserProfile.MaxLength);
            tb.Text = tempString;
            //Reset selectionstart.
            tb.SelectionStart = temp;
        }


        /// <summary>
        /// The current weight is parsed in the old unit before UpdateWeightComboBox replaces the
        /// list, because the old selection is lost after that. The converted value is read back
        /// from the other-unit property of the same temporary profile.
        /// </summary>
        private void metricOmniCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            //adjust content of omniWeightComboBox
            BasicUserProfile temp = new BasicUserProfile();
            if (metricOmniCheckBox.Checked)
            {
                // Turning metric on means the current text is in pounds. It is stored as
                // WeightLBS, and WeightKGS is then read for the new metric entry.
                temp.WeightLBS = OmniComboBox.ParseWeight(weightOmniComboBox, false, localization);
                UpdateWeightComboBox();
                weightOmniComboBox.Text = OmniComboBox.WeightText(temp.WeightKGS, true, localization);
            }
            else
            {
                temp.WeightKGS = OmniComboBox.ParseWeight(weightOmniComboBox, true, localization);
                UpdateWeightComboBox();
                weightOmniComboBox.Text = OmniComboBox.WeightText(temp.WeightLBS, false, localization);
            }
            // Forces a repaint of the owner-drawn combo box after its text changes.
            weightOmniComboBox.Invalidate();
        }

        void omniToolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            // A new args object is built because the font is only given through the constructor,
            // and HelpTextFont is used in place of the default font.
            DrawToolTipEventArgs tempArgs = new DrawToolTipEventArgs(e.Graphics, e.AssociatedWindow, e.AssociatedControl, e.Bounds, e.ToolTipText, omniToolTip.BackColor, omniToolTip.ForeColor, HelpTextFont);
            tempArgs.DrawBackground();
            tempArgs.DrawBorder();
            tempArgs.DrawText(TextFormatFlags.TextBoxControl | TextFormatFlags.VerticalCenter);
        }

        void omniToolTip_Popup(object sender, PopupEventArgs e)
        {
            string text = string.Empty;

            // Only the two help icons get a custom size, and any other control keeps the size the
            // tooltip computed itself.
            if (e.AssociatedControl == usernameHelpPictureBox)
            {
                text = UsernameHelpText;
            }
            else if (e.AssociatedControl == weightHelpPictureBox)
            {
                text = WeightHelpText;
            }
            else
            {
                return;
            }

            //measures your text using the size of the font passed.
            e.ToolTipSize = TextRenderer.MeasureText(text, HelpTextFont);
            //sets dimensions of the new size so we can have right and bottom padding
            e.ToolTipSize = new Size(e.ToolTipSize.Width + 5, e.ToolTipSize.Height + 5);
        }
        #endregion

        #endregion

        #region Secondary Logic

        /// <summary>
        /// Runs from the button and also from Enter in keyDown.
        /// </summary>
        private void modifyProfileOmniButton_Click(object sender, EventArgs e)
        {
            string userNameToCheck = usernameOmniTextBox.Text;
            // The user's current name counts as taken, so it is only rejected when it differs from
            // the starting name. This check sits outside the try, so an exception from
            // UserNameIsTaken is not shown in the error box.
            if (omniAPI.UserNameIsTaken(userNameToCheck) && userNameToCheck != startingData.Name)
            {
                OmniMessageBox.Show_CreateProfile_UserNameTaken(customFonts, this, clens, localization);
                return;
            }
            try
            {
                // An invalid name shows its own message and returns early, leaving the form open.
                if (!VerifyDataFields()) return;
                if (startingData.Name != userNameToCheck)
                {
                    // The rename happens before startingData.Name changes, so if RenameUser
                    // throws, the profile keeps its old name and the error is shown.
                    omniAPI.RenameUser(userNameToCheck);
                    startingData.Name = userNameToCheck;
                }
                startingData.Metric = metricOmniCheckBox.Checked;
                // Only the weight in the chosen unit is parsed and written.
                if (startingData.Metric) startingData.WeightKGS = OmniComboBox.ParseWeight(weightOmniComboBox, true, localization);
                else startingData.WeightLBS = OmniComboBox.ParseWeight(weightOmniComboBox, false, localization);
                omniAPI.SetUserData(startingData);
                // Set just before Close, so the caller sees data only after SetUserData has
                // returned without throwing.
                ReturnData = startingData;
                Close();
            }
            catch (Exception error)
            {
                // Any failure from the rename, the parse or SetUserData is shown here, and the
                // form stays open for correction.
                OmniMessageBox.Show(error.Message, ErrorText, customFonts, clens, localization, this, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Builds the message as "Invalid fields: username, " and then cuts the trailing ", ",
        /// giving "Invalid fields: username". The list pattern allows more fields, but only the
        /// username is checked.
        /// </summary>
        private bool VerifyDataFields()
        {
            bool usernameOk = Regex.IsMatch(usernameOmniTextBox.Text, BasicUserProfile.GetLocalUserNameRegex());

            if (!(usernameOk))
            {
                String message = String.Format("{0} ", InvalidFieldsText);
                if (!usernameOk) message += String.Format("{0}, ", InvalidField_UsernameText);
                // The cut is only reached after at least one field was appended, so the string is
                // always longer than two characters here.
                message = message.Substring(0, message.Length - 2);

                OmniMessageBox.Show(message, InvalidDataText, customFonts, clens, localization, this, MessageBoxButtons.OK);
                return false;
            }

            return true;
        }
        #endregion

        /// <summary>
        /// components is never assigned in this class, so only the base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The text and fonts set here are overwritten at runtime by SetText and
        /// SetFontsAndHelpText, while layout, colours and event wiring come from here.
        /// </summary>
        private void InitializeComponent()
        {
            //Designer code changes:
            //- Adding text for some controls
            //- Adding rows to help textboxes line up properly with their labels
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.warningOmniLabel = new OmniConfig.OmniLabel();
            this.usernameOmniLabel = new OmniConfig.OmniLabel();
            this.weightOmniLabel = new OmniConfig.OmniLabel();
            this.usernameOmniTextBox = new OmniConfig.OmniTextBox();
            this.weightOmniComboBox = new OmniConfig.OmniComboBox();
            this.metricOmniCheckBox = new OmniConfig.OmniCheckBox();
            this.buttonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.modifyProfileOmniButton = new OmniConfig.OmniButton();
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
            this.mainTableLayoutPanel.TabIndex = 9;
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
            this.warningOmniLabel.Text = "NOTE: Local profiles will not have access to TelbeRex";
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
            this.buttonTableLayoutPanel.Controls.Add(this.modifyProfileOmniButton, 1, 0);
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
            // modifyProfileOmniButton
            // 
            this.modifyProfileOmniButton.AutoSize = true;
            this.modifyProfileOmniButton.BackColor = System.Drawing.Color.Transparent;
            this.modifyProfileOmniButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.modifyProfileOmniButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.modifyProfileOmniButton.Font = new System.Drawing.Font("Lato Black", 10F, System.Drawing.FontStyle.Bold);
            this.modifyProfileOmniButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.modifyProfileOmniButton.Location = new System.Drawing.Point(84, 4);
            this.modifyProfileOmniButton.Margin = new System.Windows.Forms.Padding(4);
            this.modifyProfileOmniButton.Name = "modifyProfileOmniButton";
            this.modifyProfileOmniButton.Size = new System.Drawing.Size(199, 42);
            this.modifyProfileOmniButton.TabIndex = 3;
            this.modifyProfileOmniButton.TabStop = true;
            this.modifyProfileOmniButton.Text = "Modify Profile";
            this.modifyProfileOmniButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.modifyProfileOmniButton.Click += new System.EventHandler(this.modifyProfileOmniButton_Click);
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
            // ModifyLocalUserForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(628, 250);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ModifyLocalUserForm";
            this.Text = "Omni Connect - Modify Local User";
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
