/*
 * Builds and shows the application's own borderless modal message dialog in place of the system
 * message box. The constructor sizes the form from the measured message text, then puts up to
 * three localized buttons into a five-column button table according to the requested
 * MessageBoxButtons, and binds Escape on those buttons to one chosen result. Each button click
 * stores a DialogResult and closes the form, and the static Show overloads build a dialog, show it
 * modally centred on the screen or on a parent, and return that stored result. The titled overload
 * shows an OmniTitledMessageBox instead, and moves itself onto the parent's UI thread when it is
 * called from another thread. The many named helpers look up a title and message by localization
 * key, sometimes fill placeholders, and hand both to the titled Show.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using OmniEngine;
using System.Runtime.InteropServices;

namespace OmniConfig
{
    /// <summary>
    /// Borderless modal dialog derived from CustomForm. The static Show overload builds a fresh
    /// instance for each message, and the dialog's only output is the DialogResult that a button
    /// handler sets before the form closes.
    /// </summary>
    public class OmniMessageBox : CustomForm
    {
        /// <summary>
        /// Win32 SendMessage, used here only to post a fake non-client mouse press to this form's
        /// own handle so the borderless window can be dragged. The returned value is ignored.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        /// <summary>
        /// Win32 ReleaseCapture. The control under the mouse takes capture on a press, and that
        /// capture has to be released before the caption message is sent, or Windows will not start
        /// moving the window.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Message id for a left mouse press in a window's non-client area. Movement_MouseDown
        /// sends it to this form's own handle.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        /// <summary>
        /// Hit-test code saying the press landed on the caption. Windows then runs its normal
        /// title-bar drag for a form that has no title bar, because the designer sets
        /// FormBorderStyle to None.
        /// </summary>
        public const int HT_CAPTION = 0x2;

        /// <summary>
        /// The button fields are filled only by the Create methods the constructor calls for the
        /// chosen MessageBoxButtons value, and the rest stay null. For example, with OKCancel only
        /// okayOmniButton and cancelOmniButton are set.
        /// </summary>
        private OmniButton okayOmniButton;
        private OmniButton cancelOmniButton;
        /// <summary>
        /// Yes and No are created together, and only for the YesNo and YesNoCancel layouts.
        /// </summary>
        private OmniButton yesOmniButton;
        private OmniButton noOmniButton;
        /// <summary>
        /// Retry is created for RetryCancel and for AbortRetryIgnore.
        /// </summary>
        private OmniButton retryOmniButton;
        /// <summary>
        /// Abort and Ignore exist only in the AbortRetryIgnore layout.
        /// </summary>
        private OmniButton abortOmniButton;
        private OmniButton ignoreOmniButton;

        /// <summary>
        /// Lets the user drag the dialog by pressing on its background or its message text.
        /// InitializeComponent attaches this handler to mainTableLayoutPanel,
        /// buttonTableLayoutPanel and messageOmniLabel, and the Create methods attach no MouseDown
        /// handler to the buttons, so pressing a button clicks it instead of moving the form.
        /// </summary>
        private void Movement_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left mouse button starts a drag, and presses with the other buttons fall
            // through with no effect.
            if (e.Button == MouseButtons.Left)
            {
                // Capture is released first because the control that received the press still
                // holds the mouse, and the caption message below would otherwise be ignored.
                ReleaseCapture();
                // lParam is 0 because the cursor position is not needed. From here Windows runs
                // its own move loop for the form as if its caption had been pressed.
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds one dialog for one message. Show calls this and then sets the start position
        /// before showing the dialog. The text, the font and the button set are all fixed here.
        /// </summary>
        internal OmniMessageBox(string message, OmniEngine.CustomFonts customFonts, CommandLineEnables clens, MessageBoxButtons buttons, LocalizationManager localization)
        {
            // Must run first. It creates messageOmniLabel, buttonTableLayoutPanel and the panels
            // that every following line writes to, so touching any of them before this call throws
            // a NullReferenceException.
            InitializeComponent();

            // An empty message measures at about zero width, so the 250-pixel floor and the fixed
            // 110-pixel height still give a usable dialog.
            messageOmniLabel.Text = message;
            // The font is set before measuring so that the size computed below matches the text as
            // it is drawn. The standard text font comes from FormManager, chosen from the
            // command-line flags and the custom fonts passed in.
            messageOmniLabel.Font = FormManager.OmniFont_TextStandard(clens, customFonts);
            // A Graphics for this form's window, used only for MeasureString below. The
            // measurement is taken in that object's page units, which are pixels by default on a
            // screen.
            Graphics formGraphics = CreateGraphics();
            // Measures the whole message as one block with no wrap width. Explicit line breaks in
            // the message add to the height, and the longest line sets the width.
            SizeF measureString = formGraphics.MeasureString(message, messageOmniLabel.Font);
            // Width is the text width plus 60, and never less than 250. The two 20-pixel side
            // columns of the main table use 40 of those 60 pixels. For example, text 300 wide
            // gives 360, while text 120 wide gives 180 and is raised to 250. The int cast drops
            // any fraction before the 60 is added.
            this.Width = Math.Max((int)measureString.Width+ 60, 250);
            // 110 pixels covers the fixed rows of the main table: 20 above, 20 between, 50 for the
            // buttons and 20 below. For example, text 40 pixels high gives a height of 150.
            this.Height = (int)measureString.Height + 110;

            // Chooses which buttons to create, which column each one takes and which result Escape
            // produces. A value with no case here creates no buttons and attaches no Escape
            // handler.
            switch (buttons)
            {
                // A lone OK button goes in column 4, the rightmost cell, rather than in the
                // centre.
                case MessageBoxButtons.OK:
                    CreateOkayButton(customFonts, clens, ButtonLocations.Right, localization);
                    // Escape while OK has focus reports OK, since this layout offers no other
                    // answer.
                    okayOmniButton.PreviewKeyDown += new PreviewKeyDownEventHandler(previewKeyDown_okayClick);
                    break;
                // OK goes in the centre column and Cancel in the right column. Both buttons map
                // Escape to Cancel, so Escape on the focused OK button still answers Cancel.
                case MessageBoxButtons.OKCancel:
                    CreateOkayButton(customFonts, clens, ButtonLocations.Center, localization);
                    CreateCancelButton(customFonts, clens, ButtonLocations.Right, localization);

                    // PreviewKeyDown fires only on the focused control, so Escape is handled only
                    // while one of these buttons has focus. The handlers are attached after the
                    // Create calls because the fields are null until those calls run.
                    okayOmniButton.PreviewKeyDown += new PreviewKeyDownEventHandler(previewKeyDown_cancelClick);
                    cancelOmniButton.PreviewKeyDown += new PreviewKeyDownEventHandler(previewKeyDown_cancelClick);
                    break;
                // Yes goes in the centre and No on the right. Escape on either button answers No.
                case MessageBoxButtons.YesNo:
                    CreateYesButton(customFonts, clens, ButtonLocations.Center, localization);
                    CreateNoButton(customFonts, clens, ButtonLocations.Right, localization);
                    yesOmniButton.PreviewKeyDown += new PreviewKeyDownEventHandler(previewKeyDown_noClick);
                    noOmniButton.PreviewKeyDown += new PreviewKeyDownEventHandler(previewKeyDown_noClick);
                    break;
                // Retry goes in the centre and Cancel on the right. Escape on either button
                // answers Cancel.
                case MessageBoxButtons.RetryCancel:
                    CreateRetryButton(customFonts, clens, ButtonLocations.Center, localization);
                    CreateCancelButton(customFonts, clens, ButtonLocations.Right, localization);
                    retryOmniButton.PreviewKeyDown += new PreviewKeyDownEventHandler(previewKeyDown_cancelClick);
                    cancelOmniButton.PreviewKeyDown += new PreviewKeyDownEventHandler(previewKeyDown_cancelClick);
                    break;
                // One of the two three-button layouts: Yes, No and Cancel take columns 0, 2 and 4.
                // Escape on any of the three answers Cancel.
                case MessageBoxButtons.YesNoCancel:
                    CreateYesButton(customFonts, clens, ButtonLocations.Left, localization);
                    CreateNoButton(customFonts, clens, ButtonLocations.Center, localization);
                    CreateCancelButton(customFonts, clens, ButtonLocations.Right, localization);
                    yesOmniButton.PreviewKeyDown += new PreviewKeyDownEventHandler(previewKeyDown_cancelClick);
                    noOmniButton.PreviewKeyDown += new PreviewKeyDownEventHandler(previewKeyDown_cancelClick);
                    cancelOmniButton.PreviewKeyDown += new PreviewKeyDownEventHandler(previewKeyDown_cancelClick);
                    break;
                // Abort, Retry and Ignore take columns 0, 2 and 4. Escape on any of the three
                // answers Ignore, not Abort.
                case MessageBoxButtons.AbortRetryIgnore:
                    CreateAbortButton(customFonts, clens, ButtonLocations.Left, localization);
                    CreateRetryButton(customFonts, clens, ButtonLocations.Center, localization);
                    CreateIgnoreButton(customFonts, clens, ButtonLocations.Right, localization);
                    abortOmniButton.PreviewKeyDown += new PreviewKeyDownEventHandler(previewKeyDown_ignoreClick);
                    retryOmniButton.PreviewKeyDown += new PreviewKeyDownEventHandler(previewKeyDown_ignoreClick);
                    ignoreOmniButton.PreviewKeyDown += new PreviewKeyDownEventHandler(previewKeyDown_ignoreClick);
                    break;
            }
        }

        /// <summary>
        /// Creates the OK button and stores it in okayOmniButton, where the constructor reads it to
        /// attach the Escape handler. The caption is looked up under the localization key
        /// MessageBoxButtons.OK, the font is FormManager's button font, and a click returns OK. All
        /// seven Create methods follow these same steps and differ only in field, key and click
        /// handler.
        /// </summary>
        private void CreateOkayButton(CustomFonts customFonts, CommandLineEnables clens, ButtonLocations buttonLocation, LocalizationManager localization)
        {
            // The column is resolved from the logical position before the button is built.
            // GetColumnNumber returns only 0, 2 or 4.
            int colNum = GetColumnNumber(buttonLocation);
            okayOmniButton = new OmniButton();
            okayOmniButton.Text = localization.GetString("MessageBoxButtons.OK");
            okayOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
            okayOmniButton.Click += new EventHandler(okayOmniButton_Click);
            // Adding with a column and row puts the button straight into that cell. Row 0 is the
            // button table's only row, and it fills the table's whole 50-pixel height.
            buttonTableLayoutPanel.Controls.Add(okayOmniButton, colNum, 0);
        }

        /// <summary>
        /// Cancel button, with caption key MessageBoxButtons.Cancel; a click returns Cancel. Every
        /// layout that includes it places it in the right column.
        /// </summary>
        private void CreateCancelButton(CustomFonts customFonts, CommandLineEnables clens, ButtonLocations buttonLocation, LocalizationManager localization)
        {
            int colNum = GetColumnNumber(buttonLocation);
            cancelOmniButton = new OmniButton();
            cancelOmniButton.Text = localization.GetString("MessageBoxButtons.Cancel");
            cancelOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
            cancelOmniButton.Click += new EventHandler(cancelOmniButton_Click);
            buttonTableLayoutPanel.Controls.Add(cancelOmniButton, colNum, 0);
        }

        /// <summary>
        /// Yes button, with caption key MessageBoxButtons.Yes; a click returns Yes. It goes in the
        /// centre for YesNo and on the left for YesNoCancel.
        /// </summary>
        private void CreateYesButton(CustomFonts customFonts, CommandLineEnables clens, ButtonLocations buttonLocation, LocalizationManager localization)
        {
            int colNum = GetColumnNumber(buttonLocation);
            yesOmniButton = new OmniButton();
            yesOmniButton.Text = localization.GetString("MessageBoxButtons.Yes");
            yesOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
            yesOmniButton.Click += new EventHandler(yesOmniButton_Click);
            buttonTableLayoutPanel.Controls.Add(yesOmniButton, colNum, 0);
        }

        /// <summary>
        /// No button, with caption key MessageBoxButtons.No; a click returns No. It goes on the
        /// right for YesNo and in the centre for YesNoCancel.
        /// </summary>
        private void CreateNoButton(CustomFonts customFonts, CommandLineEnables clens, ButtonLocations buttonLocation, LocalizationManager localization)
        {
            int colNum = GetColumnNumber(buttonLocation);
            noOmniButton = new OmniButton();
            noOmniButton.Text = localization.GetString("MessageBoxButtons.No");
            noOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
            noOmniButton.Click += new EventHandler(noOmniButton_Click);
            buttonTableLayoutPanel.Controls.Add(noOmniButton, colNum, 0);
        }

        /// <summary>
        /// Retry button, with caption key MessageBoxButtons.Retry; a click returns Retry. Both
        /// layouts that use it put it in the centre column.
        /// </summary>
        private void CreateRetryButton(CustomFonts customFonts, CommandLineEnables clens, ButtonLocations buttonLocation, LocalizationManager localization)
        {
            int colNum = GetColumnNumber(buttonLocation);
            retryOmniButton = new OmniButton();
            retryOmniButton.Text = localization.GetString("MessageBoxButtons.Retry");
            retryOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
            retryOmniButton.Click += new EventHandler(retryOmniButton_Click);
            buttonTableLayoutPanel.Controls.Add(retryOmniButton, colNum, 0);
        }

        /// <summary>
        /// Abort button, with caption key MessageBoxButtons.Abort; a click returns Abort. It is
        /// used only on the left of AbortRetryIgnore.
        /// </summary>
        private void CreateAbortButton(CustomFonts customFonts, CommandLineEnables clens, ButtonLocations buttonLocation, LocalizationManager localization)
        {
            int colNum = GetColumnNumber(buttonLocation);
            abortOmniButton = new OmniButton();
            abortOmniButton.Text = localization.GetString("MessageBoxButtons.Abort");
            abortOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
            abortOmniButton.Click += new EventHandler(abortOmniButton_Click);
            buttonTableLayoutPanel.Controls.Add(abortOmniButton, colNum, 0);
        }

        /// <summary>
        /// Ignore button, with caption key MessageBoxButtons.Ignore; a click returns Ignore. It is
        /// used only on the right of AbortRetryIgnore.
        /// </summary>
        private void CreateIgnoreButton(CustomFonts customFonts, CommandLineEnables clens, ButtonLocations buttonLocation, LocalizationManager localization)
        {
            int colNum = GetColumnNumber(buttonLocation);
            ignoreOmniButton = new OmniButton();
            ignoreOmniButton.Text = localization.GetString("MessageBoxButtons.Ignore");
            ignoreOmniButton.Font = FormManager.OmniFont_Button(clens, customFonts);
            ignoreOmniButton.Click += new EventHandler(ignoreOmniButton_Click);
            buttonTableLayoutPanel.Controls.Add(ignoreOmniButton, colNum, 0);
        }

        /// <summary>
        /// Maps a logical position to a column of the button table: Left gives 0, Center gives 2
        /// and Right gives 4. Any other ButtonLocations value falls to the default and lands in
        /// column 4, the same as Right. The three button columns share the width left after the two
        /// 5-pixel gaps, so at the designer width of 380 each one gets about (380 - 10) / 3 = 123
        /// pixels.
        /// </summary>
        private static int GetColumnNumber(ButtonLocations locale)
        {
            //buttons columns are - 0, 1, 2, 3, 4.  The odd ones are offset columns to add space
            //so the buttons are not deformed
            switch (locale)
            {
                case ButtonLocations.Left:
                    return 0;
                case ButtonLocations.Center:
                    return 2;
                case ButtonLocations.Right:
                    return 4;
                default:
                    return 4;
            }
        }

        /// <summary>
        /// Click handler for OK. The DialogResult set here is the value Show returns once
        /// ShowDialog ends, and Close ends the modal loop. Sender and event arguments are never
        /// read, which is why the Escape handlers can pass null.
        /// </summary>
        private void okayOmniButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Click handler for Cancel, with the same two steps. It is also reached through Escape in
        /// the OKCancel, RetryCancel and YesNoCancel layouts.
        /// </summary>
        private void cancelOmniButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Click handler for Yes. It runs only through the Yes button's own Click event, since no
        /// Escape handler leads here.
        /// </summary>
        private void yesOmniButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        /// <summary>
        /// Click handler for No. It is also reached through Escape from either button in the YesNo
        /// layout.
        /// </summary>
        private void noOmniButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        /// <summary>
        /// Click handler for Retry. It runs only through the Retry button's Click event.
        /// </summary>
        private void retryOmniButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Retry;
            this.Close();
        }

        /// <summary>
        /// Click handler for Abort. It runs only through its button's Click event, because Escape
        /// in its layout answers Ignore.
        /// </summary>
        private void abortOmniButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Abort;
            this.Close();
        }

        /// <summary>
        /// Click handler for Ignore. It is also reached through Escape from any of the three
        /// AbortRetryIgnore buttons.
        /// </summary>
        private void ignoreOmniButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Ignore;
            this.Close();
        }

        /// <summary>
        /// Escape handler for the single-OK layout. Keys other than Escape are left to the button's
        /// normal handling, and the click handler is called directly with null arguments.
        /// </summary>
        private void previewKeyDown_okayClick(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                okayOmniButton_Click(null, null);
        }

        /// <summary>
        /// Escape handler bound to every button in the OKCancel, RetryCancel and YesNoCancel
        /// layouts. It answers Cancel no matter which of those buttons has focus.
        /// </summary>
        private void previewKeyDown_cancelClick(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                cancelOmniButton_Click(null, null);
        }

        /// <summary>
        /// Escape handler bound to both buttons of the YesNo layout. It answers No.
        /// </summary>
        private void previewKeyDown_noClick(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                noOmniButton_Click(null, null);
        }

        /// <summary>
        /// Escape handler bound to all three buttons of AbortRetryIgnore. It answers Ignore.
        /// </summary>
        private void previewKeyDown_ignoreClick(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                ignoreOmniButton_Click(null, null);
        }

        /// <summary>
        /// Untitled overload. It builds this dialog, shows it modally and blocks until the dialog
        /// closes, then returns the result a button set. With no parent the dialog centres on the
        /// screen and has no owner. With a parent it centres on that window and is shown with it as
        /// owner. Unlike the titled overload, it does no thread check of its own.
        /// </summary>
        internal static DialogResult Show(string message, CustomFonts customFonts, CommandLineEnables clens, LocalizationManager localization, IWin32Window parent=null, MessageBoxButtons buttons = MessageBoxButtons.OK)
        {
            // A null font set is replaced by a new default CustomFonts, so the constructor and
            // FormManager always receive an object.
            if (customFonts == null)
                customFonts = new CustomFonts();

            // Sizing and button layout happen inside the constructor. The start position set next
            // takes effect when ShowDialog creates the window.
            OmniMessageBox frm = new OmniMessageBox(message, customFonts, clens, buttons, localization);
            if (parent == null)
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                // No owner is passed, so the dialog is not tied to any open window.
                frm.ShowDialog();
            }
            else
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                // The parent becomes the owner, and CenterParent places the dialog over it.
                frm.ShowDialog(parent);
            }

            // Read after ShowDialog returns. The form is closed by then, but the object and its
            // DialogResult can still be read.
            return frm.DialogResult;
        }

        /// <summary>
        /// Titled overload, which every named helper below calls. It shows an OmniTitledMessageBox
        /// built from the same arguments plus the title. A null parent centres the dialog on the
        /// screen. A CustomForm or CustomPanel parent centres it on that parent, after first moving
        /// to the parent's UI thread if needed. Any other IWin32Window shows nothing and returns
        /// None.
        /// </summary>
        internal static DialogResult Show(string message, string title, CustomFonts customFonts, CommandLineEnables clens, LocalizationManager localization, IWin32Window parent = null, MessageBoxButtons buttons = MessageBoxButtons.OK)
        {
            // The same null-font fallback as the untitled overload, applied before any thread
            // switch so the marshalled call already carries an object.
            if (customFonts == null)
                customFonts = new CustomFonts();

            // Stays null unless a branch below creates a dialog. It is still null after a parent
            // of any other type, which is how the method tells that nothing was shown.
            OmniTitledMessageBox frm=null;
            if (parent == null)
            {
                frm = new OmniTitledMessageBox(message, title, customFonts, clens, buttons, localization);
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
            }
            else
            {
                // A CustomForm parent is checked first. Checking CustomPanel second only matters
                // if a type could be both, and the shown code has none.
                if (parent is OmniConfig.CustomForm)
                {
                    var frmCheck = (CustomForm)parent;
                    // InvokeRequired is true when this runs on a thread other than the one that
                    // created the parent's handle. Invoke then runs this same overload on that
                    // thread with the same arguments and blocks until it returns a DialogResult.
                    // On that second pass InvokeRequired is false. The delegate's seven parameter
                    // types select this titled overload rather than the six-parameter untitled
                    // one.
                    if (frmCheck.InvokeRequired)
                        return (DialogResult)frmCheck.Invoke(new Func<string, string, CustomFonts, CommandLineEnables, LocalizationManager, IWin32Window, MessageBoxButtons, DialogResult>(Show), message, title, customFonts, clens, localization, parent, buttons);

                    // The dialog is built only after the thread check, so its window is created on
                    // the thread that owns the parent.
                    frm = new OmniTitledMessageBox(message, title, customFonts, clens, buttons, localization);
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowDialog(parent);
                }
                else if (parent is OmniConfig.CustomPanel)
                {
                    // Same thread handling as the form branch, using the panel's own handle to
                    // decide whether Invoke is needed.
                    var frmCheck = (CustomPanel)parent;
                    if (frmCheck.InvokeRequired)
                        return (DialogResult)frmCheck.Invoke(new Func<string, string, CustomFonts, CommandLineEnables, LocalizationManager, IWin32Window, MessageBoxButtons, DialogResult>(Show), message, title, customFonts, clens, localization, parent, buttons);

                    // As in the form branch, the dialog is shown with the panel as owner and
                    // centred over it.
                    frm = new OmniTitledMessageBox(message, title, customFonts, clens, buttons, localization);
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowDialog(parent);
                }
            }
            // None means no dialog appeared. A caller testing for OK or Yes treats None as
            // neither.
            if (frm != null)
                return frm.DialogResult;
            else
                return DialogResult.None;
        }

        /// <summary>
        /// Asks whether to go on after a corrupt file is found. It passes null fonts, so Show falls
        /// back to a default CustomFonts, and no parent, so the dialog centres on the screen. The
        /// answer is OK or Cancel, and Escape answers Cancel.
        /// </summary>
        internal static DialogResult ShowCorruptFileMessage(CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.ShowCorruptFileMessage.Title");
            string message = localization.GetString("MessageBox.ShowCorruptFileMessage.Message");

            // Naming the buttons argument skips the optional parent, which stays null.
            return Show(message, title, null, clens, localization, buttons: MessageBoxButtons.OKCancel);
        }

        /// <summary>
        /// testServer picks which of the two ConfigurationData file names goes into the message.
        /// The name fills placeholder {0} of the localized text. string.Format throws
        /// FormatException if that text uses a higher index, and leaves the name out if the text
        /// has no placeholder.
        /// </summary>
        internal static DialogResult ShowReadWriteAccessErrorMessage( bool testServer, CustomFonts fonts, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.ShowReadWriteAccessErrorMessage.Title");
            string messageFormat = localization.GetString("MessageBox.ShowReadWriteAccessErrorMessage.Message");
            // Both names are fetched only when the message is shown, never stored, so the message
            // always names the current value.
            string filePath = testServer ? ConfigurationData.Test_FileName_AppData() : ConfigurationData.FileName_AppData();

            string message = string.Format(
                messageFormat,
                filePath
                );

            // No parent is passed, so this startup-time message centres on the screen, and the
            // only answer is OK.
            return Show(message, title, fonts, clens: clens, localization: localization);
        }

        /// <summary>
        /// Shown without a parent, so it centres on the screen, with OK as the only button.
        /// </summary>
        internal static DialogResult ShowSWDriverNotInstalledErrorMessage(CustomFonts fonts, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.ShowSWDriverNotInstalledErrorMessage.Title");
            string messageFormat = localization.GetString("MessageBox.ShowSWDriverNotInstalledErrorMessage.Message");
            // The localized text is used exactly as returned. Nothing is formatted into it, so any
            // braces it contains are shown literally.
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization);
        }

        /// <summary>
        /// Generic startup failure, with no parent and only OK. The text comes only from
        /// localization.
        /// </summary>
        internal static DialogResult ShowGenericStartupErrorMessage(CustomFonts fonts, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.ShowGenericStartupErrorMessage.Title");
            string messageFormat = localization.GetString("MessageBox.ShowGenericStartupErrorMessage.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization);
        }

        /// <summary>
        /// Another startup-time message with no parent, so it centres on the screen. OK is the only
        /// answer.
        /// </summary>
        internal static DialogResult ShowOmniConnectAlreadyRunningMessage(CustomFonts fonts, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.ShowOmniConnectAlreadyRunningMessage.Title");
            string messageFormat = localization.GetString("MessageBox.ShowOmniConnectAlreadyRunningMessage.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization);
        }

        /// <summary>
        /// This and most helpers below pass frm as the parent, so they centre on it, and they
        /// switch to its thread when called off that thread. A null frm falls back to centring on
        /// the screen.
        /// </summary>
        internal static DialogResult Show_CreateProfile_NetworkError(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_CreateProfile_NetworkError.Title");
            string messageFormat = localization.GetString("MessageBox.Show_CreateProfile_NetworkError.Message");
            string message = messageFormat;
            // Titled Show with only OK. The result is OK, or None when nothing was shown.
            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Title and text keys follow the same MessageBox.&lt;method name&gt;.Title and .Message
        /// pattern as every helper here.
        /// </summary>
        internal static DialogResult Show_CreateProfile_UserNameTaken(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_CreateProfile_UserNameTaken.Title");
            string messageFormat = localization.GetString("MessageBox.Show_CreateProfile_UserNameTaken.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Local-profile variant of the name-taken message. It differs from its siblings only in
        /// its localization keys.
        /// </summary>
        internal static DialogResult Show_CreateProfile_UserNameTaken_Local(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_CreateProfile_UserNameTaken_Local.Title");
            string messageFormat = localization.GetString("MessageBox.Show_CreateProfile_UserNameTaken_Local.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Online-profile variant, with its own keys and only an OK button.
        /// </summary>
        internal static DialogResult Show_CreateProfile_UserNameTaken_Online(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_CreateProfile_UserNameTaken_Online.Title");
            string messageFormat = localization.GetString("MessageBox.Show_CreateProfile_UserNameTaken_Online.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Partial network failure during profile creation, shown over frm with OK.
        /// </summary>
        internal static DialogResult Show_CreateProfile_PartialNetworkError(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_CreateProfile_PartialNetworkError.Title");
            string messageFormat = localization.GetString("MessageBox.Show_CreateProfile_PartialNetworkError.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Tells the user the two e-mail entries differ. It only informs, so OK is the one answer.
        /// </summary>
        internal static DialogResult Show_CreateProfile_EmailAddressesDontMatch(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_CreateProfile_EmailAddressesDontMatch.Title");
            string messageFormat = localization.GetString("MessageBox.Show_CreateProfile_EmailAddressesDontMatch.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Tells the user the two password entries differ, with OK only and shown over frm.
        /// </summary>
        internal static DialogResult Show_CreateProfile_PasswordsDontMatch(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_CreateProfile_PasswordsDontMatch.Title");
            string messageFormat = localization.GetString("MessageBox.Show_CreateProfile_PasswordsDontMatch.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// The address fills placeholder {0} of the localized text. A null email formats as an
        /// empty string.
        /// </summary>
        internal static DialogResult Show_VerificationEmailMessage_Created(string email, CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_VerificationEmailMessage_Created.Title");
            string messageFormat = localization.GetString("MessageBox.Show_VerificationEmailMessage_Created.Message");
            string message = string.Format(
                messageFormat,
                email
                );

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Same formatting as the Created variant, using the Downloaded keys.
        /// </summary>
        internal static DialogResult Show_VerificationEmailMessage_Downloaded(string email, CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_VerificationEmailMessage_Downloaded.Title");
            string messageFormat = localization.GetString("MessageBox.Show_VerificationEmailMessage_Downloaded.Message");
            string message = string.Format(
                messageFormat,
                email
                );

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Same formatting again, with the Abbreviated keys; only the wording comes from a
        /// different key.
        /// </summary>
        internal static DialogResult Show_VerificationEmailMessage_Abbreviated(string email, CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_VerificationEmailMessage_Abbreviated.Title");
            string messageFormat = localization.GetString("MessageBox.Show_VerificationEmailMessage_Abbreviated.Message");
            string message = string.Format(
                messageFormat,
                email
                );

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Invalid-profile message for the download path, shown over frm with OK.
        /// </summary>
        internal static DialogResult Show_DownloadProfile_Invalid(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_DownloadProfile_Invalid.Title");
            string messageFormat = localization.GetString("MessageBox.Show_DownloadProfile_Invalid.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Network failure during download, with OK only.
        /// </summary>
        internal static DialogResult Show_DownloadProfile_NetworkError(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_DownloadProfile_NetworkError.Title");
            string messageFormat = localization.GetString("MessageBox.Show_DownloadProfile_NetworkError.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Partial network failure during download, differing from the full failure only by key.
        /// </summary>
        internal static DialogResult Show_DownloadProfile_PartialNetworkError(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_DownloadProfile_PartialNetworkError.Title");
            string messageFormat = localization.GetString("MessageBox.Show_DownloadProfile_PartialNetworkError.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Incomplete downloaded profile, shown over frm with OK.
        /// </summary>
        internal static DialogResult Show_DownloadProfile_IncompleteProfileError(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_DownloadProfile_IncompleteProfileError.Title");
            string messageFormat = localization.GetString("MessageBox.Show_DownloadProfile_IncompleteProfileError.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Username problem on the reset-password path of the download screen, using its own keys.
        /// </summary>
        internal static DialogResult Show_DownloadProfile_ResetPWUsernameError(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_DownloadProfile_ResetPWUsernameError.Title");
            string messageFormat = localization.GetString("MessageBox.Show_DownloadProfile_ResetPWUsernameError.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Profile already present locally, which informs only, so OK.
        /// </summary>
        internal static DialogResult Show_DownloadProfile_AlreadyDownloaded(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_DownloadProfile_AlreadyDownloaded.Title");
            string messageFormat = localization.GetString("MessageBox.Show_DownloadProfile_AlreadyDownloaded.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Download name clashes with a local profile, shown over frm with OK.
        /// </summary>
        internal static DialogResult Show_DownloadProfile_NameUsedByLocal(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_DownloadProfile_NameUsedByLocal.Title");
            string messageFormat = localization.GetString("MessageBox.Show_DownloadProfile_NameUsedByLocal.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Invalid input while modifying a profile, with OK only.
        /// </summary>
        internal static DialogResult Show_ModifyProfile_Invalid(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_ModifyProfile_Invalid.Title");
            string messageFormat = localization.GetString("MessageBox.Show_ModifyProfile_Invalid.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Network failure while modifying a profile, with OK only.
        /// </summary>
        internal static DialogResult Show_ModifyProfile_NetworkError(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_ModifyProfile_NetworkError.Title");
            string messageFormat = localization.GetString("MessageBox.Show_ModifyProfile_NetworkError.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Success and failure of a profile test share one layout and differ only in keys.
        /// </summary>
        internal static DialogResult Show_TestProfile_Success(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_TestProfile_Success.Title");
            string messageFormat = localization.GetString("MessageBox.Show_TestProfile_Success.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Failure counterpart of the success message above.
        /// </summary>
        internal static DialogResult Show_TestProfile_Failure(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_TestProfile_Failure.Title");
            string messageFormat = localization.GetString("MessageBox.Show_TestProfile_Failure.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// File-server failure, shown over frm with OK.
        /// </summary>
        internal static DialogResult Show_FileServerError(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_FileServerError.Title");
            string messageFormat = localization.GetString("MessageBox.Show_FileServerError.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// One of the few helpers asking a question: the answer is Yes or No, and Escape answers
        /// No. Unlike most siblings it reads the text straight into message.
        /// </summary>
        internal static DialogResult Show_SyncProfile_Invalid(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_SyncProfile_Invalid.Title");
            string message = localization.GetString("MessageBox.Show_SyncProfile_Invalid.Message");

            // The caller must check for Yes explicitly, because None can also come back when
            // nothing was shown.
            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm, buttons: MessageBoxButtons.YesNo);
        }

        /// <summary>
        /// Network failure during sync, with OK only.
        /// </summary>
        internal static DialogResult Show_SyncProfile_NetworkError(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_SyncProfile_NetworkError.Title");
            string messageFormat = localization.GetString("MessageBox.Show_SyncProfile_NetworkError.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Password reset failed, shown over frm with OK.
        /// </summary>
        internal static DialogResult Show_ResetPassword_Failure(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_ResetPassword_Failure.Title");
            string messageFormat = localization.GetString("MessageBox.Show_ResetPassword_Failure.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Takes any IWin32Window, not just a CustomForm, and passes it positionally as the parent.
        /// A window that is neither a CustomForm nor a CustomPanel shows nothing and returns None,
        /// while null centres the dialog on the screen.
        /// </summary>
        internal static DialogResult Show_OmniSelectionChanged(CustomFonts fonts, IWin32Window frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_OmniSelectionChanged.Title");

            string message = localization.GetString("MessageBox.Show_OmniSelectionChanged.Message");

            return Show(message, title, fonts, clens, localization, frm);
        }

        /// <summary>
        /// Same shape as the selection-changed helper, with its own keys and an IWin32Window
        /// parent.
        /// </summary>
        internal static DialogResult Show_OmniPowerLevelChanged(CustomFonts fonts, IWin32Window frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_OmniPowerLevelChanged.Title");

            string message = localization.GetString("MessageBox.Show_OmniPowerLevelChanged.Message");

            return Show(message, title, fonts, clens, localization, frm);
        }

        /// <summary>
        /// Several wireless pods were found, shown over frm with OK.
        /// </summary>
        internal static DialogResult Show_MultipleWirelessPods(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_MultipleWirelessPods.Title");
            string messageFormat = localization.GetString("MessageBox.Show_MultipleWirelessPods.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Tracking pods disconnected, shown over frm with OK.
        /// </summary>
        internal static DialogResult Show_TrackingPodsDisconnected(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_TrackingPodsDisconnected.Title");
            string messageFormat = localization.GetString("MessageBox.Show_TrackingPodsDisconnected.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// name fills placeholder {0} and pin fills {1} of the localized text. Text with only {0}
        /// silently drops the pin.
        /// </summary>
        internal static DialogResult Show_BluetoothModeName(string name, string pin, CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_BluetoothModeName.Title");
            string messageFormat = localization.GetString("MessageBox.Show_BluetoothModeName.Message");
            string message = string.Format(
                messageFormat,
                name,
                pin
                );

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Asks a Yes or No question during the firmware-update checks, and Escape answers No.
        /// </summary>
        internal static DialogResult Show_FWUpdate_InvalidSystem(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_FWUpdate_InvalidSystem.Title");
            string messageFormat = localization.GetString("MessageBox.Show_FWUpdate_InvalidSystem.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm, buttons: MessageBoxButtons.YesNo);
        }

        /// <summary>
        /// Firmware-update server failure, with OK only.
        /// </summary>
        internal static DialogResult Show_FWUpdate_ServerError(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_FWUpdate_ServerError.Title");
            string messageFormat = localization.GetString("MessageBox.Show_FWUpdate_ServerError.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Firmware download failure, with OK only.
        /// </summary>
        internal static DialogResult Show_FWUpdate_DownloadError(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_FWUpdate_DownloadError.Title");
            string messageFormat = localization.GetString("MessageBox.Show_FWUpdate_DownloadError.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// The updates file changed, shown over frm with OK.
        /// </summary>
        internal static DialogResult Show_FWUpdate_UpdatesFileChanged(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_FWUpdate_UpdatesFileChanged.Title");
            string messageFormat = localization.GetString("MessageBox.Show_FWUpdate_UpdatesFileChanged.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Programming cannot proceed, with OK only.
        /// </summary>
        internal static DialogResult Show_FWUpdate_CannotProgram(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_FWUpdate_CannotProgram.Title");
            string messageFormat = localization.GetString("MessageBox.Show_FWUpdate_CannotProgram.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Generic firmware-update error, with OK only.
        /// </summary>
        internal static DialogResult Show_FWUpdate_GenericError(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_FWUpdate_GenericError.Title");
            string messageFormat = localization.GetString("MessageBox.Show_FWUpdate_GenericError.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Too many pods for an update, with OK only.
        /// </summary>
        internal static DialogResult Show_FWUpdate_TooManyPods(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_FWUpdate_TooManyPods.Title");
            string messageFormat = localization.GetString("MessageBox.Show_FWUpdate_TooManyPods.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Asks the user to update the main application first. It informs only, so OK.
        /// </summary>
        internal static DialogResult Show_FWUpdate_UpdateOmniConnectFirst(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_FWUpdate_UpdateOmniConnectFirst.Title");
            string messageFormat = localization.GetString("MessageBox.Show_FWUpdate_UpdateOmniConnectFirst.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Reconnect prompt with its own key set, with OK only.
        /// </summary>
        internal static DialogResult Show_FWUpdate_Windows7_ReconnectOmni(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_FWUpdate_Windows7_ReconnectOmni.Title");
            string messageFormat = localization.GetString("MessageBox.Show_FWUpdate_Windows7_ReconnectOmni.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Wireless pods are present during an update, with OK only.
        /// </summary>
        internal static DialogResult Show_FWUpdate_WirelessPodsPresent(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_FWUpdate_WirelessPodsPresent.Title");
            string messageFormat = localization.GetString("MessageBox.Show_FWUpdate_WirelessPodsPresent.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Failure while initializing, one of a family of Omni failure messages that differ only by
        /// key.
        /// </summary>
        internal static DialogResult Show_FWUpdate_OmniFailure_Initializing(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_FWUpdate_OmniFailure_Initializing.Title");
            string messageFormat = localization.GetString("MessageBox.Show_FWUpdate_OmniFailure_Initializing.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// The device did not start in runtime mode, with OK only.
        /// </summary>
        internal static DialogResult Show_FWUpdate_OmniFailure_OmniNotStartInRuntimeMode(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_FWUpdate_OmniFailure_OmniNotStartInRuntimeMode.Title");
            string messageFormat = localization.GetString("MessageBox.Show_FWUpdate_OmniFailure_OmniNotStartInRuntimeMode.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Switching to DFU mode failed, with OK only.
        /// </summary>
        internal static DialogResult Show_FWUpdate_OmniFailure_FailedSwitchToDFUMode(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_FWUpdate_OmniFailure_FailedSwitchToDFUMode.Title");
            string messageFormat = localization.GetString("MessageBox.Show_FWUpdate_OmniFailure_FailedSwitchToDFUMode.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// The check after the DFU switch failed; these are separate keys from the switch failure
        /// above.
        /// </summary>
        internal static DialogResult Show_FWUpdate_OmniFailure_FailedSwitchToDFUModeCheck(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_FWUpdate_OmniFailure_FailedSwitchToDFUModeCheck.Title");
            string messageFormat = localization.GetString("MessageBox.Show_FWUpdate_OmniFailure_FailedSwitchToDFUModeCheck.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Programming failed, with OK only.
        /// </summary>
        internal static DialogResult Show_FWUpdate_OmniFailure_FailedToProgram(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_FWUpdate_OmniFailure_FailedToProgram.Title");
            string messageFormat = localization.GetString("MessageBox.Show_FWUpdate_OmniFailure_FailedToProgram.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Resetting failed, with OK only.
        /// </summary>
        internal static DialogResult Show_FWUpdate_OmniFailure_FailedToResetOmni(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_FWUpdate_OmniFailure_FailedToResetOmni.Title");
            string messageFormat = localization.GetString("MessageBox.Show_FWUpdate_OmniFailure_FailedToResetOmni.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// The localized text and errorMessage are joined with one space between them. The
        /// localized text is not used as a format here, so braces in either part are shown
        /// literally. A null errorMessage leaves the text followed by a trailing space. For
        /// example, text "A" and error "B" give "A B".
        /// </summary>
        internal static DialogResult Show_FWUpdate_OmniFailure_FailedToReadFile(string errorMessage, CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_FWUpdate_OmniFailure_FailedToReadFile.Title");
            string messageFormat = localization.GetString("MessageBox.Show_FWUpdate_OmniFailure_FailedToReadFile.Message");
            string message = String.Format("{0} {1}",
                messageFormat,
                errorMessage
                );

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Same joining as FailedToReadFile, with the generic Omni failure keys.
        /// </summary>
        internal static DialogResult Show_FWUpdate_OmniFailure_Generic(string errorMessage, CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_FWUpdate_OmniFailure_Generic.Title");
            string messageFormat = localization.GetString("MessageBox.Show_FWUpdate_OmniFailure_Generic.Message");
            string message = String.Format("{0} {1}",
                messageFormat,
                errorMessage
                );

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Radio failure reading data from file, in a family that again differs only by key.
        /// </summary>
        internal static DialogResult Show_FWUpdate_OmniRadioFailure_ReadDataFromFile(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_FWUpdate_OmniRadioFailure_ReadDataFromFile.Title");
            string messageFormat = localization.GetString("MessageBox.Show_FWUpdate_OmniRadioFailure_ReadDataFromFile.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Radio failure reading the file itself, with OK only.
        /// </summary>
        internal static DialogResult Show_FWUpdate_OmniRadioFailure_ReadFile(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_FWUpdate_OmniRadioFailure_ReadFile.Title");
            string messageFormat = localization.GetString("MessageBox.Show_FWUpdate_OmniRadioFailure_ReadFile.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Radio failure while sending data, with OK only.
        /// </summary>
        internal static DialogResult Show_FWUpdate_OmniRadioFailure_SendData(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_FWUpdate_OmniRadioFailure_SendData.Title");
            string messageFormat = localization.GetString("MessageBox.Show_FWUpdate_OmniRadioFailure_SendData.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Radio failure at the start of sending, with OK only.
        /// </summary>
        internal static DialogResult Show_FWUpdate_OmniRadioFailure_StartSendingData(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_FWUpdate_OmniRadioFailure_StartSendingData.Title");
            string messageFormat = localization.GetString("MessageBox.Show_FWUpdate_OmniRadioFailure_StartSendingData.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Radio timeout, with OK only.
        /// </summary>
        internal static DialogResult Show_FWUpdate_OmniRadioFailure_TimeoutOnOmni(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_FWUpdate_OmniRadioFailure_TimeoutOnOmni.Title");
            string messageFormat = localization.GetString("MessageBox.Show_FWUpdate_OmniRadioFailure_TimeoutOnOmni.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Generic radio failure, with OK only.
        /// </summary>
        internal static DialogResult Show_FWUpdate_OmniRadioFailure_Generic(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_FWUpdate_OmniRadioFailure_Generic.Title");
            string messageFormat = localization.GetString("MessageBox.Show_FWUpdate_OmniRadioFailure_Generic.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Pod failure while resetting, one of a family of pod messages with OK only.
        /// </summary>
        internal static DialogResult Show_FWUpdate_PodFailure_Resetting(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_FWUpdate_PodFailure_Resetting.Title");
            string messageFormat = localization.GetString("MessageBox.Show_FWUpdate_PodFailure_Resetting.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Pod failed to enter bootloader mode.
        /// </summary>
        internal static DialogResult Show_FWUpdate_PodFailure_EnterBootloaderMode(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_FWUpdate_PodFailure_EnterBootloaderMode.Title");
            string messageFormat = localization.GetString("MessageBox.Show_FWUpdate_PodFailure_EnterBootloaderMode.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Pod failure reading data from file.
        /// </summary>
        internal static DialogResult Show_FWUpdate_PodFailure_ReadDataFromFile(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_FWUpdate_PodFailure_ReadDataFromFile.Title");
            string messageFormat = localization.GetString("MessageBox.Show_FWUpdate_PodFailure_ReadDataFromFile.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Pod failure while sending data.
        /// </summary>
        internal static DialogResult Show_FWUpdate_PodFailure_SendData(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_FWUpdate_PodFailure_SendData.Title");
            string messageFormat = localization.GetString("MessageBox.Show_FWUpdate_PodFailure_SendData.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Pod failure while entering bootloader mode, a separate key from the EnterBootloaderMode
        /// message above.
        /// </summary>
        internal static DialogResult Show_FWUpdate_PodFailure_EnteringBootloaderMode(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_FWUpdate_PodFailure_EnteringBootloaderMode.Title");
            string messageFormat = localization.GetString("MessageBox.Show_FWUpdate_PodFailure_EnteringBootloaderMode.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Pod failure while already in bootloader mode.
        /// </summary>
        internal static DialogResult Show_FWUpdate_PodFailure_InBootloaderMode(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_FWUpdate_PodFailure_InBootloaderMode.Title");
            string messageFormat = localization.GetString("MessageBox.Show_FWUpdate_PodFailure_InBootloaderMode.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Pod failure while leaving bootloader mode.
        /// </summary>
        internal static DialogResult Show_FWUpdate_PodFailure_LeavingBootloaderMode(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_FWUpdate_PodFailure_LeavingBootloaderMode.Title");
            string messageFormat = localization.GetString("MessageBox.Show_FWUpdate_PodFailure_LeavingBootloaderMode.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Pod failure reading the file.
        /// </summary>
        internal static DialogResult Show_FWUpdate_PodFailure_ReadFile(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_FWUpdate_PodFailure_ReadFile.Title");
            string messageFormat = localization.GetString("MessageBox.Show_FWUpdate_PodFailure_ReadFile.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Generic pod failure, with OK only.
        /// </summary>
        internal static DialogResult Show_FWUpdate_PodFailure_Generic(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_FWUpdate_PodFailure_Generic.Title");
            string messageFormat = localization.GetString("MessageBox.Show_FWUpdate_PodFailure_Generic.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Confirmation before resetting tracking data: the answer is Yes or No, and Escape answers
        /// No.
        /// </summary>
        internal static DialogResult Show_ResetTrackingData(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_ResetTrackingData.Title");
            string messageFormat = localization.GetString("MessageBox.Show_ResetTrackingData.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm, buttons: MessageBoxButtons.YesNo);
        }

        /// <summary>
        /// Name already taken, shown over frm with OK.
        /// </summary>
        internal static DialogResult Show_ChangeName_NameAlreadyTaken(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_ChangeName_NameAlreadyTaken.Title");
            string messageFormat = localization.GetString("MessageBox.Show_ChangeName_NameAlreadyTaken.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// No name was entered, with OK only.
        /// </summary>
        internal static DialogResult Show_ChangeName_NoDataEntered(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_ChangeName_NoDataEntered.Title");
            string messageFormat = localization.GetString("MessageBox.Show_ChangeName_NoDataEntered.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// The name is too long. The limit lives only in the localized text, since nothing is
        /// formatted in.
        /// </summary>
        internal static DialogResult Show_ChangeName_NameTooLong(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_ChangeName_NameTooLong.Title");
            string messageFormat = localization.GetString("MessageBox.Show_ChangeName_NameTooLong.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// 100 fills placeholder {0} of the localized text. This variant asks Yes or No, and Escape
        /// answers No.
        /// </summary>
        internal static DialogResult Show_ProfileLimitReached_Current(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_ProfileLimitReached_Current.Title");
            string messageFormat = localization.GetString("MessageBox.Show_ProfileLimitReached_Current.Message");
            string message = string.Format(
                messageFormat,
                100
                );

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm, buttons: MessageBoxButtons.YesNo);
        }

        /// <summary>
        /// Also fills {0} with 100, but offers only OK, unlike the Current variant.
        /// </summary>
        internal static DialogResult Show_ProfileLimitReached_Overall(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_ProfileLimitReached_Overall.Title");
            string messageFormat = localization.GetString("MessageBox.Show_ProfileLimitReached_Overall.Message");
            string message = string.Format(
                messageFormat,
                100
                );

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary>
        /// Confirms removing a user: the answer is Yes or No, and Escape answers No.
        /// </summary>
        internal static DialogResult Show_ConfirmUserRemoval(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_ConfirmUserRemoval.Title");
            string messageFormat = localization.GetString("MessageBox.Show_ConfirmUserRemoval.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm, buttons: MessageBoxButtons.YesNo);
        }

        /// <summary>
        /// An online profile cannot be modified until verified, shown over frm with OK.
        /// </summary>
        internal static DialogResult Show_OnlineProfileCannotBeModifiedUntilVerified(CustomFonts fonts, CustomForm frm, CommandLineEnables clens, LocalizationManager localization)
        {
            string title = localization.GetString("MessageBox.Show_OnlineProfileCannotBeModifiedUntilVerified.Title");
            string messageFormat = localization.GetString("MessageBox.Show_OnlineProfileCannotBeModifiedUntilVerified.Message");
            string message = messageFormat;

            return Show(message, title, fonts, clens: clens, localization: localization, parent: frm);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit dispose and only when a container
            // exists. The buttons and panels are not in that container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called, so the base form releases its window and the controls it contains,
            // including the buttons the Create methods added.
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
            this.buttonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.messageOmniLabel = new OmniLabel();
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
            this.mainTableLayoutPanel.Controls.Add(this.buttonTableLayoutPanel, 1, 3);
            this.mainTableLayoutPanel.Controls.Add(this.messageOmniLabel, 1, 1);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 5;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(420, 174);
            this.mainTableLayoutPanel.TabIndex = 0;
            this.mainTableLayoutPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // buttonTableLayoutPanel
            // 
            this.buttonTableLayoutPanel.ColumnCount = 5;
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.buttonTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTableLayoutPanel.Location = new System.Drawing.Point(20, 104);
            this.buttonTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonTableLayoutPanel.Name = "buttonTableLayoutPanel";
            this.buttonTableLayoutPanel.RowCount = 1;
            this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.buttonTableLayoutPanel.Size = new System.Drawing.Size(380, 50);
            this.buttonTableLayoutPanel.TabIndex = 3;
            this.buttonTableLayoutPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
            // 
            // messageOmniLabel
            // 
            this.messageOmniLabel.AutoSize = true;
            this.messageOmniLabel.BackColor = System.Drawing.Color.Transparent;
            this.messageOmniLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.messageOmniLabel.Font = new System.Drawing.Font("Lato", 10F);
            this.messageOmniLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(199)))), ((int)(((byte)(59)))));
            this.messageOmniLabel.Location = new System.Drawing.Point(20, 20);
            this.messageOmniLabel.Margin = new System.Windows.Forms.Padding(0);
            this.messageOmniLabel.Name = "messageOmniLabel";
            this.messageOmniLabel.Size = new System.Drawing.Size(380, 64);
            this.messageOmniLabel.TabIndex = 1;
            this.messageOmniLabel.Text = "Message";
            this.messageOmniLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.messageOmniLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Movement_MouseDown);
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
            this.mainOmniBorderedPanel.Size = new System.Drawing.Size(420, 174);
            this.mainOmniBorderedPanel.TabIndex = 1;
            // 
            // OmniMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(420, 174);
            this.Controls.Add(this.mainOmniBorderedPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "OmniMessageBox";
            this.Text = "Omni Connect - Message";
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.mainOmniBorderedPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The main grid has 3 columns and 5 rows, with fixed 20-pixel bands at both sides and
        /// above, between and below the content. The message sits in cell (1, 1) and the button
        /// table in cell (1, 3), a fixed 50-pixel row.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        /// <summary>
        /// Docked to fill the stretchable middle cell and aligned middle-left. The constructor
        /// replaces its text and font and measures it to size the form.
        /// </summary>
        private OmniLabel messageOmniLabel;
        /// <summary>
        /// The form's only direct child. It fills the form and hosts the main grid.
        /// </summary>
        private OmniBorderedPanel mainOmniBorderedPanel;
        /// <summary>
        /// Five columns and one row. Buttons go only in columns 0, 2 and 4, and the 5-pixel columns
        /// 1 and 3 stay empty.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel buttonTableLayoutPanel;
    }
}
