namespace OmniConfig.FormsMediumUI
{
    partial class MediumFirmwareUpdateForm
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
            this.warningOmniLabel = new OmniLabel();
            this.instructionOmniLabel = new OmniLabel();
            this.progressTableLayoutPanel = new OmniTableLayoutPanel();
            this.progressProgressOmniLabel = new OmniLabel();
            this.progressStatusOmniLabel = new OmniLabel();
            this.progressStatusDataOmniLabel = new OmniLabel();
            this.progressNameDataOmniLabel = new OmniLabel();
            this.progressNameOmniLabel = new OmniLabel();
            this.progressBarOmniProgressBar = new OmniProgressBar();
            this.firmwareSelectionTableLayoutPanel = new OmniTableLayoutPanel();
            this.selectionOmniRadioSettingsOmniCheckBox = new OmniCheckBox();
            this.selectionOmniRadioSettingsStatusOmniLabel = new OmniLabel();
            this.selectionOmniRadioSettingsInstalledOmniLabel = new OmniLabel();
            this.selectionOmniRadioSettingsAvailableOmniLabel = new OmniLabel();
            this.selectionPod1RadioSettingsOmniCheckBox = new OmniCheckBox();
            this.selectionPod1RadioSettingsStatusOmniLabel = new OmniLabel();
            this.selectionPod1RadioSettingsInstalledOmniLabel = new OmniLabel();
            this.selectionPod1RadioSettingsAvailableOmniLabel = new OmniLabel();
            this.selectionPod2RadioSettingsOmniCheckBox = new OmniCheckBox();
            this.selectionPod2RadioSettingsStatusOmniLabel = new OmniLabel();
            this.selectionPod2RadioSettingsInstalledOmniLabel = new OmniLabel();
            this.selectionPod2RadioSettingsAvailableOmniLabel = new OmniLabel();
            this.selectionPod2AvailableOmniLabel = new OmniLabel();
            this.selectionPod2InstalledOmniLabel = new OmniLabel();
            this.selectionPod2StatusOmniLabel = new OmniLabel();
            this.selectionPod1AvailableOmniLabel = new OmniLabel();
            this.selectionPod1InstalledOmniLabel = new OmniLabel();
            this.selectionPod1StatusOmniLabel = new OmniLabel();
            this.selectionOmniRadioAvailableOmniLabel = new OmniLabel();
            this.selectionOmniRadioInstalledOmniLabel = new OmniLabel();
            this.selectionOmniRadioStatusOmniLabel = new OmniLabel();
            this.selectionOmniAvailableOmniLabel = new OmniLabel();
            this.selectionOmniInstalledOmniLabel = new OmniLabel();
            this.selectionOmniStatusOmniLabel = new OmniLabel();
            this.selectionOmniConnectAvailableOmniLabel = new OmniLabel();
            this.selectionOmniConnectInstalledOmniLabel = new OmniLabel();
            this.selectionOmniConnectStatusOmniLabel = new OmniLabel();
            this.selectionPod2OmniCheckBox = new OmniCheckBox();
            this.selectionPod1OmniCheckBox = new OmniCheckBox();
            this.selectionOmniRadioOmniCheckBox = new OmniCheckBox();
            this.selectionOmniOmniCheckBox = new OmniCheckBox();
            this.selectionAvailableOmniLabel = new OmniLabel();
            this.selectionInstalledOmniLabel = new OmniLabel();
            this.selectionStatusOmniLabel = new OmniLabel();
            this.selectionItemOmniLabel = new OmniLabel();
            this.selectionOmniConnectOmniCheckBox = new OmniCheckBox();
            this.titleOmniTableLayoutPanel = new OmniTableLayoutPanel();
            this.windowClosePictureBox = new System.Windows.Forms.PictureBox();
            this.menuToolStrip = new OmniToolStrip();
            this.menuToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.updateOmniButton = new OmniButton();
            this.mainTableLayoutPanel.SuspendLayout();
            this.progressTableLayoutPanel.SuspendLayout();
            this.firmwareSelectionTableLayoutPanel.SuspendLayout();
            this.titleOmniTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.windowClosePictureBox)).BeginInit();
            this.menuToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.mainTableLayoutPanel.ColumnCount = 3;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.mainTableLayoutPanel.Controls.Add(this.warningOmniLabel, 1, 3);
            this.mainTableLayoutPanel.Controls.Add(this.instructionOmniLabel, 1, 7);
            this.mainTableLayoutPanel.Controls.Add(this.progressTableLayoutPanel, 1, 5);
            this.mainTableLayoutPanel.Controls.Add(this.firmwareSelectionTableLayoutPanel, 1, 9);
            this.mainTableLayoutPanel.Controls.Add(this.titleOmniTableLayoutPanel, 1, 1);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 12;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 225F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(542, 497);
            this.mainTableLayoutPanel.TabIndex = 0;
            // 
            // warningOmniLabel
            // 
            this.warningOmniLabel.AutoSize = true;
            this.warningOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.warningOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.warningOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.warningOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.warningOmniLabel.Location = new System.Drawing.Point(20, 100);
            this.warningOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.warningOmniLabel.Name = "warningOmniLabel";
            this.warningOmniLabel.Size = new System.Drawing.Size(500, 30);
            this.warningOmniLabel.TabIndex = 1;
            this.warningOmniLabel.Text = "Do NOT disconnect hardware while update is in progress!";
            this.warningOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // instructionOmniLabel
            // 
            this.instructionOmniLabel.AutoSize = true;
            this.instructionOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.instructionOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.instructionOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.instructionOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.instructionOmniLabel.Location = new System.Drawing.Point(20, 210);
            this.instructionOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.instructionOmniLabel.Name = "instructionOmniLabel";
            this.instructionOmniLabel.Size = new System.Drawing.Size(500, 30);
            this.instructionOmniLabel.TabIndex = 2;
            this.instructionOmniLabel.Text = "Select the items you want, then click Update Selected";
            this.instructionOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressTableLayoutPanel
            // 
            this.progressTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.progressTableLayoutPanel.ColumnCount = 3;
            this.progressTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.progressTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.progressTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.progressTableLayoutPanel.Controls.Add(this.progressProgressOmniLabel, 2, 0);
            this.progressTableLayoutPanel.Controls.Add(this.progressStatusOmniLabel, 1, 0);
            this.progressTableLayoutPanel.Controls.Add(this.progressStatusDataOmniLabel, 1, 1);
            this.progressTableLayoutPanel.Controls.Add(this.progressNameDataOmniLabel, 0, 1);
            this.progressTableLayoutPanel.Controls.Add(this.progressNameOmniLabel, 0, 0);
            this.progressTableLayoutPanel.Controls.Add(this.progressBarOmniProgressBar, 2, 1);
            this.progressTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressTableLayoutPanel.Location = new System.Drawing.Point(20, 140);
            this.progressTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.progressTableLayoutPanel.Name = "progressTableLayoutPanel";
            this.progressTableLayoutPanel.RowCount = 2;
            this.progressTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.progressTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.progressTableLayoutPanel.Size = new System.Drawing.Size(500, 50);
            this.progressTableLayoutPanel.TabIndex = 3;
            this.progressTableLayoutPanel.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.tableLayoutPanel_CellPaint);
            // 
            // progressProgressOmniLabel
            // 
            this.progressProgressOmniLabel.AutoSize = true;
            this.progressProgressOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.progressProgressOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressProgressOmniLabel.Font = new System.Drawing.Font("Lato", 10F, System.Drawing.FontStyle.Bold);
            this.progressProgressOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.progressProgressOmniLabel.Location = new System.Drawing.Point(253, 3);
            this.progressProgressOmniLabel.Margin = new System.Windows.Forms.Padding(3);
            this.progressProgressOmniLabel.Name = "progressProgressOmniLabel";
            this.progressProgressOmniLabel.Size = new System.Drawing.Size(244, 19);
            this.progressProgressOmniLabel.TabIndex = 6;
            this.progressProgressOmniLabel.Text = "Progress";
            this.progressProgressOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressStatusOmniLabel
            // 
            this.progressStatusOmniLabel.AutoSize = true;
            this.progressStatusOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.progressStatusOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressStatusOmniLabel.Font = new System.Drawing.Font("Lato", 10F, System.Drawing.FontStyle.Bold);
            this.progressStatusOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.progressStatusOmniLabel.Location = new System.Drawing.Point(128, 3);
            this.progressStatusOmniLabel.Margin = new System.Windows.Forms.Padding(3);
            this.progressStatusOmniLabel.Name = "progressStatusOmniLabel";
            this.progressStatusOmniLabel.Size = new System.Drawing.Size(119, 19);
            this.progressStatusOmniLabel.TabIndex = 5;
            this.progressStatusOmniLabel.Text = "Status";
            this.progressStatusOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressStatusDataOmniLabel
            // 
            this.progressStatusDataOmniLabel.AutoSize = true;
            this.progressStatusDataOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.progressStatusDataOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressStatusDataOmniLabel.Font = new System.Drawing.Font("Lato", 9F);
            this.progressStatusDataOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.progressStatusDataOmniLabel.Location = new System.Drawing.Point(128, 28);
            this.progressStatusDataOmniLabel.Margin = new System.Windows.Forms.Padding(3);
            this.progressStatusDataOmniLabel.Name = "progressStatusDataOmniLabel";
            this.progressStatusDataOmniLabel.Size = new System.Drawing.Size(119, 19);
            this.progressStatusDataOmniLabel.TabIndex = 4;
            this.progressStatusDataOmniLabel.Text = "NA";
            this.progressStatusDataOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressNameDataOmniLabel
            // 
            this.progressNameDataOmniLabel.AutoSize = true;
            this.progressNameDataOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.progressNameDataOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressNameDataOmniLabel.Font = new System.Drawing.Font("Lato", 9F);
            this.progressNameDataOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.progressNameDataOmniLabel.Location = new System.Drawing.Point(3, 28);
            this.progressNameDataOmniLabel.Margin = new System.Windows.Forms.Padding(3);
            this.progressNameDataOmniLabel.Name = "progressNameDataOmniLabel";
            this.progressNameDataOmniLabel.Size = new System.Drawing.Size(119, 19);
            this.progressNameDataOmniLabel.TabIndex = 3;
            this.progressNameDataOmniLabel.Text = "NA";
            this.progressNameDataOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressNameOmniLabel
            // 
            this.progressNameOmniLabel.AutoSize = true;
            this.progressNameOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.progressNameOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressNameOmniLabel.Font = new System.Drawing.Font("Lato", 10F, System.Drawing.FontStyle.Bold);
            this.progressNameOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.progressNameOmniLabel.Location = new System.Drawing.Point(3, 3);
            this.progressNameOmniLabel.Margin = new System.Windows.Forms.Padding(3);
            this.progressNameOmniLabel.Name = "progressNameOmniLabel";
            this.progressNameOmniLabel.Size = new System.Drawing.Size(119, 19);
            this.progressNameOmniLabel.TabIndex = 0;
            this.progressNameOmniLabel.Text = "Name";
            this.progressNameOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressBarOmniProgressBar
            // 
            this.progressBarOmniProgressBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.progressBarOmniProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBarOmniProgressBar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.progressBarOmniProgressBar.Location = new System.Drawing.Point(254, 29);
            this.progressBarOmniProgressBar.Margin = new System.Windows.Forms.Padding(4);
            this.progressBarOmniProgressBar.Name = "progressBarOmniProgressBar";
            this.progressBarOmniProgressBar.Size = new System.Drawing.Size(242, 17);
            this.progressBarOmniProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarOmniProgressBar.TabIndex = 7;
            // 
            // firmwareSelectionTableLayoutPanel
            // 
            this.firmwareSelectionTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.firmwareSelectionTableLayoutPanel.ColumnCount = 4;
            this.firmwareSelectionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.firmwareSelectionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.firmwareSelectionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.firmwareSelectionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.firmwareSelectionTableLayoutPanel.Controls.Add(this.selectionOmniRadioSettingsOmniCheckBox, 0, 4);
            this.firmwareSelectionTableLayoutPanel.Controls.Add(this.selectionOmniRadioSettingsStatusOmniLabel, 1, 4);
            this.firmwareSelectionTableLayoutPanel.Controls.Add(this.selectionOmniRadioSettingsInstalledOmniLabel, 2, 4);
            this.firmwareSelectionTableLayoutPanel.Controls.Add(this.selectionOmniRadioSettingsAvailableOmniLabel, 3, 4);
            this.firmwareSelectionTableLayoutPanel.Controls.Add(this.selectionPod1RadioSettingsOmniCheckBox, 0, 6);
            this.firmwareSelectionTableLayoutPanel.Controls.Add(this.selectionPod1RadioSettingsStatusOmniLabel, 1, 6);
            this.firmwareSelectionTableLayoutPanel.Controls.Add(this.selectionPod1RadioSettingsInstalledOmniLabel, 2, 6);
            this.firmwareSelectionTableLayoutPanel.Controls.Add(this.selectionPod1RadioSettingsAvailableOmniLabel, 3, 6);
            this.firmwareSelectionTableLayoutPanel.Controls.Add(this.selectionPod2RadioSettingsOmniCheckBox, 0, 8);
            this.firmwareSelectionTableLayoutPanel.Controls.Add(this.selectionPod2RadioSettingsStatusOmniLabel, 1, 8);
            this.firmwareSelectionTableLayoutPanel.Controls.Add(this.selectionPod2RadioSettingsInstalledOmniLabel, 2, 8);
            this.firmwareSelectionTableLayoutPanel.Controls.Add(this.selectionPod2RadioSettingsAvailableOmniLabel, 3, 8);
            this.firmwareSelectionTableLayoutPanel.Controls.Add(this.selectionPod2AvailableOmniLabel, 3, 7);
            this.firmwareSelectionTableLayoutPanel.Controls.Add(this.selectionPod2InstalledOmniLabel, 2, 7);
            this.firmwareSelectionTableLayoutPanel.Controls.Add(this.selectionPod2StatusOmniLabel, 1, 7);
            this.firmwareSelectionTableLayoutPanel.Controls.Add(this.selectionPod1AvailableOmniLabel, 3, 5);
            this.firmwareSelectionTableLayoutPanel.Controls.Add(this.selectionPod1InstalledOmniLabel, 2, 5);
            this.firmwareSelectionTableLayoutPanel.Controls.Add(this.selectionPod1StatusOmniLabel, 1, 5);
            this.firmwareSelectionTableLayoutPanel.Controls.Add(this.selectionOmniRadioAvailableOmniLabel, 3, 3);
            this.firmwareSelectionTableLayoutPanel.Controls.Add(this.selectionOmniRadioInstalledOmniLabel, 2, 3);
            this.firmwareSelectionTableLayoutPanel.Controls.Add(this.selectionOmniRadioStatusOmniLabel, 1, 3);
            this.firmwareSelectionTableLayoutPanel.Controls.Add(this.selectionOmniAvailableOmniLabel, 3, 2);
            this.firmwareSelectionTableLayoutPanel.Controls.Add(this.selectionOmniInstalledOmniLabel, 2, 2);
            this.firmwareSelectionTableLayoutPanel.Controls.Add(this.selectionOmniStatusOmniLabel, 1, 2);
            this.firmwareSelectionTableLayoutPanel.Controls.Add(this.selectionOmniConnectAvailableOmniLabel, 3, 1);
            this.firmwareSelectionTableLayoutPanel.Controls.Add(this.selectionOmniConnectInstalledOmniLabel, 2, 1);
            this.firmwareSelectionTableLayoutPanel.Controls.Add(this.selectionOmniConnectStatusOmniLabel, 1, 1);
            this.firmwareSelectionTableLayoutPanel.Controls.Add(this.selectionPod2OmniCheckBox, 0, 7);
            this.firmwareSelectionTableLayoutPanel.Controls.Add(this.selectionPod1OmniCheckBox, 0, 5);
            this.firmwareSelectionTableLayoutPanel.Controls.Add(this.selectionOmniRadioOmniCheckBox, 0, 3);
            this.firmwareSelectionTableLayoutPanel.Controls.Add(this.selectionOmniOmniCheckBox, 0, 2);
            this.firmwareSelectionTableLayoutPanel.Controls.Add(this.selectionAvailableOmniLabel, 3, 0);
            this.firmwareSelectionTableLayoutPanel.Controls.Add(this.selectionInstalledOmniLabel, 2, 0);
            this.firmwareSelectionTableLayoutPanel.Controls.Add(this.selectionStatusOmniLabel, 1, 0);
            this.firmwareSelectionTableLayoutPanel.Controls.Add(this.selectionItemOmniLabel, 0, 0);
            this.firmwareSelectionTableLayoutPanel.Controls.Add(this.selectionOmniConnectOmniCheckBox, 0, 1);
            this.firmwareSelectionTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.firmwareSelectionTableLayoutPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.firmwareSelectionTableLayoutPanel.Location = new System.Drawing.Point(20, 250);
            this.firmwareSelectionTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.firmwareSelectionTableLayoutPanel.Name = "firmwareSelectionTableLayoutPanel";
            this.firmwareSelectionTableLayoutPanel.RowCount = 9;
            this.firmwareSelectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.firmwareSelectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.firmwareSelectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.firmwareSelectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.firmwareSelectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.firmwareSelectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.firmwareSelectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.firmwareSelectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.firmwareSelectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.firmwareSelectionTableLayoutPanel.Size = new System.Drawing.Size(500, 225);
            this.firmwareSelectionTableLayoutPanel.TabIndex = 4;
            this.firmwareSelectionTableLayoutPanel.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.tableLayoutPanel_CellPaint);
            // 
            // selectionOmniRadioSettingsOmniCheckBox
            // 
            this.selectionOmniRadioSettingsOmniCheckBox.AutoSize = true;
            this.selectionOmniRadioSettingsOmniCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.selectionOmniRadioSettingsOmniCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionOmniRadioSettingsOmniCheckBox.Enabled = false;
            this.selectionOmniRadioSettingsOmniCheckBox.Font = new System.Drawing.Font("Lato", 9F);
            this.selectionOmniRadioSettingsOmniCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.selectionOmniRadioSettingsOmniCheckBox.Location = new System.Drawing.Point(5, 100);
            this.selectionOmniRadioSettingsOmniCheckBox.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.selectionOmniRadioSettingsOmniCheckBox.Name = "selectionOmniRadioSettingsOmniCheckBox";
            this.selectionOmniRadioSettingsOmniCheckBox.Size = new System.Drawing.Size(180, 25);
            this.selectionOmniRadioSettingsOmniCheckBox.TabIndex = 4;
            this.selectionOmniRadioSettingsOmniCheckBox.Text = "Omni Radio Settings";
            this.selectionOmniRadioSettingsOmniCheckBox.UseVisualStyleBackColor = false;
            this.selectionOmniRadioSettingsOmniCheckBox.CheckedChanged += new System.EventHandler(this.selectionOmniCheckBox_CheckedChanged);
            // 
            // selectionOmniRadioSettingsStatusOmniLabel
            // 
            this.selectionOmniRadioSettingsStatusOmniLabel.AutoSize = true;
            this.selectionOmniRadioSettingsStatusOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectionOmniRadioSettingsStatusOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionOmniRadioSettingsStatusOmniLabel.Font = new System.Drawing.Font("Lato", 9F);
            this.selectionOmniRadioSettingsStatusOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.selectionOmniRadioSettingsStatusOmniLabel.Location = new System.Drawing.Point(193, 103);
            this.selectionOmniRadioSettingsStatusOmniLabel.Margin = new System.Windows.Forms.Padding(3);
            this.selectionOmniRadioSettingsStatusOmniLabel.Name = "selectionOmniRadioSettingsStatusOmniLabel";
            this.selectionOmniRadioSettingsStatusOmniLabel.Size = new System.Drawing.Size(114, 19);
            this.selectionOmniRadioSettingsStatusOmniLabel.TabIndex = 35;
            this.selectionOmniRadioSettingsStatusOmniLabel.Text = "Unknown";
            this.selectionOmniRadioSettingsStatusOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // selectionOmniRadioSettingsInstalledOmniLabel
            // 
            this.selectionOmniRadioSettingsInstalledOmniLabel.AutoSize = true;
            this.selectionOmniRadioSettingsInstalledOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectionOmniRadioSettingsInstalledOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionOmniRadioSettingsInstalledOmniLabel.Font = new System.Drawing.Font("Lato", 9F);
            this.selectionOmniRadioSettingsInstalledOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.selectionOmniRadioSettingsInstalledOmniLabel.Location = new System.Drawing.Point(313, 103);
            this.selectionOmniRadioSettingsInstalledOmniLabel.Margin = new System.Windows.Forms.Padding(3);
            this.selectionOmniRadioSettingsInstalledOmniLabel.Name = "selectionOmniRadioSettingsInstalledOmniLabel";
            this.selectionOmniRadioSettingsInstalledOmniLabel.Size = new System.Drawing.Size(89, 19);
            this.selectionOmniRadioSettingsInstalledOmniLabel.TabIndex = 34;
            this.selectionOmniRadioSettingsInstalledOmniLabel.Text = "Unknown";
            this.selectionOmniRadioSettingsInstalledOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // selectionOmniRadioSettingsAvailableOmniLabel
            // 
            this.selectionOmniRadioSettingsAvailableOmniLabel.AutoSize = true;
            this.selectionOmniRadioSettingsAvailableOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectionOmniRadioSettingsAvailableOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionOmniRadioSettingsAvailableOmniLabel.Font = new System.Drawing.Font("Lato", 9F);
            this.selectionOmniRadioSettingsAvailableOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.selectionOmniRadioSettingsAvailableOmniLabel.Location = new System.Drawing.Point(408, 103);
            this.selectionOmniRadioSettingsAvailableOmniLabel.Margin = new System.Windows.Forms.Padding(3);
            this.selectionOmniRadioSettingsAvailableOmniLabel.Name = "selectionOmniRadioSettingsAvailableOmniLabel";
            this.selectionOmniRadioSettingsAvailableOmniLabel.Size = new System.Drawing.Size(89, 19);
            this.selectionOmniRadioSettingsAvailableOmniLabel.TabIndex = 33;
            this.selectionOmniRadioSettingsAvailableOmniLabel.Text = "Unknown";
            this.selectionOmniRadioSettingsAvailableOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // selectionPod1RadioSettingsOmniCheckBox
            // 
            this.selectionPod1RadioSettingsOmniCheckBox.AutoSize = true;
            this.selectionPod1RadioSettingsOmniCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.selectionPod1RadioSettingsOmniCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionPod1RadioSettingsOmniCheckBox.Enabled = false;
            this.selectionPod1RadioSettingsOmniCheckBox.Font = new System.Drawing.Font("Lato", 9F);
            this.selectionPod1RadioSettingsOmniCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.selectionPod1RadioSettingsOmniCheckBox.Location = new System.Drawing.Point(5, 150);
            this.selectionPod1RadioSettingsOmniCheckBox.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.selectionPod1RadioSettingsOmniCheckBox.Name = "selectionPod1RadioSettingsOmniCheckBox";
            this.selectionPod1RadioSettingsOmniCheckBox.Size = new System.Drawing.Size(180, 25);
            this.selectionPod1RadioSettingsOmniCheckBox.TabIndex = 6;
            this.selectionPod1RadioSettingsOmniCheckBox.Text = "Pod 1 Radio Settings";
            this.selectionPod1RadioSettingsOmniCheckBox.UseVisualStyleBackColor = false;
            this.selectionPod1RadioSettingsOmniCheckBox.CheckedChanged += new System.EventHandler(this.selectionOmniCheckBox_CheckedChanged);
            // 
            // selectionPod1RadioSettingsStatusOmniLabel
            // 
            this.selectionPod1RadioSettingsStatusOmniLabel.AutoSize = true;
            this.selectionPod1RadioSettingsStatusOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectionPod1RadioSettingsStatusOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionPod1RadioSettingsStatusOmniLabel.Font = new System.Drawing.Font("Lato", 9F);
            this.selectionPod1RadioSettingsStatusOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.selectionPod1RadioSettingsStatusOmniLabel.Location = new System.Drawing.Point(193, 153);
            this.selectionPod1RadioSettingsStatusOmniLabel.Margin = new System.Windows.Forms.Padding(3);
            this.selectionPod1RadioSettingsStatusOmniLabel.Name = "selectionPod1RadioSettingsStatusOmniLabel";
            this.selectionPod1RadioSettingsStatusOmniLabel.Size = new System.Drawing.Size(114, 19);
            this.selectionPod1RadioSettingsStatusOmniLabel.TabIndex = 31;
            this.selectionPod1RadioSettingsStatusOmniLabel.Text = "Unknown";
            this.selectionPod1RadioSettingsStatusOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // selectionPod1RadioSettingsInstalledOmniLabel
            // 
            this.selectionPod1RadioSettingsInstalledOmniLabel.AutoSize = true;
            this.selectionPod1RadioSettingsInstalledOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectionPod1RadioSettingsInstalledOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionPod1RadioSettingsInstalledOmniLabel.Font = new System.Drawing.Font("Lato", 9F);
            this.selectionPod1RadioSettingsInstalledOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.selectionPod1RadioSettingsInstalledOmniLabel.Location = new System.Drawing.Point(313, 153);
            this.selectionPod1RadioSettingsInstalledOmniLabel.Margin = new System.Windows.Forms.Padding(3);
            this.selectionPod1RadioSettingsInstalledOmniLabel.Name = "selectionPod1RadioSettingsInstalledOmniLabel";
            this.selectionPod1RadioSettingsInstalledOmniLabel.Size = new System.Drawing.Size(89, 19);
            this.selectionPod1RadioSettingsInstalledOmniLabel.TabIndex = 30;
            this.selectionPod1RadioSettingsInstalledOmniLabel.Text = "Unknown";
            this.selectionPod1RadioSettingsInstalledOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // selectionPod1RadioSettingsAvailableOmniLabel
            // 
            this.selectionPod1RadioSettingsAvailableOmniLabel.AutoSize = true;
            this.selectionPod1RadioSettingsAvailableOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectionPod1RadioSettingsAvailableOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionPod1RadioSettingsAvailableOmniLabel.Font = new System.Drawing.Font("Lato", 9F);
            this.selectionPod1RadioSettingsAvailableOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.selectionPod1RadioSettingsAvailableOmniLabel.Location = new System.Drawing.Point(408, 153);
            this.selectionPod1RadioSettingsAvailableOmniLabel.Margin = new System.Windows.Forms.Padding(3);
            this.selectionPod1RadioSettingsAvailableOmniLabel.Name = "selectionPod1RadioSettingsAvailableOmniLabel";
            this.selectionPod1RadioSettingsAvailableOmniLabel.Size = new System.Drawing.Size(89, 19);
            this.selectionPod1RadioSettingsAvailableOmniLabel.TabIndex = 29;
            this.selectionPod1RadioSettingsAvailableOmniLabel.Text = "Unknown";
            this.selectionPod1RadioSettingsAvailableOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // selectionPod2RadioSettingsOmniCheckBox
            // 
            this.selectionPod2RadioSettingsOmniCheckBox.AutoSize = true;
            this.selectionPod2RadioSettingsOmniCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.selectionPod2RadioSettingsOmniCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionPod2RadioSettingsOmniCheckBox.Enabled = false;
            this.selectionPod2RadioSettingsOmniCheckBox.Font = new System.Drawing.Font("Lato", 9F);
            this.selectionPod2RadioSettingsOmniCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.selectionPod2RadioSettingsOmniCheckBox.Location = new System.Drawing.Point(5, 200);
            this.selectionPod2RadioSettingsOmniCheckBox.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.selectionPod2RadioSettingsOmniCheckBox.Name = "selectionPod2RadioSettingsOmniCheckBox";
            this.selectionPod2RadioSettingsOmniCheckBox.Size = new System.Drawing.Size(180, 25);
            this.selectionPod2RadioSettingsOmniCheckBox.TabIndex = 8;
            this.selectionPod2RadioSettingsOmniCheckBox.Text = "Pod 2 Radio Settings";
            this.selectionPod2RadioSettingsOmniCheckBox.UseVisualStyleBackColor = false;
            this.selectionPod2RadioSettingsOmniCheckBox.CheckedChanged += new System.EventHandler(this.selectionOmniCheckBox_CheckedChanged);
            // 
            // selectionPod2RadioSettingsStatusOmniLabel
            // 
            this.selectionPod2RadioSettingsStatusOmniLabel.AutoSize = true;
            this.selectionPod2RadioSettingsStatusOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectionPod2RadioSettingsStatusOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionPod2RadioSettingsStatusOmniLabel.Font = new System.Drawing.Font("Lato", 9F);
            this.selectionPod2RadioSettingsStatusOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.selectionPod2RadioSettingsStatusOmniLabel.Location = new System.Drawing.Point(193, 203);
            this.selectionPod2RadioSettingsStatusOmniLabel.Margin = new System.Windows.Forms.Padding(3);
            this.selectionPod2RadioSettingsStatusOmniLabel.Name = "selectionPod2RadioSettingsStatusOmniLabel";
            this.selectionPod2RadioSettingsStatusOmniLabel.Size = new System.Drawing.Size(114, 19);
            this.selectionPod2RadioSettingsStatusOmniLabel.TabIndex = 27;
            this.selectionPod2RadioSettingsStatusOmniLabel.Text = "Unknown";
            this.selectionPod2RadioSettingsStatusOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // selectionPod2RadioSettingsInstalledOmniLabel
            // 
            this.selectionPod2RadioSettingsInstalledOmniLabel.AutoSize = true;
            this.selectionPod2RadioSettingsInstalledOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectionPod2RadioSettingsInstalledOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionPod2RadioSettingsInstalledOmniLabel.Font = new System.Drawing.Font("Lato", 9F);
            this.selectionPod2RadioSettingsInstalledOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.selectionPod2RadioSettingsInstalledOmniLabel.Location = new System.Drawing.Point(313, 203);
            this.selectionPod2RadioSettingsInstalledOmniLabel.Margin = new System.Windows.Forms.Padding(3);
            this.selectionPod2RadioSettingsInstalledOmniLabel.Name = "selectionPod2RadioSettingsInstalledOmniLabel";
            this.selectionPod2RadioSettingsInstalledOmniLabel.Size = new System.Drawing.Size(89, 19);
            this.selectionPod2RadioSettingsInstalledOmniLabel.TabIndex = 26;
            this.selectionPod2RadioSettingsInstalledOmniLabel.Text = "Unknown";
            this.selectionPod2RadioSettingsInstalledOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // selectionPod2RadioSettingsAvailableOmniLabel
            // 
            this.selectionPod2RadioSettingsAvailableOmniLabel.AutoSize = true;
            this.selectionPod2RadioSettingsAvailableOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectionPod2RadioSettingsAvailableOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionPod2RadioSettingsAvailableOmniLabel.Font = new System.Drawing.Font("Lato", 9F);
            this.selectionPod2RadioSettingsAvailableOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.selectionPod2RadioSettingsAvailableOmniLabel.Location = new System.Drawing.Point(408, 203);
            this.selectionPod2RadioSettingsAvailableOmniLabel.Margin = new System.Windows.Forms.Padding(3);
            this.selectionPod2RadioSettingsAvailableOmniLabel.Name = "selectionPod2RadioSettingsAvailableOmniLabel";
            this.selectionPod2RadioSettingsAvailableOmniLabel.Size = new System.Drawing.Size(89, 19);
            this.selectionPod2RadioSettingsAvailableOmniLabel.TabIndex = 25;
            this.selectionPod2RadioSettingsAvailableOmniLabel.Text = "Unknown";
            this.selectionPod2RadioSettingsAvailableOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // selectionPod2AvailableOmniLabel
            // 
            this.selectionPod2AvailableOmniLabel.AutoSize = true;
            this.selectionPod2AvailableOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectionPod2AvailableOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionPod2AvailableOmniLabel.Font = new System.Drawing.Font("Lato", 9F);
            this.selectionPod2AvailableOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.selectionPod2AvailableOmniLabel.Location = new System.Drawing.Point(408, 178);
            this.selectionPod2AvailableOmniLabel.Margin = new System.Windows.Forms.Padding(3);
            this.selectionPod2AvailableOmniLabel.Name = "selectionPod2AvailableOmniLabel";
            this.selectionPod2AvailableOmniLabel.Size = new System.Drawing.Size(89, 19);
            this.selectionPod2AvailableOmniLabel.TabIndex = 24;
            this.selectionPod2AvailableOmniLabel.Text = "Unknown";
            this.selectionPod2AvailableOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // selectionPod2InstalledOmniLabel
            // 
            this.selectionPod2InstalledOmniLabel.AutoSize = true;
            this.selectionPod2InstalledOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectionPod2InstalledOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionPod2InstalledOmniLabel.Font = new System.Drawing.Font("Lato", 9F);
            this.selectionPod2InstalledOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.selectionPod2InstalledOmniLabel.Location = new System.Drawing.Point(313, 178);
            this.selectionPod2InstalledOmniLabel.Margin = new System.Windows.Forms.Padding(3);
            this.selectionPod2InstalledOmniLabel.Name = "selectionPod2InstalledOmniLabel";
            this.selectionPod2InstalledOmniLabel.Size = new System.Drawing.Size(89, 19);
            this.selectionPod2InstalledOmniLabel.TabIndex = 23;
            this.selectionPod2InstalledOmniLabel.Text = "Unknown";
            this.selectionPod2InstalledOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // selectionPod2StatusOmniLabel
            // 
            this.selectionPod2StatusOmniLabel.AutoSize = true;
            this.selectionPod2StatusOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectionPod2StatusOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionPod2StatusOmniLabel.Font = new System.Drawing.Font("Lato", 9F);
            this.selectionPod2StatusOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.selectionPod2StatusOmniLabel.Location = new System.Drawing.Point(193, 178);
            this.selectionPod2StatusOmniLabel.Margin = new System.Windows.Forms.Padding(3);
            this.selectionPod2StatusOmniLabel.Name = "selectionPod2StatusOmniLabel";
            this.selectionPod2StatusOmniLabel.Size = new System.Drawing.Size(114, 19);
            this.selectionPod2StatusOmniLabel.TabIndex = 22;
            this.selectionPod2StatusOmniLabel.Text = "Unknown";
            this.selectionPod2StatusOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // selectionPod1AvailableOmniLabel
            // 
            this.selectionPod1AvailableOmniLabel.AutoSize = true;
            this.selectionPod1AvailableOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectionPod1AvailableOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionPod1AvailableOmniLabel.Font = new System.Drawing.Font("Lato", 9F);
            this.selectionPod1AvailableOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.selectionPod1AvailableOmniLabel.Location = new System.Drawing.Point(408, 128);
            this.selectionPod1AvailableOmniLabel.Margin = new System.Windows.Forms.Padding(3);
            this.selectionPod1AvailableOmniLabel.Name = "selectionPod1AvailableOmniLabel";
            this.selectionPod1AvailableOmniLabel.Size = new System.Drawing.Size(89, 19);
            this.selectionPod1AvailableOmniLabel.TabIndex = 21;
            this.selectionPod1AvailableOmniLabel.Text = "Unknown";
            this.selectionPod1AvailableOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // selectionPod1InstalledOmniLabel
            // 
            this.selectionPod1InstalledOmniLabel.AutoSize = true;
            this.selectionPod1InstalledOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectionPod1InstalledOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionPod1InstalledOmniLabel.Font = new System.Drawing.Font("Lato", 9F);
            this.selectionPod1InstalledOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.selectionPod1InstalledOmniLabel.Location = new System.Drawing.Point(313, 128);
            this.selectionPod1InstalledOmniLabel.Margin = new System.Windows.Forms.Padding(3);
            this.selectionPod1InstalledOmniLabel.Name = "selectionPod1InstalledOmniLabel";
            this.selectionPod1InstalledOmniLabel.Size = new System.Drawing.Size(89, 19);
            this.selectionPod1InstalledOmniLabel.TabIndex = 20;
            this.selectionPod1InstalledOmniLabel.Text = "Unknown";
            this.selectionPod1InstalledOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // selectionPod1StatusOmniLabel
            // 
            this.selectionPod1StatusOmniLabel.AutoSize = true;
            this.selectionPod1StatusOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectionPod1StatusOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionPod1StatusOmniLabel.Font = new System.Drawing.Font("Lato", 9F);
            this.selectionPod1StatusOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.selectionPod1StatusOmniLabel.Location = new System.Drawing.Point(193, 128);
            this.selectionPod1StatusOmniLabel.Margin = new System.Windows.Forms.Padding(3);
            this.selectionPod1StatusOmniLabel.Name = "selectionPod1StatusOmniLabel";
            this.selectionPod1StatusOmniLabel.Size = new System.Drawing.Size(114, 19);
            this.selectionPod1StatusOmniLabel.TabIndex = 19;
            this.selectionPod1StatusOmniLabel.Text = "Unknown";
            this.selectionPod1StatusOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // selectionOmniRadioAvailableOmniLabel
            // 
            this.selectionOmniRadioAvailableOmniLabel.AutoSize = true;
            this.selectionOmniRadioAvailableOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectionOmniRadioAvailableOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionOmniRadioAvailableOmniLabel.Font = new System.Drawing.Font("Lato", 9F);
            this.selectionOmniRadioAvailableOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.selectionOmniRadioAvailableOmniLabel.Location = new System.Drawing.Point(408, 78);
            this.selectionOmniRadioAvailableOmniLabel.Margin = new System.Windows.Forms.Padding(3);
            this.selectionOmniRadioAvailableOmniLabel.Name = "selectionOmniRadioAvailableOmniLabel";
            this.selectionOmniRadioAvailableOmniLabel.Size = new System.Drawing.Size(89, 19);
            this.selectionOmniRadioAvailableOmniLabel.TabIndex = 18;
            this.selectionOmniRadioAvailableOmniLabel.Text = "Unknown";
            this.selectionOmniRadioAvailableOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // selectionOmniRadioInstalledOmniLabel
            // 
            this.selectionOmniRadioInstalledOmniLabel.AutoSize = true;
            this.selectionOmniRadioInstalledOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectionOmniRadioInstalledOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionOmniRadioInstalledOmniLabel.Font = new System.Drawing.Font("Lato", 9F);
            this.selectionOmniRadioInstalledOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.selectionOmniRadioInstalledOmniLabel.Location = new System.Drawing.Point(313, 78);
            this.selectionOmniRadioInstalledOmniLabel.Margin = new System.Windows.Forms.Padding(3);
            this.selectionOmniRadioInstalledOmniLabel.Name = "selectionOmniRadioInstalledOmniLabel";
            this.selectionOmniRadioInstalledOmniLabel.Size = new System.Drawing.Size(89, 19);
            this.selectionOmniRadioInstalledOmniLabel.TabIndex = 17;
            this.selectionOmniRadioInstalledOmniLabel.Text = "Unknown";
            this.selectionOmniRadioInstalledOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // selectionOmniRadioStatusOmniLabel
            // 
            this.selectionOmniRadioStatusOmniLabel.AutoSize = true;
            this.selectionOmniRadioStatusOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectionOmniRadioStatusOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionOmniRadioStatusOmniLabel.Font = new System.Drawing.Font("Lato", 9F);
            this.selectionOmniRadioStatusOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.selectionOmniRadioStatusOmniLabel.Location = new System.Drawing.Point(193, 78);
            this.selectionOmniRadioStatusOmniLabel.Margin = new System.Windows.Forms.Padding(3);
            this.selectionOmniRadioStatusOmniLabel.Name = "selectionOmniRadioStatusOmniLabel";
            this.selectionOmniRadioStatusOmniLabel.Size = new System.Drawing.Size(114, 19);
            this.selectionOmniRadioStatusOmniLabel.TabIndex = 16;
            this.selectionOmniRadioStatusOmniLabel.Text = "Unknown";
            this.selectionOmniRadioStatusOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // selectionOmniAvailableOmniLabel
            // 
            this.selectionOmniAvailableOmniLabel.AutoSize = true;
            this.selectionOmniAvailableOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectionOmniAvailableOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionOmniAvailableOmniLabel.Font = new System.Drawing.Font("Lato", 9F);
            this.selectionOmniAvailableOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.selectionOmniAvailableOmniLabel.Location = new System.Drawing.Point(408, 53);
            this.selectionOmniAvailableOmniLabel.Margin = new System.Windows.Forms.Padding(3);
            this.selectionOmniAvailableOmniLabel.Name = "selectionOmniAvailableOmniLabel";
            this.selectionOmniAvailableOmniLabel.Size = new System.Drawing.Size(89, 19);
            this.selectionOmniAvailableOmniLabel.TabIndex = 15;
            this.selectionOmniAvailableOmniLabel.Text = "Unknown";
            this.selectionOmniAvailableOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // selectionOmniInstalledOmniLabel
            // 
            this.selectionOmniInstalledOmniLabel.AutoSize = true;
            this.selectionOmniInstalledOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectionOmniInstalledOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionOmniInstalledOmniLabel.Font = new System.Drawing.Font("Lato", 9F);
            this.selectionOmniInstalledOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.selectionOmniInstalledOmniLabel.Location = new System.Drawing.Point(313, 53);
            this.selectionOmniInstalledOmniLabel.Margin = new System.Windows.Forms.Padding(3);
            this.selectionOmniInstalledOmniLabel.Name = "selectionOmniInstalledOmniLabel";
            this.selectionOmniInstalledOmniLabel.Size = new System.Drawing.Size(89, 19);
            this.selectionOmniInstalledOmniLabel.TabIndex = 14;
            this.selectionOmniInstalledOmniLabel.Text = "Unknown";
            this.selectionOmniInstalledOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // selectionOmniStatusOmniLabel
            // 
            this.selectionOmniStatusOmniLabel.AutoSize = true;
            this.selectionOmniStatusOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectionOmniStatusOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionOmniStatusOmniLabel.Font = new System.Drawing.Font("Lato", 9F);
            this.selectionOmniStatusOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.selectionOmniStatusOmniLabel.Location = new System.Drawing.Point(193, 53);
            this.selectionOmniStatusOmniLabel.Margin = new System.Windows.Forms.Padding(3);
            this.selectionOmniStatusOmniLabel.Name = "selectionOmniStatusOmniLabel";
            this.selectionOmniStatusOmniLabel.Size = new System.Drawing.Size(114, 19);
            this.selectionOmniStatusOmniLabel.TabIndex = 13;
            this.selectionOmniStatusOmniLabel.Text = "Unknown";
            this.selectionOmniStatusOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // selectionOmniConnectAvailableOmniLabel
            // 
            this.selectionOmniConnectAvailableOmniLabel.AutoSize = true;
            this.selectionOmniConnectAvailableOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectionOmniConnectAvailableOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionOmniConnectAvailableOmniLabel.Font = new System.Drawing.Font("Lato", 9F);
            this.selectionOmniConnectAvailableOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.selectionOmniConnectAvailableOmniLabel.Location = new System.Drawing.Point(408, 28);
            this.selectionOmniConnectAvailableOmniLabel.Margin = new System.Windows.Forms.Padding(3);
            this.selectionOmniConnectAvailableOmniLabel.Name = "selectionOmniConnectAvailableOmniLabel";
            this.selectionOmniConnectAvailableOmniLabel.Size = new System.Drawing.Size(89, 19);
            this.selectionOmniConnectAvailableOmniLabel.TabIndex = 12;
            this.selectionOmniConnectAvailableOmniLabel.Text = "Unknown";
            this.selectionOmniConnectAvailableOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // selectionOmniConnectInstalledOmniLabel
            // 
            this.selectionOmniConnectInstalledOmniLabel.AutoSize = true;
            this.selectionOmniConnectInstalledOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectionOmniConnectInstalledOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionOmniConnectInstalledOmniLabel.Font = new System.Drawing.Font("Lato", 9F);
            this.selectionOmniConnectInstalledOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.selectionOmniConnectInstalledOmniLabel.Location = new System.Drawing.Point(313, 28);
            this.selectionOmniConnectInstalledOmniLabel.Margin = new System.Windows.Forms.Padding(3);
            this.selectionOmniConnectInstalledOmniLabel.Name = "selectionOmniConnectInstalledOmniLabel";
            this.selectionOmniConnectInstalledOmniLabel.Size = new System.Drawing.Size(89, 19);
            this.selectionOmniConnectInstalledOmniLabel.TabIndex = 11;
            this.selectionOmniConnectInstalledOmniLabel.Text = "Unknown";
            this.selectionOmniConnectInstalledOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // selectionOmniConnectStatusOmniLabel
            // 
            this.selectionOmniConnectStatusOmniLabel.AutoSize = true;
            this.selectionOmniConnectStatusOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectionOmniConnectStatusOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionOmniConnectStatusOmniLabel.Font = new System.Drawing.Font("Lato", 9F);
            this.selectionOmniConnectStatusOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.selectionOmniConnectStatusOmniLabel.Location = new System.Drawing.Point(193, 28);
            this.selectionOmniConnectStatusOmniLabel.Margin = new System.Windows.Forms.Padding(3);
            this.selectionOmniConnectStatusOmniLabel.Name = "selectionOmniConnectStatusOmniLabel";
            this.selectionOmniConnectStatusOmniLabel.Size = new System.Drawing.Size(114, 19);
            this.selectionOmniConnectStatusOmniLabel.TabIndex = 10;
            this.selectionOmniConnectStatusOmniLabel.Text = "Unknown";
            this.selectionOmniConnectStatusOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // selectionPod2OmniCheckBox
            // 
            this.selectionPod2OmniCheckBox.AutoSize = true;
            this.selectionPod2OmniCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.selectionPod2OmniCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionPod2OmniCheckBox.Enabled = false;
            this.selectionPod2OmniCheckBox.Font = new System.Drawing.Font("Lato", 9F);
            this.selectionPod2OmniCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.selectionPod2OmniCheckBox.Location = new System.Drawing.Point(5, 175);
            this.selectionPod2OmniCheckBox.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.selectionPod2OmniCheckBox.Name = "selectionPod2OmniCheckBox";
            this.selectionPod2OmniCheckBox.Size = new System.Drawing.Size(180, 25);
            this.selectionPod2OmniCheckBox.TabIndex = 7;
            this.selectionPod2OmniCheckBox.Text = "Pod 2";
            this.selectionPod2OmniCheckBox.UseVisualStyleBackColor = false;
            this.selectionPod2OmniCheckBox.CheckedChanged += new System.EventHandler(this.selectionOmniCheckBox_CheckedChanged);
            // 
            // selectionPod1OmniCheckBox
            // 
            this.selectionPod1OmniCheckBox.AutoSize = true;
            this.selectionPod1OmniCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.selectionPod1OmniCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionPod1OmniCheckBox.Enabled = false;
            this.selectionPod1OmniCheckBox.Font = new System.Drawing.Font("Lato", 9F);
            this.selectionPod1OmniCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.selectionPod1OmniCheckBox.Location = new System.Drawing.Point(5, 125);
            this.selectionPod1OmniCheckBox.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.selectionPod1OmniCheckBox.Name = "selectionPod1OmniCheckBox";
            this.selectionPod1OmniCheckBox.Size = new System.Drawing.Size(180, 25);
            this.selectionPod1OmniCheckBox.TabIndex = 5;
            this.selectionPod1OmniCheckBox.Text = "Pod 1";
            this.selectionPod1OmniCheckBox.UseVisualStyleBackColor = false;
            this.selectionPod1OmniCheckBox.CheckedChanged += new System.EventHandler(this.selectionOmniCheckBox_CheckedChanged);
            // 
            // selectionOmniRadioOmniCheckBox
            // 
            this.selectionOmniRadioOmniCheckBox.AutoSize = true;
            this.selectionOmniRadioOmniCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.selectionOmniRadioOmniCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionOmniRadioOmniCheckBox.Enabled = false;
            this.selectionOmniRadioOmniCheckBox.Font = new System.Drawing.Font("Lato", 9F);
            this.selectionOmniRadioOmniCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.selectionOmniRadioOmniCheckBox.Location = new System.Drawing.Point(5, 75);
            this.selectionOmniRadioOmniCheckBox.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.selectionOmniRadioOmniCheckBox.Name = "selectionOmniRadioOmniCheckBox";
            this.selectionOmniRadioOmniCheckBox.Size = new System.Drawing.Size(180, 25);
            this.selectionOmniRadioOmniCheckBox.TabIndex = 3;
            this.selectionOmniRadioOmniCheckBox.Text = "Omni Radio";
            this.selectionOmniRadioOmniCheckBox.UseVisualStyleBackColor = false;
            this.selectionOmniRadioOmniCheckBox.CheckedChanged += new System.EventHandler(this.selectionOmniCheckBox_CheckedChanged);
            // 
            // selectionOmniOmniCheckBox
            // 
            this.selectionOmniOmniCheckBox.AutoSize = true;
            this.selectionOmniOmniCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.selectionOmniOmniCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionOmniOmniCheckBox.Enabled = false;
            this.selectionOmniOmniCheckBox.Font = new System.Drawing.Font("Lato", 9F);
            this.selectionOmniOmniCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.selectionOmniOmniCheckBox.Location = new System.Drawing.Point(5, 50);
            this.selectionOmniOmniCheckBox.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.selectionOmniOmniCheckBox.Name = "selectionOmniOmniCheckBox";
            this.selectionOmniOmniCheckBox.Size = new System.Drawing.Size(180, 25);
            this.selectionOmniOmniCheckBox.TabIndex = 2;
            this.selectionOmniOmniCheckBox.Text = "Omni";
            this.selectionOmniOmniCheckBox.UseVisualStyleBackColor = false;
            this.selectionOmniOmniCheckBox.CheckedChanged += new System.EventHandler(this.selectionOmniCheckBox_CheckedChanged);
            // 
            // selectionAvailableOmniLabel
            // 
            this.selectionAvailableOmniLabel.AutoSize = true;
            this.selectionAvailableOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectionAvailableOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionAvailableOmniLabel.Font = new System.Drawing.Font("Lato", 10F, System.Drawing.FontStyle.Bold);
            this.selectionAvailableOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.selectionAvailableOmniLabel.Location = new System.Drawing.Point(408, 3);
            this.selectionAvailableOmniLabel.Margin = new System.Windows.Forms.Padding(3);
            this.selectionAvailableOmniLabel.Name = "selectionAvailableOmniLabel";
            this.selectionAvailableOmniLabel.Size = new System.Drawing.Size(89, 19);
            this.selectionAvailableOmniLabel.TabIndex = 4;
            this.selectionAvailableOmniLabel.Text = "Available";
            this.selectionAvailableOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // selectionInstalledOmniLabel
            // 
            this.selectionInstalledOmniLabel.AutoSize = true;
            this.selectionInstalledOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectionInstalledOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionInstalledOmniLabel.Font = new System.Drawing.Font("Lato", 10F, System.Drawing.FontStyle.Bold);
            this.selectionInstalledOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.selectionInstalledOmniLabel.Location = new System.Drawing.Point(313, 3);
            this.selectionInstalledOmniLabel.Margin = new System.Windows.Forms.Padding(3);
            this.selectionInstalledOmniLabel.Name = "selectionInstalledOmniLabel";
            this.selectionInstalledOmniLabel.Size = new System.Drawing.Size(89, 19);
            this.selectionInstalledOmniLabel.TabIndex = 3;
            this.selectionInstalledOmniLabel.Text = "Installed";
            this.selectionInstalledOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // selectionStatusOmniLabel
            // 
            this.selectionStatusOmniLabel.AutoSize = true;
            this.selectionStatusOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectionStatusOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionStatusOmniLabel.Font = new System.Drawing.Font("Lato", 10F, System.Drawing.FontStyle.Bold);
            this.selectionStatusOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.selectionStatusOmniLabel.Location = new System.Drawing.Point(193, 3);
            this.selectionStatusOmniLabel.Margin = new System.Windows.Forms.Padding(3);
            this.selectionStatusOmniLabel.Name = "selectionStatusOmniLabel";
            this.selectionStatusOmniLabel.Size = new System.Drawing.Size(114, 19);
            this.selectionStatusOmniLabel.TabIndex = 2;
            this.selectionStatusOmniLabel.Text = "Status";
            this.selectionStatusOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // selectionItemOmniLabel
            // 
            this.selectionItemOmniLabel.AutoSize = true;
            this.selectionItemOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectionItemOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionItemOmniLabel.Font = new System.Drawing.Font("Lato", 10F, System.Drawing.FontStyle.Bold);
            this.selectionItemOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.selectionItemOmniLabel.Location = new System.Drawing.Point(3, 3);
            this.selectionItemOmniLabel.Margin = new System.Windows.Forms.Padding(3);
            this.selectionItemOmniLabel.Name = "selectionItemOmniLabel";
            this.selectionItemOmniLabel.Size = new System.Drawing.Size(184, 19);
            this.selectionItemOmniLabel.TabIndex = 1;
            this.selectionItemOmniLabel.Text = "Item";
            this.selectionItemOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // selectionOmniConnectOmniCheckBox
            // 
            this.selectionOmniConnectOmniCheckBox.AutoSize = true;
            this.selectionOmniConnectOmniCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.selectionOmniConnectOmniCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionOmniConnectOmniCheckBox.Enabled = false;
            this.selectionOmniConnectOmniCheckBox.Font = new System.Drawing.Font("Lato", 9F);
            this.selectionOmniConnectOmniCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.selectionOmniConnectOmniCheckBox.Location = new System.Drawing.Point(5, 25);
            this.selectionOmniConnectOmniCheckBox.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.selectionOmniConnectOmniCheckBox.Name = "selectionOmniConnectOmniCheckBox";
            this.selectionOmniConnectOmniCheckBox.Size = new System.Drawing.Size(180, 25);
            this.selectionOmniConnectOmniCheckBox.TabIndex = 1;
            this.selectionOmniConnectOmniCheckBox.Text = "Omni Connect";
            this.selectionOmniConnectOmniCheckBox.UseVisualStyleBackColor = false;
            this.selectionOmniConnectOmniCheckBox.CheckedChanged += new System.EventHandler(this.selectionOmniCheckBox_CheckedChanged);
            // 
            // titleOmniTableLayoutPanel
            // 
            this.titleOmniTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.titleOmniTableLayoutPanel.ColumnCount = 5;
            this.titleOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.titleOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.titleOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 292F));
            this.titleOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.titleOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.titleOmniTableLayoutPanel.Controls.Add(this.windowClosePictureBox, 4, 0);
            this.titleOmniTableLayoutPanel.Controls.Add(this.menuToolStrip, 0, 0);
            this.titleOmniTableLayoutPanel.Controls.Add(this.updateOmniButton, 2, 0);
            this.titleOmniTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titleOmniTableLayoutPanel.Location = new System.Drawing.Point(20, 20);
            this.titleOmniTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.titleOmniTableLayoutPanel.Name = "titleOmniTableLayoutPanel";
            this.titleOmniTableLayoutPanel.RowCount = 1;
            this.titleOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.titleOmniTableLayoutPanel.Size = new System.Drawing.Size(500, 60);
            this.titleOmniTableLayoutPanel.TabIndex = 6;
            // 
            // windowClosePictureBox
            // 
            this.windowClosePictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowClosePictureBox.Location = new System.Drawing.Point(464, 4);
            this.windowClosePictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 24);
            this.windowClosePictureBox.Name = "windowClosePictureBox";
            this.windowClosePictureBox.Size = new System.Drawing.Size(32, 32);
            this.windowClosePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.windowClosePictureBox.TabIndex = 6;
            this.windowClosePictureBox.TabStop = false;
            this.windowClosePictureBox.Click += new System.EventHandler(this.windowClosePictureBox_Click);
            // 
            // menuToolStrip
            // 
            this.menuToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.menuToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menuToolStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.menuToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.menuToolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.menuToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuToolStripDropDownButton});
            this.menuToolStrip.Location = new System.Drawing.Point(0, 0);
            this.menuToolStrip.Name = "menuToolStrip";
            this.menuToolStrip.Padding = new System.Windows.Forms.Padding(0);
            this.menuToolStrip.Size = new System.Drawing.Size(100, 60);
            this.menuToolStrip.TabIndex = 5;
            // 
            // menuToolStripDropDownButton
            // 
            this.menuToolStripDropDownButton.BackColor = System.Drawing.Color.Transparent;
            this.menuToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.menuToolStripDropDownButton.Image = global::OmniConfig.Properties.Resources.Omni_Logo_White_50x38;
            this.menuToolStripDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Maroon;
            this.menuToolStripDropDownButton.Name = "menuToolStripDropDownButton";
            this.menuToolStripDropDownButton.Size = new System.Drawing.Size(64, 57);
            // 
            // updateOmniButton
            // 
            this.updateOmniButton.AutoSize = true;
            this.updateOmniButton.BackColor = System.Drawing.Color.Transparent;
            this.updateOmniButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.updateOmniButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.updateOmniButton.Font = new System.Drawing.Font("Lato Black", 10F, System.Drawing.FontStyle.Bold);
            this.updateOmniButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.updateOmniButton.Location = new System.Drawing.Point(138, 4);
            this.updateOmniButton.Margin = new System.Windows.Forms.Padding(4);
            this.updateOmniButton.Name = "updateOmniButton";
            this.updateOmniButton.Size = new System.Drawing.Size(284, 52);
            this.updateOmniButton.TabIndex = 0;
            this.updateOmniButton.TabStop = true;
            this.updateOmniButton.Text = "Update";
            this.updateOmniButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.updateOmniButton.Click += new System.EventHandler(this.updateOmniButton_Click);
            // 
            // MediumFirmwareUpdateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(542, 497);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MediumFirmwareUpdateForm";
            this.ShowInTaskbar = false;
            this.Text = "Omni Connect - Firmware Updates";
            this.Load += new System.EventHandler(this.MediumFirmwareUpdateForm_Load);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.progressTableLayoutPanel.ResumeLayout(false);
            this.progressTableLayoutPanel.PerformLayout();
            this.firmwareSelectionTableLayoutPanel.ResumeLayout(false);
            this.firmwareSelectionTableLayoutPanel.PerformLayout();
            this.titleOmniTableLayoutPanel.ResumeLayout(false);
            this.titleOmniTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.windowClosePictureBox)).EndInit();
            this.menuToolStrip.ResumeLayout(false);
            this.menuToolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private OmniTableLayoutPanel mainTableLayoutPanel;
        private OmniButton updateOmniButton;
        private OmniToolStrip menuToolStrip;
        private System.Windows.Forms.ToolStripDropDownButton menuToolStripDropDownButton;
        private OmniLabel warningOmniLabel;
        private OmniLabel instructionOmniLabel;
        private OmniTableLayoutPanel progressTableLayoutPanel;
        private OmniLabel progressProgressOmniLabel;
        private OmniLabel progressStatusOmniLabel;
        private OmniLabel progressStatusDataOmniLabel;
        private OmniLabel progressNameDataOmniLabel;
        private OmniLabel progressNameOmniLabel;
        private OmniProgressBar progressBarOmniProgressBar;
        private OmniTableLayoutPanel firmwareSelectionTableLayoutPanel;
        private OmniLabel selectionPod2AvailableOmniLabel;
        private OmniLabel selectionPod2InstalledOmniLabel;
        private OmniLabel selectionPod2StatusOmniLabel;
        private OmniLabel selectionPod1AvailableOmniLabel;
        private OmniLabel selectionPod1InstalledOmniLabel;
        private OmniLabel selectionPod1StatusOmniLabel;
        private OmniLabel selectionOmniRadioAvailableOmniLabel;
        private OmniLabel selectionOmniRadioInstalledOmniLabel;
        private OmniLabel selectionOmniRadioStatusOmniLabel;
        private OmniLabel selectionOmniAvailableOmniLabel;
        private OmniLabel selectionOmniInstalledOmniLabel;
        private OmniLabel selectionOmniStatusOmniLabel;
        private OmniLabel selectionOmniConnectAvailableOmniLabel;
        private OmniLabel selectionOmniConnectInstalledOmniLabel;
        private OmniLabel selectionOmniConnectStatusOmniLabel;
        private OmniCheckBox selectionPod2OmniCheckBox;
        private OmniCheckBox selectionPod1OmniCheckBox;
        private OmniCheckBox selectionOmniRadioOmniCheckBox;
        private OmniCheckBox selectionOmniOmniCheckBox;
        private OmniLabel selectionAvailableOmniLabel;
        private OmniLabel selectionInstalledOmniLabel;
        private OmniLabel selectionStatusOmniLabel;
        private OmniLabel selectionItemOmniLabel;
        private OmniCheckBox selectionOmniConnectOmniCheckBox;
        private OmniTableLayoutPanel titleOmniTableLayoutPanel;
        private System.Windows.Forms.PictureBox windowClosePictureBox;
        private OmniCheckBox selectionPod2RadioSettingsOmniCheckBox;
        private OmniLabel selectionPod2RadioSettingsStatusOmniLabel;
        private OmniLabel selectionPod2RadioSettingsInstalledOmniLabel;
        private OmniLabel selectionPod2RadioSettingsAvailableOmniLabel;
        private OmniCheckBox selectionPod1RadioSettingsOmniCheckBox;
        private OmniLabel selectionPod1RadioSettingsStatusOmniLabel;
        private OmniLabel selectionPod1RadioSettingsInstalledOmniLabel;
        private OmniLabel selectionPod1RadioSettingsAvailableOmniLabel;
        private OmniCheckBox selectionOmniRadioSettingsOmniCheckBox;
        private OmniLabel selectionOmniRadioSettingsStatusOmniLabel;
        private OmniLabel selectionOmniRadioSettingsInstalledOmniLabel;
        private OmniLabel selectionOmniRadioSettingsAvailableOmniLabel;
    }
}
