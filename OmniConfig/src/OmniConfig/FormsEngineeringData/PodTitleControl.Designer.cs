namespace OmniConfig.FormsEngineeringData
{
    partial class PodTitleControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mainGroupBox = new System.Windows.Forms.GroupBox();
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.signalStrengthLabel = new System.Windows.Forms.Label();
            this.signalStrengthPictureBox = new System.Windows.Forms.PictureBox();
            this.batteryLifeLabel = new System.Windows.Forms.Label();
            this.batteryPictureBox = new System.Windows.Forms.PictureBox();
            this.mainGroupBox.SuspendLayout();
            this.mainTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.signalStrengthPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.batteryPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // mainGroupBox
            // 
            this.mainGroupBox.BackColor = System.Drawing.SystemColors.Control;
            this.mainGroupBox.Controls.Add(this.mainTableLayoutPanel);
            this.mainGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mainGroupBox.Location = new System.Drawing.Point(0, 0);
            this.mainGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this.mainGroupBox.Name = "mainGroupBox";
            this.mainGroupBox.Size = new System.Drawing.Size(234, 50);
            this.mainGroupBox.TabIndex = 2;
            this.mainGroupBox.TabStop = false;
            this.mainGroupBox.Text = "MAC Unknown";
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 5;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Controls.Add(this.signalStrengthLabel, 3, 0);
            this.mainTableLayoutPanel.Controls.Add(this.signalStrengthPictureBox, 2, 0);
            this.mainTableLayoutPanel.Controls.Add(this.batteryLifeLabel, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(this.batteryPictureBox, 0, 0);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(3, 18);
            this.mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 1;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(228, 29);
            this.mainTableLayoutPanel.TabIndex = 0;
            // 
            // signalStrengthLabel
            // 
            this.signalStrengthLabel.AutoSize = true;
            this.signalStrengthLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.signalStrengthLabel.Location = new System.Drawing.Point(171, 1);
            this.signalStrengthLabel.Margin = new System.Windows.Forms.Padding(1);
            this.signalStrengthLabel.Name = "signalStrengthLabel";
            this.signalStrengthLabel.Size = new System.Drawing.Size(68, 27);
            this.signalStrengthLabel.TabIndex = 28;
            this.signalStrengthLabel.Text = "N/A";
            this.signalStrengthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // signalStrengthPictureBox
            // 
            this.signalStrengthPictureBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.signalStrengthPictureBox.Location = new System.Drawing.Point(127, 0);
            this.signalStrengthPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.signalStrengthPictureBox.Name = "signalStrengthPictureBox";
            this.signalStrengthPictureBox.Size = new System.Drawing.Size(43, 29);
            this.signalStrengthPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.signalStrengthPictureBox.TabIndex = 27;
            this.signalStrengthPictureBox.TabStop = false;
            // 
            // batteryLifeLabel
            // 
            this.batteryLifeLabel.AutoSize = true;
            this.batteryLifeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.batteryLifeLabel.Location = new System.Drawing.Point(51, 1);
            this.batteryLifeLabel.Margin = new System.Windows.Forms.Padding(1);
            this.batteryLifeLabel.Name = "batteryLifeLabel";
            this.batteryLifeLabel.Size = new System.Drawing.Size(68, 27);
            this.batteryLifeLabel.TabIndex = 26;
            this.batteryLifeLabel.Text = "N/A";
            this.batteryLifeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // batteryPictureBox
            // 
            this.batteryPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.batteryPictureBox.Location = new System.Drawing.Point(0, 0);
            this.batteryPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.batteryPictureBox.Name = "batteryPictureBox";
            this.batteryPictureBox.Size = new System.Drawing.Size(50, 29);
            this.batteryPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.batteryPictureBox.TabIndex = 17;
            this.batteryPictureBox.TabStop = false;
            // 
            // PodTitleControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainGroupBox);
            this.Name = "PodTitleControl";
            this.Size = new System.Drawing.Size(234, 50);
            this.Load += new System.EventHandler(this.PodTitleCard_Load);
            this.mainGroupBox.ResumeLayout(false);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.signalStrengthPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.batteryPictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox mainGroupBox;
        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private System.Windows.Forms.Label signalStrengthLabel;
        private System.Windows.Forms.PictureBox signalStrengthPictureBox;
        private System.Windows.Forms.Label batteryLifeLabel;
        private System.Windows.Forms.PictureBox batteryPictureBox;
    }
}
