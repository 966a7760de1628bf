/*
 * Provides a base UserControl whose protected helpers let derived panels update child controls
 * from any thread. Each instance helper checks InvokeRequired on the target control, or on the
 * panel itself for the panel-wide ones, and if needed re-enters itself on that control's UI thread
 * through Invoke and then returns. Invoke is synchronous, so a background caller blocks until the
 * update has run. Most helpers compare the current value first and skip the assignment when it
 * already matches. Two static helpers attach mouse handlers to a list of controls and remove them
 * again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace OmniConfig
{
    public class CustomPanel : UserControl
    {
        /// <summary>
        /// Container created in InitializeComponent and disposed in Dispose; it stays empty unless
        /// a derived class adds components to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public CustomPanel()
        {
            InitializeComponent();

        }

        protected void UpdateLabel(Label lbl, string text)
        {
            // Off the UI thread, the call is marshalled to the label's own thread, and the early
            // return keeps the body from also running on the calling thread.
            if (lbl.InvokeRequired)
            {
                lbl.Invoke(new Action<Label, string>(UpdateLabel), new object[] { lbl, text });
                return;
            }
            // Leaving an unchanged value unassigned means no change is made and no change events
            // are raised for it.
            if (lbl.Text != text)
                lbl.Text = text;
        }

        protected void UpdateTextBox(TextBox tb, string text)
        {
            if (tb.InvokeRequired)
            {
                tb.Invoke(new Action<TextBox, string>(UpdateTextBox), new object[] { tb, text });
                return;
            }
            if (tb.Text != text)
                tb.Text = text;
        }

        /// <summary>
        /// Pairs entries by index, so strs must hold at least as many items as tbs or indexing
        /// throws; extra strings are ignored.
        /// </summary>
        protected void UpdateTextBoxes(System.Collections.Generic.List<TextBox> tbs, System.Collections.Generic.List<string> strs)
        {
            // Uses the panel's own thread check, which assumes every box in tbs lives on the
            // panel's UI thread.
            if (InvokeRequired)
            {
                Invoke(new Action<System.Collections.Generic.List<TextBox>, System.Collections.Generic.List<string>>(UpdateTextBoxes), new object[] { tbs, strs });
                return;
            }
            for (int i = 0; i < tbs.Count; i++)
                if (tbs[i].Text != strs[i])
                    tbs[i].Text = strs[i];
        }

        protected void AppendTextBox(TextBox tb, string text)
        {
            if (tb.InvokeRequired)
            {
                tb.Invoke(new Action<TextBox, string>(AppendTextBox), new object[] { tb, text });
                return;
            }
            // Appends instead of replacing, so there is no equality check and every call adds
            // text.
            tb.AppendText(text);
        }

        protected void AppendRichTextBox(RichTextBox rtb, string text)
        {
            if (rtb.InvokeRequired)
            {
                rtb.Invoke(new Action<RichTextBox, string>(AppendRichTextBox), new object[] { rtb, text });
                return;
            }
            rtb.AppendText(text);
        }

        protected void UpdateComboBox(ComboBox cb, string text)
        {
            if (cb.InvokeRequired)
            {
                cb.Invoke(new Action<ComboBox, string>(UpdateComboBox), new object[] { cb, text });
                return;
            }
            if (cb.Text != text)
                cb.Text = text;
        }

        /// <summary>
        /// The overload is picked by the argument type: an int selects by position, while a string
        /// sets the combo's Text.
        /// </summary>
        protected void UpdateComboBox(ComboBox cb, int index)
        {
            if (cb.InvokeRequired)
            {
                cb.Invoke(new Action<ComboBox, int>(UpdateComboBox), new object[] { cb, index });
                return;
            }
            if (cb.SelectedIndex != index)
                cb.SelectedIndex = index;
        }

        /// <summary>
        /// Rebuilds the item list only when its contents or order differ, which keeps the current
        /// selection whenever the list is unchanged.
        /// </summary>
        protected void UpdateComboBoxList(ComboBox cb, System.Collections.Generic.List<string> options)
        {
            if (cb.InvokeRequired)
            {
                cb.Invoke(new Action<ComboBox, System.Collections.Generic.List<string>>(UpdateComboBoxList), new object[] { cb, options });
                return;
            }
            // Cast<string> throws if any existing item is not a string, so this helper only suits
            // combos filled with strings.
            var old = cb.Items.Cast<string>().ToList();
            if (DidListChange(old, options))
            {
                cb.Items.Clear();
                cb.Items.AddRange(options.ToArray());
            }
        }

        /// <summary>
        /// Compares the two lists by position with ordinal string equality; for example, ["A","B"]
        /// and ["A","C"] differ at index 1 and give true, while equal lengths with equal entries
        /// give false.
        /// </summary>
        private static bool DidListChange(System.Collections.Generic.List<string> oldList, System.Collections.Generic.List<string> newList)
        {
            // A null list on either side counts as a change, so the caller rebuilds.
            if (oldList == null || newList == null)
                return true;
            if (oldList.Count != newList.Count)
                return true;
            for (int i = 0; i < oldList.Count; i++)
                if (oldList[i] != newList[i])
                    return true;
            return false;
        }

        protected void UpdateNumericUpDown(NumericUpDown nud, string number)
        {
            if (nud.InvokeRequired)
            {
                nud.Invoke(new Action<NumericUpDown, string>(UpdateNumericUpDown), new object[] { nud, number });
                return;
            }
            int num;
            // Text that does not parse as an int, such as "", "2.5" or null, resets the control to
            // 1. NumericUpDown throws when Value is set outside Minimum to Maximum, so both num
            // and 1 must fall in that range.
            if (int.TryParse(number, out num))
            {
                if (nud.Value != num)
                    nud.Value = num;
            }
            else if (nud.Value != 1)
            {
                nud.Value = 1;
            }
        }

        protected void UpdateCheckBox(CheckBox cb, bool setting)
        {
            if (cb.InvokeRequired)
            {
                cb.Invoke(new Action<CheckBox, bool>(UpdateCheckBox), new object[] { cb, setting });
                return;
            }
            if (cb.Checked != setting)
                cb.Checked = setting;
        }

        protected void UpdateButtonText(Button bt, string text)
        {
            if (bt.InvokeRequired)
            {
                bt.Invoke(new Action<Button, string>(UpdateButtonText), new object[] { bt, text });
                return;
            }
            if (bt.Text != text)
                bt.Text = text;
        }

        protected void UpdateHeight(int height)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<int>(UpdateHeight), new object[] { height });
                return;
            }
            // Height is the panel's own height, which lets a derived panel resize itself after
            // showing or hiding content.
            if (Height != height)
                Height = height;
        }

        protected void EnableControl(Control c, bool en)
        {
            if (c.InvokeRequired)
            {
                c.Invoke(new Action<Control, bool>(EnableControl), new object[] { c, en });
                return;
            }
            if (c.Enabled != en)
                c.Enabled = en;
        }

        protected void VisableControl(Control c, bool en)
        {
            if (c.InvokeRequired)
            {
                c.Invoke(new Action<Control, bool>(VisableControl), new object[] { c, en });
                return;
            }
            if (c.Visible != en)
                c.Visible = en;
        }

        protected void UpdateImage(PictureBox box, Image image)
        {
            if (box.InvokeRequired)
            {
                box.Invoke(new Action<PictureBox, Image>(UpdateImage), new object[] { box, image });
                return;
            }
            // Compares Image instances by reference, so a different Image object holding the same
            // picture is still assigned.
            if (box.Image != image)
                box.Image = image;
        }

        protected void SetTabStop(bool en)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<bool>(SetTabStop), new object[] { en });
                return;
            }
            if (TabStop != en)
                TabStop = en;
        }

        protected void UpdateAlignment(Label lbl, ContentAlignment alignment)
        {
            // Unlike most helpers, this one has no equality check and always assigns TextAlign on
            // the UI thread.
            if (lbl.InvokeRequired)
                lbl.Invoke(new Action<Label, ContentAlignment>(UpdateAlignment), new object[] { lbl, alignment });
            else
                lbl.TextAlign = alignment;
        }

        protected void UpdateToolTipText(ToolTip tt, Control c, string text)
        {
            // The thread check uses the target control, not the ToolTip, since the tooltip text is
            // attached to that control.
            if (c.InvokeRequired)
            {
                c.Invoke(new Action<ToolTip, Control, string>(UpdateToolTipText), new object[] { tt, c, text });
                return;
            }
            else
                tt.SetToolTip(c, text);
        }

        /// <summary>
        /// The Action delegates for mouse up and mouse move are wrapped in new MouseEventHandler
        /// instances; only the MouseDown handler is attached as passed.
        /// </summary>
        protected static void SetMouseEventHandlers(System.Collections.Generic.List<Control> controls, MouseEventHandler mouseDown, Action<object, MouseEventArgs> mouseUp, Action<object, MouseEventArgs> mouseMove)
        {
            foreach (Control c in controls)
            {
                // Calling this twice with the same delegates attaches each handler twice, and
                // every handler then fires once per attachment.
                c.MouseDown += mouseDown;
                c.MouseUp += new MouseEventHandler(mouseUp);
                c.MouseMove += new MouseEventHandler(mouseMove);
            }
        }

        /// <summary>
        /// Detaches only the MouseDown handler. Any exception raised while removing it from a
        /// control is swallowed, and the loop goes on to the next control.
        /// </summary>
        protected static void RemoveMouseDownEventHandler(System.Collections.Generic.List<Control> controls, MouseEventHandler mouseDown)
        {
            foreach (Control c in controls)
            {
                try
                {
                    c.MouseDown -= mouseDown;
                }
                catch { }
            }
        }

        /// <summary>
        /// Disposes the components container only on an explicit dispose, not during finalization,
        /// and then passes on to the UserControl base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
