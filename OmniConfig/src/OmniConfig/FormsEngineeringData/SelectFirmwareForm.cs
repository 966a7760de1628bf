/*
 * Sends a chosen firmware file to one of three targets through the engine. The Omni target uses
 * UpdateOmniTivaFirmware, the Omni radio target uses UpdateOmniRadioFirmware, and the pod target
 * uses UpdatePodFirmware with a COM port. The port list is filled once, at construction, from the
 * wired pods, and it is enabled only while the Pod target is selected. The form subscribes to
 * FirmwareDataEvents on construction and unsubscribes on closing. Each notification is appended to
 * a read-only log, along with a line for each update the form starts.
 */
using System;
using System.Windows.Forms;
using OmniEngine;

namespace OmniConfig.FormsEngineeringData
{
    /// <summary>
    /// Engineering tool: sends a firmware file picked from disk to the Omni's main controller, to
    /// the Omni's radio, or to a pod wired on a COM port. The engine's firmware notifications are
    /// listed below while the form is open.
    /// </summary>
    public class SelectFirmwareForm : CustomForm
    {
        /// <summary>
        /// These strings are both the target combo box items and the switch cases in
        /// sendButton_Click, so an item and its case must stay identical.
        /// </summary>
        private const string TargetOmni = "Omni";
        private const string TargetOmniRadio = "Omni Radio";
        private const string TargetPod = "Pod";

        private OmniAPI omniAPI;

        private TableLayoutPanel mainTableLayoutPanel;
        private Label targetLabel;
        private ComboBox targetComboBox;
        private Label comPortLabel;
        private ComboBox comPortComboBox;
        private Label fileLabel;
        private TextBox fileTextBox;
        private Button browseButton;
        private Button sendButton;
        private TextBox messagesTextBox;

        private System.ComponentModel.IContainer components = null;

        internal SelectFirmwareForm(OmniAPI api)
        {
            omniAPI = api;

            InitializeComponent();

            // The COM ports are those of the pods wired right now; a pod plugged in later needs
            // the form to be opened again.
            foreach (CompletePodData pod in omniAPI.GetWiredPodData())
                if (pod.ComPort != string.Empty)
                    comPortComboBox.Items.Add(pod.ComPort);
            // Pods with an empty COM port were skipped above. When no port is listed, nothing is
            // selected and Send for a pod is refused.
            if (comPortComboBox.Items.Count > 0)
                comPortComboBox.SelectedIndex = 0;
            // This raises SelectedIndexChanged, whose handler was attached in InitializeComponent.
            // With the Omni target selected, the handler disables the port box.
            targetComboBox.SelectedIndex = 0;

            omniAPI.FirmwareDataEvents += HandleFirmwareDataEvents;
        }

        private void HandleFirmwareDataEvents(string message)
        {
            // Each notification becomes one line of the log.
            AppendTextBox(messagesTextBox, message + Environment.NewLine);
        }

        private void targetComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only pod updates use a port, so the box is enabled for the Pod target alone.
            comPortComboBox.Enabled = (string)targetComboBox.SelectedItem == TargetPod;
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Firmware files (*.bin;*.hex;*.dfu)|*.bin;*.hex;*.dfu|All files (*.*)|*.*";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    fileTextBox.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// The engine reads the file itself and refuses the update in states where another
        /// transfer owns the device; that refusal is shown and nothing is sent.
        /// </summary>
        private void sendButton_Click(object sender, EventArgs e)
        {
            string fileName = fileTextBox.Text;
            // A blank or mistyped path stops here, before any engine call.
            if (!System.IO.File.Exists(fileName))
            {
                MessageBox.Show("Select an existing firmware file.", "Select Firmware");
                return;
            }

            try
            {
                switch ((string)targetComboBox.SelectedItem)
                {
                    case TargetOmni:
                        omniAPI.UpdateOmniTivaFirmware(fileName);
                        break;
                    case TargetOmniRadio:
                        omniAPI.UpdateOmniRadioFirmware(fileName);
                        break;
                    case TargetPod:
                        // With an empty port list nothing is ever selected, so SelectedItem is
                        // null.
                        if (comPortComboBox.SelectedItem == null)
                        {
                            MessageBox.Show("No wired pod is connected.", "Select Firmware");
                            return;
                        }
                        omniAPI.UpdatePodFirmware((string)comPortComboBox.SelectedItem, fileName);
                        break;
                }
                // Runs only after the update call returned without throwing. The early return for
                // a missing port and any caught exception both skip this log line.
                AppendTextBox(messagesTextBox, string.Format("Sending {0} to {1}{2}", fileName, targetComboBox.SelectedItem, Environment.NewLine));
            }
            catch (InvalidOperationException ex)
            {
                MessageBox.Show(ex.Message, "Select Firmware");
            }
        }

        private void SelectFirmwareForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removes the subscription so engine notifications stop reaching this form after it
            // closes.
            omniAPI.FirmwareDataEvents -= HandleFirmwareDataEvents;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The targets are added before the constructor selects one, and the last row takes all
        /// remaining height for the log, which spans the three columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainTableLayoutPanel = new TableLayoutPanel();
            this.targetLabel = new Label();
            this.targetComboBox = new ComboBox();
            this.comPortLabel = new Label();
            this.comPortComboBox = new ComboBox();
            this.fileLabel = new Label();
            this.fileTextBox = new TextBox();
            this.browseButton = new Button();
            this.sendButton = new Button();
            this.messagesTextBox = new TextBox();
            this.mainTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 3;
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.mainTableLayoutPanel.Controls.Add(this.targetLabel, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.targetComboBox, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(this.comPortLabel, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.comPortComboBox, 1, 1);
            this.mainTableLayoutPanel.Controls.Add(this.fileLabel, 0, 2);
            this.mainTableLayoutPanel.Controls.Add(this.fileTextBox, 1, 2);
            this.mainTableLayoutPanel.Controls.Add(this.browseButton, 2, 2);
            this.mainTableLayoutPanel.Controls.Add(this.sendButton, 2, 3);
            this.mainTableLayoutPanel.Controls.Add(this.messagesTextBox, 0, 4);
            this.mainTableLayoutPanel.SetColumnSpan(this.messagesTextBox, 3);
            this.mainTableLayoutPanel.Dock = DockStyle.Fill;
            this.mainTableLayoutPanel.RowCount = 5;
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            // 
            // labels
            // 
            this.targetLabel.Dock = DockStyle.Fill;
            this.targetLabel.Text = "Device";
            this.targetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.comPortLabel.Dock = DockStyle.Fill;
            this.comPortLabel.Text = "Pod COM Port";
            this.comPortLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.fileLabel.Dock = DockStyle.Fill;
            this.fileLabel.Text = "Firmware File";
            this.fileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // targetComboBox
            // 
            this.targetComboBox.Dock = DockStyle.Fill;
            this.targetComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.targetComboBox.Items.AddRange(new object[] { TargetOmni, TargetOmniRadio, TargetPod });
            this.targetComboBox.SelectedIndexChanged += new EventHandler(this.targetComboBox_SelectedIndexChanged);
            // 
            // comPortComboBox
            // 
            this.comPortComboBox.Dock = DockStyle.Fill;
            this.comPortComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            // 
            // fileTextBox
            // 
            this.fileTextBox.Dock = DockStyle.Fill;
            // 
            // browseButton
            // 
            this.browseButton.Dock = DockStyle.Fill;
            this.browseButton.Text = "Browse...";
            this.browseButton.Click += new EventHandler(this.browseButton_Click);
            // 
            // sendButton
            // 
            this.sendButton.Dock = DockStyle.Fill;
            this.sendButton.Text = "Send";
            this.sendButton.Click += new EventHandler(this.sendButton_Click);
            // 
            // messagesTextBox
            // 
            this.messagesTextBox.Dock = DockStyle.Fill;
            this.messagesTextBox.Multiline = true;
            this.messagesTextBox.ReadOnly = true;
            this.messagesTextBox.ScrollBars = ScrollBars.Vertical;
            // 
            // SelectFirmwareForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(560, 360);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Name = "SelectFirmwareForm";
            this.Text = "Select Firmware";
            this.FormClosing += new FormClosingEventHandler(this.SelectFirmwareForm_FormClosing);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
