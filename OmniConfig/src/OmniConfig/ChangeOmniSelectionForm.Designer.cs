namespace OmniConfig
{
    public class ChangeOmniSelectionForm : CustomForm
    {
        private OmniTableLayoutPanel mainOmniTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel buttonTableLayoutPanel;
        private OmniButton cancelOmniButton;
        private OmniButton setOmniButton;
        private OmniLabel titleOmniLabel;
        private System.Windows.Forms.NumericUpDown omniSelecttionNumericUpDown;
        private OmniLabel instructionOmniLabel;
        private OmniBorderedPanel mainOmniBorderedPanel;

        private void InitializeLocalization(OmniEngine.LocalizationManager localization)
        {
            TitleText = localization.GetString("Advanced.Omni.ChangeOmniSelectionForm.Title");
            InstructionText = localization.GetString("Advanced.Omni.ChangeOmniSelectionForm.Instruction");
            SetText_ = localization.GetString("Advanced.Omni.ChangeOmniSelectionForm.Set");
            CancelText = localization.GetString("Advanced.Omni.ChangeOmniSelectionForm.Cancel");
        }
        private void SetText()
        {
            titleOmniLabel.Text = TitleText;
            instructionOmniLabel.Text = InstructionText;
            setOmniButton.Text = SetText_;
            cancelOmniButton.Text = CancelText;
        }
        private void SetFonts(OmniEngine.CommandLineEnables clens, OmniEngine.CustomFonts customFonts)
        {
            titleOmniLabel.Font = FormManager.OmniFont_Title(clens, customFonts);
            instructionOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            omniSelecttionNumericUpDown.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            setOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
            cancelOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
        }

        private string TitleText = "Change Omni Radio Channel";
        private string InstructionText = "This parameter changes the radio channels used to communicate.";
        private string SetText_ = "Set";
        private string CancelText = "Cancel";

        internal int ReturnData = 0;
        
        private System.ComponentModel.IContainer components = null;

        internal ChangeOmniSelectionForm(OmniEngine.CustomFonts fonts, OmniEngine.CommandLineEnables clens, 
            OmniEngine.LocalizationManager localization, int currentSelection)
        {
            InitializeComponent();
            omniSelecttionNumericUpDown.Value = currentSelection;
            SetFonts(clens, fonts);
            InitializeLocalization(localization);
            SetText();
        }

        private void setOmniButton_Click(object sender, System.EventArgs e)
        {
            ReturnData = (int)omniSelecttionNumericUpDown.Value;
            CloseForm();
        }

        private void cancelOmniButton_Click(object sender, System.EventArgs e)
        {
            CloseForm();
        }

        private void previewKeyDown_escOnly(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                cancelOmniButton_Click(null, null);
        }

        private void omniSelecttionNumericUpDown_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                cancelOmniButton_Click(null, null);
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                setOmniButton_Click(null, null);
                e.SuppressKeyPress = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mainOmniBorderedPanel = new OmniBorderedPanel();
            this.mainOmniTableLayoutPanel = new OmniTableLayoutPanel();
            this.buttonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cancelOmniButton = new OmniButton();
            this.setOmniButton = new OmniButton();
            this.titleOmniLabel = new OmniLabel();
            this.instructionOmniLabel = new OmniLabel();
            this.omniSelecttionNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.mainOmniBorderedPanel.SuspendLayout();
            this.mainOmniTableLayoutPanel.SuspendLayout();
            this.buttonTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.omniSelecttionNumericUpDown)).BeginInit();
            this.SuspendLayout();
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
            this.mainOmniBorderedPanel.Size = new System.Drawing.Size(270, 232);
            this.mainOmniBorderedPanel.TabIndex = 2;
            // 
            // mainOmniTableLayoutPanel
            // 
            this.mainOmniTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.mainOmniTableLayoutPanel.ColumnCount = 3;
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.mainOmniTableLayoutPanel.Controls.Add(this.buttonTableLayoutPanel, 1, 6);
            this.mainOmniTableLayoutPanel.Controls.Add(this.titleOmniLabel, 1, 1);
            this.mainOmniTableLayoutPanel.Controls.Add(this.instructionOmniLabel, 1, 3);
            this.mainOmniTableLayoutPanel.Controls.Add(this.omniSelecttionNumericUpDown, 1, 4);
            this.mainOmniTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainOmniTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainOmniTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainOmniTableLayoutPanel.Name = "mainOmniTableLayoutPanel";
            this.mainOmniTableLayoutPanel.RowCount = 8;
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.mainOmniTableLayoutPanel.Size = new System.Drawing.Size(270, 232);
            this.mainOmniTableLayoutPanel.TabIndex = 1;
            // 
            // buttonTableLayoutPanel
            // 
            this.buttonTableLayoutPanel.ColumnCount = 5;
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.buttonTableLayoutPanel.Controls.Add(this.cancelOmniButton, 4, 0);
            this.buttonTableLayoutPanel.Controls.Add(this.setOmniButton, 2, 0);
            this.buttonTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTableLayoutPanel.Location = new System.Drawing.Point(16, 176);
            this.buttonTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonTableLayoutPanel.Name = "buttonTableLayoutPanel";
            this.buttonTableLayoutPanel.RowCount = 1;
            this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.buttonTableLayoutPanel.Size = new System.Drawing.Size(238, 40);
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
            this.cancelOmniButton.Location = new System.Drawing.Point(163, 3);
            this.cancelOmniButton.Margin = new System.Windows.Forms.Padding(3);
            this.cancelOmniButton.Name = "cancelOmniButton";
            this.cancelOmniButton.Size = new System.Drawing.Size(72, 34);
            this.cancelOmniButton.TabIndex = 2;
            this.cancelOmniButton.TabStop = true;
            this.cancelOmniButton.Text = "Cancel";
            this.cancelOmniButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cancelOmniButton.Click += new System.EventHandler(this.cancelOmniButton_Click);
            this.cancelOmniButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.previewKeyDown_escOnly);
            // 
            // setOmniButton
            // 
            this.setOmniButton.AutoSize = true;
            this.setOmniButton.BackColor = System.Drawing.Color.Transparent;
            this.setOmniButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.setOmniButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.setOmniButton.Font = new System.Drawing.Font("Lato Black", 10F, System.Drawing.FontStyle.Bold);
            this.setOmniButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.setOmniButton.Location = new System.Drawing.Point(83, 3);
            this.setOmniButton.Margin = new System.Windows.Forms.Padding(3);
            this.setOmniButton.Name = "setOmniButton";
            this.setOmniButton.Size = new System.Drawing.Size(70, 34);
            this.setOmniButton.TabIndex = 1;
            this.setOmniButton.TabStop = true;
            this.setOmniButton.Text = "Set";
            this.setOmniButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.setOmniButton.Click += new System.EventHandler(this.setOmniButton_Click);
            this.setOmniButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.previewKeyDown_escOnly);
            // 
            // titleOmniLabel
            // 
            this.titleOmniLabel.AutoSize = true;
            this.titleOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.titleOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titleOmniLabel.Font = new System.Drawing.Font("Lato", 12F, System.Drawing.FontStyle.Bold);
            this.titleOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.titleOmniLabel.Location = new System.Drawing.Point(16, 16);
            this.titleOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.titleOmniLabel.Name = "titleOmniLabel";
            this.titleOmniLabel.Size = new System.Drawing.Size(238, 32);
            this.titleOmniLabel.TabIndex = 0;
            this.titleOmniLabel.Text = "Change Omni Radio Channel";
            this.titleOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // instructionOmniLabel
            // 
            this.instructionOmniLabel.AutoSize = true;
            this.instructionOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.instructionOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.instructionOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.instructionOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.instructionOmniLabel.Location = new System.Drawing.Point(16, 64);
            this.instructionOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.instructionOmniLabel.Name = "instructionOmniLabel";
            this.instructionOmniLabel.Size = new System.Drawing.Size(238, 72);
            this.instructionOmniLabel.TabIndex = 2;
            this.instructionOmniLabel.Text = "This parameter changes the radio channels used to communicate.";
            this.instructionOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniSelecttionNumericUpDown
            // 
            this.omniSelecttionNumericUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniSelecttionNumericUpDown.Location = new System.Drawing.Point(18, 138);
            this.omniSelecttionNumericUpDown.Margin = new System.Windows.Forms.Padding(2);
            this.omniSelecttionNumericUpDown.Maximum = new decimal(new int[] {
            13,
            0,
            0,
            0});
            this.omniSelecttionNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.omniSelecttionNumericUpDown.Name = "omniSelecttionNumericUpDown";
            this.omniSelecttionNumericUpDown.Size = new System.Drawing.Size(234, 20);
            this.omniSelecttionNumericUpDown.TabIndex = 0;
            this.omniSelecttionNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.omniSelecttionNumericUpDown.KeyDown += new System.Windows.Forms.KeyEventHandler(this.omniSelecttionNumericUpDown_KeyDown);
            this.omniSelecttionNumericUpDown.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.previewKeyDown_escOnly);
            // 
            // ChangeOmniSelectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(270, 232);
            this.Controls.Add(this.mainOmniBorderedPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ChangeOmniSelectionForm";
            this.ShowInTaskbar = false;
            this.Text = "Omni Connect - Change Omni Selection";
            this.mainOmniBorderedPanel.ResumeLayout(false);
            this.mainOmniTableLayoutPanel.ResumeLayout(false);
            this.mainOmniTableLayoutPanel.PerformLayout();
            this.buttonTableLayoutPanel.ResumeLayout(false);
            this.buttonTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.omniSelecttionNumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
