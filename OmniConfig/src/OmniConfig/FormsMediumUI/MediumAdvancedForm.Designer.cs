namespace OmniConfig.FormsMediumUI
{
    partial class MediumAdvancedForm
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
            this.mainOmniTableLayoutPanel = new OmniConfig.OmniTableLayoutPanel();
            this.topBarOmniTableLayoutPanel = new OmniConfig.OmniTableLayoutPanel();
            this.windowClosePictureBox = new System.Windows.Forms.PictureBox();
            this.titleOmniLabel = new OmniConfig.OmniLabel();
            this.devicesOmniGroupBox = new OmniConfig.OmniGroupBox();
            this.devicesOmniTableLayoutPanel = new OmniConfig.OmniTableLayoutPanel();
            this.devicePod2OmniButton = new OmniConfig.OmniButton();
            this.deviceOmniOmniButton = new OmniConfig.OmniButton();
            this.devicePod1OmniButton = new OmniConfig.OmniButton();
            this.deviceStreamingOmniImageButton = new OmniConfig.OmniImageButton();
            this.informationOmniGroupBox = new OmniConfig.OmniGroupBox();
            this.mainOmniTableLayoutPanel.SuspendLayout();
            this.topBarOmniTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.windowClosePictureBox)).BeginInit();
            this.devicesOmniGroupBox.SuspendLayout();
            this.devicesOmniTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainOmniTableLayoutPanel
            // 
            this.mainOmniTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.mainOmniTableLayoutPanel.ColumnCount = 4;
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.mainOmniTableLayoutPanel.Controls.Add(this.topBarOmniTableLayoutPanel, 1, 1);
            this.mainOmniTableLayoutPanel.Controls.Add(this.devicesOmniGroupBox, 1, 3);
            this.mainOmniTableLayoutPanel.Controls.Add(this.informationOmniGroupBox, 2, 3);
            this.mainOmniTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainOmniTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainOmniTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainOmniTableLayoutPanel.Name = "mainOmniTableLayoutPanel";
            this.mainOmniTableLayoutPanel.RowCount = 5;
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.mainOmniTableLayoutPanel.Size = new System.Drawing.Size(830, 512);
            this.mainOmniTableLayoutPanel.TabIndex = 0;
            // 
            // topBarOmniTableLayoutPanel
            // 
            this.topBarOmniTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.topBarOmniTableLayoutPanel.ColumnCount = 2;
            this.mainOmniTableLayoutPanel.SetColumnSpan(this.topBarOmniTableLayoutPanel, 2);
            this.topBarOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.topBarOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.topBarOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.topBarOmniTableLayoutPanel.Controls.Add(this.windowClosePictureBox, 1, 0);
            this.topBarOmniTableLayoutPanel.Controls.Add(this.titleOmniLabel, 0, 0);
            this.topBarOmniTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topBarOmniTableLayoutPanel.Location = new System.Drawing.Point(16, 16);
            this.topBarOmniTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.topBarOmniTableLayoutPanel.Name = "topBarOmniTableLayoutPanel";
            this.topBarOmniTableLayoutPanel.RowCount = 1;
            this.topBarOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.topBarOmniTableLayoutPanel.Size = new System.Drawing.Size(796, 32);
            this.topBarOmniTableLayoutPanel.TabIndex = 0;
            // 
            // windowClosePictureBox
            // 
            this.windowClosePictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowClosePictureBox.Location = new System.Drawing.Point(767, 3);
            this.windowClosePictureBox.Name = "windowClosePictureBox";
            this.windowClosePictureBox.Size = new System.Drawing.Size(26, 26);
            this.windowClosePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.windowClosePictureBox.TabIndex = 3;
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
            this.titleOmniLabel.Size = new System.Drawing.Size(764, 32);
            this.titleOmniLabel.TabIndex = 4;
            this.titleOmniLabel.Text = "Advanced Information";
            this.titleOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // devicesOmniGroupBox
            // 
            this.devicesOmniGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.devicesOmniGroupBox.Controls.Add(this.devicesOmniTableLayoutPanel);
            this.devicesOmniGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.devicesOmniGroupBox.Font = new System.Drawing.Font("Lato", 10F, System.Drawing.FontStyle.Bold);
            this.devicesOmniGroupBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.devicesOmniGroupBox.Location = new System.Drawing.Point(18, 66);
            this.devicesOmniGroupBox.Margin = new System.Windows.Forms.Padding(2);
            this.devicesOmniGroupBox.Name = "devicesOmniGroupBox";
            this.devicesOmniGroupBox.Padding = new System.Windows.Forms.Padding(0);
            this.devicesOmniGroupBox.Size = new System.Drawing.Size(195, 428);
            this.devicesOmniGroupBox.TabIndex = 1;
            this.devicesOmniGroupBox.TabStop = false;
            this.devicesOmniGroupBox.Text = "Select Device";
            // 
            // devicesOmniTableLayoutPanel
            // 
            this.devicesOmniTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.devicesOmniTableLayoutPanel.ColumnCount = 1;
            this.devicesOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.devicesOmniTableLayoutPanel.Controls.Add(this.devicePod2OmniButton, 0, 2);
            this.devicesOmniTableLayoutPanel.Controls.Add(this.deviceOmniOmniButton, 0, 0);
            this.devicesOmniTableLayoutPanel.Controls.Add(this.devicePod1OmniButton, 0, 1);
            this.devicesOmniTableLayoutPanel.Controls.Add(this.deviceStreamingOmniImageButton, 0, 3);
            this.devicesOmniTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.devicesOmniTableLayoutPanel.Location = new System.Drawing.Point(0, 16);
            this.devicesOmniTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.devicesOmniTableLayoutPanel.Name = "devicesOmniTableLayoutPanel";
            this.devicesOmniTableLayoutPanel.RowCount = 5;
            this.devicesOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.devicesOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.devicesOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.devicesOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.devicesOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.devicesOmniTableLayoutPanel.Size = new System.Drawing.Size(195, 412);
            this.devicesOmniTableLayoutPanel.TabIndex = 0;
            // 
            // devicePod2OmniButton
            // 
            this.devicePod2OmniButton.AutoSize = true;
            this.devicePod2OmniButton.BackColor = System.Drawing.Color.Transparent;
            this.devicePod2OmniButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.devicePod2OmniButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.devicePod2OmniButton.Font = new System.Drawing.Font("Lato Black", 10F, System.Drawing.FontStyle.Bold);
            this.devicePod2OmniButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.devicePod2OmniButton.Image = global::OmniConfig.Properties.Resources.Pod_Gray_88x88;
            this.devicePod2OmniButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.devicePod2OmniButton.Location = new System.Drawing.Point(3, 219);
            this.devicePod2OmniButton.Margin = new System.Windows.Forms.Padding(3);
            this.devicePod2OmniButton.Name = "devicePod2OmniButton";
            this.devicePod2OmniButton.Size = new System.Drawing.Size(189, 90);
            this.devicePod2OmniButton.TabIndex = 2;
            this.devicePod2OmniButton.TabStop = true;
            this.devicePod2OmniButton.Text = "Pod 2              ";
            this.devicePod2OmniButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.devicePod2OmniButton.Click += new System.EventHandler(this.deviceOmniButton_Click);
            this.devicePod2OmniButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.previewKeyDown_escOnly);
            // 
            // deviceOmniOmniButton
            // 
            this.deviceOmniOmniButton.AutoSize = true;
            this.deviceOmniOmniButton.BackColor = System.Drawing.Color.Transparent;
            this.deviceOmniOmniButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceOmniOmniButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.deviceOmniOmniButton.Font = new System.Drawing.Font("Lato Black", 10F, System.Drawing.FontStyle.Bold);
            this.deviceOmniOmniButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.deviceOmniOmniButton.Image = global::OmniConfig.Properties.Resources.Omni_Gray_88x114;
            this.deviceOmniOmniButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.deviceOmniOmniButton.Location = new System.Drawing.Point(3, 3);
            this.deviceOmniOmniButton.Margin = new System.Windows.Forms.Padding(3);
            this.deviceOmniOmniButton.Name = "deviceOmniOmniButton";
            this.deviceOmniOmniButton.Size = new System.Drawing.Size(189, 114);
            this.deviceOmniOmniButton.TabIndex = 0;
            this.deviceOmniOmniButton.TabStop = true;
            this.deviceOmniOmniButton.Text = "Omni               ";
            this.deviceOmniOmniButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.deviceOmniOmniButton.Click += new System.EventHandler(this.deviceOmniButton_Click);
            this.deviceOmniOmniButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.previewKeyDown_escOnly);
            // 
            // devicePod1OmniButton
            // 
            this.devicePod1OmniButton.AutoSize = true;
            this.devicePod1OmniButton.BackColor = System.Drawing.Color.Transparent;
            this.devicePod1OmniButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.devicePod1OmniButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.devicePod1OmniButton.Font = new System.Drawing.Font("Lato Black", 10F, System.Drawing.FontStyle.Bold);
            this.devicePod1OmniButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.devicePod1OmniButton.Image = global::OmniConfig.Properties.Resources.Pod_Gray_88x88;
            this.devicePod1OmniButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.devicePod1OmniButton.Location = new System.Drawing.Point(3, 123);
            this.devicePod1OmniButton.Margin = new System.Windows.Forms.Padding(3);
            this.devicePod1OmniButton.Name = "devicePod1OmniButton";
            this.devicePod1OmniButton.Size = new System.Drawing.Size(189, 90);
            this.devicePod1OmniButton.TabIndex = 1;
            this.devicePod1OmniButton.TabStop = true;
            this.devicePod1OmniButton.Text = "Pod 1              ";
            this.devicePod1OmniButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.devicePod1OmniButton.Click += new System.EventHandler(this.deviceOmniButton_Click);
            this.devicePod1OmniButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.previewKeyDown_escOnly);
            // 
            // deviceStreamingOmniImageButton
            // 
            this.deviceStreamingOmniImageButton.AutoSize = true;
            this.deviceStreamingOmniImageButton.BackColor = System.Drawing.Color.Transparent;
            this.deviceStreamingOmniImageButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceStreamingOmniImageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.deviceStreamingOmniImageButton.Font = new System.Drawing.Font("Lato Black", 10F, System.Drawing.FontStyle.Bold);
            this.deviceStreamingOmniImageButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.deviceStreamingOmniImageButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.deviceStreamingOmniImageButton.Location = new System.Drawing.Point(3, 315);
            this.deviceStreamingOmniImageButton.Margin = new System.Windows.Forms.Padding(3);
            this.deviceStreamingOmniImageButton.Name = "deviceStreamingOmniImageButton";
            this.deviceStreamingOmniImageButton.Size = new System.Drawing.Size(189, 90);
            this.deviceStreamingOmniImageButton.TabIndex = 3;
            this.deviceStreamingOmniImageButton.TabStop = true;
            this.deviceStreamingOmniImageButton.Text = "Streaming       ";
            this.deviceStreamingOmniImageButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.deviceStreamingOmniImageButton.Click += new System.EventHandler(this.deviceOmniButton_Click);
            this.deviceStreamingOmniImageButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.previewKeyDown_escOnly);
            // 
            // informationOmniGroupBox
            // 
            this.informationOmniGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.informationOmniGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.informationOmniGroupBox.Font = new System.Drawing.Font("Lato Black", 10F, System.Drawing.FontStyle.Bold);
            this.informationOmniGroupBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.informationOmniGroupBox.Location = new System.Drawing.Point(217, 66);
            this.informationOmniGroupBox.Margin = new System.Windows.Forms.Padding(2);
            this.informationOmniGroupBox.Name = "informationOmniGroupBox";
            this.informationOmniGroupBox.Padding = new System.Windows.Forms.Padding(0);
            this.informationOmniGroupBox.Size = new System.Drawing.Size(593, 428);
            this.informationOmniGroupBox.TabIndex = 4;
            this.informationOmniGroupBox.TabStop = false;
            this.informationOmniGroupBox.Text = "Information";
            // 
            // MediumAdvancedForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(830, 512);
            this.Controls.Add(this.mainOmniTableLayoutPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "MediumAdvancedForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Omni Connect - Advanced";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MediumAdvancedForm_FormClosing);
            this.Load += new System.EventHandler(this.MediumAdvancedForm_Load);
            this.Shown += new System.EventHandler(this.MediumAdvancedForm_Shown);
            this.mainOmniTableLayoutPanel.ResumeLayout(false);
            this.topBarOmniTableLayoutPanel.ResumeLayout(false);
            this.topBarOmniTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.windowClosePictureBox)).EndInit();
            this.devicesOmniGroupBox.ResumeLayout(false);
            this.devicesOmniTableLayoutPanel.ResumeLayout(false);
            this.devicesOmniTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private OmniTableLayoutPanel mainOmniTableLayoutPanel;
        private OmniTableLayoutPanel topBarOmniTableLayoutPanel;
        private System.Windows.Forms.PictureBox windowClosePictureBox;
        private OmniGroupBox devicesOmniGroupBox;
        private OmniGroupBox informationOmniGroupBox;
        private OmniTableLayoutPanel devicesOmniTableLayoutPanel;
        private OmniButton deviceOmniOmniButton;
        private OmniButton devicePod2OmniButton;
        private OmniButton devicePod1OmniButton;
        private OmniConfig.OmniImageButton deviceStreamingOmniImageButton;
        private OmniLabel titleOmniLabel;
    }
}
