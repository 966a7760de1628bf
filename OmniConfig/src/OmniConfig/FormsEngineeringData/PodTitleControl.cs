/*
 * Displays one pod as a clickable card whose group box caption is a localisable header followed by
 * the MAC address. Inside it show battery and signal icons with text values. Assigning PodData
 * sets the MAC caption and then pushes battery and RSSI values into the labels and picture boxes.
 * SetDisplayed switches the card between highlighted and dimmed styling and records the flag.
 * Clicks on the card or any of its children are all raised as the single Clicked event, with this
 * card as sender.
 */
using OmniEngine;
using System.Drawing;
using System.Windows.Forms;

namespace OmniConfig.FormsEngineeringData
{
    public partial class PodTitleControl : CustomPanel
    {
        private OmniEngine.CompletePodData _podData;
        private string _macAddress;
        private AdvancedInformationForm parent;
        private PreLoadedImages images;
        private bool __displayed = false;
        /// <summary>
        /// Caption prefix placed before the MAC address; ApplyLanguage replaces it.
        /// </summary>
        private string _macHeader = "MAC: ";

        internal PodTitleControl(AdvancedInformationForm parent_in, PreLoadedImages ims)
        {
            parent = parent_in;
            images = ims;
            InitializeComponent();
        }

        // Event for clicking on
        internal event System.EventHandler Clicked;

        /// <summary>
        /// percent is a fraction, shown times 100; for example, 0.5 is shown as "50 %" when known,
        /// otherwise as "N/A". An RSSI of int.MinValue means no reading and shows "N/A". Any
        /// exception is swallowed, leaving whatever was already updated in place.
        /// </summary>
        internal void SetBatteryStatus(bool isKnown, double percent, bool isCharging, int RSSI)
        {
            try
            {
                string s = isKnown ? string.Format("{0} %",percent*100.0) : "N/A";
                UpdateLabel(batteryLifeLabel, s);
                // The picture box images are assigned directly, not through the invoking helpers
                // the labels use.
                batteryPictureBox.Image = images.GetBatteryImage(isKnown, isCharging, percent);

                if (RSSI == int.MinValue)
                    UpdateLabel(signalStrengthLabel, "N/A");
                else
                    UpdateLabel(signalStrengthLabel,string.Format("{0} dB", RSSI));

                signalStrengthPictureBox.Image = images.GetRSSIImage(false, RSSI);
            }
            catch
            {

            }
        }

        internal void SetDisplayed(bool isDisplayed)
        {
            __displayed = isDisplayed;
            // Displayed cards get normal text, a darker background and bold; others get gray text,
            // the default background and regular weight.
            mainGroupBox.ForeColor = isDisplayed ? SystemColors.ControlText : SystemColors.GrayText;
            mainGroupBox.BackColor = isDisplayed ? SystemColors.ControlDark : SystemColors.Control;
            // Builds a new Font from the current one with only the style changed, so the family
            // and size are kept.
            mainGroupBox.Font = new Font(mainGroupBox.Font, isDisplayed ? FontStyle.Bold : FontStyle.Regular);
        }

        internal bool GetDisplayed()
        {
            return __displayed;
        }

        /// <summary>
        /// Wires every child to Child_Click, because a click on a child control does not raise the
        /// UserControl's own Click event.
        /// </summary>
        private void PodTitleCard_Load(object sender, System.EventArgs e)
        {
            mainTableLayoutPanel.Click += Child_Click;
            batteryPictureBox.Click += Child_Click;
            batteryLifeLabel.Click += Child_Click;
            signalStrengthPictureBox.Click += Child_Click;
            signalStrengthLabel.Click += Child_Click;
            mainGroupBox.Click += Child_Click;
            this.Click += Child_Click;
        }

        private void Child_Click(object sender, System.EventArgs e)
        {
            if (Clicked != null)
                Clicked(this,e);
        }

        /// <summary>
        /// The setter dereferences value, so assigning null throws; otherwise it refreshes both the
        /// caption and the battery and signal display.
        /// </summary>
        internal OmniEngine.CompletePodData PodData
        {
            get { return _podData; }
            set {
                _podData = value;
                MACAddress = _podData.MACAddress;
                SetBatteryStatus(_podData.BatteryLifeKnown, _podData.BatteryLife, _podData.BatteryCharging, _podData.RSSI);
            }
        }

        internal string MACAddress
        {
            get { return _macAddress; }
            set {
                _macAddress = value;
                mainGroupBox.Text = _macHeader + _macAddress;
             }
        }

        /// <summary>
        /// Before any MAC is set, _macAddress is null and the caption shows only the new header.
        /// </summary>
        internal void ApplyLanguage(string MACHeaderText)
        {
            _macHeader = string.Copy(MACHeaderText);
            mainGroupBox.Text = _macHeader + _macAddress;
        }
    }
}
