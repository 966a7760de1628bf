namespace OmniConfig.FormsEngineeringData
{
    partial class CommsTesterRawForm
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
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.threadLabel = new System.Windows.Forms.Label();
            this.payloadTextBox = new System.Windows.Forms.TextBox();
            this.payloadLabel = new System.Windows.Forms.Label();
            this.messageTypeLabel = new System.Windows.Forms.Label();
            this.sendButton = new System.Windows.Forms.Button();
            this.threadComboBox = new System.Windows.Forms.ComboBox();
            this.msgTypeTextBox = new System.Windows.Forms.TextBox();
            this.mainTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 2;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Controls.Add(this.threadLabel, 0, 2);
            this.mainTableLayoutPanel.Controls.Add(this.payloadTextBox, 1, 1);
            this.mainTableLayoutPanel.Controls.Add(this.payloadLabel, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.messageTypeLabel, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.sendButton, 1, 4);
            this.mainTableLayoutPanel.Controls.Add(this.threadComboBox, 1, 2);
            this.mainTableLayoutPanel.Controls.Add(this.msgTypeTextBox, 1, 0);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 5;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(512, 152);
            this.mainTableLayoutPanel.TabIndex = 1;
            // 
            // threadLabel
            // 
            this.threadLabel.AutoSize = true;
            this.threadLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.threadLabel.Location = new System.Drawing.Point(3, 60);
            this.threadLabel.Name = "threadLabel";
            this.threadLabel.Size = new System.Drawing.Size(144, 30);
            this.threadLabel.TabIndex = 5;
            this.threadLabel.Text = "Thread:";
            this.threadLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // payloadTextBox
            // 
            this.payloadTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.payloadTextBox.Location = new System.Drawing.Point(153, 33);
            this.payloadTextBox.Name = "payloadTextBox";
            this.payloadTextBox.Size = new System.Drawing.Size(356, 22);
            this.payloadTextBox.TabIndex = 1;
            // 
            // payloadLabel
            // 
            this.payloadLabel.AutoSize = true;
            this.payloadLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.payloadLabel.Location = new System.Drawing.Point(3, 30);
            this.payloadLabel.Name = "payloadLabel";
            this.payloadLabel.Size = new System.Drawing.Size(144, 30);
            this.payloadLabel.TabIndex = 2;
            this.payloadLabel.Text = "Payload:";
            this.payloadLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // messageTypeLabel
            // 
            this.messageTypeLabel.AutoSize = true;
            this.messageTypeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.messageTypeLabel.Location = new System.Drawing.Point(3, 0);
            this.messageTypeLabel.Name = "messageTypeLabel";
            this.messageTypeLabel.Size = new System.Drawing.Size(144, 30);
            this.messageTypeLabel.TabIndex = 0;
            this.messageTypeLabel.Text = "Message Type:";
            this.messageTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sendButton
            // 
            this.sendButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sendButton.Location = new System.Drawing.Point(153, 123);
            this.sendButton.Name = "sendButton";
            this.sendButton.Size = new System.Drawing.Size(356, 26);
            this.sendButton.TabIndex = 3;
            this.sendButton.Text = "Send";
            this.sendButton.UseVisualStyleBackColor = true;
            this.sendButton.Click += new System.EventHandler(this.sendButton_Click);
            // 
            // threadComboBox
            // 
            this.threadComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.threadComboBox.FormattingEnabled = true;
            this.threadComboBox.Location = new System.Drawing.Point(153, 63);
            this.threadComboBox.Name = "threadComboBox";
            this.threadComboBox.Size = new System.Drawing.Size(356, 24);
            this.threadComboBox.TabIndex = 2;
            // 
            // msgTypeTextBox
            // 
            this.msgTypeTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.msgTypeTextBox.Location = new System.Drawing.Point(153, 3);
            this.msgTypeTextBox.Name = "msgTypeTextBox";
            this.msgTypeTextBox.Size = new System.Drawing.Size(356, 22);
            this.msgTypeTextBox.TabIndex = 0;
            // 
            // CommsTesterRawForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(512, 152);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Name = "CommsTesterRawForm";
            this.Text = "Raw Comms Tester";
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private System.Windows.Forms.Label threadLabel;
        private System.Windows.Forms.TextBox payloadTextBox;
        private System.Windows.Forms.Label payloadLabel;
        private System.Windows.Forms.Label messageTypeLabel;
        private System.Windows.Forms.Button sendButton;
        private System.Windows.Forms.ComboBox threadComboBox;
        private System.Windows.Forms.TextBox msgTypeTextBox;
    }
}
