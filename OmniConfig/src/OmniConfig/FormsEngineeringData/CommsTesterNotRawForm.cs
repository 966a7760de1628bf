/*
 * Lets an engineer build one message for the device link and send it through OmniAPI, choosing the
 * message type by enum name, the target thread and a pipe number. The constructor fills the three
 * pickers, and the Send click turns the typed payload into bytes by a rule chosen per message
 * type. The two streaming types are handed to a BackgroundWorker that calls the dedicated OmniAPI
 * setters. Every other type goes through GenericMessage on the UI thread with its numeric type and
 * the pipe.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using OmniEngine;
using OmniCommon.Messages;
using OmniCommon;
using System.ComponentModel;

namespace OmniConfig.FormsEngineeringData
{
    public partial class CommsTesterNotRawForm : CustomForm
    {
        private OmniAPI omniAPI;

        /// <summary>
        /// The API is stored before the thread list is read from it, and the pickers are filled
        /// only after InitializeComponent has created the combo boxes.
        /// </summary>
        internal CommsTesterNotRawForm(OmniAPI api)
        {
            omniAPI = api;

            InitializeComponent();

            threadComboBox.Items.Clear();
            List<string> threadList = omniAPI.GetThreadList();
            foreach (string item in threadList)
                threadComboBox.Items.Add(item);

            // The list shows enum member names, so the click handler can turn the chosen text back
            // into the enum with Enum.Parse.
            msgTypeComboBox.DataSource = Enum.GetNames(typeof(MessageTypes));

            List<string> pipeList = new List<string>();
            // Offers pipes 0 through 16, seventeen entries in all.
            for (int i = 0; i < 17; i++)
                pipeList.Add(i.ToString());
            pipeComboBox.Items.Clear();
            pipeComboBox.Items.AddRange(pipeList.ToArray());
        }

        private void sendButton_Click(object sender, EventArgs e)
        {
            MessageTypes msgType;
            byte msgTypeNum;
            try
            {
                // Enum.Parse throws for text that matches no member name, including empty text,
                // and the number sent is the enum value cast to a byte.
                msgType = (MessageTypes)Enum.Parse(typeof(MessageTypes), msgTypeComboBox.Text);
                msgTypeNum = (byte)msgType;
            }
            catch
            {
                MessageBox.Show("Invalid msg type");
                return;
            }

            byte[] msg;
            try
            {
                // Both serial-number types take exactly 16 characters, sent as their ASCII bytes;
                // any other length throws and is reported as an invalid payload.
                if (msgType == MessageTypes.SetOmniSerialNumber)
                {
                    string val = payloadTextBox.Text;
                    if (val.Length != 16) throw new Exception();
                    msg = Encoding.ASCII.GetBytes(val);
                }
                else if (msgType == MessageTypes.SetAggSerialNumber)
                {
                    string val = payloadTextBox.Text;
                    if (val.Length != 16) throw new Exception();
                    msg = Encoding.ASCII.GetBytes(val);
                }
                else if (msgType == MessageTypes.SetSenstivity)
                {
                    // The float is parsed with the current culture and sent as the four bytes
                    // BitConverter produces in the machine's byte order, so "1.5" becomes 00 00 C0
                    // 3F on a little-endian machine.
                    msg = BitConverter.GetBytes(float.Parse(payloadTextBox.Text));
                }
                else if (payloadTextBox.Text == string.Empty)
                {
                    msg = new byte[0];
                }
                else
                {
                    // Any other type takes a comma list of bytes, each in decimal or 0x-prefixed
                    // hex, so "10,0x1F" becomes {10, 31}; one bad item rejects the whole payload.
                    string[] items = payloadTextBox.Text.Split(',');
                    msg = new byte[items.Length];
                    for (int i = 0; i < items.Length; i++)
                        msg[i] = PossiblyConvertFromHex(items[i]);
                }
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

            int pipe;
            try
            {
                // A blank or non-numeric pipe falls back to pipe 0 and does not stop the send.
                pipe = int.Parse(pipeComboBox.Text);
            }
            catch
            {
                pipe = 0;
            }

            //Threading requirement, this thread will become blocked
            BackgroundWorker worker = new BackgroundWorker();
            if (msgType == MessageTypes.SetMotionData)
            {
                // Motion streaming uses only the first byte, so an empty payload is refused here
                // before msg[0] is read.
                if (msg.Length == 0)
                {
                    MessageBox.Show("Invalid payload");
                    return;
                }
                worker.DoWork += new DoWorkEventHandler(SetStreamingMotionData);
                worker.RunWorkerAsync(msg[0]);
            }
            else if (msgType == MessageTypes.SetRawData)
            {
                worker.DoWork += new DoWorkEventHandler(SetStreamingRawData);
                // Raw streaming passes the whole array to the worker, even an empty one.
                worker.RunWorkerAsync(msg);
            }
            else
                omniAPI.GenericMessage(thread, msg, msgTypeNum, pipe);
        }

        private void SetStreamingMotionData(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; the argument is the boxed byte from msg[0], so the
            // unboxing cast has to stay a byte cast.
            byte sel = (byte)e.Argument;
            omniAPI.SetStreamingMotionData(new MotionDataSelection(sel));
        }

        private void SetStreamingRawData(object sender, DoWorkEventArgs e)
        {
            byte[] sel = (byte[])e.Argument;
            omniAPI.SetStreamingRawData(new RawDataSelection(sel));
        }

        /// <summary>
        /// Reads the text as decimal first and, only if that fails, as hex after a lowercase "0x"
        /// prefix: "255" and "0xFF" both give 255, while "256" or "FF" throw and the caller shows
        /// an error.
        /// </summary>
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
    }
}
