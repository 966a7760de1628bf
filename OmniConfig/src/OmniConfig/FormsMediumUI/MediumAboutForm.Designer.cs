namespace OmniConfig.FormsMediumUI
{
    partial class MediumAboutForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new OmniTableLayoutPanel();
            this.hidDLLOmniLabel = new OmniLabel();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.onlineDLLOmniLabel = new OmniLabel();
            this.commonDLLOmniLabel = new OmniLabel();
            this.uiVersionOmniLabel = new OmniLabel();
            this.needHelpOmniLabel = new OmniLabel();
            this.titleOmniTableLayoutPanel = new OmniTableLayoutPanel();
            this.windowClosePictureBox = new System.Windows.Forms.PictureBox();
            this.titleOmniLabel = new OmniLabel();
            this.focusedOmniKeyPressLabel = new OmniKeyPressLabel();
            this.mainTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.titleOmniTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.windowClosePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.mainTableLayoutPanel.ColumnCount = 3;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.Controls.Add(this.hidDLLOmniLabel, 1, 5);
            this.mainTableLayoutPanel.Controls.Add(this.logoPictureBox, 1, 2);
            this.mainTableLayoutPanel.Controls.Add(this.onlineDLLOmniLabel, 1, 6);
            this.mainTableLayoutPanel.Controls.Add(this.commonDLLOmniLabel, 1, 4);
            this.mainTableLayoutPanel.Controls.Add(this.uiVersionOmniLabel, 1, 3);
            this.mainTableLayoutPanel.Controls.Add(this.needHelpOmniLabel, 1, 8);
            this.mainTableLayoutPanel.Controls.Add(this.titleOmniTableLayoutPanel, 1, 1);
            this.mainTableLayoutPanel.Controls.Add(this.focusedOmniKeyPressLabel, 1, 9);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 10;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(379, 305);
            this.mainTableLayoutPanel.TabIndex = 6;
            // 
            // hidDLLOmniLabel
            // 
            this.hidDLLOmniLabel.AutoSize = true;
            this.hidDLLOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.hidDLLOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hidDLLOmniLabel.Font = new System.Drawing.Font("Lato", 9F);
            this.hidDLLOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.hidDLLOmniLabel.Location = new System.Drawing.Point(20, 204);
            this.hidDLLOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.hidDLLOmniLabel.Name = "hidDLLOmniLabel";
            this.hidDLLOmniLabel.Size = new System.Drawing.Size(339, 22);
            this.hidDLLOmniLabel.TabIndex = 6;
            this.hidDLLOmniLabel.Text = "sample text";
            this.hidDLLOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.logoPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logoPictureBox.Location = new System.Drawing.Point(120, 60);
            this.logoPictureBox.Margin = new System.Windows.Forms.Padding(100, 0, 100, 0);
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.Size = new System.Drawing.Size(139, 100);
            this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.logoPictureBox.TabIndex = 4;
            this.logoPictureBox.TabStop = false;
            // 
            // onlineDLLOmniLabel
            // 
            this.onlineDLLOmniLabel.AutoSize = true;
            this.onlineDLLOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.onlineDLLOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.onlineDLLOmniLabel.Font = new System.Drawing.Font("Lato", 9F);
            this.onlineDLLOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.onlineDLLOmniLabel.Location = new System.Drawing.Point(20, 226);
            this.onlineDLLOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.onlineDLLOmniLabel.Name = "onlineDLLOmniLabel";
            this.onlineDLLOmniLabel.Size = new System.Drawing.Size(339, 22);
            this.onlineDLLOmniLabel.TabIndex = 3;
            this.onlineDLLOmniLabel.Text = "sample text";
            this.onlineDLLOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // commonDLLOmniLabel
            // 
            this.commonDLLOmniLabel.AutoSize = true;
            this.commonDLLOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.commonDLLOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.commonDLLOmniLabel.Font = new System.Drawing.Font("Lato", 9F);
            this.commonDLLOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.commonDLLOmniLabel.Location = new System.Drawing.Point(20, 182);
            this.commonDLLOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.commonDLLOmniLabel.Name = "commonDLLOmniLabel";
            this.commonDLLOmniLabel.Size = new System.Drawing.Size(339, 22);
            this.commonDLLOmniLabel.TabIndex = 2;
            this.commonDLLOmniLabel.Text = "sample text";
            this.commonDLLOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiVersionOmniLabel
            // 
            this.uiVersionOmniLabel.AutoSize = true;
            this.uiVersionOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.uiVersionOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiVersionOmniLabel.Font = new System.Drawing.Font("Lato", 9F);
            this.uiVersionOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.uiVersionOmniLabel.Location = new System.Drawing.Point(20, 160);
            this.uiVersionOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.uiVersionOmniLabel.Name = "uiVersionOmniLabel";
            this.uiVersionOmniLabel.Size = new System.Drawing.Size(339, 22);
            this.uiVersionOmniLabel.TabIndex = 1;
            this.uiVersionOmniLabel.Text = "sample text";
            this.uiVersionOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // needHelpOmniLabel
            // 
            this.needHelpOmniLabel.AutoSize = true;
            this.needHelpOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.needHelpOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.needHelpOmniLabel.Font = new System.Drawing.Font("Lato", 9F);
            this.needHelpOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.needHelpOmniLabel.Location = new System.Drawing.Point(20, 258);
            this.needHelpOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.needHelpOmniLabel.Name = "needHelpOmniLabel";
            this.needHelpOmniLabel.Size = new System.Drawing.Size(339, 27);
            this.needHelpOmniLabel.TabIndex = 0;
            this.needHelpOmniLabel.Text = "sample text";
            this.needHelpOmniLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // titleOmniTableLayoutPanel
            // 
            this.titleOmniTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.titleOmniTableLayoutPanel.ColumnCount = 2;
            this.titleOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.titleOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.titleOmniTableLayoutPanel.Controls.Add(this.windowClosePictureBox, 1, 0);
            this.titleOmniTableLayoutPanel.Controls.Add(this.titleOmniLabel, 0, 0);
            this.titleOmniTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titleOmniTableLayoutPanel.Location = new System.Drawing.Point(20, 20);
            this.titleOmniTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.titleOmniTableLayoutPanel.Name = "titleOmniTableLayoutPanel";
            this.titleOmniTableLayoutPanel.RowCount = 1;
            this.titleOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.titleOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.titleOmniTableLayoutPanel.Size = new System.Drawing.Size(339, 40);
            this.titleOmniTableLayoutPanel.TabIndex = 5;
            // 
            // windowClosePictureBox
            // 
            this.windowClosePictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowClosePictureBox.Location = new System.Drawing.Point(303, 4);
            this.windowClosePictureBox.Margin = new System.Windows.Forms.Padding(4);
            this.windowClosePictureBox.Name = "windowClosePictureBox";
            this.windowClosePictureBox.Size = new System.Drawing.Size(32, 32);
            this.windowClosePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.windowClosePictureBox.TabIndex = 5;
            this.windowClosePictureBox.TabStop = false;
            this.windowClosePictureBox.Click += new System.EventHandler(this.windowClosePictureBox_Click);
            // 
            // titleOmniLabel
            // 
            this.titleOmniLabel.AutoSize = true;
            this.titleOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.titleOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titleOmniLabel.Font = new System.Drawing.Font("Lato", 12F, System.Drawing.FontStyle.Bold);
            this.titleOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.titleOmniLabel.Location = new System.Drawing.Point(0, 0);
            this.titleOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.titleOmniLabel.Name = "titleOmniLabel";
            this.titleOmniLabel.Size = new System.Drawing.Size(299, 40);
            this.titleOmniLabel.TabIndex = 6;
            this.titleOmniLabel.Text = "About Omni Connect";
            this.titleOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // focusedOmniKeyPressLabel
            // 
            this.focusedOmniKeyPressLabel.AutoSize = true;
            this.focusedOmniKeyPressLabel.BackColor = System.Drawing.Color.Transparent;
            this.focusedOmniKeyPressLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.focusedOmniKeyPressLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.focusedOmniKeyPressLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.focusedOmniKeyPressLabel.Location = new System.Drawing.Point(20, 285);
            this.focusedOmniKeyPressLabel.Margin = new System.Windows.Forms.Padding(0);
            this.focusedOmniKeyPressLabel.Name = "focusedOmniKeyPressLabel";
            this.focusedOmniKeyPressLabel.Size = new System.Drawing.Size(339, 20);
            this.focusedOmniKeyPressLabel.TabIndex = 7;
            this.focusedOmniKeyPressLabel.TabStop = true;
            this.focusedOmniKeyPressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MediumAboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(379, 305);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MediumAboutForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Omni Connect - About";
            this.Load += new System.EventHandler(this.MediumAboutForm_Load);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.titleOmniTableLayoutPanel.ResumeLayout(false);
            this.titleOmniTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.windowClosePictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private OmniTableLayoutPanel mainTableLayoutPanel;
        private OmniLabel onlineDLLOmniLabel;
        private OmniLabel commonDLLOmniLabel;
        private OmniLabel uiVersionOmniLabel;
        private OmniLabel needHelpOmniLabel;
        private System.Windows.Forms.PictureBox logoPictureBox;
        private OmniTableLayoutPanel titleOmniTableLayoutPanel;
        private System.Windows.Forms.PictureBox windowClosePictureBox;
        private OmniLabel titleOmniLabel;
        private OmniLabel hidDLLOmniLabel;
        private OmniKeyPressLabel focusedOmniKeyPressLabel;
    }
}
