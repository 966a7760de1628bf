/*
 * Sends the engine's two FCC test commands. The Enable button calls FCCTestEnable, and Set Test
 * Mode passes the selected modulation type, test pattern, channel and power level to FCCTestMode.
 * Both combo boxes are filled from their enums' values, so the selected items cast straight back
 * to those enums. An InvalidOperationException from either call is shown in a message box. No
 * other exception is caught here.
 */
using System;
using System.Windows.Forms;
using OmniCommon;
using OmniCommon.Messages;
using OmniEngine;

namespace OmniConfig.FormsEngineeringData
{
    /// <summary>
    /// Engineering tool for FCC compliance testing of a wired Omni: first enable the test
    /// commands, then put the radio into a test mode with the chosen modulation, pattern,
    /// frequency channel and power level.
    /// </summary>
    public class FCCTestForm : CustomForm
    {
        private OmniAPI omniAPI;

        private TableLayoutPanel mainTableLayoutPanel;
        private Button enableButton;
        private Label modulationTypeLabel;
        private ComboBox modulationTypeComboBox;
        private Label testPatternLabel;
        private ComboBox testPatternComboBox;
        private Label frequencyChannelLabel;
        private NumericUpDown frequencyChannelNumericUpDown;
        private Label powerLevelLabel;
        private NumericUpDown powerLevelNumericUpDown;
        private Button setTestModeButton;

        private System.ComponentModel.IContainer components = null;

        internal FCCTestForm(OmniAPI api)
        {
            omniAPI = api;

            InitializeComponent();

            foreach (object value in Enum.GetValues(typeof(ModulationType)))
                modulationTypeComboBox.Items.Add(value);
            foreach (object value in Enum.GetValues(typeof(TestPattern)))
                testPatternComboBox.Items.Add(value);
            // Selecting the first value of each list means SelectedItem is already set when Set
            // Test Mode casts it. The lists are DropDownList boxes, so the user can pick a listed
            // value but cannot clear it.
            modulationTypeComboBox.SelectedIndex = 0;
            testPatternComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// The engine refuses both commands unless the Omni is connected; the refusal is shown.
        /// </summary>
        private void enableButton_Click(object sender, EventArgs e)
        {
            try
            {
                omniAPI.FCCTestEnable();
            }
            catch (InvalidOperationException ex)
            {
                MessageBox.Show(ex.Message, "FCC Testing");
            }
        }

        private void setTestModeButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The numeric boxes hold decimals, and the int casts drop any fraction. Their
                // ranges bound what is sent: channel 0 to 125 and power 0 to 255, since the
                // default Minimum is 0.
                omniAPI.FCCTestMode((ModulationType)modulationTypeComboBox.SelectedItem, (TestPattern)testPatternComboBox.SelectedItem,
                    (int)frequencyChannelNumericUpDown.Value, (int)powerLevelNumericUpDown.Value);
            }
            catch (InvalidOperationException ex)
            {
                MessageBox.Show(ex.Message, "FCC Testing");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainTableLayoutPanel = new TableLayoutPanel();
            this.enableButton = new Button();
            this.modulationTypeLabel = new Label();
            this.modulationTypeComboBox = new ComboBox();
            this.testPatternLabel = new Label();
            this.testPatternComboBox = new ComboBox();
            this.frequencyChannelLabel = new Label();
            this.frequencyChannelNumericUpDown = new NumericUpDown();
            this.powerLevelLabel = new Label();
            this.powerLevelNumericUpDown = new NumericUpDown();
            this.setTestModeButton = new Button();
            this.mainTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 2;
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Controls.Add(this.enableButton, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(this.modulationTypeLabel, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.modulationTypeComboBox, 1, 1);
            this.mainTableLayoutPanel.Controls.Add(this.testPatternLabel, 0, 2);
            this.mainTableLayoutPanel.Controls.Add(this.testPatternComboBox, 1, 2);
            this.mainTableLayoutPanel.Controls.Add(this.frequencyChannelLabel, 0, 3);
            this.mainTableLayoutPanel.Controls.Add(this.frequencyChannelNumericUpDown, 1, 3);
            this.mainTableLayoutPanel.Controls.Add(this.powerLevelLabel, 0, 4);
            this.mainTableLayoutPanel.Controls.Add(this.powerLevelNumericUpDown, 1, 4);
            this.mainTableLayoutPanel.Controls.Add(this.setTestModeButton, 1, 5);
            this.mainTableLayoutPanel.Dock = DockStyle.Fill;
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 6;
            for (int i = 0; i < 6; i++)
                this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / 6));
            // 
            // enableButton
            // 
            this.enableButton.Dock = DockStyle.Fill;
            this.enableButton.Text = "Enable FCC Test";
            this.enableButton.Click += new EventHandler(this.enableButton_Click);
            // 
            // labels
            // 
            this.modulationTypeLabel.Dock = DockStyle.Fill;
            this.modulationTypeLabel.Text = "Modulation Type";
            this.modulationTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.testPatternLabel.Dock = DockStyle.Fill;
            this.testPatternLabel.Text = "Test Pattern";
            this.testPatternLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.frequencyChannelLabel.Dock = DockStyle.Fill;
            this.frequencyChannelLabel.Text = "Frequency Channel";
            this.frequencyChannelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.powerLevelLabel.Dock = DockStyle.Fill;
            this.powerLevelLabel.Text = "Power Level";
            this.powerLevelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // combo boxes
            // 
            this.modulationTypeComboBox.Dock = DockStyle.Fill;
            this.modulationTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.testPatternComboBox.Dock = DockStyle.Fill;
            this.testPatternComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            // 
            // frequencyChannelNumericUpDown: radio channels 0 to 125 (2400 to 2525 MHz)
            // 
            this.frequencyChannelNumericUpDown.Dock = DockStyle.Fill;
            this.frequencyChannelNumericUpDown.Maximum = 125;
            // 
            // powerLevelNumericUpDown
            // 
            this.powerLevelNumericUpDown.Dock = DockStyle.Fill;
            this.powerLevelNumericUpDown.Maximum = 255;
            // 
            // setTestModeButton
            // 
            this.setTestModeButton.Dock = DockStyle.Fill;
            this.setTestModeButton.Text = "Set Test Mode";
            this.setTestModeButton.Click += new EventHandler(this.setTestModeButton_Click);
            // 
            // FCCTestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(420, 240);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Name = "FCCTestForm";
            this.Text = "FCC Testing";
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
