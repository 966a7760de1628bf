/*
 * A borderless status window shows a fixed, localized "Updating" title and the localized name of
 * the device being updated. The constructor builds the controls, applies fonts chosen by
 * FormManager, loads localized strings and then copies the title into its label. SetMessageText
 * can be called before the form has loaded; in that case it only records the device, and the Load
 * handler shows it once the controls are ready. Calls from other threads are passed to the UI
 * thread with Invoke. When the form is shown with an owner, it centres itself over that owner.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using OmniEngine;

namespace OmniConfig
{
    namespace FormsMediumUI {
        class MediumAutomaticFirmwareUpdateForm : CustomForm {
            #region Fonts Setup
            /// <summary>
            /// Replaces the designer's fixed Lato fonts with fonts that FormManager picks from the
            /// command-line enables and the custom font set.
            /// </summary>
            private void SetFonts(CommandLineEnables clens, CustomFonts customFonts) {
                titleOmniLabel.Font = FormManager.OmniFont_Title(clens, customFonts);
                messageOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            }
            #endregion
            #region Localization Setup
            /// <summary>
            /// These English defaults stay in use only until InitializeLocalization replaces each
            /// one with the string for its FirmwareUpdates key.
            /// </summary>
            string TitleText = "Updating";

            string Device_Omni = "Omni";
            string Device_OmniRadio = "Omni Radio";
            string Device_OmniRadioSettings = "Omni Radio Settings";
            string Device_Pod1 = "Pod 1";
            string Device_Pod1RadioSettings = "Pod 1 Radio Settings";
            string Device_Pod2 = "Pod 2";
            string Device_Pod2RadioSettings = "Pod 2 Radio Settings";
            string Device_OmniConnect = "Omni Connect";

            private void InitializeLocalization(LocalizationManager localization) {
                TitleText = localization.GetString("FirmwareUpdates.Button.Updating");

                Device_Omni = localization.GetString("FirmwareUpdates.Device.Omni");
                Device_OmniRadio = localization.GetString("FirmwareUpdates.Device.OmniRadio");
                Device_OmniRadioSettings = localization.GetString("FirmwareUpdates.Device.OmniRadioSettings");
                Device_Pod1 = localization.GetString("FirmwareUpdates.Device.Pod1");
                Device_Pod1RadioSettings = localization.GetString("FirmwareUpdates.Device.Pod1RadioSettings");
                Device_Pod2 = localization.GetString("FirmwareUpdates.Device.Pod2");
                Device_Pod2RadioSettings = localization.GetString("FirmwareUpdates.Device.Pod2RadioSettings");
                Device_OmniConnect = localization.GetString("FirmwareUpdates.Device.OmniConnect");
            }
            #endregion
            #region Other Initialization After Language and Localization
            /// <summary>
            /// Call after setting language and localization, XML languages are not setup, 
            /// read in and updated, at this point, so any element using XML (i.e. OmniLabel, etc.)
            /// would not have been initialized yet.
            /// </summary>
            private void InitializeOtherComponents() {
                titleOmniLabel.Text = TitleText;
            }
            #endregion
            #region Construction and Dispose
            /// <summary>
            /// The order matters: InitializeComponent must create the labels before SetFonts sets
            /// their fonts, and localization must load before InitializeOtherComponents copies
            /// TitleText into the title label.
            /// </summary>
            internal MediumAutomaticFirmwareUpdateForm(CustomFonts fonts, CommandLineEnables clens, LocalizationManager localization) {
                InitializeComponent();

                SetFonts(clens, fonts);
                InitializeLocalization(localization);
                InitializeOtherComponents();
            }
            #endregion
            #region Instance Members
            /// <summary>
            /// Holds the device passed to SetMessageText before Load runs. It defaults to Omni, so
            /// the form shows the Omni name if no device was set before loading.
            /// </summary>
            FW_ChartRow CurrentDevice = FW_ChartRow.Omni;

            /// <summary>
            /// Stays false until the Load handler runs. While it is false, SetMessageText only
            /// stores the device and touches neither the labels nor Invoke.
            /// </summary>
            bool initialized = false;
            internal void SetMessageText(FW_ChartRow device) {
                if (!initialized) {
                    CurrentDevice = device;
                    return;
                }
                // When the caller is not on the UI thread, Invoke runs this same method there with
                // the same device and blocks until it finishes. By then initialized is already
                // true, so that call takes the else branch.
                if (this.InvokeRequired) {
                    this.Invoke(new Action<FW_ChartRow>(SetMessageText), new object[] { device });
                } else {
                    // A device value with no matching case leaves the label unchanged, so it keeps
                    // the previous name or the designer text "Sample Text".
                    switch (device) {
                        case FW_ChartRow.Omni:
                            messageOmniLabel.Text = Device_Omni;
                            break;
                        case FW_ChartRow.OmniRadio:
                            messageOmniLabel.Text = Device_OmniRadio;
                            break;
                        case FW_ChartRow.OmniRadioSettings:
                            messageOmniLabel.Text = Device_OmniRadioSettings;
                            break;
                        case FW_ChartRow.Pod1:
                            messageOmniLabel.Text = Device_Pod1;
                            break;
                        case FW_ChartRow.Pod1RadioSettings:
                            messageOmniLabel.Text = Device_Pod1RadioSettings;
                            break;
                        case FW_ChartRow.Pod2:
                            messageOmniLabel.Text = Device_Pod2;
                            break;
                        case FW_ChartRow.Pod2RadioSettings:
                            messageOmniLabel.Text = Device_Pod2RadioSettings;
                            break;
                        case FW_ChartRow.OmniConnect:
                            messageOmniLabel.Text = Device_OmniConnect;
                            break;
                    }
                }
            }

            /// <summary>
            /// The flag is set before the replay so that SetMessageText displays the stored device
            /// instead of storing it again.
            /// </summary>
            private void MediumAutomaticFirmwareUpdateForm_Load(object sender, EventArgs e) {
                initialized = true;
                SetMessageText(CurrentDevice);
            }

            protected override void OnShown(EventArgs e) {
                base.OnShown(e);
                if (Owner != null) {
                    // With offset at 0, the form is centred exactly. For example, an owner with
                    // Left 100 and Width 800 and this form's width of 391 give x = 100 + 400 - 195
                    // = 305, using integer division.
                    int offset = 0;
                    Point locationNew = new Point(Owner.Left + (Owner.Width / 2) - (this.Width / 2) + offset, Owner.Top + (Owner.Height / 2) - (this.Height / 2) + offset);
                    this.Location = locationNew;
                }
            }
            #endregion
            /// <summary>
            /// Releases the designer container when disposing is true, then lets the base form
            /// release its own resources.
            /// </summary>
            protected override void Dispose(bool disposing) {
                if (disposing && (components != null)) {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            #region Windows Form Designer generated code

            /// <summary>
            /// InitializeComponent never assigns this field, so the null check in Dispose skips it.
            /// </summary>
            private System.ComponentModel.IContainer components = null;

            /// <summary>
            /// Required method for Designer suppor - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent() {
            this.mainTableLayoutPanel = new OmniConfig.OmniTableLayoutPanel();
            this.titleOmniLabel = new OmniConfig.OmniLabel();
            this.messageOmniLabel = new OmniConfig.OmniLabel();
            this.mainOmniBorderedPanel = new OmniConfig.OmniBorderedPanel();
            this.mainTableLayoutPanel.SuspendLayout();
            this.mainOmniBorderedPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.mainTableLayoutPanel.ColumnCount = 3;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.Controls.Add(this.titleOmniLabel, 1, 1);
            this.mainTableLayoutPanel.Controls.Add(this.messageOmniLabel, 1, 2);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 4;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(391, 111);
            this.mainTableLayoutPanel.TabIndex = 6;
            // 
            // titleOmniLabel
            // 
            this.titleOmniLabel.AutoSize = true;
            this.titleOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.titleOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titleOmniLabel.Font = new System.Drawing.Font("Lato", 12F, System.Drawing.FontStyle.Bold);
            this.titleOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.titleOmniLabel.Location = new System.Drawing.Point(20, 20);
            this.titleOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.titleOmniLabel.Name = "titleOmniLabel";
            this.titleOmniLabel.Size = new System.Drawing.Size(351, 40);
            this.titleOmniLabel.TabIndex = 7;
            this.titleOmniLabel.Text = "Updating";
            this.titleOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // messageOmniLabel
            // 
            this.messageOmniLabel.AutoSize = true;
            this.messageOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.messageOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.messageOmniLabel.Font = new System.Drawing.Font("Lato", 9F);
            this.messageOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.messageOmniLabel.Location = new System.Drawing.Point(20, 60);
            this.messageOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.messageOmniLabel.Name = "messageOmniLabel";
            this.messageOmniLabel.Size = new System.Drawing.Size(351, 31);
            this.messageOmniLabel.TabIndex = 1;
            this.messageOmniLabel.Text = "Sample Text";
            this.messageOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mainOmniBorderedPanel
            // 
            this.mainOmniBorderedPanel.BackColor = System.Drawing.Color.Transparent;
            this.mainOmniBorderedPanel.Controls.Add(this.mainTableLayoutPanel);
            this.mainOmniBorderedPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainOmniBorderedPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.mainOmniBorderedPanel.Location = new System.Drawing.Point(0, 0);
            this.mainOmniBorderedPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainOmniBorderedPanel.Name = "mainOmniBorderedPanel";
            this.mainOmniBorderedPanel.Size = new System.Drawing.Size(391, 111);
            this.mainOmniBorderedPanel.TabIndex = 7;
            // 
            // MediumAutomaticFirmwareUpdateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(391, 111);
            this.Controls.Add(this.mainOmniBorderedPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MediumAutomaticFirmwareUpdateForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Omni Connect - About";
            this.Load += new System.EventHandler(this.MediumAutomaticFirmwareUpdateForm_Load);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.mainOmniBorderedPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private OmniTableLayoutPanel mainTableLayoutPanel;
        private OmniLabel messageOmniLabel;
        private OmniBorderedPanel mainOmniBorderedPanel;
        private OmniLabel titleOmniLabel;
        #endregion
        }
    }
}
