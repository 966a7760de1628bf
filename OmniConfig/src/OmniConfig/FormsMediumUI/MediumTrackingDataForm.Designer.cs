namespace OmniConfig.FormsMediumUI
{
    partial class MediumTrackingDataForm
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
            if (disposing && components != null)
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
            this.buttonTableLayoutPanel = new OmniTableLayoutPanel();
            this.resetSessionDataOmniButton = new OmniButton();
            this.dataTableLayoutPanel = new OmniTableLayoutPanel();
            this.sessionOmniLabel = new OmniLabel();
            this.lifetimeOmniLabel = new OmniLabel();
            this.stepsOmniLabel = new OmniLabel();
            this.sessionStepsOmniLabel = new OmniLabel();
            this.lifetimeStepsOmniLabel = new OmniLabel();
            this.distanceOmniLabel = new OmniLabel();
            this.sessionDistanceOmniLabel = new OmniLabel();
            this.lifetimeDistanceOmniLabel = new OmniLabel();
            this.caloriesOmniLabel = new OmniLabel();
            this.sessionCaloriesOmniLabel = new OmniLabel();
            this.lifetimeCaloriesOmniLabel = new OmniLabel();
            this.titleOmniTableLayoutPanel = new OmniTableLayoutPanel();
            this.windowClosePictureBox = new System.Windows.Forms.PictureBox();
            this.titleOmniLabel = new OmniLabel();
            this.mainTableLayoutPanel.SuspendLayout();
            this.buttonTableLayoutPanel.SuspendLayout();
            this.dataTableLayoutPanel.SuspendLayout();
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
            this.mainTableLayoutPanel.Controls.Add(this.buttonTableLayoutPanel, 1, 5);
            this.mainTableLayoutPanel.Controls.Add(this.dataTableLayoutPanel, 1, 3);
            this.mainTableLayoutPanel.Controls.Add(this.titleOmniTableLayoutPanel, 1, 1);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 7;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 102F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(375, 345);
            this.mainTableLayoutPanel.TabIndex = 0;
            // 
            // buttonTableLayoutPanel
            // 
            this.buttonTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.buttonTableLayoutPanel.ColumnCount = 3;
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.buttonTableLayoutPanel.Controls.Add(this.resetSessionDataOmniButton, 1, 0);
            this.buttonTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTableLayoutPanel.Location = new System.Drawing.Point(20, 274);
            this.buttonTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonTableLayoutPanel.Name = "buttonTableLayoutPanel";
            this.buttonTableLayoutPanel.RowCount = 1;
            this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.buttonTableLayoutPanel.Size = new System.Drawing.Size(335, 50);
            this.buttonTableLayoutPanel.TabIndex = 0;
            // 
            // resetSessionDataOmniButton
            // 
            this.resetSessionDataOmniButton.AutoSize = true;
            this.resetSessionDataOmniButton.BackColor = System.Drawing.Color.Transparent;
            this.resetSessionDataOmniButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resetSessionDataOmniButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.resetSessionDataOmniButton.Font = new System.Drawing.Font("Lato Black", 10F, System.Drawing.FontStyle.Bold);
            this.resetSessionDataOmniButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.resetSessionDataOmniButton.Location = new System.Drawing.Point(34, 4);
            this.resetSessionDataOmniButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.resetSessionDataOmniButton.Name = "resetSessionDataOmniButton";
            this.resetSessionDataOmniButton.Size = new System.Drawing.Size(267, 42);
            this.resetSessionDataOmniButton.TabIndex = 0;
            this.resetSessionDataOmniButton.TabStop = true;
            this.resetSessionDataOmniButton.Text = "Reset Session Data";
            this.resetSessionDataOmniButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.resetSessionDataOmniButton.Click += new System.EventHandler(this.resetSessionDataOmniButton_Click);
            this.resetSessionDataOmniButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.previewKeyDown_escOnly);
            // 
            // dataTableLayoutPanel
            // 
            this.dataTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.dataTableLayoutPanel.ColumnCount = 3;
            this.dataTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.dataTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.dataTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.dataTableLayoutPanel.Controls.Add(this.sessionOmniLabel, 1, 0);
            this.dataTableLayoutPanel.Controls.Add(this.lifetimeOmniLabel, 2, 0);
            this.dataTableLayoutPanel.Controls.Add(this.stepsOmniLabel, 0, 1);
            this.dataTableLayoutPanel.Controls.Add(this.sessionStepsOmniLabel, 1, 1);
            this.dataTableLayoutPanel.Controls.Add(this.lifetimeStepsOmniLabel, 2, 1);
            this.dataTableLayoutPanel.Controls.Add(this.distanceOmniLabel, 0, 2);
            this.dataTableLayoutPanel.Controls.Add(this.sessionDistanceOmniLabel, 1, 2);
            this.dataTableLayoutPanel.Controls.Add(this.lifetimeDistanceOmniLabel, 2, 2);
            this.dataTableLayoutPanel.Controls.Add(this.caloriesOmniLabel, 0, 3);
            this.dataTableLayoutPanel.Controls.Add(this.sessionCaloriesOmniLabel, 1, 3);
            this.dataTableLayoutPanel.Controls.Add(this.lifetimeCaloriesOmniLabel, 2, 3);
            this.dataTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataTableLayoutPanel.Location = new System.Drawing.Point(20, 116);
            this.dataTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.dataTableLayoutPanel.Name = "dataTableLayoutPanel";
            this.dataTableLayoutPanel.RowCount = 5;
            this.dataTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.dataTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.dataTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.dataTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.dataTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.dataTableLayoutPanel.Size = new System.Drawing.Size(335, 102);
            this.dataTableLayoutPanel.TabIndex = 2;
            // 
            // sessionOmniLabel
            // 
            this.sessionOmniLabel.AutoSize = true;
            this.sessionOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.sessionOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sessionOmniLabel.Font = new System.Drawing.Font("Lato", 10F, System.Drawing.FontStyle.Bold);
            this.sessionOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.sessionOmniLabel.Location = new System.Drawing.Point(111, 0);
            this.sessionOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.sessionOmniLabel.Name = "sessionOmniLabel";
            this.sessionOmniLabel.Size = new System.Drawing.Size(111, 25);
            this.sessionOmniLabel.TabIndex = 1;
            this.sessionOmniLabel.Text = "Session";
            this.sessionOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lifetimeOmniLabel
            // 
            this.lifetimeOmniLabel.AutoSize = true;
            this.lifetimeOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.lifetimeOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lifetimeOmniLabel.Font = new System.Drawing.Font("Lato", 10F, System.Drawing.FontStyle.Bold);
            this.lifetimeOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.lifetimeOmniLabel.Location = new System.Drawing.Point(222, 0);
            this.lifetimeOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.lifetimeOmniLabel.Name = "lifetimeOmniLabel";
            this.lifetimeOmniLabel.Size = new System.Drawing.Size(113, 25);
            this.lifetimeOmniLabel.TabIndex = 2;
            this.lifetimeOmniLabel.Text = "Lifetime";
            this.lifetimeOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stepsOmniLabel
            // 
            this.stepsOmniLabel.AutoSize = true;
            this.stepsOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.stepsOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stepsOmniLabel.Font = new System.Drawing.Font("Lato", 10F, System.Drawing.FontStyle.Bold);
            this.stepsOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.stepsOmniLabel.Location = new System.Drawing.Point(0, 25);
            this.stepsOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.stepsOmniLabel.Name = "stepsOmniLabel";
            this.stepsOmniLabel.Size = new System.Drawing.Size(111, 25);
            this.stepsOmniLabel.TabIndex = 3;
            this.stepsOmniLabel.Text = "Steps";
            this.stepsOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sessionStepsOmniLabel
            // 
            this.sessionStepsOmniLabel.AutoSize = true;
            this.sessionStepsOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.sessionStepsOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sessionStepsOmniLabel.Font = new System.Drawing.Font("Lato", 9F);
            this.sessionStepsOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.sessionStepsOmniLabel.Location = new System.Drawing.Point(111, 25);
            this.sessionStepsOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.sessionStepsOmniLabel.Name = "sessionStepsOmniLabel";
            this.sessionStepsOmniLabel.Size = new System.Drawing.Size(111, 25);
            this.sessionStepsOmniLabel.TabIndex = 4;
            this.sessionStepsOmniLabel.Text = "0";
            this.sessionStepsOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lifetimeStepsOmniLabel
            // 
            this.lifetimeStepsOmniLabel.AutoSize = true;
            this.lifetimeStepsOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.lifetimeStepsOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lifetimeStepsOmniLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lifetimeStepsOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.lifetimeStepsOmniLabel.Location = new System.Drawing.Point(222, 25);
            this.lifetimeStepsOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.lifetimeStepsOmniLabel.Name = "lifetimeStepsOmniLabel";
            this.lifetimeStepsOmniLabel.Size = new System.Drawing.Size(113, 25);
            this.lifetimeStepsOmniLabel.TabIndex = 5;
            this.lifetimeStepsOmniLabel.Text = "0";
            this.lifetimeStepsOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // distanceOmniLabel
            // 
            this.distanceOmniLabel.AutoSize = true;
            this.distanceOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.distanceOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.distanceOmniLabel.Font = new System.Drawing.Font("Lato", 10F, System.Drawing.FontStyle.Bold);
            this.distanceOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.distanceOmniLabel.Location = new System.Drawing.Point(0, 50);
            this.distanceOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.distanceOmniLabel.Name = "distanceOmniLabel";
            this.distanceOmniLabel.Size = new System.Drawing.Size(111, 25);
            this.distanceOmniLabel.TabIndex = 6;
            this.distanceOmniLabel.Text = "Distance";
            this.distanceOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sessionDistanceOmniLabel
            // 
            this.sessionDistanceOmniLabel.AutoSize = true;
            this.sessionDistanceOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.sessionDistanceOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sessionDistanceOmniLabel.Font = new System.Drawing.Font("Lato", 9F);
            this.sessionDistanceOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.sessionDistanceOmniLabel.Location = new System.Drawing.Point(111, 50);
            this.sessionDistanceOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.sessionDistanceOmniLabel.Name = "sessionDistanceOmniLabel";
            this.sessionDistanceOmniLabel.Size = new System.Drawing.Size(111, 25);
            this.sessionDistanceOmniLabel.TabIndex = 7;
            this.sessionDistanceOmniLabel.Text = "0";
            this.sessionDistanceOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lifetimeDistanceOmniLabel
            // 
            this.lifetimeDistanceOmniLabel.AutoSize = true;
            this.lifetimeDistanceOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.lifetimeDistanceOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lifetimeDistanceOmniLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lifetimeDistanceOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.lifetimeDistanceOmniLabel.Location = new System.Drawing.Point(222, 50);
            this.lifetimeDistanceOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.lifetimeDistanceOmniLabel.Name = "lifetimeDistanceOmniLabel";
            this.lifetimeDistanceOmniLabel.Size = new System.Drawing.Size(113, 25);
            this.lifetimeDistanceOmniLabel.TabIndex = 8;
            this.lifetimeDistanceOmniLabel.Text = "0";
            this.lifetimeDistanceOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // caloriesOmniLabel
            // 
            this.caloriesOmniLabel.AutoSize = true;
            this.caloriesOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.caloriesOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caloriesOmniLabel.Font = new System.Drawing.Font("Lato", 10F, System.Drawing.FontStyle.Bold);
            this.caloriesOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.caloriesOmniLabel.Location = new System.Drawing.Point(0, 75);
            this.caloriesOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.caloriesOmniLabel.Name = "caloriesOmniLabel";
            this.caloriesOmniLabel.Size = new System.Drawing.Size(111, 25);
            this.caloriesOmniLabel.TabIndex = 9;
            this.caloriesOmniLabel.Text = "Calories";
            this.caloriesOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sessionCaloriesOmniLabel
            // 
            this.sessionCaloriesOmniLabel.AutoSize = true;
            this.sessionCaloriesOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.sessionCaloriesOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sessionCaloriesOmniLabel.Font = new System.Drawing.Font("Lato", 9F);
            this.sessionCaloriesOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.sessionCaloriesOmniLabel.Location = new System.Drawing.Point(111, 75);
            this.sessionCaloriesOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.sessionCaloriesOmniLabel.Name = "sessionCaloriesOmniLabel";
            this.sessionCaloriesOmniLabel.Size = new System.Drawing.Size(111, 25);
            this.sessionCaloriesOmniLabel.TabIndex = 10;
            this.sessionCaloriesOmniLabel.Text = "0";
            this.sessionCaloriesOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lifetimeCaloriesOmniLabel
            // 
            this.lifetimeCaloriesOmniLabel.AutoSize = true;
            this.lifetimeCaloriesOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.lifetimeCaloriesOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lifetimeCaloriesOmniLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lifetimeCaloriesOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.lifetimeCaloriesOmniLabel.Location = new System.Drawing.Point(222, 75);
            this.lifetimeCaloriesOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.lifetimeCaloriesOmniLabel.Name = "lifetimeCaloriesOmniLabel";
            this.lifetimeCaloriesOmniLabel.Size = new System.Drawing.Size(113, 25);
            this.lifetimeCaloriesOmniLabel.TabIndex = 11;
            this.lifetimeCaloriesOmniLabel.Text = "0";
            this.lifetimeCaloriesOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.titleOmniTableLayoutPanel.Size = new System.Drawing.Size(335, 40);
            this.titleOmniTableLayoutPanel.TabIndex = 3;
            // 
            // windowClosePictureBox
            // 
            this.windowClosePictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowClosePictureBox.Location = new System.Drawing.Point(299, 4);
            this.windowClosePictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.windowClosePictureBox.Name = "windowClosePictureBox";
            this.windowClosePictureBox.Size = new System.Drawing.Size(32, 32);
            this.windowClosePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.windowClosePictureBox.TabIndex = 4;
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
            this.titleOmniLabel.Size = new System.Drawing.Size(295, 40);
            this.titleOmniLabel.TabIndex = 1;
            this.titleOmniLabel.Text = "Physical Tracking Data";
            this.titleOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MediumTrackingDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(375, 345);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MediumTrackingDataForm";
            this.ShowInTaskbar = false;
            this.Text = "Omni Connect - Tracking Data";
            this.Load += new System.EventHandler(this.MediumTrackingDataForm_Load);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.buttonTableLayoutPanel.ResumeLayout(false);
            this.buttonTableLayoutPanel.PerformLayout();
            this.dataTableLayoutPanel.ResumeLayout(false);
            this.dataTableLayoutPanel.PerformLayout();
            this.titleOmniTableLayoutPanel.ResumeLayout(false);
            this.titleOmniTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.windowClosePictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private OmniTableLayoutPanel mainTableLayoutPanel;
        private OmniTableLayoutPanel buttonTableLayoutPanel;
        private OmniButton resetSessionDataOmniButton;
        private OmniLabel titleOmniLabel;
        private OmniTableLayoutPanel dataTableLayoutPanel;
        private OmniLabel sessionOmniLabel;
        private OmniLabel lifetimeOmniLabel;
        private OmniLabel stepsOmniLabel;
        private OmniLabel sessionStepsOmniLabel;
        private OmniLabel lifetimeStepsOmniLabel;
        private OmniLabel distanceOmniLabel;
        private OmniLabel sessionDistanceOmniLabel;
        private OmniLabel lifetimeDistanceOmniLabel;
        private OmniLabel caloriesOmniLabel;
        private OmniLabel sessionCaloriesOmniLabel;
        private OmniLabel lifetimeCaloriesOmniLabel;
        private OmniTableLayoutPanel titleOmniTableLayoutPanel;
        private System.Windows.Forms.PictureBox windowClosePictureBox;
    }
}
