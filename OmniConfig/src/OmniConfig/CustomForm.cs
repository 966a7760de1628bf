/*
 * Gives every window a shared base that loads its icon from the running executable and offers
 * setters that are safe to call from any thread. Each setter checks InvokeRequired and, when off
 * the UI thread, calls itself again through Invoke, which blocks until the UI thread has run it.
 * On the UI thread, most setters assign only when the new value differs, so repeated polling does
 * not cause needless repaints or change events. IsHidden records whether the form was hidden
 * through HideForm, and static helpers attach or detach mouse handlers across a list of controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace OmniConfig
{
    /// <summary>
    /// Base class for the program's windows; subclasses call the protected setters from worker
    /// threads and override EnableForm.
    /// </summary>
    public class CustomForm : Form
    {
        /// <summary>
        /// Set true only by HideForm and false by ShowForm and VisibleForm, so it reflects the last
        /// of those calls rather than the form's actual Visible state.
        /// </summary>
        internal bool IsHidden;

        /// <summary>
        /// Win32 icon extraction from a file; returns the number of icons extracted and hands back
        /// native icon handles through the out parameters.
        /// </summary>
        [DllImport("Shell32", EntryPoint = "ExtractIconEx")]
        public static extern int ExtractIconEx(string sFile, int iIndex, out IntPtr piLargeVersion,
                                               out IntPtr piSmallVersion, int amountIcons);

        public CustomForm()
        {
            IntPtr large, small;
            // Asks for one icon starting at index 0 of the executable; the return count and the
            // small handle are not used.
            ExtractIconEx(Application.ExecutablePath, 0, out large, out small, 1);
            Icon = Icon.FromHandle(large);

            AutoScaleDimensions = new SizeF(96, 96);
        }

        /// <summary>
        /// Every setter below follows the same shape: if the control's thread differs from the
        /// caller's, re-enter through Invoke with the same arguments; otherwise apply the value.
        /// </summary>
        protected void UpdateLabel(Label lbl, String text)
        {
            if (lbl.InvokeRequired)
                lbl.Invoke(new Action<Label, String>(UpdateLabel), new object[] { lbl, text });
            else if (lbl.Text != text) lbl.Text = text;
        }

        protected void UpdateProgressBar(ProgressBar bar, int value)
        {
            if (bar.InvokeRequired)
                bar.Invoke(new Action<ProgressBar, int>(UpdateProgressBar), new object[] { bar, value });
            else if (bar.Value != value) bar.Value = value;
        }

        protected void UpdateTextBox(TextBox tb, String text)
        {
            if (tb.InvokeRequired)
                tb.Invoke(new Action<TextBox, String>(UpdateTextBox), new object[] { tb, text });
            else if (tb.Text != text) tb.Text = text;
        }

        /// <summary>
        /// Marshals once through the form rather than per box. strs must hold at least tbs.Count
        /// entries or indexing throws ArgumentOutOfRangeException; extra strings are ignored.
        /// </summary>
        protected void UpdateTextBoxes(List<TextBox> tbs, List<String> strs)
        {
            if (InvokeRequired)
                Invoke(new Action<List<TextBox>, List<String>>(UpdateTextBoxes), new object[] { tbs, strs });
            else
            {
                for (int a = 0; a < tbs.Count; a++)
                    if (tbs[a].Text != strs[a])
                        tbs[a].Text = strs[a];
            }
        }

        /// <summary>
        /// Appends unconditionally, unlike the setters, so each call adds text even if it repeats
        /// earlier output.
        /// </summary>
        protected void AppendTextBox(TextBox tb, String text)
        {
            if (tb.InvokeRequired)
                tb.Invoke(new Action<TextBox, String>(AppendTextBox), new object[] { tb, text });
            else
            {
                tb.AppendText(text);
            }
        }

        protected void AppendRichTextBox(RichTextBox rtb, String text)
        {
            if (rtb.InvokeRequired)
                rtb.Invoke(new Action<RichTextBox, String>(AppendRichTextBox), new object[] { rtb, text });
            else
            {
                rtb.AppendText(text);
            }
        }

        protected void UpdateComboBox(ComboBox cb, String text)
        {
            if (cb.InvokeRequired)
                cb.Invoke(new Action<ComboBox, String>(UpdateComboBox), new object[] { cb, text });
            else if (cb.Text != text) cb.Text = text;
        }

        protected void UpdateComboBox(ComboBox cb, int index)
        {
            if (cb.InvokeRequired)
                cb.Invoke(new Action<ComboBox, int>(UpdateComboBox), new object[] { cb, index });
            else if (cb.SelectedIndex != index) cb.SelectedIndex = index;
        }

        /// <summary>
        /// Rebuilds the item list only when contents differ, which keeps the current selection and
        /// avoids flicker when the same list is pushed repeatedly.
        /// </summary>
        protected void UpdateComboBoxList(ComboBox cb, List<String> options)
        {
            if (cb.InvokeRequired)
                cb.Invoke(new Action<ComboBox, List<String>>(UpdateComboBoxList), new object[] { cb, options });
            else
            {
                // Cast<string> assumes every existing item is a string; any other item type throws
                // InvalidCastException.
                if (DidListChange(cb.Items.Cast<string>().ToList(), options))
                {
                    cb.Items.Clear();
                    cb.Items.AddRange(options.ToArray());
                }
            }
        }

        /// <summary>
        /// Order-sensitive, case-sensitive comparison: ["A","B"] against ["A","b"] differs at index
        /// 1 and returns true; ["A","B"] against ["B","A"] also returns true. A null list always
        /// counts as changed.
        /// </summary>
        private static bool DidListChange(List<string> oldList, List<string> newList)
        {
            if (oldList == null || newList == null) return true;
            if (oldList.Count != newList.Count) return true;

            for (int i = 0; i < oldList.Count; i++)
                if (oldList[i] != newList[i]) return true;

            return false;
        }

        protected void UpdateNumericUpDown(NumericUpDown nud, String number)
        {
            if (nud.InvokeRequired)
                nud.Invoke(new Action<NumericUpDown, String>(UpdateNumericUpDown), new object[] { nud, number });
            else
            {
                int i;
                // "12" sets the value to 12; a non-numeric or null string falls back to 1.
                // NumericUpDown throws ArgumentOutOfRangeException if either value lies outside
                // its Minimum to Maximum range.
                if (int.TryParse(number, out i))
                {
                    if (nud.Value != i) nud.Value = i;
                }
                else
                {
                    if (nud.Value != 1) nud.Value = 1;
                }
            }
        }

        protected void UpdateCheckBox(CheckBox cb, bool setting)
        {
            if (cb.InvokeRequired)
                cb.Invoke(new Action<CheckBox, bool>(UpdateCheckBox), new object[] { cb, setting });
            else if (cb.Checked != setting) cb.Checked = setting;
        }

        protected void UpdateButtonText(Button bt, String text)
        {
            if (bt.InvokeRequired)
                bt.Invoke(new Action<Button, String>(UpdateButtonText), new object[] { bt, text });
            else if (bt.Text != text) bt.Text = text;
        }

        protected void UpdateHeight(int height)
        {
            if (InvokeRequired)
                Invoke(new Action<int>(UpdateHeight), new object[] { height });
            else if (Height != height) Height = height;
        }

        /// <summary>
        /// No equality check here; the style is assigned on every call, and rowNumber must index an
        /// existing row style.
        /// </summary>
        protected void UpdateRowStyleHeight(TableLayoutPanel panel, int rowNumber, int height)
        {
            if (InvokeRequired)
                Invoke(new Action<TableLayoutPanel, int, int>(UpdateRowStyleHeight),
                       new object[] { panel, rowNumber, height });
            else
                panel.RowStyles[rowNumber].Height = height;
        }

        protected void UpdateColStyleWidth(TableLayoutPanel panel, int colNumber, int width)
        {
            if (InvokeRequired)
                Invoke(new Action<TableLayoutPanel, int, int>(UpdateColStyleWidth),
                       new object[] { panel, colNumber, width });
            else
                panel.ColumnStyles[colNumber].Width = width;
        }

        protected void UpdateText(String text)
        {
            if (InvokeRequired)
                Invoke(new Action<String>(UpdateText), new object[] { text });
            else if (Text != text) Text = text;
        }

        protected void EnableControl(Control c, bool en)
        {
            if (c.InvokeRequired)
                c.Invoke(new Action<Control, bool>(EnableControl), new object[] { c, en });
            else if (c.Enabled != en) c.Enabled = en;
        }

        /// <summary>
        /// ToolStripMenuItem is not a Control and has no InvokeRequired, so the form's own thread
        /// check is used instead; the same applies to the other ToolStrip and NotifyIcon overloads.
        /// </summary>
        protected void EnableControl(ToolStripMenuItem t, bool en)
        {
            if (InvokeRequired)
                Invoke(new Action<ToolStripMenuItem, bool>(EnableControl), new object[] { t, en });
            else if (t.Enabled != en) t.Enabled = en;
        }

        protected void EnableControl(ToolStripDropDownButton t, bool en)
        {
            if (InvokeRequired)
                Invoke(new Action<ToolStripDropDownButton, bool>(EnableControl), new object[] { t, en });
            else if (t.Enabled != en) t.Enabled = en;
        }

        /// <summary>
        /// Checked is only touched when Enabled actually flips, and then mirrors it: a disabled,
        /// unchecked box given true becomes enabled and checked. A later call with true does
        /// nothing, so a user's manual uncheck is kept.
        /// </summary>
        protected void EnableControlAndSetCheckedIfChanged(CheckBox ocb, bool en)
        {
            if (ocb.InvokeRequired)
                ocb.Invoke(new Action<CheckBox, bool>(EnableControlAndSetCheckedIfChanged), new object[] { ocb, en });
            else if (ocb.Enabled != en)
            {
                ocb.Enabled = en;
                ocb.Checked = en;
            }
        }

        /// <summary>
        /// force makes the assignment happen even when Visible already equals en.
        /// </summary>
        protected void VisibleControl(Control c, bool en, bool force = false)
        {
            if (c.InvokeRequired)
                c.Invoke(new Action<Control, bool, bool>(VisibleControl), new object[] { c, en, force });
            else if (c.Visible != en || force) c.Visible = en;
        }

        protected void VisibleControl(ToolStripMenuItem t, bool vis)
        {
            if (InvokeRequired)
                Invoke(new Action<ToolStripMenuItem, bool>(VisibleControl), new object[] { t, vis });
            else
                t.Visible = vis;
        }

        protected void VisibleControl(NotifyIcon n, bool vis)
        {
            if (InvokeRequired)
                Invoke(new Action<NotifyIcon, bool>(VisibleControl), new object[] { n, vis });
            else
                n.Visible = vis;
        }

        protected void UpdateImage(PictureBox box, System.Drawing.Image image)
        {
            if (box.InvokeRequired)
                box.Invoke(new Action<PictureBox, System.Drawing.Image>(UpdateImage), new object[] { box, image });
            else if (box.Image != image) box.Image = image;
        }

        protected void UpdateImage(ToolStripDropDownButton btn, System.Drawing.Image image)
        {
            if (InvokeRequired)
                Invoke(new Action<ToolStripDropDownButton, System.Drawing.Image>(UpdateImage), new object[] { btn, image });
            else if (btn.Image != image) btn.Image = image;
        }

        protected void UpdateImage(Label lbl, System.Drawing.Image image)
        {
            if (lbl.InvokeRequired)
                lbl.Invoke(new Action<Label, System.Drawing.Image>(UpdateImage), new object[] { lbl, image });
            else if (lbl.Image != image) lbl.Image = image;
        }

        protected void UpdateToolTip(ToolTip tt, Control c, String caption)
        {
            if (c.InvokeRequired)
                c.Invoke(new Action<ToolTip, Control, String>(UpdateToolTip), new object[] { tt, c, caption });
            else
                tt.SetToolTip(c, caption);
        }

        protected void UpdateText(ToolStripMenuItem t, String text)
        {
            if (InvokeRequired)
                Invoke(new Action<ToolStripMenuItem, String>(UpdateText), new object[] { t, text });
            else if (t.Text != text) t.Text = text;
        }

        /// <summary>
        /// Close runs on the UI thread; called from a worker, the worker waits until the close has
        /// been processed.
        /// </summary>
        internal void CloseForm()
        {
            if (InvokeRequired)
                Invoke(new Action(CloseForm));
            else
                Close();
        }

        internal void HideForm()
        {
            if (InvokeRequired)
                Invoke(new Action(HideForm));
            else
            {
                // Flag is set before Hide so code reacting to the visibility change already sees
                // it.
                IsHidden = true;
                Hide();
            }
        }

        internal void ShowForm()
        {
            if (InvokeRequired)
                Invoke(new Action(ShowForm));
            else
            {
                IsHidden = false;
                Show();
            }
        }

        internal void VisibleForm(bool vis)
        {
            if (InvokeRequired)
                Invoke(new Action<bool>(VisibleForm), new object[] { vis });
            else
            {
                // Clears IsHidden for both true and false, so hiding through this method is not
                // recorded in the flag.
                IsHidden = false;
                Visible = vis;
            }
        }

        /// <summary>
        /// Empty hook for subclasses to enable or disable their own controls.
        /// </summary>
        internal virtual void EnableForm(bool en)
        {
        }

        internal void SetWindowState(FormWindowState st)
        {
            if (InvokeRequired)
                Invoke(new Action<FormWindowState>(SetWindowState), new object[] { st });
            else
                WindowState = st;
        }

        /// <summary>
        /// mouseDown is attached as the given delegate so RemoveMouseDownEventHandler can detach it
        /// by the same reference. mouseUp and mouseMove are wrapped in new lambdas, which cannot be
        /// removed later by passing the original actions.
        /// </summary>
        protected static void SetMouseEventHandlers(List<Control> controls, MouseEventHandler mouseDown, Action<object, MouseEventArgs> mouseUp, Action<object, MouseEventArgs> mouseMove)
        {
            foreach (var c in controls)
            {
                c.MouseDown += mouseDown;
                c.MouseUp += (sender, e) => mouseUp(sender, e);
                c.MouseMove += (sender, e) => mouseMove(sender, e);
            }
        }

        protected static void RemoveMouseDownEventHandler(List<Control> controls, MouseEventHandler mouseDown)
        {
            foreach (var c in controls)
            {
                try
                {
                    c.MouseDown -= mouseDown;
                }
                catch { }
            }
        }

        /// <summary>
        /// Disposes the components container when it has been created, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CustomForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(282, 253);
            this.Name = "CustomForm";
            this.Text = "CustomForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
