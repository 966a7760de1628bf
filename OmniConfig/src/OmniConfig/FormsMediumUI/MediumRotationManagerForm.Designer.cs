namespace OmniConfig.FormsMediumUI
{
	internal partial class MediumRotationManagerForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected override System.Windows.Forms.CreateParams CreateParams
		{
			get
			{
				// https://support.microsoft.com/en-gb/kb/186002
				// https://www.codeproject.com/Articles/9063/Prevent-Flicker-Caused-by-Repaints-of-Transparent
				System.Windows.Forms.CreateParams createParams = base.CreateParams;
				createParams.ExStyle = (createParams.ExStyle) | 0x02000000;
				return createParams;
			}
		}

		private void previewKeyDown_escOnly(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Escape)
			{
				windowClosePictureBox_Click(null, null);
			}
		}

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
			this.mainOmniBorderedPanel = new OmniConfig.OmniBorderedPanel();
			this.omniListOmniTableLayoutPanel = new OmniConfig.OmniTableLayoutPanel();
			this.mainOmniTableLayoutPanel.SuspendLayout();
			this.topBarOmniTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.windowClosePictureBox)).BeginInit();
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
			this.mainOmniTableLayoutPanel.Controls.Add(this.topBarOmniTableLayoutPanel, 1, 1);
			this.mainOmniTableLayoutPanel.Controls.Add(this.mainOmniBorderedPanel, 1, 3);
			this.mainOmniTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainOmniTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.mainOmniTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.mainOmniTableLayoutPanel.Name = "mainOmniTableLayoutPanel";
			this.mainOmniTableLayoutPanel.RowCount = 5;
			this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.mainOmniTableLayoutPanel.Size = new System.Drawing.Size(1037, 640);
			this.mainOmniTableLayoutPanel.TabIndex = 1;
			// 
			// topBarOmniTableLayoutPanel
			// 
			this.topBarOmniTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
			this.topBarOmniTableLayoutPanel.ColumnCount = 2;
			this.topBarOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.topBarOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.topBarOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.topBarOmniTableLayoutPanel.Controls.Add(this.windowClosePictureBox, 1, 0);
			this.topBarOmniTableLayoutPanel.Controls.Add(this.titleOmniLabel, 0, 0);
			this.topBarOmniTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.topBarOmniTableLayoutPanel.Location = new System.Drawing.Point(20, 20);
			this.topBarOmniTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.topBarOmniTableLayoutPanel.Name = "topBarOmniTableLayoutPanel";
			this.topBarOmniTableLayoutPanel.RowCount = 1;
			this.topBarOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.topBarOmniTableLayoutPanel.Size = new System.Drawing.Size(997, 40);
			this.topBarOmniTableLayoutPanel.TabIndex = 0;
			// 
			// windowClosePictureBox
			// 
			this.windowClosePictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.windowClosePictureBox.Location = new System.Drawing.Point(961, 4);
			this.windowClosePictureBox.Margin = new System.Windows.Forms.Padding(4);
			this.windowClosePictureBox.Name = "windowClosePictureBox";
			this.windowClosePictureBox.Size = new System.Drawing.Size(32, 32);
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
			this.titleOmniLabel.Size = new System.Drawing.Size(957, 40);
			this.titleOmniLabel.TabIndex = 4;
			this.titleOmniLabel.Text = "Rotation Manager";
			this.titleOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// mainOmniBorderedPanel
			// 
			this.mainOmniBorderedPanel.BackColor = System.Drawing.Color.Transparent;
			this.mainOmniBorderedPanel.Controls.Add(this.omniListOmniTableLayoutPanel);
			this.mainOmniBorderedPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainOmniBorderedPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
			this.mainOmniBorderedPanel.Location = new System.Drawing.Point(20, 80);
			this.mainOmniBorderedPanel.Margin = new System.Windows.Forms.Padding(0);
			this.mainOmniBorderedPanel.Name = "mainOmniBorderedPanel";
			this.mainOmniBorderedPanel.Size = new System.Drawing.Size(997, 540);
			this.mainOmniBorderedPanel.TabIndex = 2;
			// 
			// omniListOmniTableLayoutPanel
			// 
			this.omniListOmniTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
			this.omniListOmniTableLayoutPanel.ColumnCount = 1;
			this.omniListOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.omniListOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.omniListOmniTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.omniListOmniTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.omniListOmniTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.omniListOmniTableLayoutPanel.Name = "omniListOmniTableLayoutPanel";
			this.omniListOmniTableLayoutPanel.RowCount = 1;
			this.omniListOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.omniListOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 540F));
			this.omniListOmniTableLayoutPanel.Size = new System.Drawing.Size(997, 540);
			this.omniListOmniTableLayoutPanel.TabIndex = 1;
			// 
			// MediumRotationManagerForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(1037, 640);
			this.Controls.Add(this.mainOmniTableLayoutPanel);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "MediumRotationManagerForm";
			this.ShowInTaskbar = false;
			this.Text = "Omni Connect - Rotation Manager";
			this.mainOmniTableLayoutPanel.ResumeLayout(false);
			this.topBarOmniTableLayoutPanel.ResumeLayout(false);
			this.topBarOmniTableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.windowClosePictureBox)).EndInit();
			this.mainOmniBorderedPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private OmniTableLayoutPanel mainOmniTableLayoutPanel;
		private OmniTableLayoutPanel topBarOmniTableLayoutPanel;
		private System.Windows.Forms.PictureBox windowClosePictureBox;
		private OmniLabel titleOmniLabel;
		private OmniTableLayoutPanel omniListOmniTableLayoutPanel;
		private OmniBorderedPanel mainOmniBorderedPanel;
	}
}
