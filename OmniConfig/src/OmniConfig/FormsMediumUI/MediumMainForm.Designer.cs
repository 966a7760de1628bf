using System;
using System.Windows.Forms;

namespace OmniConfig.FormsMediumUI
{
    internal partial class MediumMainForm : MainForm
    {
        /// <summary>
        /// Borderless form; drag handlers on every panel and icon let the window move.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MediumMainForm));
            this.mainOmniTableLayoutPanel = new OmniConfig.OmniTableLayoutPanel();
            this.pod2TableLayoutPanel = new OmniConfig.OmniTableLayoutPanel();
            this.pod2StatusPictureBox = new System.Windows.Forms.PictureBox();
            this.pod1TableLayoutPanel = new OmniConfig.OmniTableLayoutPanel();
            this.pod1StatusPictureBox = new System.Windows.Forms.PictureBox();
            this.upperTableLayoutPanel = new OmniConfig.OmniTableLayoutPanel();
            this.windowClosePictureBox = new System.Windows.Forms.PictureBox();
            this.mainToolStrip = new OmniConfig.OmniToolStrip();
            this.mainToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.windowMinimizePictureBox = new System.Windows.Forms.PictureBox();
            this.currentUserOmniLabel = new OmniConfig.OmniLabel();
            this.currentUserPictureBox = new System.Windows.Forms.PictureBox();
            this.trackingDataPictureBox = new System.Windows.Forms.PictureBox();
            this.omniTableLayoutPanel = new OmniConfig.OmniTableLayoutPanel();
            this.omniStatusPictureBox = new System.Windows.Forms.PictureBox();
            this.omniModeToolStrip = new OmniConfig.OmniToolStrip();
            this.omniModeToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.podDisconnectedWarningOmniLabel = new OmniConfig.OmniLabel();
            this.pod1RSSIPictureBox = new System.Windows.Forms.PictureBox();
            this.pod1BatteryPictureBox = new System.Windows.Forms.PictureBox();
            this.pod2RSSIPictureBox = new System.Windows.Forms.PictureBox();
            this.pod2BatteryPictureBox = new System.Windows.Forms.PictureBox();
            this.mainNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.omniConnectUpdatePictureBox = new System.Windows.Forms.PictureBox();
            this.mainOmniTableLayoutPanel.SuspendLayout();
            this.pod2TableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pod2StatusPictureBox)).BeginInit();
            this.pod1TableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pod1StatusPictureBox)).BeginInit();
            this.upperTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.windowClosePictureBox)).BeginInit();
            this.mainToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.windowMinimizePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentUserPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackingDataPictureBox)).BeginInit();
            this.omniTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.omniStatusPictureBox)).BeginInit();
            this.omniModeToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pod1RSSIPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pod1BatteryPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pod2RSSIPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pod2BatteryPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.omniConnectUpdatePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // mainOmniTableLayoutPanel
            // 
            this.mainOmniTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.mainOmniTableLayoutPanel.ColumnCount = 7;
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainOmniTableLayoutPanel.Controls.Add(this.pod2TableLayoutPanel, 5, 3);
            this.mainOmniTableLayoutPanel.Controls.Add(this.pod1TableLayoutPanel, 3, 3);
            this.mainOmniTableLayoutPanel.Controls.Add(this.upperTableLayoutPanel, 1, 1);
            this.mainOmniTableLayoutPanel.Controls.Add(this.omniTableLayoutPanel, 1, 3);
            this.mainOmniTableLayoutPanel.Controls.Add(this.podDisconnectedWarningOmniLabel, 1, 4);
            this.mainOmniTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainOmniTableLayoutPanel.Font = new System.Drawing.Font("Lato", 10F);
            this.mainOmniTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainOmniTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainOmniTableLayoutPanel.Name = "mainOmniTableLayoutPanel";
            this.mainOmniTableLayoutPanel.RowCount = 6;
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mainOmniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainOmniTableLayoutPanel.Size = new System.Drawing.Size(542, 345);
            this.mainOmniTableLayoutPanel.TabIndex = 0;
            this.mainOmniTableLayoutPanel.Click += new System.EventHandler(this.MaximizeWindow_Click);
            this.mainOmniTableLayoutPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            this.mainOmniTableLayoutPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseMove);
            this.mainOmniTableLayoutPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseUp);
            // 
            // pod2TableLayoutPanel
            // 
            this.pod2TableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.pod2TableLayoutPanel.ColumnCount = 2;
            this.pod2TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pod2TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pod2TableLayoutPanel.Controls.Add(this.pod2BatteryPictureBox, 1, 1);
            this.pod2TableLayoutPanel.Controls.Add(this.pod2RSSIPictureBox, 0, 1);
            this.pod2TableLayoutPanel.Controls.Add(this.pod2StatusPictureBox, 0, 0);
            this.pod2TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pod2TableLayoutPanel.Font = new System.Drawing.Font("Lato", 10F);
            this.pod2TableLayoutPanel.Location = new System.Drawing.Point(372, 90);
            this.pod2TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.pod2TableLayoutPanel.Name = "pod2TableLayoutPanel";
            this.pod2TableLayoutPanel.RowCount = 2;
            this.pod2TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pod2TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.pod2TableLayoutPanel.Size = new System.Drawing.Size(150, 195);
            this.pod2TableLayoutPanel.TabIndex = 3;
            this.pod2TableLayoutPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            this.pod2TableLayoutPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseMove);
            this.pod2TableLayoutPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseUp);
            // 
            // pod2StatusPictureBox
            // 
            this.pod2TableLayoutPanel.SetColumnSpan(this.pod2StatusPictureBox, 2);
            this.pod2StatusPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pod2StatusPictureBox.Image = global::OmniConfig.Properties.Resources.Pod_Gray_88x88;
            this.pod2StatusPictureBox.Location = new System.Drawing.Point(0, 0);
            this.pod2StatusPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.pod2StatusPictureBox.Name = "pod2StatusPictureBox";
            this.pod2StatusPictureBox.Size = new System.Drawing.Size(150, 145);
            this.pod2StatusPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pod2StatusPictureBox.TabIndex = 1;
            this.pod2StatusPictureBox.TabStop = false;
            this.pod2StatusPictureBox.DoubleClick += new System.EventHandler(this.pod2StatusPictureBox_DoubleClick);
            this.pod2StatusPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            this.pod2StatusPictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseMove);
            this.pod2StatusPictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseUp);
            // 
            // pod1TableLayoutPanel
            // 
            this.pod1TableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.pod1TableLayoutPanel.ColumnCount = 2;
            this.pod1TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pod1TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pod1TableLayoutPanel.Controls.Add(this.pod1RSSIPictureBox, 0, 1);
            this.pod1TableLayoutPanel.Controls.Add(this.pod1StatusPictureBox, 0, 0);
            this.pod1TableLayoutPanel.Controls.Add(this.pod1BatteryPictureBox, 1, 1);
            this.pod1TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pod1TableLayoutPanel.Font = new System.Drawing.Font("Lato", 10F);
            this.pod1TableLayoutPanel.Location = new System.Drawing.Point(196, 90);
            this.pod1TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.pod1TableLayoutPanel.Name = "pod1TableLayoutPanel";
            this.pod1TableLayoutPanel.RowCount = 2;
            this.pod1TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pod1TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.pod1TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pod1TableLayoutPanel.Size = new System.Drawing.Size(150, 195);
            this.pod1TableLayoutPanel.TabIndex = 2;
            this.pod1TableLayoutPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            this.pod1TableLayoutPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseMove);
            this.pod1TableLayoutPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseUp);
            // 
            // pod1StatusPictureBox
            // 
            this.pod1TableLayoutPanel.SetColumnSpan(this.pod1StatusPictureBox, 2);
            this.pod1StatusPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pod1StatusPictureBox.Image = global::OmniConfig.Properties.Resources.Pod_Gray_88x88;
            this.pod1StatusPictureBox.Location = new System.Drawing.Point(0, 0);
            this.pod1StatusPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.pod1StatusPictureBox.Name = "pod1StatusPictureBox";
            this.pod1StatusPictureBox.Size = new System.Drawing.Size(150, 145);
            this.pod1StatusPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pod1StatusPictureBox.TabIndex = 0;
            this.pod1StatusPictureBox.TabStop = false;
            this.pod1StatusPictureBox.DoubleClick += new System.EventHandler(this.pod1StatusPictureBox_DoubleClick);
            this.pod1StatusPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            this.pod1StatusPictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseMove);
            this.pod1StatusPictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseUp);
            // 
            // upperTableLayoutPanel
            // 
            this.upperTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.upperTableLayoutPanel.ColumnCount = 7;
            this.mainOmniTableLayoutPanel.SetColumnSpan(this.upperTableLayoutPanel, 5);
            this.upperTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.upperTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.upperTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.upperTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.upperTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.upperTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.upperTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.upperTableLayoutPanel.Controls.Add(this.windowClosePictureBox, 6, 0);
            this.upperTableLayoutPanel.Controls.Add(this.mainToolStrip, 0, 0);
            this.upperTableLayoutPanel.Controls.Add(this.windowMinimizePictureBox, 5, 0);
            this.upperTableLayoutPanel.Controls.Add(this.currentUserOmniLabel, 2, 0);
            this.upperTableLayoutPanel.Controls.Add(this.currentUserPictureBox, 1, 0);
            this.upperTableLayoutPanel.Controls.Add(this.trackingDataPictureBox, 3, 0);
            this.upperTableLayoutPanel.Controls.Add(this.omniConnectUpdatePictureBox, 4, 0);
            this.upperTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upperTableLayoutPanel.Font = new System.Drawing.Font("Lato", 10F);
            this.upperTableLayoutPanel.Location = new System.Drawing.Point(20, 20);
            this.upperTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.upperTableLayoutPanel.Name = "upperTableLayoutPanel";
            this.upperTableLayoutPanel.RowCount = 1;
            this.upperTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.upperTableLayoutPanel.Size = new System.Drawing.Size(502, 60);
            this.upperTableLayoutPanel.TabIndex = 0;
            this.upperTableLayoutPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            this.upperTableLayoutPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseMove);
            this.upperTableLayoutPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseUp);
            // 
            // windowClosePictureBox
            // 
            this.windowClosePictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowClosePictureBox.Location = new System.Drawing.Point(466, 4);
            this.windowClosePictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 24);
            this.windowClosePictureBox.Name = "windowClosePictureBox";
            this.windowClosePictureBox.Size = new System.Drawing.Size(32, 32);
            this.windowClosePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.windowClosePictureBox.TabIndex = 2;
            this.windowClosePictureBox.TabStop = false;
            this.windowClosePictureBox.Click += new System.EventHandler(this.windowClosePictureBox_Click);
            // 
            // mainToolStrip
            // 
            this.mainToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.mainToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainToolStrip.Font = new System.Drawing.Font("Lato", 10F);
            this.mainToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mainToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainToolStripDropDownButton});
            this.mainToolStrip.Location = new System.Drawing.Point(4, 4);
            this.mainToolStrip.Margin = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.mainToolStrip.Name = "mainToolStrip";
            this.mainToolStrip.Padding = new System.Windows.Forms.Padding(0);
            this.mainToolStrip.Size = new System.Drawing.Size(91, 52);
            this.mainToolStrip.TabIndex = 0;
            // 
            // mainToolStripDropDownButton
            // 
            this.mainToolStripDropDownButton.BackColor = System.Drawing.Color.Transparent;
            this.mainToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mainToolStripDropDownButton.Image = global::OmniConfig.Properties.Resources.Omni_Logo_White_50x38;
            this.mainToolStripDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mainToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.mainToolStripDropDownButton.Margin = new System.Windows.Forms.Padding(0);
            this.mainToolStripDropDownButton.Name = "mainToolStripDropDownButton";
            this.mainToolStripDropDownButton.Size = new System.Drawing.Size(64, 52);
            this.mainToolStripDropDownButton.DropDownClosed += new System.EventHandler(this.mainToolStripDropDownButton_DropDownClosed);
            // 
            // windowMinimizePictureBox
            // 
            this.windowMinimizePictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowMinimizePictureBox.Location = new System.Drawing.Point(426, 4);
            this.windowMinimizePictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 24);
            this.windowMinimizePictureBox.Name = "windowMinimizePictureBox";
            this.windowMinimizePictureBox.Size = new System.Drawing.Size(32, 32);
            this.windowMinimizePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.windowMinimizePictureBox.TabIndex = 1;
            this.windowMinimizePictureBox.TabStop = false;
            this.windowMinimizePictureBox.Click += new System.EventHandler(this.windowMinimizePictureBox_Click);
            // 
            // currentUserOmniLabel
            // 
            this.currentUserOmniLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom    | System.Windows.Forms.AnchorStyles.Left;
            this.currentUserOmniLabel.AutoSize = true;
            this.currentUserOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.currentUserOmniLabel.Font = new System.Drawing.Font("Lato", 12F);
            this.currentUserOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.currentUserOmniLabel.Location = new System.Drawing.Point(149, 4);
            this.currentUserOmniLabel.Margin = new System.Windows.Forms.Padding(0, 4, 0, 8);
            this.currentUserOmniLabel.Name = "currentUserOmniLabel";
            this.currentUserOmniLabel.Size = new System.Drawing.Size(0, 48);
            this.currentUserOmniLabel.TabIndex = 3;
            this.currentUserOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.currentUserOmniLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UserData_MouseDown);
            // 
            // currentUserPictureBox
            // 
            this.currentUserPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.currentUserPictureBox.Location = new System.Drawing.Point(95, 1);
            this.currentUserPictureBox.Margin = new System.Windows.Forms.Padding(0, 1, 0, 5);
            this.currentUserPictureBox.Name = "currentUserPictureBox";
            this.currentUserPictureBox.Size = new System.Drawing.Size(54, 54);
            this.currentUserPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.currentUserPictureBox.TabIndex = 4;
            this.currentUserPictureBox.TabStop = false;
            this.currentUserPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UserData_MouseDown);
            // 
            // trackingDataPictureBox
            // 
            this.trackingDataPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trackingDataPictureBox.Location = new System.Drawing.Point(314, 1);
            this.trackingDataPictureBox.Margin = new System.Windows.Forms.Padding(0, 1, 0, 5);
            this.trackingDataPictureBox.Name = "trackingDataPictureBox";
            this.trackingDataPictureBox.Size = new System.Drawing.Size(54, 54);
            this.trackingDataPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.trackingDataPictureBox.TabIndex = 5;
            this.trackingDataPictureBox.TabStop = false;
            this.trackingDataPictureBox.Click += new System.EventHandler(this.trackingDataPictureBox_Click);
            // 
            // omniTableLayoutPanel
            // 
            this.omniTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.omniTableLayoutPanel.ColumnCount = 1;
            this.omniTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.omniTableLayoutPanel.Controls.Add(this.omniStatusPictureBox, 0, 0);
            this.omniTableLayoutPanel.Controls.Add(this.omniModeToolStrip, 0, 1);
            this.omniTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniTableLayoutPanel.Location = new System.Drawing.Point(20, 90);
            this.omniTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.omniTableLayoutPanel.Name = "omniTableLayoutPanel";
            this.omniTableLayoutPanel.RowCount = 2;
            this.omniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.omniTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.omniTableLayoutPanel.Size = new System.Drawing.Size(150, 195);
            this.omniTableLayoutPanel.TabIndex = 1;
            this.omniTableLayoutPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            this.omniTableLayoutPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseMove);
            this.omniTableLayoutPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseUp);
            // 
            // omniStatusPictureBox
            // 
            this.omniStatusPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.omniStatusPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniStatusPictureBox.Image = global::OmniConfig.Properties.Resources.Omni_Gray_88x114;
            this.omniStatusPictureBox.Location = new System.Drawing.Point(0, 0);
            this.omniStatusPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.omniStatusPictureBox.Name = "omniStatusPictureBox";
            this.omniStatusPictureBox.Size = new System.Drawing.Size(150, 145);
            this.omniStatusPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.omniStatusPictureBox.TabIndex = 0;
            this.omniStatusPictureBox.TabStop = false;
            this.omniStatusPictureBox.DoubleClick += new System.EventHandler(this.omniStatusPictureBox_DoubleClick);
            this.omniStatusPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            this.omniStatusPictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseMove);
            this.omniStatusPictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseUp);
            // 
            // omniModeToolStrip
            // 
            this.omniModeToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.omniModeToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniModeToolStrip.Enabled = false;
            this.omniModeToolStrip.Font = new System.Drawing.Font("Lato", 10F);
            this.omniModeToolStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.omniModeToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.omniModeToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.omniModeToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.omniModeToolStripDropDownButton});
            this.omniModeToolStrip.Location = new System.Drawing.Point(50, 147);
            this.omniModeToolStrip.Margin = new System.Windows.Forms.Padding(50, 2, 0, 2);
            this.omniModeToolStrip.Name = "omniModeToolStrip";
            this.omniModeToolStrip.Padding = new System.Windows.Forms.Padding(0);
            this.omniModeToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.omniModeToolStrip.Size = new System.Drawing.Size(100, 46);
            this.omniModeToolStrip.TabIndex = 1;
            // 
            // omniModeToolStripDropDownButton
            // 
            this.omniModeToolStripDropDownButton.AutoToolTip = false;
            this.omniModeToolStripDropDownButton.BackColor = System.Drawing.Color.Transparent;
            this.omniModeToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.omniModeToolStripDropDownButton.Font = new System.Drawing.Font("Lato", 10F);
            this.omniModeToolStripDropDownButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.omniModeToolStripDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("omniModeToolStripDropDownButton.Image")));
            this.omniModeToolStripDropDownButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.omniModeToolStripDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.omniModeToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.omniModeToolStripDropDownButton.Margin = new System.Windows.Forms.Padding(0);
            this.omniModeToolStripDropDownButton.Name = "omniModeToolStripDropDownButton";
            this.omniModeToolStripDropDownButton.Size = new System.Drawing.Size(30, 46);
            this.omniModeToolStripDropDownButton.Text = "Omni Mode";
            this.omniModeToolStripDropDownButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // podDisconnectedWarningOmniLabel
            // 
            this.podDisconnectedWarningOmniLabel.AutoSize = true;
            this.podDisconnectedWarningOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.mainOmniTableLayoutPanel.SetColumnSpan(this.podDisconnectedWarningOmniLabel, 5);
            this.podDisconnectedWarningOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podDisconnectedWarningOmniLabel.Font = new System.Drawing.Font("Lato", 10.2F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point,  ((byte)(0)));
            this.podDisconnectedWarningOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.podDisconnectedWarningOmniLabel.Location = new System.Drawing.Point(20, 285);
            this.podDisconnectedWarningOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.podDisconnectedWarningOmniLabel.Name = "podDisconnectedWarningOmniLabel";
            this.podDisconnectedWarningOmniLabel.Size = new System.Drawing.Size(502, 40);
            this.podDisconnectedWarningOmniLabel.TabIndex = 4;
            this.podDisconnectedWarningOmniLabel.Text = "TEXT";
            this.podDisconnectedWarningOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.podDisconnectedWarningOmniLabel.Visible = false;
            this.podDisconnectedWarningOmniLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            this.podDisconnectedWarningOmniLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseMove);
            this.podDisconnectedWarningOmniLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseUp);
            // 
            // pod1RSSIPictureBox
            // 
            this.pod1RSSIPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pod1RSSIPictureBox.Location = new System.Drawing.Point(12, 150);
            this.pod1RSSIPictureBox.Margin = new System.Windows.Forms.Padding(12, 5, 12, 5);
            this.pod1RSSIPictureBox.Name = "pod1RSSIPictureBox";
            this.pod1RSSIPictureBox.Size = new System.Drawing.Size(51, 40);
            this.pod1RSSIPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pod1RSSIPictureBox.TabIndex = 2;
            this.pod1RSSIPictureBox.TabStop = false;
            this.pod1RSSIPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            this.pod1RSSIPictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseMove);
            this.pod1RSSIPictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseUp);
            // 
            // pod1BatteryPictureBox
            // 
            this.pod1BatteryPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pod1BatteryPictureBox.Location = new System.Drawing.Point(87, 150);
            this.pod1BatteryPictureBox.Margin = new System.Windows.Forms.Padding(12, 5, 12, 5);
            this.pod1BatteryPictureBox.Name = "pod1BatteryPictureBox";
            this.pod1BatteryPictureBox.Size = new System.Drawing.Size(51, 40);
            this.pod1BatteryPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pod1BatteryPictureBox.TabIndex = 1;
            this.pod1BatteryPictureBox.TabStop = false;
            this.pod1BatteryPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            this.pod1BatteryPictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseMove);
            this.pod1BatteryPictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseUp);
            // 
            // pod2RSSIPictureBox
            // 
            this.pod2RSSIPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pod2RSSIPictureBox.Location = new System.Drawing.Point(12, 150);
            this.pod2RSSIPictureBox.Margin = new System.Windows.Forms.Padding(12, 5, 12, 5);
            this.pod2RSSIPictureBox.Name = "pod2RSSIPictureBox";
            this.pod2RSSIPictureBox.Size = new System.Drawing.Size(51, 40);
            this.pod2RSSIPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pod2RSSIPictureBox.TabIndex = 3;
            this.pod2RSSIPictureBox.TabStop = false;
            this.pod2RSSIPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            this.pod2RSSIPictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseMove);
            this.pod2RSSIPictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseUp);
            // 
            // pod2BatteryPictureBox
            // 
            this.pod2BatteryPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pod2BatteryPictureBox.Location = new System.Drawing.Point(87, 150);
            this.pod2BatteryPictureBox.Margin = new System.Windows.Forms.Padding(12, 5, 12, 5);
            this.pod2BatteryPictureBox.Name = "pod2BatteryPictureBox";
            this.pod2BatteryPictureBox.Size = new System.Drawing.Size(51, 40);
            this.pod2BatteryPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pod2BatteryPictureBox.TabIndex = 4;
            this.pod2BatteryPictureBox.TabStop = false;
            this.pod2BatteryPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            this.pod2BatteryPictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseMove);
            this.pod2BatteryPictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseUp);
            // 
            // mainNotifyIcon
            // 
            this.mainNotifyIcon.Text = "Omni Connect";
            this.mainNotifyIcon.Visible = true;
            this.mainNotifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mainNotifyIcon_MouseClick);
            // 
            // omniConnectUpdatePictureBox
            // 
            this.omniConnectUpdatePictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniConnectUpdatePictureBox.Location = new System.Drawing.Point(368, 1);
            this.omniConnectUpdatePictureBox.Margin = new System.Windows.Forms.Padding(0, 1, 0, 5);
            this.omniConnectUpdatePictureBox.Name = "omniConnectUpdatePictureBox";
            this.omniConnectUpdatePictureBox.Size = new System.Drawing.Size(54, 54);
            this.omniConnectUpdatePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.omniConnectUpdatePictureBox.TabIndex = 6;
            this.omniConnectUpdatePictureBox.TabStop = false;
            this.omniConnectUpdatePictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CheckForUpdates_Click);
            // 
            // MediumMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(542, 345);
            this.Controls.Add(this.mainOmniTableLayoutPanel);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Lato", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MediumMainForm";
            this.Text = "Omni Connect";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MediumMainForm_FormClosing);
            this.Load += new System.EventHandler(this.MediumMainForm_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseUp);
            this.Move += new System.EventHandler(this.MediumMainForm_Move);
            this.mainOmniTableLayoutPanel.ResumeLayout(false);
            this.mainOmniTableLayoutPanel.PerformLayout();
            this.pod2TableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pod2StatusPictureBox)).EndInit();
            this.pod1TableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pod1StatusPictureBox)).EndInit();
            this.upperTableLayoutPanel.ResumeLayout(false);
            this.upperTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.windowClosePictureBox)).EndInit();
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.windowMinimizePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentUserPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackingDataPictureBox)).EndInit();
            this.omniTableLayoutPanel.ResumeLayout(false);
            this.omniTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.omniStatusPictureBox)).EndInit();
            this.omniModeToolStrip.ResumeLayout(false);
            this.omniModeToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pod1RSSIPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pod1BatteryPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pod2RSSIPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pod2BatteryPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.omniConnectUpdatePictureBox)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
