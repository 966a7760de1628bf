/*
 * Shows one device record as a single row: a group box titled with the MAC address and display
 * name, holding a five-column table with an assign button and the base address and selection
 * values. The constructor runs three steps in order: build the layout, fill the labels and cache
 * values from the data, then apply fonts. SetFonts must come after InitializeComponent because it
 * replaces the fonts set there. When the button is clicked, the cached values go to the AssignPods
 * callback, which the owner sets after construction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using OmniConfig.FormsEngineeringData;

namespace OmniConfig.FormsMediumUI
{
    class MediumAbbrAggControl : CustomPanel
    {
        /// <summary>
        /// Called by the button click with both cached base addresses, the parsed selection and the
        /// power level; while it is null, clicking does nothing.
        /// </summary>
        internal Action<string, string, int, OmniCommon.nrf_raft_tx_power_t> AssignPods;
        /// <summary>
        /// Set once during construction. The same list is used to add the mouse handlers and later
        /// to remove the mouse-down one, so both calls reach the same six controls.
        /// </summary>
        List<Control> Draggables;

        #region Class_variables to hold the information we need to assign Pods to a different pod group.
        string baseAddress0 = null;
        string baseAddress1 = null;
        int omniSelection = 0;
        OmniCommon.nrf_raft_tx_power_t powerLevel;
        #endregion

        private OmniGroupBox mainOmniGroupBox;
        private OmniTableLayoutPanel mainOmniTableLayoutPanel;
        private OmniButton assignPodsOmniButton;
        private OmniLabel baseAddressOmniLabel;
        private OmniLabel baseAddressDataOmniLabel;
        private OmniLabel omniSelectionOmniLabel;
        private OmniLabel omniSelectionDataOmniLabel;

        /// <summary>
        /// Fills the controls from the data and hooks up the drag and close events.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="mouseDown"></param>
        /// <param name="mouseUp"></param>
        /// <param name="mouseMove"></param>
        /// <param name="closeEvent"></param>
        private void InitializeOtherComponents(OmniEngine.OmniData data, 
            MouseEventHandler mouseDown, Action<object, MouseEventArgs> mouseUp, Action<object, MouseEventArgs> mouseMove, Action<object, PreviewKeyDownEventArgs> closeEvent)
        {
            mainOmniGroupBox.Text = data.MACAddress + "; " + data.DisplayName;
            baseAddressDataOmniLabel.Text = data.BaseAddress0 + "; " + data.BaseAddress1;
            omniSelectionDataOmniLabel.Text = data.OmniSelection;

            baseAddress0 = data.BaseAddress0;
            baseAddress1 = data.BaseAddress1;
            // int.Parse throws if OmniSelection is null or is not an integer string, and
            // construction then fails.
            omniSelection = int.Parse(data.OmniSelection);
            // The click handler reads these cached fields rather than the data object, so it sends
            // the values taken at construction.
            powerLevel = RaftUnivProtocolText.GetPowerEnum(data.OutputPower);

            this.Dock = DockStyle.Fill;
            // The lambda adapts the Action to the PreviewKeyDown event's handler type, which is
            // why a plain Action can be used as the close callback.
            assignPodsOmniButton.PreviewKeyDown += ((sender,e) => { closeEvent(sender,e); });

            Draggables = new List<Control>() { baseAddressDataOmniLabel, baseAddressOmniLabel, mainOmniGroupBox,
                mainOmniTableLayoutPanel, omniSelectionDataOmniLabel, omniSelectionOmniLabel };
            CustomPanel.SetMouseEventHandlers(Draggables, mouseDown, mouseUp, mouseMove);

        }

        private void SetFonts(OmniEngine.CommandLineEnables clens, OmniEngine.CustomFonts customFonts)
        {
            mainOmniGroupBox.Font = FormManager.OmniFont_TextMajor(clens, customFonts);
            assignPodsOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
            baseAddressOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            baseAddressDataOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            omniSelectionOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            omniSelectionDataOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
        }

        private System.ComponentModel.IContainer components = null;

        public MediumAbbrAggControl(OmniEngine.CustomFonts fonts, OmniEngine.CommandLineEnables clens, OmniEngine.OmniData data,
            MouseEventHandler mouseDown, Action<object, MouseEventArgs> mouseUp, Action<object, MouseEventArgs> mouseMove, Action<object, PreviewKeyDownEventArgs> closeEvent)
        {
            InitializeComponent();
            InitializeOtherComponents(data, mouseDown, mouseUp, mouseMove, closeEvent);
            SetFonts(clens, fonts);
        }
        private void podAssignOmniButton_Click(object sender, EventArgs e)
        {
            if (AssignPods != null)
            {
                AssignPods(baseAddress0, baseAddress1, omniSelection, powerLevel);
            }
        }

        /// <summary>
        /// Only the mouse-down handler can be removed, because it is the only one passed in as a
        /// delegate of the event's own type.
        /// </summary>
        internal void RemoveMouseDownEventHandler(MouseEventHandler mouseDown)
        {
            CustomPanel.RemoveMouseDownEventHandler(Draggables, mouseDown);
        }

        /// <summary>
        /// When called off the UI thread, Invoke re-enters this method on the UI thread and blocks
        /// until the button state is set.
        /// </summary>
        public void EnableControl(bool en)
        {
            if (InvokeRequired)
                Invoke(new Action<bool>(EnableControl), en);
            else
            {
                assignPodsOmniButton.Enabled = en;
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

        /// <summary>
        /// Widths for a 1000 px row: the absolute columns take 200+150+150, and the 500 px left
        /// over is split 65/35. That gives 325 px for the base address text and 175 px for the
        /// selection text, matching the sizes below.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainOmniGroupBox = new OmniGroupBox();
            this.mainOmniTableLayoutPanel = new OmniTableLayoutPanel();
            this.assignPodsOmniButton = new OmniButton();
            this.baseAddressOmniLabel = new OmniLabel();
            this.baseAddressDataOmniLabel = new OmniLabel();
            this.omniSelectionOmniLabel = new OmniLabel();
            this.omniSelectionDataOmniLabel = new OmniLabel();
            this.mainOmniGroupBox.SuspendLayout();
            this.mainOmniTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainOmniGroupBox
            // 
            this.mainOmniGroupBox.BackColor = Color.Transparent;
            this.mainOmniGroupBox.Controls.Add(this.mainOmniTableLayoutPanel);
            this.mainOmniGroupBox.Dock = DockStyle.Fill;
            this.mainOmniGroupBox.Font = new Font("Lato Black", 10F, FontStyle.Bold);
            this.mainOmniGroupBox.ForeColor = Color.FromArgb(142, 199, 59);
            this.mainOmniGroupBox.Location = new Point(0, 0);
            this.mainOmniGroupBox.Margin = new Padding(0);
            this.mainOmniGroupBox.Name = "mainOmniGroupBox";
            this.mainOmniGroupBox.Padding = new Padding(0);
            this.mainOmniGroupBox.Size = new Size(1000, 75);
            this.mainOmniGroupBox.TabIndex = 0;
            this.mainOmniGroupBox.TabStop = false;
            this.mainOmniGroupBox.Text = "MAC; Name";
            // 
            // mainOmniTableLayoutPanel
            // 
            this.mainOmniTableLayoutPanel.BackColor = Color.Transparent;
            this.mainOmniTableLayoutPanel.ColumnCount = 5;
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 65F));
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.mainOmniTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
            this.mainOmniTableLayoutPanel.Controls.Add(this.assignPodsOmniButton, 0, 0);
            this.mainOmniTableLayoutPanel.Controls.Add(this.baseAddressOmniLabel, 1, 0);
            this.mainOmniTableLayoutPanel.Controls.Add(this.baseAddressDataOmniLabel, 2, 0);
            this.mainOmniTableLayoutPanel.Controls.Add(this.omniSelectionOmniLabel, 3, 0);
            this.mainOmniTableLayoutPanel.Controls.Add(this.omniSelectionDataOmniLabel, 4, 0);
            this.mainOmniTableLayoutPanel.Dock = DockStyle.Fill;
            this.mainOmniTableLayoutPanel.Location = new Point(0, 20);
            this.mainOmniTableLayoutPanel.Margin = new Padding(0);
            this.mainOmniTableLayoutPanel.Name = "mainOmniTableLayoutPanel";
            this.mainOmniTableLayoutPanel.RowCount = 1;
            this.mainOmniTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.mainOmniTableLayoutPanel.Size = new Size(1000, 55);
            this.mainOmniTableLayoutPanel.TabIndex = 0;
            // 
            // assignPodsOmniButton
            // 
            this.assignPodsOmniButton.AutoSize = true;
            this.assignPodsOmniButton.BackColor = Color.Transparent;
            this.assignPodsOmniButton.Dock = DockStyle.Fill;
            this.assignPodsOmniButton.FlatStyle = FlatStyle.Flat;
            this.assignPodsOmniButton.Font = new Font("Lato Black", 10F, FontStyle.Bold);
            this.assignPodsOmniButton.ForeColor = Color.FromArgb(142, 199, 59);
            this.assignPodsOmniButton.Location = new Point(4, 4);
            this.assignPodsOmniButton.Margin = new Padding(4);
            this.assignPodsOmniButton.Name = "assignPodsOmniButton";
            this.assignPodsOmniButton.Size = new Size(192, 47);
            this.assignPodsOmniButton.TabIndex = 0;
            this.assignPodsOmniButton.Text = "Assign Pods";
            this.assignPodsOmniButton.TextAlign = ContentAlignment.MiddleCenter;
            this.assignPodsOmniButton.Click += new EventHandler(this.podAssignOmniButton_Click);
            // 
            // baseAddressOmniLabel
            // 
            this.baseAddressOmniLabel.AutoSize = true;
            this.baseAddressOmniLabel.BackColor = Color.Transparent;
            this.baseAddressOmniLabel.Dock = DockStyle.Fill;
            this.baseAddressOmniLabel.Font = new Font("Lato", 10F);
            this.baseAddressOmniLabel.ForeColor = Color.FromArgb(142, 199, 59);
            this.baseAddressOmniLabel.Location = new Point(200, 0);
            this.baseAddressOmniLabel.Margin = new Padding(0);
            this.baseAddressOmniLabel.Name = "baseAddressOmniLabel";
            this.baseAddressOmniLabel.Size = new Size(150, 55);
            this.baseAddressOmniLabel.TabIndex = 1;
            this.baseAddressOmniLabel.Text = "Base Address:";
            this.baseAddressOmniLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // baseAddressDataOmniLabel
            // 
            this.baseAddressDataOmniLabel.AutoSize = true;
            this.baseAddressDataOmniLabel.BackColor = Color.Transparent;
            this.baseAddressDataOmniLabel.Dock = DockStyle.Fill;
            this.baseAddressDataOmniLabel.Font = new Font("Lato", 10F);
            this.baseAddressDataOmniLabel.ForeColor = Color.FromArgb(142, 199, 59);
            this.baseAddressDataOmniLabel.Location = new Point(350, 0);
            this.baseAddressDataOmniLabel.Margin = new Padding(0);
            this.baseAddressDataOmniLabel.Name = "baseAddressDataOmniLabel";
            this.baseAddressDataOmniLabel.Size = new Size(325, 55);
            this.baseAddressDataOmniLabel.TabIndex = 2;
            this.baseAddressDataOmniLabel.Text = "00.11.22.33; 44.55.66.77";
            this.baseAddressDataOmniLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // omniSelectionOmniLabel
            // 
            this.omniSelectionOmniLabel.AutoSize = true;
            this.omniSelectionOmniLabel.BackColor = Color.Transparent;
            this.omniSelectionOmniLabel.Dock = DockStyle.Fill;
            this.omniSelectionOmniLabel.Font = new Font("Lato", 10F);
            this.omniSelectionOmniLabel.ForeColor = Color.FromArgb(142, 199, 59);
            this.omniSelectionOmniLabel.Location = new Point(675, 0);
            this.omniSelectionOmniLabel.Margin = new Padding(0);
            this.omniSelectionOmniLabel.Name = "omniSelectionOmniLabel";
            this.omniSelectionOmniLabel.Size = new Size(150, 55);
            this.omniSelectionOmniLabel.TabIndex = 3;
            this.omniSelectionOmniLabel.Text = "Omni Selection:";
            this.omniSelectionOmniLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // omniSelectionDataOmniLabel
            // 
            this.omniSelectionDataOmniLabel.AutoSize = true;
            this.omniSelectionDataOmniLabel.BackColor = Color.Transparent;
            this.omniSelectionDataOmniLabel.Dock = DockStyle.Fill;
            this.omniSelectionDataOmniLabel.Font = new Font("Lato", 10F);
            this.omniSelectionDataOmniLabel.ForeColor = Color.FromArgb(142, 199, 59);
            this.omniSelectionDataOmniLabel.Location = new Point(825, 0);
            this.omniSelectionDataOmniLabel.Margin = new Padding(0);
            this.omniSelectionDataOmniLabel.Name = "omniSelectionDataOmniLabel";
            this.omniSelectionDataOmniLabel.Size = new Size(175, 55);
            this.omniSelectionDataOmniLabel.TabIndex = 4;
            this.omniSelectionDataOmniLabel.Text = "123456789";
            this.omniSelectionDataOmniLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // MediumAbbrAggControl
            // 
            this.AutoScaleDimensions = new SizeF(120F, 120F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.mainOmniGroupBox);
            this.DoubleBuffered = true;
            this.Name = "MediumAbbrAggControl";
            this.Size = new Size(1000, 75);
            this.mainOmniGroupBox.ResumeLayout(false);
            this.mainOmniTableLayoutPanel.ResumeLayout(false);
            this.mainOmniTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
