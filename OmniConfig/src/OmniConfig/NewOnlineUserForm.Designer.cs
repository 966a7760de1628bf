using OmniCommon;

namespace OmniConfig
{
    namespace FormsUserData
    {
        partial class NewOnlineUserForm
        {
            private System.ComponentModel.IContainer components = null;

            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            #region Windows Form Designer generated code

            private void InitializeComponent()
            {
                this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
                this.requiredOmniLabel3 = new OmniLabel();
                this.emailAddressAgainOmniTextBox = new OmniTextBox();
                this.emailAddressAgainOmniLabel = new OmniLabel();
                this.weightHelpPictureBox = new System.Windows.Forms.PictureBox();
                this.zipcodeHelpPictureBox = new System.Windows.Forms.PictureBox();
                this.stateHelpPictureBox = new System.Windows.Forms.PictureBox();
                this.countryHelpPictureBox = new System.Windows.Forms.PictureBox();
                this.passwordHelpPictureBox = new System.Windows.Forms.PictureBox();
                this.emailAddressHelpPictureBox = new System.Windows.Forms.PictureBox();
                this.requiredOmniLabel0 = new OmniLabel();
                this.requiredOmniLabel7 = new OmniLabel();
                this.requiredOmniLabel6 = new OmniLabel();
                this.requiredOmniLabel5 = new OmniLabel();
                this.requiredOmniLabel4 = new OmniLabel();
                this.requiredOmniLabel2 = new OmniLabel();
                this.zipcodeOmniTextBox = new OmniTextBox();
                this.stateOmniTextBox = new OmniTextBox();
                this.countryOmniTextBox = new OmniTextBox();
                this.passwordAgainOmniTextBox = new OmniTextBox();
                this.passwordOmniTextBox = new OmniTextBox();
                this.emailAddressOmniTextBox = new OmniTextBox();
                this.usernameOmniTextBox = new OmniTextBox();
                this.heightMajorOmniComboBox = new OmniComboBox();
                this.heightMinorOmniComboBox = new OmniComboBox();
                this.weightOmniComboBox = new OmniComboBox();
                this.buttonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
                this.cancelOmniButton = new OmniButton();
                this.createAccountOmniButton = new OmniButton();
                this.metricOmniCheckBox = new OmniCheckBox();
                this.requiredOmniLabel1 = new OmniLabel();
                this.usernameHelpPictureBox = new System.Windows.Forms.PictureBox();
                this.usernameOmniLabel = new OmniLabel();
                this.emailAddressOmniLabel = new OmniLabel();
                this.passwordOmniLabel = new OmniLabel();
                this.passwordAgainOmniLabel = new OmniLabel();
                this.countryOmniLabel = new OmniLabel();
                this.stateOmniLabel = new OmniLabel();
                this.zipcodeOmniLabel = new OmniLabel();
                this.heightOmniLabel = new OmniLabel();
                this.weightOmniLabel = new OmniLabel();
                this.mainTableLayoutPanel.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.weightHelpPictureBox)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.zipcodeHelpPictureBox)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.stateHelpPictureBox)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.countryHelpPictureBox)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.passwordHelpPictureBox)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.emailAddressHelpPictureBox)).BeginInit();
                this.buttonTableLayoutPanel.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.usernameHelpPictureBox)).BeginInit();
                this.SuspendLayout();
                // 
                // mainTableLayoutPanel
                // 
                this.mainTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
                this.mainTableLayoutPanel.ColumnCount = 8;
                this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
                this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 175F));
                this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
                this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
                this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
                this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
                this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
                this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
                this.mainTableLayoutPanel.Controls.Add(this.requiredOmniLabel3, 4, 3);
                this.mainTableLayoutPanel.Controls.Add(this.emailAddressAgainOmniTextBox, 2, 3);
                this.mainTableLayoutPanel.Controls.Add(this.emailAddressAgainOmniLabel, 1, 3);
                this.mainTableLayoutPanel.Controls.Add(this.weightHelpPictureBox, 5, 10);
                this.mainTableLayoutPanel.Controls.Add(this.zipcodeHelpPictureBox, 5, 8);
                this.mainTableLayoutPanel.Controls.Add(this.stateHelpPictureBox, 5, 7);
                this.mainTableLayoutPanel.Controls.Add(this.countryHelpPictureBox, 5, 6);
                this.mainTableLayoutPanel.Controls.Add(this.passwordHelpPictureBox, 5, 4);
                this.mainTableLayoutPanel.Controls.Add(this.emailAddressHelpPictureBox, 5, 2);
                this.mainTableLayoutPanel.Controls.Add(this.requiredOmniLabel0, 4, 11);
                this.mainTableLayoutPanel.Controls.Add(this.requiredOmniLabel7, 4, 10);
                this.mainTableLayoutPanel.Controls.Add(this.requiredOmniLabel6, 4, 6);
                this.mainTableLayoutPanel.Controls.Add(this.requiredOmniLabel5, 4, 5);
                this.mainTableLayoutPanel.Controls.Add(this.requiredOmniLabel4, 4, 4);
                this.mainTableLayoutPanel.Controls.Add(this.requiredOmniLabel2, 4, 2);
                this.mainTableLayoutPanel.Controls.Add(this.zipcodeOmniTextBox, 2, 8);
                this.mainTableLayoutPanel.Controls.Add(this.stateOmniTextBox, 2, 7);
                this.mainTableLayoutPanel.Controls.Add(this.countryOmniTextBox, 2, 6);
                this.mainTableLayoutPanel.Controls.Add(this.passwordAgainOmniTextBox, 2, 5);
                this.mainTableLayoutPanel.Controls.Add(this.passwordOmniTextBox, 2, 4);
                this.mainTableLayoutPanel.Controls.Add(this.emailAddressOmniTextBox, 2, 2);
                this.mainTableLayoutPanel.Controls.Add(this.usernameOmniTextBox, 2, 1);
                this.mainTableLayoutPanel.Controls.Add(this.heightMajorOmniComboBox, 2, 9);
                this.mainTableLayoutPanel.Controls.Add(this.heightMinorOmniComboBox, 3, 9);
                this.mainTableLayoutPanel.Controls.Add(this.weightOmniComboBox, 2, 10);
                this.mainTableLayoutPanel.Controls.Add(this.buttonTableLayoutPanel, 1, 13);
                this.mainTableLayoutPanel.Controls.Add(this.metricOmniCheckBox, 2, 11);
                this.mainTableLayoutPanel.Controls.Add(this.requiredOmniLabel1, 4, 1);
                this.mainTableLayoutPanel.Controls.Add(this.usernameHelpPictureBox, 5, 1);
                this.mainTableLayoutPanel.Controls.Add(this.usernameOmniLabel, 1, 1);
                this.mainTableLayoutPanel.Controls.Add(this.emailAddressOmniLabel, 1, 2);
                this.mainTableLayoutPanel.Controls.Add(this.passwordOmniLabel, 1, 4);
                this.mainTableLayoutPanel.Controls.Add(this.passwordAgainOmniLabel, 1, 5);
                this.mainTableLayoutPanel.Controls.Add(this.countryOmniLabel, 1, 6);
                this.mainTableLayoutPanel.Controls.Add(this.stateOmniLabel, 1, 7);
                this.mainTableLayoutPanel.Controls.Add(this.zipcodeOmniLabel, 1, 8);
                this.mainTableLayoutPanel.Controls.Add(this.heightOmniLabel, 1, 9);
                this.mainTableLayoutPanel.Controls.Add(this.weightOmniLabel, 1, 10);
                this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
                this.mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
                this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
                this.mainTableLayoutPanel.RowCount = 15;
                this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
                this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
                this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
                this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
                this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
                this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
                this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
                this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
                this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
                this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
                this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
                this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
                this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
                this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
                this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
                this.mainTableLayoutPanel.Size = new System.Drawing.Size(628, 540);
                this.mainTableLayoutPanel.TabIndex = 16;
                this.mainTableLayoutPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
                // 
                // requiredOmniLabel3
                // 
                this.requiredOmniLabel3.AutoSize = true;
                this.requiredOmniLabel3.BackColor = System.Drawing.Color.Transparent;
                this.requiredOmniLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
                this.requiredOmniLabel3.Font = new System.Drawing.Font("Lato", 10F, System.Drawing.FontStyle.Italic);
                this.requiredOmniLabel3.ForeColor = System.Drawing.Color.FromArgb(142, 199, 59);
                this.requiredOmniLabel3.Location = new System.Drawing.Point(458, 100);
                this.requiredOmniLabel3.Margin = new System.Windows.Forms.Padding(0);
                this.requiredOmniLabel3.Name = "requiredOmniLabel3";
                this.requiredOmniLabel3.Size = new System.Drawing.Size(30, 40);
                this.requiredOmniLabel3.TabIndex = 60;
                this.requiredOmniLabel3.Text = "*";
                this.requiredOmniLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.requiredOmniLabel3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
                // 
                // emailAddressAgainOmniTextBox
                // 
                this.emailAddressAgainOmniTextBox.BackColor = System.Drawing.Color.Transparent;
                this.mainTableLayoutPanel.SetColumnSpan(this.emailAddressAgainOmniTextBox, 2);
                this.emailAddressAgainOmniTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
                this.emailAddressAgainOmniTextBox.Location = new System.Drawing.Point(195, 106);
                this.emailAddressAgainOmniTextBox.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
                this.emailAddressAgainOmniTextBox.Name = "emailAddressAgainOmniTextBox";
                this.emailAddressAgainOmniTextBox.Padding = new System.Windows.Forms.Padding(3);
                this.emailAddressAgainOmniTextBox.Size = new System.Drawing.Size(263, 28);
                this.emailAddressAgainOmniTextBox.TabIndex = 2;
                // 
                // emailAddressAgainOmniLabel
                // 
                this.emailAddressAgainOmniLabel.AutoSize = true;
                this.emailAddressAgainOmniLabel.BackColor = System.Drawing.Color.Transparent;
                this.emailAddressAgainOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.emailAddressAgainOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
                this.emailAddressAgainOmniLabel.ForeColor = System.Drawing.Color.FromArgb(142, 199, 59);
                this.emailAddressAgainOmniLabel.Location = new System.Drawing.Point(20, 100);
                this.emailAddressAgainOmniLabel.Margin = new System.Windows.Forms.Padding(0);
                this.emailAddressAgainOmniLabel.Name = "emailAddressAgainOmniLabel";
                this.emailAddressAgainOmniLabel.Size = new System.Drawing.Size(175, 40);
                this.emailAddressAgainOmniLabel.TabIndex = 58;
                this.emailAddressAgainOmniLabel.Text = "Email Address Again";
                this.emailAddressAgainOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.emailAddressAgainOmniLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
                // 
                // weightHelpPictureBox
                // 
                this.weightHelpPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
                this.weightHelpPictureBox.Location = new System.Drawing.Point(490, 382);
                this.weightHelpPictureBox.Margin = new System.Windows.Forms.Padding(2);
                this.weightHelpPictureBox.Name = "weightHelpPictureBox";
                this.weightHelpPictureBox.Size = new System.Drawing.Size(36, 36);
                this.weightHelpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
                this.weightHelpPictureBox.TabIndex = 45;
                this.weightHelpPictureBox.TabStop = false;
                this.weightHelpPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
                // 
                // zipcodeHelpPictureBox
                // 
                this.zipcodeHelpPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
                this.zipcodeHelpPictureBox.Location = new System.Drawing.Point(490, 302);
                this.zipcodeHelpPictureBox.Margin = new System.Windows.Forms.Padding(2);
                this.zipcodeHelpPictureBox.Name = "zipcodeHelpPictureBox";
                this.zipcodeHelpPictureBox.Size = new System.Drawing.Size(36, 36);
                this.zipcodeHelpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
                this.zipcodeHelpPictureBox.TabIndex = 42;
                this.zipcodeHelpPictureBox.TabStop = false;
                this.zipcodeHelpPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
                // 
                // stateHelpPictureBox
                // 
                this.stateHelpPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
                this.stateHelpPictureBox.Location = new System.Drawing.Point(490, 262);
                this.stateHelpPictureBox.Margin = new System.Windows.Forms.Padding(2);
                this.stateHelpPictureBox.Name = "stateHelpPictureBox";
                this.stateHelpPictureBox.Size = new System.Drawing.Size(36, 36);
                this.stateHelpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
                this.stateHelpPictureBox.TabIndex = 41;
                this.stateHelpPictureBox.TabStop = false;
                this.stateHelpPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
                // 
                // countryHelpPictureBox
                // 
                this.countryHelpPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
                this.countryHelpPictureBox.Location = new System.Drawing.Point(490, 222);
                this.countryHelpPictureBox.Margin = new System.Windows.Forms.Padding(2);
                this.countryHelpPictureBox.Name = "countryHelpPictureBox";
                this.countryHelpPictureBox.Size = new System.Drawing.Size(36, 36);
                this.countryHelpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
                this.countryHelpPictureBox.TabIndex = 40;
                this.countryHelpPictureBox.TabStop = false;
                this.countryHelpPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
                // 
                // passwordHelpPictureBox
                // 
                this.passwordHelpPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
                this.passwordHelpPictureBox.Location = new System.Drawing.Point(490, 142);
                this.passwordHelpPictureBox.Margin = new System.Windows.Forms.Padding(2);
                this.passwordHelpPictureBox.Name = "passwordHelpPictureBox";
                this.passwordHelpPictureBox.Size = new System.Drawing.Size(36, 36);
                this.passwordHelpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
                this.passwordHelpPictureBox.TabIndex = 38;
                this.passwordHelpPictureBox.TabStop = false;
                this.passwordHelpPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
                // 
                // emailAddressHelpPictureBox
                // 
                this.emailAddressHelpPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
                this.emailAddressHelpPictureBox.Location = new System.Drawing.Point(490, 62);
                this.emailAddressHelpPictureBox.Margin = new System.Windows.Forms.Padding(2);
                this.emailAddressHelpPictureBox.Name = "emailAddressHelpPictureBox";
                this.emailAddressHelpPictureBox.Size = new System.Drawing.Size(36, 36);
                this.emailAddressHelpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
                this.emailAddressHelpPictureBox.TabIndex = 37;
                this.emailAddressHelpPictureBox.TabStop = false;
                this.emailAddressHelpPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
                // 
                // requiredOmniLabel0
                // 
                this.requiredOmniLabel0.AutoSize = true;
                this.requiredOmniLabel0.BackColor = System.Drawing.Color.Transparent;
                this.mainTableLayoutPanel.SetColumnSpan(this.requiredOmniLabel0, 3);
                this.requiredOmniLabel0.Dock = System.Windows.Forms.DockStyle.Fill;
                this.requiredOmniLabel0.Font = new System.Drawing.Font("Lato", 10F, System.Drawing.FontStyle.Italic);
                this.requiredOmniLabel0.ForeColor = System.Drawing.Color.FromArgb(142, 199, 59);
                this.requiredOmniLabel0.Location = new System.Drawing.Point(458, 420);
                this.requiredOmniLabel0.Margin = new System.Windows.Forms.Padding(0);
                this.requiredOmniLabel0.Name = "requiredOmniLabel0";
                this.requiredOmniLabel0.Size = new System.Drawing.Size(150, 40);
                this.requiredOmniLabel0.TabIndex = 35;
                this.requiredOmniLabel0.Text = "*Required Field";
                this.requiredOmniLabel0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.requiredOmniLabel0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
                // 
                // requiredOmniLabel7
                // 
                this.requiredOmniLabel7.AutoSize = true;
                this.requiredOmniLabel7.BackColor = System.Drawing.Color.Transparent;
                this.requiredOmniLabel7.Dock = System.Windows.Forms.DockStyle.Fill;
                this.requiredOmniLabel7.Font = new System.Drawing.Font("Lato", 10F, System.Drawing.FontStyle.Italic);
                this.requiredOmniLabel7.ForeColor = System.Drawing.Color.FromArgb(142, 199, 59);
                this.requiredOmniLabel7.Location = new System.Drawing.Point(458, 380);
                this.requiredOmniLabel7.Margin = new System.Windows.Forms.Padding(0);
                this.requiredOmniLabel7.Name = "requiredOmniLabel7";
                this.requiredOmniLabel7.Size = new System.Drawing.Size(30, 40);
                this.requiredOmniLabel7.TabIndex = 34;
                this.requiredOmniLabel7.Text = "*";
                this.requiredOmniLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.requiredOmniLabel7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
                // 
                // requiredOmniLabel6
                // 
                this.requiredOmniLabel6.AutoSize = true;
                this.requiredOmniLabel6.BackColor = System.Drawing.Color.Transparent;
                this.requiredOmniLabel6.Dock = System.Windows.Forms.DockStyle.Fill;
                this.requiredOmniLabel6.Font = new System.Drawing.Font("Lato", 10F, System.Drawing.FontStyle.Italic);
                this.requiredOmniLabel6.ForeColor = System.Drawing.Color.FromArgb(142, 199, 59);
                this.requiredOmniLabel6.Location = new System.Drawing.Point(458, 220);
                this.requiredOmniLabel6.Margin = new System.Windows.Forms.Padding(0);
                this.requiredOmniLabel6.Name = "requiredOmniLabel6";
                this.requiredOmniLabel6.Size = new System.Drawing.Size(30, 40);
                this.requiredOmniLabel6.TabIndex = 33;
                this.requiredOmniLabel6.Text = "*";
                this.requiredOmniLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.requiredOmniLabel6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
                // 
                // requiredOmniLabel5
                // 
                this.requiredOmniLabel5.AutoSize = true;
                this.requiredOmniLabel5.BackColor = System.Drawing.Color.Transparent;
                this.requiredOmniLabel5.Dock = System.Windows.Forms.DockStyle.Fill;
                this.requiredOmniLabel5.Font = new System.Drawing.Font("Lato", 10F, System.Drawing.FontStyle.Italic);
                this.requiredOmniLabel5.ForeColor = System.Drawing.Color.FromArgb(142, 199, 59);
                this.requiredOmniLabel5.Location = new System.Drawing.Point(458, 180);
                this.requiredOmniLabel5.Margin = new System.Windows.Forms.Padding(0);
                this.requiredOmniLabel5.Name = "requiredOmniLabel5";
                this.requiredOmniLabel5.Size = new System.Drawing.Size(30, 40);
                this.requiredOmniLabel5.TabIndex = 32;
                this.requiredOmniLabel5.Text = "*";
                this.requiredOmniLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.requiredOmniLabel5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
                // 
                // requiredOmniLabel4
                // 
                this.requiredOmniLabel4.AutoSize = true;
                this.requiredOmniLabel4.BackColor = System.Drawing.Color.Transparent;
                this.requiredOmniLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
                this.requiredOmniLabel4.Font = new System.Drawing.Font("Lato", 10F, System.Drawing.FontStyle.Italic);
                this.requiredOmniLabel4.ForeColor = System.Drawing.Color.FromArgb(142, 199, 59);
                this.requiredOmniLabel4.Location = new System.Drawing.Point(458, 140);
                this.requiredOmniLabel4.Margin = new System.Windows.Forms.Padding(0);
                this.requiredOmniLabel4.Name = "requiredOmniLabel4";
                this.requiredOmniLabel4.Size = new System.Drawing.Size(30, 40);
                this.requiredOmniLabel4.TabIndex = 31;
                this.requiredOmniLabel4.Text = "*";
                this.requiredOmniLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.requiredOmniLabel4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
                // 
                // requiredOmniLabel2
                // 
                this.requiredOmniLabel2.AutoSize = true;
                this.requiredOmniLabel2.BackColor = System.Drawing.Color.Transparent;
                this.requiredOmniLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
                this.requiredOmniLabel2.Font = new System.Drawing.Font("Lato", 10F, System.Drawing.FontStyle.Italic);
                this.requiredOmniLabel2.ForeColor = System.Drawing.Color.FromArgb(142, 199, 59);
                this.requiredOmniLabel2.Location = new System.Drawing.Point(458, 60);
                this.requiredOmniLabel2.Margin = new System.Windows.Forms.Padding(0);
                this.requiredOmniLabel2.Name = "requiredOmniLabel2";
                this.requiredOmniLabel2.Size = new System.Drawing.Size(30, 40);
                this.requiredOmniLabel2.TabIndex = 30;
                this.requiredOmniLabel2.Text = "*";
                this.requiredOmniLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.requiredOmniLabel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
                // 
                // zipcodeOmniTextBox
                // 
                this.zipcodeOmniTextBox.BackColor = System.Drawing.Color.Transparent;
                this.mainTableLayoutPanel.SetColumnSpan(this.zipcodeOmniTextBox, 2);
                this.zipcodeOmniTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
                this.zipcodeOmniTextBox.Location = new System.Drawing.Point(195, 306);
                this.zipcodeOmniTextBox.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
                this.zipcodeOmniTextBox.Name = "zipcodeOmniTextBox";
                this.zipcodeOmniTextBox.Padding = new System.Windows.Forms.Padding(3);
                this.zipcodeOmniTextBox.Size = new System.Drawing.Size(263, 28);
                this.zipcodeOmniTextBox.TabIndex = 7;
                // 
                // stateOmniTextBox
                // 
                this.stateOmniTextBox.BackColor = System.Drawing.Color.Transparent;
                this.mainTableLayoutPanel.SetColumnSpan(this.stateOmniTextBox, 2);
                this.stateOmniTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
                this.stateOmniTextBox.Location = new System.Drawing.Point(195, 266);
                this.stateOmniTextBox.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
                this.stateOmniTextBox.Name = "stateOmniTextBox";
                this.stateOmniTextBox.Padding = new System.Windows.Forms.Padding(3);
                this.stateOmniTextBox.Size = new System.Drawing.Size(263, 28);
                this.stateOmniTextBox.TabIndex = 6;
                // 
                // countryOmniTextBox
                // 
                this.countryOmniTextBox.BackColor = System.Drawing.Color.Transparent;
                this.mainTableLayoutPanel.SetColumnSpan(this.countryOmniTextBox, 2);
                this.countryOmniTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
                this.countryOmniTextBox.Location = new System.Drawing.Point(195, 226);
                this.countryOmniTextBox.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
                this.countryOmniTextBox.Name = "countryOmniTextBox";
                this.countryOmniTextBox.Padding = new System.Windows.Forms.Padding(3);
                this.countryOmniTextBox.Size = new System.Drawing.Size(263, 28);
                this.countryOmniTextBox.TabIndex = 5;
                // 
                // passwordAgainOmniTextBox
                // 
                this.passwordAgainOmniTextBox.BackColor = System.Drawing.Color.Transparent;
                this.mainTableLayoutPanel.SetColumnSpan(this.passwordAgainOmniTextBox, 2);
                this.passwordAgainOmniTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
                this.passwordAgainOmniTextBox.Location = new System.Drawing.Point(195, 186);
                this.passwordAgainOmniTextBox.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
                this.passwordAgainOmniTextBox.Name = "passwordAgainOmniTextBox";
                this.passwordAgainOmniTextBox.Padding = new System.Windows.Forms.Padding(3);
                this.passwordAgainOmniTextBox.Size = new System.Drawing.Size(263, 28);
                this.passwordAgainOmniTextBox.TabIndex = 4;
                // 
                // passwordOmniTextBox
                // 
                this.passwordOmniTextBox.BackColor = System.Drawing.Color.Transparent;
                this.mainTableLayoutPanel.SetColumnSpan(this.passwordOmniTextBox, 2);
                this.passwordOmniTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
                this.passwordOmniTextBox.Location = new System.Drawing.Point(195, 146);
                this.passwordOmniTextBox.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
                this.passwordOmniTextBox.Name = "passwordOmniTextBox";
                this.passwordOmniTextBox.Padding = new System.Windows.Forms.Padding(3);
                this.passwordOmniTextBox.Size = new System.Drawing.Size(263, 28);
                this.passwordOmniTextBox.TabIndex = 3;
                // 
                // emailAddressOmniTextBox
                // 
                this.emailAddressOmniTextBox.BackColor = System.Drawing.Color.Transparent;
                this.mainTableLayoutPanel.SetColumnSpan(this.emailAddressOmniTextBox, 2);
                this.emailAddressOmniTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
                this.emailAddressOmniTextBox.Location = new System.Drawing.Point(195, 66);
                this.emailAddressOmniTextBox.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
                this.emailAddressOmniTextBox.Name = "emailAddressOmniTextBox";
                this.emailAddressOmniTextBox.Padding = new System.Windows.Forms.Padding(3);
                this.emailAddressOmniTextBox.Size = new System.Drawing.Size(263, 28);
                this.emailAddressOmniTextBox.TabIndex = 1;
                // 
                // usernameOmniTextBox
                // 
                this.usernameOmniTextBox.BackColor = System.Drawing.Color.Transparent;
                this.mainTableLayoutPanel.SetColumnSpan(this.usernameOmniTextBox, 2);
                this.usernameOmniTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
                this.usernameOmniTextBox.Location = new System.Drawing.Point(195, 26);
                this.usernameOmniTextBox.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
                this.usernameOmniTextBox.Name = "usernameOmniTextBox";
                this.usernameOmniTextBox.Padding = new System.Windows.Forms.Padding(3);
                this.usernameOmniTextBox.Size = new System.Drawing.Size(263, 28);
                this.usernameOmniTextBox.TabIndex = 0;
                // 
                // heightMajorOmniComboBox
                // 
                this.heightMajorOmniComboBox.BackColor = System.Drawing.Color.Black;
                this.heightMajorOmniComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
                this.heightMajorOmniComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
                this.heightMajorOmniComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.heightMajorOmniComboBox.Font = new System.Drawing.Font("Lato", 10F);
                this.heightMajorOmniComboBox.ForeColor = System.Drawing.Color.FromArgb(142, 199, 59);
                this.heightMajorOmniComboBox.FormattingEnabled = true;
                this.heightMajorOmniComboBox.Location = new System.Drawing.Point(198, 343);
                this.heightMajorOmniComboBox.Name = "heightMajorOmniComboBox";
                this.heightMajorOmniComboBox.Size = new System.Drawing.Size(107, 28);
                this.heightMajorOmniComboBox.TabIndex = 8;
                // 
                // heightMinorOmniComboBox
                // 
                this.heightMinorOmniComboBox.BackColor = System.Drawing.Color.Black;
                this.heightMinorOmniComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
                this.heightMinorOmniComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
                this.heightMinorOmniComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.heightMinorOmniComboBox.Font = new System.Drawing.Font("Lato", 10F);
                this.heightMinorOmniComboBox.ForeColor = System.Drawing.Color.FromArgb(142, 199, 59);
                this.heightMinorOmniComboBox.FormattingEnabled = true;
                this.heightMinorOmniComboBox.Location = new System.Drawing.Point(311, 343);
                this.heightMinorOmniComboBox.Name = "heightMinorOmniComboBox";
                this.heightMinorOmniComboBox.Size = new System.Drawing.Size(144, 28);
                this.heightMinorOmniComboBox.TabIndex = 9;
                // 
                // weightOmniComboBox
                // 
                this.weightOmniComboBox.BackColor = System.Drawing.Color.Black;
                this.mainTableLayoutPanel.SetColumnSpan(this.weightOmniComboBox, 2);
                this.weightOmniComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
                this.weightOmniComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
                this.weightOmniComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.weightOmniComboBox.Font = new System.Drawing.Font("Lato", 10F);
                this.weightOmniComboBox.ForeColor = System.Drawing.Color.FromArgb(142, 199, 59);
                this.weightOmniComboBox.FormattingEnabled = true;
                this.weightOmniComboBox.Location = new System.Drawing.Point(198, 383);
                this.weightOmniComboBox.Name = "weightOmniComboBox";
                this.weightOmniComboBox.Size = new System.Drawing.Size(257, 28);
                this.weightOmniComboBox.TabIndex = 10;
                // 
                // buttonTableLayoutPanel
                // 
                this.buttonTableLayoutPanel.ColumnCount = 5;
                this.mainTableLayoutPanel.SetColumnSpan(this.buttonTableLayoutPanel, 6);
                this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
                this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
                this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
                this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
                this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
                this.buttonTableLayoutPanel.Controls.Add(this.cancelOmniButton, 3, 0);
                this.buttonTableLayoutPanel.Controls.Add(this.createAccountOmniButton, 1, 0);
                this.buttonTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.buttonTableLayoutPanel.Location = new System.Drawing.Point(20, 470);
                this.buttonTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
                this.buttonTableLayoutPanel.Name = "buttonTableLayoutPanel";
                this.buttonTableLayoutPanel.RowCount = 1;
                this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
                this.buttonTableLayoutPanel.Size = new System.Drawing.Size(588, 50);
                this.buttonTableLayoutPanel.TabIndex = 28;
                this.buttonTableLayoutPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
                // 
                // cancelOmniButton
                // 
                this.cancelOmniButton.AutoSize = true;
                this.cancelOmniButton.BackColor = System.Drawing.Color.Transparent;
                this.cancelOmniButton.Dock = System.Windows.Forms.DockStyle.Fill;
                this.cancelOmniButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.cancelOmniButton.Font = new System.Drawing.Font("Lato Black", 10F, System.Drawing.FontStyle.Bold);
                this.cancelOmniButton.ForeColor = System.Drawing.Color.FromArgb(142, 199, 59);
                this.cancelOmniButton.Location = new System.Drawing.Point(370, 4);
                this.cancelOmniButton.Margin = new System.Windows.Forms.Padding(4);
                this.cancelOmniButton.Name = "cancelOmniButton";
                this.cancelOmniButton.Size = new System.Drawing.Size(136, 42);
                this.cancelOmniButton.TabIndex = 15;
                this.cancelOmniButton.TabStop = true;
                this.cancelOmniButton.Text = "Cancel";
                this.cancelOmniButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.cancelOmniButton.Click += new System.EventHandler(this.cancelOmniButton_Click);
                // 
                // createAccountOmniButton
                // 
                this.createAccountOmniButton.AutoSize = true;
                this.createAccountOmniButton.BackColor = System.Drawing.Color.Transparent;
                this.createAccountOmniButton.Dock = System.Windows.Forms.DockStyle.Fill;
                this.createAccountOmniButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.createAccountOmniButton.Font = new System.Drawing.Font("Lato Black", 10F, System.Drawing.FontStyle.Bold);
                this.createAccountOmniButton.ForeColor = System.Drawing.Color.FromArgb(142, 199, 59);
                this.createAccountOmniButton.Location = new System.Drawing.Point(79, 4);
                this.createAccountOmniButton.Margin = new System.Windows.Forms.Padding(4);
                this.createAccountOmniButton.Name = "createAccountOmniButton";
                this.createAccountOmniButton.Size = new System.Drawing.Size(208, 42);
                this.createAccountOmniButton.TabIndex = 14;
                this.createAccountOmniButton.TabStop = true;
                this.createAccountOmniButton.Text = "Create Profile";
                this.createAccountOmniButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.createAccountOmniButton.Click += new System.EventHandler(this.createAccountOmniButton_Click);
                // 
                // metricOmniCheckBox
                // 
                this.metricOmniCheckBox.AutoSize = true;
                this.metricOmniCheckBox.BackColor = System.Drawing.Color.Transparent;
                this.metricOmniCheckBox.Dock = System.Windows.Forms.DockStyle.Left;
                this.metricOmniCheckBox.Font = new System.Drawing.Font("Lato", 10F);
                this.metricOmniCheckBox.ForeColor = System.Drawing.Color.FromArgb(142, 199, 59);
                this.metricOmniCheckBox.Location = new System.Drawing.Point(195, 420);
                this.metricOmniCheckBox.Margin = new System.Windows.Forms.Padding(0);
                this.metricOmniCheckBox.Name = "metricOmniCheckBox";
                this.metricOmniCheckBox.Size = new System.Drawing.Size(81, 40);
                this.metricOmniCheckBox.TabIndex = 13;
                this.metricOmniCheckBox.Text = "Metric";
                this.metricOmniCheckBox.UseVisualStyleBackColor = false;
                this.metricOmniCheckBox.CheckedChanged += new System.EventHandler(this.metricOmniCheckBox_CheckedChanged);
                // 
                // requiredOmniLabel1
                // 
                this.requiredOmniLabel1.AutoSize = true;
                this.requiredOmniLabel1.BackColor = System.Drawing.Color.Transparent;
                this.requiredOmniLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.requiredOmniLabel1.Font = new System.Drawing.Font("Lato", 10F, System.Drawing.FontStyle.Italic);
                this.requiredOmniLabel1.ForeColor = System.Drawing.Color.FromArgb(142, 199, 59);
                this.requiredOmniLabel1.Location = new System.Drawing.Point(458, 20);
                this.requiredOmniLabel1.Margin = new System.Windows.Forms.Padding(0);
                this.requiredOmniLabel1.Name = "requiredOmniLabel1";
                this.requiredOmniLabel1.Size = new System.Drawing.Size(30, 40);
                this.requiredOmniLabel1.TabIndex = 29;
                this.requiredOmniLabel1.Text = "*";
                this.requiredOmniLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.requiredOmniLabel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
                // 
                // usernameHelpPictureBox
                // 
                this.usernameHelpPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
                this.usernameHelpPictureBox.Location = new System.Drawing.Point(490, 22);
                this.usernameHelpPictureBox.Margin = new System.Windows.Forms.Padding(2);
                this.usernameHelpPictureBox.Name = "usernameHelpPictureBox";
                this.usernameHelpPictureBox.Size = new System.Drawing.Size(36, 36);
                this.usernameHelpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
                this.usernameHelpPictureBox.TabIndex = 36;
                this.usernameHelpPictureBox.TabStop = false;
                this.usernameHelpPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
                // 
                // usernameOmniLabel
                // 
                this.usernameOmniLabel.AutoSize = true;
                this.usernameOmniLabel.BackColor = System.Drawing.Color.Transparent;
                this.usernameOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.usernameOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
                this.usernameOmniLabel.ForeColor = System.Drawing.Color.FromArgb(142, 199, 59);
                this.usernameOmniLabel.Location = new System.Drawing.Point(20, 20);
                this.usernameOmniLabel.Margin = new System.Windows.Forms.Padding(0);
                this.usernameOmniLabel.Name = "usernameOmniLabel";
                this.usernameOmniLabel.Size = new System.Drawing.Size(175, 40);
                this.usernameOmniLabel.TabIndex = 48;
                this.usernameOmniLabel.Text = "Username";
                this.usernameOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.usernameOmniLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
                // 
                // emailAddressOmniLabel
                // 
                this.emailAddressOmniLabel.AutoSize = true;
                this.emailAddressOmniLabel.BackColor = System.Drawing.Color.Transparent;
                this.emailAddressOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.emailAddressOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
                this.emailAddressOmniLabel.ForeColor = System.Drawing.Color.FromArgb(142, 199, 59);
                this.emailAddressOmniLabel.Location = new System.Drawing.Point(20, 60);
                this.emailAddressOmniLabel.Margin = new System.Windows.Forms.Padding(0);
                this.emailAddressOmniLabel.Name = "emailAddressOmniLabel";
                this.emailAddressOmniLabel.Size = new System.Drawing.Size(175, 40);
                this.emailAddressOmniLabel.TabIndex = 49;
                this.emailAddressOmniLabel.Text = "Email Address";
                this.emailAddressOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.emailAddressOmniLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
                // 
                // passwordOmniLabel
                // 
                this.passwordOmniLabel.AutoSize = true;
                this.passwordOmniLabel.BackColor = System.Drawing.Color.Transparent;
                this.passwordOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.passwordOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
                this.passwordOmniLabel.ForeColor = System.Drawing.Color.FromArgb(142, 199, 59);
                this.passwordOmniLabel.Location = new System.Drawing.Point(20, 140);
                this.passwordOmniLabel.Margin = new System.Windows.Forms.Padding(0);
                this.passwordOmniLabel.Name = "passwordOmniLabel";
                this.passwordOmniLabel.Size = new System.Drawing.Size(175, 40);
                this.passwordOmniLabel.TabIndex = 50;
                this.passwordOmniLabel.Text = "Password";
                this.passwordOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.passwordOmniLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
                // 
                // passwordAgainOmniLabel
                // 
                this.passwordAgainOmniLabel.AutoSize = true;
                this.passwordAgainOmniLabel.BackColor = System.Drawing.Color.Transparent;
                this.passwordAgainOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.passwordAgainOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
                this.passwordAgainOmniLabel.ForeColor = System.Drawing.Color.FromArgb(142, 199, 59);
                this.passwordAgainOmniLabel.Location = new System.Drawing.Point(20, 180);
                this.passwordAgainOmniLabel.Margin = new System.Windows.Forms.Padding(0);
                this.passwordAgainOmniLabel.Name = "passwordAgainOmniLabel";
                this.passwordAgainOmniLabel.Size = new System.Drawing.Size(175, 40);
                this.passwordAgainOmniLabel.TabIndex = 51;
                this.passwordAgainOmniLabel.Text = "Password Again";
                this.passwordAgainOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.passwordAgainOmniLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
                // 
                // countryOmniLabel
                // 
                this.countryOmniLabel.AutoSize = true;
                this.countryOmniLabel.BackColor = System.Drawing.Color.Transparent;
                this.countryOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.countryOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
                this.countryOmniLabel.ForeColor = System.Drawing.Color.FromArgb(142, 199, 59);
                this.countryOmniLabel.Location = new System.Drawing.Point(20, 220);
                this.countryOmniLabel.Margin = new System.Windows.Forms.Padding(0);
                this.countryOmniLabel.Name = "countryOmniLabel";
                this.countryOmniLabel.Size = new System.Drawing.Size(175, 40);
                this.countryOmniLabel.TabIndex = 52;
                this.countryOmniLabel.Text = "Country";
                this.countryOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.countryOmniLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
                // 
                // stateOmniLabel
                // 
                this.stateOmniLabel.AutoSize = true;
                this.stateOmniLabel.BackColor = System.Drawing.Color.Transparent;
                this.stateOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.stateOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
                this.stateOmniLabel.ForeColor = System.Drawing.Color.FromArgb(142, 199, 59);
                this.stateOmniLabel.Location = new System.Drawing.Point(20, 260);
                this.stateOmniLabel.Margin = new System.Windows.Forms.Padding(0);
                this.stateOmniLabel.Name = "stateOmniLabel";
                this.stateOmniLabel.Size = new System.Drawing.Size(175, 40);
                this.stateOmniLabel.TabIndex = 53;
                this.stateOmniLabel.Text = "State";
                this.stateOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.stateOmniLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
                // 
                // zipcodeOmniLabel
                // 
                this.zipcodeOmniLabel.AutoSize = true;
                this.zipcodeOmniLabel.BackColor = System.Drawing.Color.Transparent;
                this.zipcodeOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.zipcodeOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
                this.zipcodeOmniLabel.ForeColor = System.Drawing.Color.FromArgb(142, 199, 59);
                this.zipcodeOmniLabel.Location = new System.Drawing.Point(20, 300);
                this.zipcodeOmniLabel.Margin = new System.Windows.Forms.Padding(0);
                this.zipcodeOmniLabel.Name = "zipcodeOmniLabel";
                this.zipcodeOmniLabel.Size = new System.Drawing.Size(175, 40);
                this.zipcodeOmniLabel.TabIndex = 54;
                this.zipcodeOmniLabel.Text = "Zipcode";
                this.zipcodeOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.zipcodeOmniLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
                // 
                // heightOmniLabel
                // 
                this.heightOmniLabel.AutoSize = true;
                this.heightOmniLabel.BackColor = System.Drawing.Color.Transparent;
                this.heightOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.heightOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
                this.heightOmniLabel.ForeColor = System.Drawing.Color.FromArgb(142, 199, 59);
                this.heightOmniLabel.Location = new System.Drawing.Point(20, 340);
                this.heightOmniLabel.Margin = new System.Windows.Forms.Padding(0);
                this.heightOmniLabel.Name = "heightOmniLabel";
                this.heightOmniLabel.Size = new System.Drawing.Size(175, 40);
                this.heightOmniLabel.TabIndex = 56;
                this.heightOmniLabel.Text = "Height";
                this.heightOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.heightOmniLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
                // 
                // weightOmniLabel
                // 
                this.weightOmniLabel.AutoSize = true;
                this.weightOmniLabel.BackColor = System.Drawing.Color.Transparent;
                this.weightOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.weightOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
                this.weightOmniLabel.ForeColor = System.Drawing.Color.FromArgb(142, 199, 59);
                this.weightOmniLabel.Location = new System.Drawing.Point(20, 380);
                this.weightOmniLabel.Margin = new System.Windows.Forms.Padding(0);
                this.weightOmniLabel.Name = "weightOmniLabel";
                this.weightOmniLabel.Size = new System.Drawing.Size(175, 40);
                this.weightOmniLabel.TabIndex = 57;
                this.weightOmniLabel.Text = "Weight";
                this.weightOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.weightOmniLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
                // 
                // NewOnlineUserForm
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
                this.BackColor = System.Drawing.Color.Black;
                this.ClientSize = new System.Drawing.Size(628, 540);
                this.Controls.Add(this.mainTableLayoutPanel);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                this.Name = "NewOnlineUserForm";
                this.Text = "Omni Connect - New Online User";
                this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
                this.mainTableLayoutPanel.ResumeLayout(false);
                this.mainTableLayoutPanel.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.weightHelpPictureBox)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.zipcodeHelpPictureBox)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.stateHelpPictureBox)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.countryHelpPictureBox)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.passwordHelpPictureBox)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.emailAddressHelpPictureBox)).EndInit();
                this.buttonTableLayoutPanel.ResumeLayout(false);
                this.buttonTableLayoutPanel.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.usernameHelpPictureBox)).EndInit();
                this.ResumeLayout(false);
            }

            #endregion

            private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
            private OmniTextBox usernameOmniTextBox;
            private OmniTextBox zipcodeOmniTextBox;
            private OmniTextBox stateOmniTextBox;
            private OmniTextBox countryOmniTextBox;
            private OmniTextBox passwordAgainOmniTextBox;
            private OmniTextBox passwordOmniTextBox;
            private OmniTextBox emailAddressOmniTextBox;
            private OmniComboBox heightMajorOmniComboBox;
            private OmniComboBox heightMinorOmniComboBox;
            private OmniComboBox weightOmniComboBox;
            private System.Windows.Forms.TableLayoutPanel buttonTableLayoutPanel;
            private OmniButton cancelOmniButton;
            private OmniButton createAccountOmniButton;
            private OmniCheckBox metricOmniCheckBox;
            private OmniLabel requiredOmniLabel0;
            private OmniLabel requiredOmniLabel7;
            private OmniLabel requiredOmniLabel6;
            private OmniLabel requiredOmniLabel5;
            private OmniLabel requiredOmniLabel4;
            private OmniLabel requiredOmniLabel2;
            private OmniLabel requiredOmniLabel1;
            private System.Windows.Forms.PictureBox usernameHelpPictureBox;
            private System.Windows.Forms.PictureBox weightHelpPictureBox;
            private System.Windows.Forms.PictureBox zipcodeHelpPictureBox;
            private System.Windows.Forms.PictureBox stateHelpPictureBox;
            private System.Windows.Forms.PictureBox countryHelpPictureBox;
            private System.Windows.Forms.PictureBox passwordHelpPictureBox;
            private System.Windows.Forms.PictureBox emailAddressHelpPictureBox;
            private OmniLabel usernameOmniLabel;
            private OmniLabel emailAddressOmniLabel;
            private OmniLabel passwordOmniLabel;
            private OmniLabel passwordAgainOmniLabel;
            private OmniLabel countryOmniLabel;
            private OmniLabel stateOmniLabel;
            private OmniLabel zipcodeOmniLabel;
            private OmniLabel heightOmniLabel;
            private OmniLabel weightOmniLabel;
            private OmniLabel requiredOmniLabel3;
            private OmniTextBox emailAddressAgainOmniTextBox;
            private OmniLabel emailAddressAgainOmniLabel;
        }
    }
}
