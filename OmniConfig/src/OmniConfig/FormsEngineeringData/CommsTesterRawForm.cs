/*
 * Sends one message whose numeric type and byte payload are both typed by hand, to a thread picked
 * from OmniAPI's thread list. The click handler parses the type with PossiblyConvertFromHex and
 * the payload with PossiblyConvertFromLongHex. It stops with a message box at the first value that
 * fails to parse, and otherwise calls GenericMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using OmniEngine;
using OmniCommon.Messages;

namespace OmniConfig.FormsEngineeringData
{
    public partial class CommsTesterRawForm : CustomForm
    {
        private OmniAPI omniAPI;

        internal CommsTesterRawForm(OmniAPI api)
        {
            omniAPI = api;

            InitializeComponent();

            threadComboBox.Items.Clear();
            List<string> threadList = omniAPI.GetThreadList();
            foreach (string item in threadList)
                threadComboBox.Items.Add(item);
        }

        private void sendButton_Click(object sender, EventArgs e)
        {
            byte msgType;
            try
            {
                msgType = PossiblyConvertFromHex(msgTypeTextBox.Text);
            }
            catch
            {
                MessageBox.Show("Invalid msg type");
                return;
            }

            byte[] msg;
            try
            {
                msg = PossiblyConvertFromLongHex(payloadTextBox.Text);
            }
            catch
            {
                MessageBox.Show("Invalid payload");
                return;
            }

            string thread;
            try
            {
                thread = threadComboBox.Text;
            }
            catch
            {
                MessageBox.Show("Invalid thread");
                return;
            }

            // The pipe is always 0, as this form offers no pipe choice.
            omniAPI.GenericMessage(thread, msg, msgType, 0);
        }

        private byte PossiblyConvertFromHex(string input)
        {
            byte converted;
            try
            {
                converted = byte.Parse(input);
            }
            catch
            {
                if (input.StartsWith("0x"))
                    converted = Convert.ToByte(input.Substring(2, input.Length - 2), 16);
                else
                    throw new Exception();
            }
            return converted;
        }

        /// <summary>
        /// Empty text gives an empty payload. A single item longer than four characters that starts
        /// with "0x" is read as packed hex pairs, so "0x0A1B2C" gives {10, 27, 44}, and an odd
        /// digit count makes Substring throw, which is reported as an invalid payload. Shorter or
        /// comma-separated input such as "0xFF" or "1,0x02" is read item by item.
        /// </summary>
        private byte[] PossiblyConvertFromLongHex(string input)
        {
            if (input == string.Empty)
                return new byte[0];

            string[] items = input.Split(',');
            List<byte> msg = new List<byte>();
            if (items.Length == 1 && input.Length > 4 && input.StartsWith("0x"))
            {
                for (int i = 2; i < input.Length; i += 2)
                    msg.Add(Convert.ToByte(input.Substring(i, 2), 16));
                return msg.ToArray();
            }

            for (int i = 0; i < items.Length; i++)
                msg.Add(PossiblyConvertFromHex(items[i]));
            return msg.ToArray();
        }
    }
}
