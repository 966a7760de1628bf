/*
 * Builds a borderless dialog with a title, a message and three buttons. All three buttons share
 * one click handler, which stores the choice in ReturnData by comparing the sender and then closes
 * the form. Text comes from the localization manager and fonts from FormManager. An Escape key
 * press seen by any button goes through the same handler as the Continue button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OmniEngine;

namespace OmniConfig.FormsMediumUI
{
    /// <summary>
    /// Shown on start when there is no user profile. The choice is left in ReturnData: New (create
    /// an online profile), Download (download one), or None (go on with a default profile, also
    /// when the dialog is closed with Escape).
    /// </summary>
    class NoUsersWarningForm : CustomForm
    {
        /// <summary>
        /// These English strings are overwritten by InitializeLocalization before SetText runs, so
        /// the controls only ever show the localized strings.
        /// </summary>
        private string TitleText = "No User Profiles";
        private string MessageText = "There are no user profiles on this computer.\r\nCreate a new online profile, download an existing one, or continue with a default profile.";
        private string NewText = "New Profile";
        private string DownloadText = "Download Profile";
        private string NoneText = "Continue";

        private CustomFonts customFonts;
        private CommandLineEnables clens;
        private LocalizationManager localization;

        /// <summary>
        /// Starts as None, so closing the form without a button click also leaves None.
        /// </summary>
        internal NoUserResults ReturnData = NoUserResults.None;

        private OmniBorderedPanel mainOmniBorderedPanel;
        private OmniTableLayoutPanel mainOmniTableLayoutPanel;
        private OmniTableLayoutPanel buttonOmniTableLayoutPanel;
        private OmniLabel titleOmniLabel;
        private OmniLabel messageOmniLabel;
        private OmniButton newOmniButton;
        private OmniButton downloadOmniButton;
        private OmniButton noneOmniButton;

        internal NoUsersWarningForm(CustomFonts fonts, CommandLineEnables clen, LocalizationManager localization_in)
        {
            customFonts = fonts;
            clens = clen;
            localization = localization_in;

            // InitializeComponent must come first, because it creates the labels and buttons that
            // SetText and SetFonts write to. SetFonts then replaces the Lato font the designer
            // code gives the title.
            InitializeComponent();
            InitializeLocalization();
            SetText();
            SetFonts();
        }

        private void InitializeLocalization()
        {
            TitleText = localization.GetString("NoUsersWarning.Title");
            MessageText = localization.GetString("NoUsersWarning.Message");
            NewText = localization.GetString("NoUsersWarning.New");
            DownloadText = localization.GetString("NoUsersWarning.Download");
            NoneText = localization.GetString("NoUsersWarning.None");
        }

        private void SetText()
        {
            titleOmniLabel.Text = TitleText;
            messageOmniLabel.Text = MessageText;
            newOmniButton.Text = NewText;
            downloadOmniButton.Text = DownloadText;
            noneOmniButton.Text = NoneText;
        }

        private void SetFonts()
        {
            titleOmniLabel.Font = FormManager.OmniFont_Title(clens, customFonts);
            messageOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            newOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
            downloadOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
            noneOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
        }

        private void ChoiceButton_Click(object sender, EventArgs e)
        {
            // Any other sender falls to None, including the Escape path, which passes
            // noneOmniButton with null event args.
            if (sender == newOmniButton)
                ReturnData = NoUserResults.New;
            else if (sender == downloadOmniButton)
                ReturnData = NoUserResults.Download;
            else
                ReturnData = NoUserResults.None;
            Close();
        }

        private void previewKeyDown_escOnly(object sender, PreviewKeyDownEventArgs e)
        {
            // PreviewKeyDown is attached only to the three buttons, so Escape works only while one
            // of them has focus. Other keys are ignored.
            if (e.KeyCode == Keys.Escape)
                ChoiceButton_Click(noneOmniButton, null);
        }

        /// <summary>
        /// The form has no border and so no title-bar close box, which leaves the buttons and
        /// Escape as the ways out shown here.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainOmniBorderedPanel = new OmniBorderedPanel();
            this.mainOmniTableLayoutPanel = new OmniTableLayoutPanel();
            this.buttonOmniTableLayoutPanel = new OmniTableLayoutPanel();
            this.titleOmniLabel = new OmniLabel();
            this.messageOmniLabel = new OmniLabel();
            this.newOmniButton = new OmniButton();
            this.downloadOmniButton = new OmniButton();
            this.noneOmniButton = new OmniButton();
            this.SuspendLayout();
            // 
            // mainOmniTableLayoutPanel
            // 
            this.mainOmniTableLayoutPanel.ColumnCount = 3;
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.mainOmniTableLayoutPanel.RowCount = 5;
            this.mainOmniTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.mainOmniTableLayoutPanel.Controls.Add(this.titleOmniLabel, 1, 1);
            this.mainOmniTableLayoutPanel.Controls.Add(this.messageOmniLabel, 1, 2);
            this.mainOmniTableLayoutPanel.Controls.Add(this.buttonOmniTableLayoutPanel, 1, 3);
            // 
            // buttonOmniTableLayoutPanel
            // 
            this.buttonOmniTableLayoutPanel.ColumnCount = 3;
            for (int i = 0; i < 3; i++)
                this.buttonOmniTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.buttonOmniTableLayoutPanel.RowCount = 1;
            this.buttonOmniTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.buttonOmniTableLayoutPanel.Controls.Add(this.newOmniButton, 0, 0);
            this.buttonOmniTableLayoutPanel.Controls.Add(this.downloadOmniButton, 1, 0);
            this.buttonOmniTableLayoutPanel.Controls.Add(this.noneOmniButton, 2, 0);
            // 
            // buttons
            // 
            foreach (OmniButton button in new OmniButton[] { this.newOmniButton, this.downloadOmniButton, this.noneOmniButton })
            {
                button.Click += new EventHandler(this.ChoiceButton_Click);
                button.PreviewKeyDown += new PreviewKeyDownEventHandler(this.previewKeyDown_escOnly);
            }
            // 
            // titleOmniLabel
            // 
            this.titleOmniLabel.Font = new Font("Lato", 12F, FontStyle.Bold);
            // 
            // mainOmniBorderedPanel
            // 
            this.mainOmniBorderedPanel.Controls.Add(this.mainOmniTableLayoutPanel);
            // 
            // NoUsersWarningForm
            // 
            this.AutoScaleDimensions = new SizeF(120F, 120F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.Black;
            this.ClientSize = new Size(540, 240);
            this.Controls.Add(this.mainOmniBorderedPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "NoUsersWarningForm";
            this.ShowInTaskbar = false;
            this.Text = "Omni Connect - No User Profiles";
            this.ResumeLayout(false);
        }
    }
}
