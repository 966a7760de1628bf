/*
 * Shows a borderless, draggable message dialog with a title, a message and a localized set of
 * buttons chosen from a MessageBoxButtons value, and reports the user's choice through
 * DialogResult. The constructor builds the designer layout, applies fonts, sizes the window from
 * the measured message text, then creates only the needed buttons and places each in column 0, 2
 * or 4 of the button row. Each button click sets DialogResult and closes the form, and pressing
 * Escape while a button has focus triggers the set's dismissive choice. A left mouse press on the
 * form's surfaces starts a window drag.
 */
using System;
using System.Windows.Forms;
using OmniEngine;

namespace OmniConfig
{
    public class OmniTitledMessageBox : CustomForm
    {
        // http://support.microsoft.com/kb/319305
        public const int WM_NCLBUTTONDOWN = 0xA1;
        /// <summary>
        /// HT_CAPTION is the hit-test code for the caption area; sent with WM_NCLBUTTONDOWN, it
        /// makes Windows treat the press as one on the title bar.
        /// </summary>
        public const int HT_CAPTION = 0x2;

        [System.Runtime.InteropServices.DllImportAttribute("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [System.Runtime.InteropServices.DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// The form has no border, so it has no title bar. A left press on any surface wired to
        /// this handler releases the mouse capture the control took and asks Windows to start a
        /// caption drag, which moves the whole window. Other mouse buttons do nothing.
        /// </summary>
        private void Movement_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// Replaces the designer's fixed Lato fonts with fonts that FormManager picks from the
        /// command-line options and custom fonts; each button gets its font separately when it is
        /// created.
        /// </summary>
        private void SetFont(OmniEngine.CommandLineEnables clens, OmniEngine.CustomFonts customFonts)
        {
            titleOmniLabel.Font = FormManager.OmniFont_Title(clens, customFonts);
            messageOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
        }

        //===================================== ITEMS ================================================

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only the buttons the chosen set needs are created; the others stay null.
        /// </summary>
        private OmniButton okayOmniButton;
        private OmniButton cancelOmniButton;
        private OmniButton yesOmniButton;
        private OmniButton noOmniButton;
        private OmniButton retryOmniButton;
        private OmniButton abortOmniButton;
        private OmniButton ignoreOmniButton;
        
        private TableLayoutPanel mainTableLayoutPanel;
        private TableLayoutPanel buttonTableLayoutPanel;

        private OmniLabel messageOmniLabel;
        private OmniLabel titleOmniLabel;

        private OmniBorderedPanel mainOmniBorderedPanel;

        //===================================== CONSTRUCTORS ================================================
        internal OmniTitledMessageBox(string message, string title, OmniEngine.CustomFonts customFonts, OmniEngine.CommandLineEnables clens, System.Windows.Forms.MessageBoxButtons buttons, OmniEngine.LocalizationManager localization)
        {
            // Must run first, because every later step uses the labels and the button table it
            // creates.
            InitializeComponent();

            messageOmniLabel.Text = message;
            titleOmniLabel.Text = title;

            // Fonts are applied before measuring because the size below is computed from
            // messageOmniLabel.Font.
            SetFont(clens, customFonts);
            
            // Measures the whole message with the label's font. A measured width of 300 gives 300
            // + 60 = 360 pixels, while a width of 100 gives max(160, 250) = 250, the minimum
            // width.
            var g = this.CreateGraphics();
            var textHeight = g.MeasureString(message, messageOmniLabel.Font);
            this.Width = Math.Max((int)textHeight.Width + 60, 250);
            // Height is the measured text plus 170, which covers the fixed rows of the layout
            // (20+40+20+20+50+20 = 170 at design scale).
            this.Height = (int)textHeight.Height + 170;

            // Each case creates its buttons before subscribing PreviewKeyDown, since the fields
            // are null until the Create methods run. Escape maps to OK for OK, to Cancel wherever
            // a Cancel button exists, to No for YesNo and to Ignore for AbortRetryIgnore. A value
            // without a case creates no buttons.
            switch (buttons)
            {
                case MessageBoxButtons.OK:
                    // A single button goes in the right column.
                    CreateOkayButton(customFonts, clens, ButtonLocations.Right, localization);
                    okayOmniButton.PreviewKeyDown += previewKeyDown_okayClick;
                    break;

                case MessageBoxButtons.OKCancel:
                    CreateOkayButton(customFonts, clens, ButtonLocations.Center, localization);
                    CreateCancelButton(customFonts, clens, ButtonLocations.Right, localization);
                    // The okay button's Escape handler also chooses Cancel, so Escape cancels
                    // whichever of the two buttons has focus.
                    okayOmniButton.PreviewKeyDown += previewKeyDown_cancelClick;
                    cancelOmniButton.PreviewKeyDown += previewKeyDown_cancelClick;
                    break;

                case MessageBoxButtons.YesNo:
                    CreateYesButton(customFonts, clens, ButtonLocations.Center, localization);
                    CreateNoButton(customFonts, clens, ButtonLocations.Right, localization);
                    yesOmniButton.PreviewKeyDown += previewKeyDown_noClick;
                    noOmniButton.PreviewKeyDown += previewKeyDown_noClick;
                    break;

                case MessageBoxButtons.RetryCancel:
                    CreateRetryButton(customFonts, clens, ButtonLocations.Center, localization);
                    CreateCancelButton(customFonts, clens, ButtonLocations.Right, localization);
                    retryOmniButton.PreviewKeyDown += previewKeyDown_cancelClick;
                    cancelOmniButton.PreviewKeyDown += previewKeyDown_cancelClick;
                    break;

                case MessageBoxButtons.YesNoCancel:
                    CreateYesButton(customFonts, clens, ButtonLocations.Left, localization);
                    CreateNoButton(customFonts, clens, ButtonLocations.Center, localization);
                    CreateCancelButton(customFonts, clens, ButtonLocations.Right, localization);
                    yesOmniButton.PreviewKeyDown += previewKeyDown_cancelClick;
                    noOmniButton.PreviewKeyDown += previewKeyDown_cancelClick;
                    cancelOmniButton.PreviewKeyDown += previewKeyDown_cancelClick;
                    break;

                case MessageBoxButtons.AbortRetryIgnore:
                    CreateAbortButton(customFonts, clens, ButtonLocations.Left, localization);
                    CreateRetryButton(customFonts, clens, ButtonLocations.Center, localization);
                    CreateIgnoreButton(customFonts, clens, ButtonLocations.Right, localization);
                    abortOmniButton.PreviewKeyDown += previewKeyDown_ignoreClick;
                    retryOmniButton.PreviewKeyDown += previewKeyDown_ignoreClick;
                    ignoreOmniButton.PreviewKeyDown += previewKeyDown_ignoreClick;
                    break;
            }

        }

        /// <summary>
        /// Each Create method follows the same steps: resolve the column, build the button with
        /// localized text and the FormManager button font, hook its Click handler, and add it to
        /// row 0 of the button table.
        /// </summary>
        private void CreateOkayButton(OmniEngine.CustomFonts customFonts, OmniEngine.CommandLineEnables clens, ButtonLocations buttonLocation, OmniEngine.LocalizationManager localization)
        {
            var col = GetColumnNumber(buttonLocation);

            okayOmniButton = new OmniButton();
            okayOmniButton.Text = localization.GetString("MessageBoxButtons.OK");
            okayOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
            okayOmniButton.Click += okayOmniButton_Click;
            buttonTableLayoutPanel.Controls.Add(okayOmniButton, col, 0);
        }

        private void CreateCancelButton(OmniEngine.CustomFonts customFonts, OmniEngine.CommandLineEnables clens, ButtonLocations buttonLocation, OmniEngine.LocalizationManager localization)
        {
            var col = GetColumnNumber(buttonLocation);

            cancelOmniButton = new OmniButton();
            cancelOmniButton.Text = localization.GetString("MessageBoxButtons.Cancel");
            cancelOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
            cancelOmniButton.Click += cancelOmniButton_Click;
            buttonTableLayoutPanel.Controls.Add(cancelOmniButton, col, 0);
        }

        private void CreateYesButton(OmniEngine.CustomFonts customFonts, OmniEngine.CommandLineEnables clens, ButtonLocations buttonLocation, OmniEngine.LocalizationManager localization)
        {
            var col = GetColumnNumber(buttonLocation);

            yesOmniButton = new OmniButton();
            yesOmniButton.Text = localization.GetString("MessageBoxButtons.Yes");
            yesOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
            yesOmniButton.Click += yesOmniButton_Click;
            buttonTableLayoutPanel.Controls.Add(yesOmniButton, col, 0);
        }

        private void CreateNoButton(OmniEngine.CustomFonts customFonts, OmniEngine.CommandLineEnables clens, ButtonLocations buttonLocation, OmniEngine.LocalizationManager localization)
        {
            var col = GetColumnNumber(buttonLocation);

            noOmniButton = new OmniButton();
            noOmniButton.Text = localization.GetString("MessageBoxButtons.No");
            noOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
            noOmniButton.Click += noOmniButton_Click;
            buttonTableLayoutPanel.Controls.Add(noOmniButton, col, 0);
        }

        private void CreateRetryButton(OmniEngine.CustomFonts customFonts, OmniEngine.CommandLineEnables clens, ButtonLocations buttonLocation, OmniEngine.LocalizationManager localization)
        {
            var col = GetColumnNumber(buttonLocation);

            retryOmniButton = new OmniButton();
            retryOmniButton.Text = localization.GetString("MessageBoxButtons.Retry");
            retryOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
            retryOmniButton.Click += retryOmniButton_Click;
            buttonTableLayoutPanel.Controls.Add(retryOmniButton, col, 0);
        }

        private void CreateAbortButton(OmniEngine.CustomFonts customFonts, OmniEngine.CommandLineEnables clens, ButtonLocations buttonLocation, OmniEngine.LocalizationManager localization)
        {
            var col = GetColumnNumber(buttonLocation);

            abortOmniButton = new OmniButton();
            abortOmniButton.Text = localization.GetString("MessageBoxButtons.Abort");
            abortOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
            abortOmniButton.Click += abortOmniButton_Click;
            buttonTableLayoutPanel.Controls.Add(abortOmniButton, col, 0);
        }

        private void CreateIgnoreButton(OmniEngine.CustomFonts customFonts, OmniEngine.CommandLineEnables clens, ButtonLocations buttonLocation, OmniEngine.LocalizationManager localization)
        {
            var col = GetColumnNumber(buttonLocation);

            ignoreOmniButton = new OmniButton();
            ignoreOmniButton.Text = localization.GetString("MessageBoxButtons.Ignore");
            ignoreOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
            ignoreOmniButton.Click += ignoreOmniButton_Click;
            buttonTableLayoutPanel.Controls.Add(ignoreOmniButton, col, 0);
        }

        /// <summary>
        /// Columns 0, 2 and 4 are the three equal percentage columns of the button table, and 1 and
        /// 3 are 5-pixel spacers, so a button never lands in a gap. Left gives 0, Center 2 and
        /// Right 4; any other value falls back to 4, the same as Right.
        /// </summary>
        private static int GetColumnNumber(ButtonLocations locale)
        {
            switch (locale)
            {
                case ButtonLocations.Left:
                    return 0;
                case ButtonLocations.Center:
                    return 2;
                case ButtonLocations.Right:
                    return 4;
            }
            return 4;
        }


        //===================================== BUTTON CLICKS ================================================

        private void okayOmniButton_Click(object sender, EventArgs e)
        {
            // Each click handler stores its result before closing, so a caller that used
            // ShowDialog gets the choice as the returned value.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void cancelOmniButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void yesOmniButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void noOmniButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        private void retryOmniButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Retry;
            this.Close();
        }

        private void abortOmniButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Abort;
            this.Close();
        }

        private void ignoreOmniButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Ignore;
            this.Close();
        }

        private void previewKeyDown_okayClick(object sender, PreviewKeyDownEventArgs e)
        {
            // PreviewKeyDown reaches only the focused button, so Escape works once a button has
            // focus. The click handlers ignore their arguments, which is why null is passed.
            if (e.KeyCode == Keys.Escape)
                okayOmniButton_Click(null, null);
        }

        private void previewKeyDown_cancelClick(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                cancelOmniButton_Click(null, null);
        }

        private void previewKeyDown_noClick(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                noOmniButton_Click(null, null);
        }

        private void previewKeyDown_ignoreClick(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                ignoreOmniButton_Click(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only on an explicit dispose, then defers to the
            // base implementation.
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
            this.buttonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.messageOmniLabel = new OmniLabel();
            this.titleOmniLabel = new OmniLabel();
            this.mainOmniBorderedPanel = new OmniBorderedPanel(); 

            this.mainTableLayoutPanel.SuspendLayout();
            this.mainOmniBorderedPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.mainTableLayoutPanel.ColumnCount = 3;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.Controls.Add(this.buttonTableLayoutPanel, 1, 5);
            this.mainTableLayoutPanel.Controls.Add(this.messageOmniLabel, 1, 3);
            this.mainTableLayoutPanel.Controls.Add(this.titleOmniLabel, 1, 1);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 7;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(420, 240);
            this.mainTableLayoutPanel.TabIndex = 1;
            this.mainTableLayoutPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // buttonTableLayoutPanel
            // 
            this.buttonTableLayoutPanel.ColumnCount = 5;
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.buttonTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTableLayoutPanel.Location = new System.Drawing.Point(20, 170);
            this.buttonTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonTableLayoutPanel.Name = "buttonTableLayoutPanel";
            this.buttonTableLayoutPanel.RowCount = 1;
            this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.buttonTableLayoutPanel.Size = new System.Drawing.Size(380, 50);
            this.buttonTableLayoutPanel.TabIndex = 3;
            this.buttonTableLayoutPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // messageOmniLabel
            // 
            this.messageOmniLabel.AutoSize = true;
            this.messageOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.messageOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.messageOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.messageOmniLabel.ForeColor = System.Drawing.Color.FromArgb(142, 199, 59);
            this.messageOmniLabel.Location = new System.Drawing.Point(20, 80);
            this.messageOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.messageOmniLabel.Name = "messageOmniLabel";
            this.messageOmniLabel.Size = new System.Drawing.Size(380, 70);
            this.messageOmniLabel.TabIndex = 1;
            this.messageOmniLabel.Text = "Message";
            this.messageOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.messageOmniLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // titleOmniLabel
            // 
            this.titleOmniLabel.AutoSize = true;
            this.titleOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.titleOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titleOmniLabel.Font = new System.Drawing.Font("Lato", 12F, System.Drawing.FontStyle.Bold);
            this.titleOmniLabel.ForeColor = System.Drawing.Color.FromArgb(142, 199, 59);
            this.titleOmniLabel.Location = new System.Drawing.Point(20, 20);
            this.titleOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.titleOmniLabel.Name = "titleOmniLabel";
            this.titleOmniLabel.Size = new System.Drawing.Size(380, 40);
            this.titleOmniLabel.TabIndex = 4;
            this.titleOmniLabel.Text = "Title";
            this.titleOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.titleOmniLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            //
            // mainOmniBorderedPanel
            // 
            this.mainOmniBorderedPanel.BackColor = System.Drawing.Color.Transparent;
            this.mainOmniBorderedPanel.Controls.Add(this.mainTableLayoutPanel);
            this.mainOmniBorderedPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainOmniBorderedPanel.ForeColor = System.Drawing.Color.FromArgb(142, 199, 59);
            this.mainOmniBorderedPanel.Location = new System.Drawing.Point(0, 0);
            this.mainOmniBorderedPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainOmniBorderedPanel.Name = "mainOmniBorderedPanel";
            this.mainOmniBorderedPanel.Size = new System.Drawing.Size(420, 240);
            this.mainOmniBorderedPanel.TabIndex = 2;
            this.mainOmniBorderedPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // OmniTitledMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(420, 240);
            this.Controls.Add(this.mainOmniBorderedPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "OmniTitledMessageBox";
            this.Text = "Omni Connect - Message";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);

            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.mainOmniBorderedPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
