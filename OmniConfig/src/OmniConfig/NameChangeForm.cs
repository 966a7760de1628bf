/*
 * Shows a borderless dialog for editing a name, where input is filtered as the user types and
 * checked again when confirmed. Only a changed, valid name is handed back, through ReturnData. One
 * constructor styles the dialog with custom fonts and localized strings chosen by
 * NameChangeFormType. The other uses plain NameChangeLabels texts and a caller-given length limit.
 * Both run InitializeComponent first, because every later step touches controls created there. The
 * Enter key, the Escape key and the two buttons all lead into okayOmniButton_Click or
 * cancelOmniButton_Click, and both of those close the form through CloseForm.
 */
using OmniCommon;
using OmniEngine;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using OmniHid;

namespace OmniConfig {
    public class NameChangeForm : CustomForm {
        /// <summary>
        /// Character limit used both by the live truncation in textBox_TextChanged and by the check
        /// on confirm. It is 30 unless the engineering constructor overrides it.
        /// </summary>
        readonly int MAXLENGTH = 30;

        private string TitleText = "Change Name";
        private string InstructionText = "Enter the data:";
        private string OkText = "Set";
        private string CancelText = "Cancel";

        private LocalizationManager localization;
        private CustomFonts customFonts;

        /// <summary>
        /// Stays empty unless the confirm path accepts a new name, so callers can read empty as
        /// cancelled, unchanged or rejected.
        /// </summary>
        internal string ReturnData = string.Empty;

        /// <summary>
        /// Names already in use, matched exactly against the cleaned name. When this is null, the
        /// duplicate check is skipped.
        /// </summary>
        private List<string> _mutexNames;
        /// <summary>
        /// Set only by the engineering constructor. okayOmniButton_Click tests it for null to
        /// choose a plain MessageBox over OmniMessageBox.
        /// </summary>
        private FormsEngineeringData.NameChangeLabels labels;
        /// <summary>
        /// Prefills the text box and is compared with the cleaned name on confirm. If they are
        /// equal, the form closes without setting ReturnData.
        /// </summary>
        private string _startingName;

        CommandLineEnables clens;

        /// <summary>
        /// labels stays null here, so all warnings go through OmniMessageBox with the fonts, clens
        /// and localization stored above.
        /// </summary>
        internal NameChangeForm(CustomFonts fonts, NameChangeFormType type,  CommandLineEnables clen, 
                                LocalizationManager localization_in, List<string> mutexNames = null, string startingName = "") {
            customFonts = fonts;
            _mutexNames = mutexNames;
            clens = clen;

            localization = localization_in;

            _startingName = string.Copy(startingName);

            InitializeComponent();
            InitializeOtherComponents(type);
            SetFonts();

            // Overwrites the default texts before SetText applies them. A type other than Omni or
            // Pod leaves the default English texts in place.
            InitializeLocalization(type);
            SetText();
        }

        /// <summary>
        /// Engineering variant: the plain texts of NameChangeLabels for the given device type
        /// ("Omni", "Pod"), no custom fonts or localization, and names of at most maxLength
        /// characters. Its warnings are plain message boxes.
        /// </summary>
        internal NameChangeForm(string type, int maxLength, List<string> mutexNames = null, string startingName = "") {
            _mutexNames = mutexNames;
            _startingName = string.Copy(startingName);
            // A readonly field may still be assigned inside a constructor, so this replaces the
            // initializer value of 30.
            MAXLENGTH = maxLength;
            labels = new FormsEngineeringData.NameChangeLabels(type);

            InitializeComponent();
            // SetFonts is not called on this path, so the controls keep the fonts set in
            // InitializeComponent.
            InitializeOtherComponents(NameChangeFormType.Omni);

            TitleText = labels.Title;
            InstructionText = labels.Instruction;
            OkText = labels.OK;
            CancelText = labels.Cancel;
            SetText();
        }

        private void InitializeLocalization(NameChangeFormType type) {
            switch (type) {
                case NameChangeFormType.Omni:
                    TitleText = localization.GetString("Advanced.Omni.ChangeNameForm.Title");
                    InstructionText = localization.GetString("Advanced.Omni.ChangeNameForm.Instruction");
                    OkText = localization.GetString("Advanced.Omni.ChangeNameForm.OK");
                    CancelText = localization.GetString("Advanced.Omni.ChangeNameForm.Cancel");
                    break;
                case NameChangeFormType.Pod:
                    TitleText = localization.GetString("Advanced.Pod.ChangeNameForm.Title");
                    InstructionText = localization.GetString("Advanced.Pod.ChangeNameForm.Instruction");
                    OkText = localization.GetString("Advanced.Pod.ChangeNameForm.OK");
                    CancelText = localization.GetString("Advanced.Pod.ChangeNameForm.Cancel");
                    break;
            }
        }

        private void SetText() {
            // Update texts of elements
            titleOmniLabel.Text = TitleText;
            instructionOmniLabel.Text = InstructionText;
            okayOmniButton.Text = OkText;
            cancelOmniButton.Text = CancelText;
        }

        private void SetFonts() {
            // Update fonts
            titleOmniLabel.Font = FormManager.OmniFont_Title(clens, customFonts);
            instructionOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            nameOmniTextBox.SetFont(FormManager.OmniFont_TextStandard(clens, customFonts));
            okayOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
            cancelOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
        }

        private void InitializeOtherComponents(NameChangeFormType type) {
            nameOmniTextBox.Text = _startingName;
            // The handler is attached after Text is set, so the starting name is shown exactly as
            // given and is not filtered.
            nameOmniTextBox.TextChanged += new EventHandler(textBox_TextChanged);
            nameOmniTextBox.KeyDown += new KeyEventHandler(textBox_KeyDown);
        }

        private void textBox_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                // Passing nulls works because neither click handler reads its arguments.
                okayOmniButton_Click(null, null);
            }
            else if (e.KeyCode == Keys.Escape) {
                cancelOmniButton_Click(null, null);
            }
        }

        /// <summary>
        /// Hooked to both buttons' PreviewKeyDown, so Escape cancels even while a button has focus.
        /// </summary>
        private void previewKeyDown_escOnly(object sender, PreviewKeyDownEventArgs e) {
            if (e.KeyCode == Keys.Escape) {
                cancelOmniButton_Click(null, null);
            }
        }

        private void textBox_TextChanged(object sender, EventArgs e) {
            TextBox ta = (TextBox)sender;

            int selectionStartIndex = ta.SelectionStart;
            string text = ta.Text;

            // Only leading whitespace is trimmed, which lets a space typed at the end survive
            // until the next word. For example, " ab  c!d" becomes "ab c!d", and the next line
            // turns that into "ab cd".
            text = Regex.Replace(text.TrimStart(), @"\s+", " "); // Replace double spaces with singles spaces
            text = Regex.Replace(text, "[^0-9a-zA-Z ]", "");

            // Truncation drops characters past MAXLENGTH (30 by default) even when typed or pasted in the
            // middle, e.g. 35 characters keep only the first 30.
            if (text.Length > MAXLENGTH) {
                text = text.Substring(0, MAXLENGTH);
            }

            ta.Text = text;

            // Puts back the caret position saved before the text was reassigned.
            ta.SelectionStart = selectionStartIndex;
        }

        private void okayOmniButton_Click(object sender, EventArgs e) {
            string safeName = string.Copy(nameOmniTextBox.Text);
            // Same cleanup as while typing, but trimmed at both ends. The checks below run in
            // order: unchanged, taken, empty, too long. For example, with starting name "Pod 1",
            // the input "Pod 1 " cleans to "Pod 1", so the form simply closes.
            safeName = Regex.Replace(safeName.Trim(), @"\s+", " "); // Replace double spaces with singles spaces
            safeName = Regex.Replace(safeName, "[^0-9a-zA-Z ]", "");

            if (_startingName == safeName) {
                CloseForm(); // Do nothing and exit
            }
            else if ((_mutexNames != null) && (_mutexNames.Contains(safeName))) {
                // Each warning leaves the form open so the user can correct the name.
                if (labels != null) MessageBox.Show(string.Format(labels.NameTakenError, safeName), labels.InvalidNameTitle); else
                OmniMessageBox.Show_ChangeName_NameAlreadyTaken(customFonts, this, clens, localization);
            }
            else if (safeName == string.Empty) {
                // The unchanged check runs first, so an empty field with an empty starting name
                // closes the form instead of warning.
                if (labels != null) MessageBox.Show(labels.EmptyNameError, labels.InvalidNameTitle); else
                OmniMessageBox.Show_ChangeName_NoDataEntered(customFonts, this, clens, localization);
            }
            else if (safeName.Length > MAXLENGTH) {
                // The engineering message is formatted with the current MAXLENGTH, for example 30.
                if (labels != null) MessageBox.Show(string.Format(labels.NameTooLongError, MAXLENGTH), labels.InvalidNameTitle); else
                OmniMessageBox.Show_ChangeName_NameTooLong(customFonts, this, clens, localization);
            }
            else {
                ReturnData = safeName;
                CloseForm();
            }
        }

        

        private void cancelOmniButton_Click(object sender, EventArgs e) {
            // ReturnData is left untouched, so it stays empty.
            CloseForm();
        }

        #region Boilerplate

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            // Designer Manual Init
            this.mainOmniTableLayoutPanel = new OmniConfig.OmniTableLayoutPanel();
            this.buttonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cancelOmniButton = new OmniConfig.OmniButton();
            this.okayOmniButton = new OmniConfig.OmniButton();
            this.titleOmniLabel = new OmniConfig.OmniLabel();
            this.nameOmniTextBox = new OmniConfig.OmniTextBox();
            this.instructionOmniLabel = new OmniConfig.OmniLabel();
            this.mainOmniBorderedPanel = new OmniConfig.OmniBorderedPanel();
            this.mainOmniTableLayoutPanel.SuspendLayout();
            this.buttonTableLayoutPanel.SuspendLayout();
            this.mainOmniBorderedPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainOmniTableLayoutPanel
            // 
            this.mainOmniTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.mainOmniTableLayoutPanel.ColumnCount = 3;
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainOmniTableLayoutPanel.Controls.Add(this.buttonTableLayoutPanel, 1, 6);
            this.mainOmniTableLayoutPanel.Controls.Add(this.titleOmniLabel, 1, 1);
            this.mainOmniTableLayoutPanel.Controls.Add(this.nameOmniTextBox, 1, 4);
            this.mainOmniTableLayoutPanel.Controls.Add(this.instructionOmniLabel, 1, 3);
            this.mainOmniTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainOmniTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainOmniTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainOmniTableLayoutPanel.Name = "mainOmniTableLayoutPanel";
            this.mainOmniTableLayoutPanel.RowCount = 8;
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainOmniTableLayoutPanel.Size = new System.Drawing.Size(481, 265);
            this.mainOmniTableLayoutPanel.TabIndex = 0;
            // 
            // buttonTableLayoutPanel
            // 
            this.buttonTableLayoutPanel.ColumnCount = 5;
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.buttonTableLayoutPanel.Controls.Add(this.cancelOmniButton, 4, 0);
            this.buttonTableLayoutPanel.Controls.Add(this.okayOmniButton, 2, 0);
            this.buttonTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTableLayoutPanel.Location = new System.Drawing.Point(20, 195);
            this.buttonTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonTableLayoutPanel.Name = "buttonTableLayoutPanel";
            this.buttonTableLayoutPanel.RowCount = 1;
            this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.buttonTableLayoutPanel.Size = new System.Drawing.Size(441, 50);
            this.buttonTableLayoutPanel.TabIndex = 4;
            // 
            // cancelOmniButton
            // 
            this.cancelOmniButton.AutoSize = true;
            this.cancelOmniButton.BackColor = System.Drawing.Color.Transparent;
            this.cancelOmniButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cancelOmniButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cancelOmniButton.Font = new System.Drawing.Font("Lato Black", 10F, System.Drawing.FontStyle.Bold);
            this.cancelOmniButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.cancelOmniButton.Location = new System.Drawing.Point(300, 4);
            this.cancelOmniButton.Margin = new System.Windows.Forms.Padding(4);
            this.cancelOmniButton.Name = "cancelOmniButton";
            this.cancelOmniButton.Size = new System.Drawing.Size(137, 42);
            this.cancelOmniButton.TabIndex = 2;
            this.cancelOmniButton.TabStop = true;
            this.cancelOmniButton.Text = "Cancel";
            this.cancelOmniButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cancelOmniButton.Click += new System.EventHandler(this.cancelOmniButton_Click);
            this.cancelOmniButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.previewKeyDown_escOnly);
            // 
            // okayOmniButton
            // 
            this.okayOmniButton.AutoSize = true;
            this.okayOmniButton.BackColor = System.Drawing.Color.Transparent;
            this.okayOmniButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.okayOmniButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.okayOmniButton.Font = new System.Drawing.Font("Lato Black", 10F, System.Drawing.FontStyle.Bold);
            this.okayOmniButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.okayOmniButton.Location = new System.Drawing.Point(152, 4);
            this.okayOmniButton.Margin = new System.Windows.Forms.Padding(4);
            this.okayOmniButton.Name = "okayOmniButton";
            this.okayOmniButton.Size = new System.Drawing.Size(135, 42);
            this.okayOmniButton.TabIndex = 1;
            this.okayOmniButton.TabStop = true;
            this.okayOmniButton.Text = "OK";
            this.okayOmniButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.okayOmniButton.Click += new System.EventHandler(this.okayOmniButton_Click);
            this.okayOmniButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.previewKeyDown_escOnly);
            // 
            // titleOmniLabel
            // 
            this.titleOmniLabel.AutoSize = true;
            this.titleOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.titleOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titleOmniLabel.Font = new System.Drawing.Font("Lato", 12F, System.Drawing.FontStyle.Bold);
            this.titleOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.titleOmniLabel.Location = new System.Drawing.Point(20, 20);
            this.titleOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.titleOmniLabel.Name = "titleOmniLabel";
            this.titleOmniLabel.Size = new System.Drawing.Size(441, 40);
            this.titleOmniLabel.TabIndex = 0;
            this.titleOmniLabel.Text = "Change Name";
            this.titleOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nameOmniTextBox
            // 
            this.nameOmniTextBox.BackColor = System.Drawing.Color.Transparent;
            this.nameOmniTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nameOmniTextBox.Location = new System.Drawing.Point(20, 141);
            this.nameOmniTextBox.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.nameOmniTextBox.Name = "nameOmniTextBox";
            this.nameOmniTextBox.Padding = new System.Windows.Forms.Padding(3);
            this.nameOmniTextBox.Size = new System.Drawing.Size(441, 28);
            this.nameOmniTextBox.TabIndex = 0;
            // 
            // instructionOmniLabel
            // 
            this.instructionOmniLabel.AutoSize = true;
            this.instructionOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.instructionOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.instructionOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.instructionOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.instructionOmniLabel.Location = new System.Drawing.Point(20, 80);
            this.instructionOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.instructionOmniLabel.Name = "instructionOmniLabel";
            this.instructionOmniLabel.Size = new System.Drawing.Size(441, 55);
            this.instructionOmniLabel.TabIndex = 2;
            this.instructionOmniLabel.Text = "Enter the data:";
            this.instructionOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.mainOmniBorderedPanel.Size = new System.Drawing.Size(481, 265);
            this.mainOmniBorderedPanel.TabIndex = 1;
            // 
            // NameChangeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(481, 265);
            this.Controls.Add(this.mainOmniBorderedPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "NameChangeForm";
            this.ShowInTaskbar = false;
            this.Text = "Omni Connect - Change Name";
            this.mainOmniTableLayoutPanel.ResumeLayout(false);
            this.mainOmniTableLayoutPanel.PerformLayout();
            this.buttonTableLayoutPanel.ResumeLayout(false);
            this.buttonTableLayoutPanel.PerformLayout();
            this.mainOmniBorderedPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Created in InitializeComponent. nameOmniTextBox is the only input; the labels and
        /// buttons get their text from SetText.
        /// </summary>
        private OmniConfig.OmniTableLayoutPanel mainOmniTableLayoutPanel;
        private OmniConfig.OmniLabel titleOmniLabel;
        private OmniConfig.OmniTextBox nameOmniTextBox;
        private OmniConfig.OmniLabel instructionOmniLabel;
        private System.Windows.Forms.TableLayoutPanel buttonTableLayoutPanel;
        private OmniConfig.OmniButton cancelOmniButton;
        private OmniConfig.OmniButton okayOmniButton;
        private OmniConfig.OmniBorderedPanel mainOmniBorderedPanel;
        #endregion
    }
}
