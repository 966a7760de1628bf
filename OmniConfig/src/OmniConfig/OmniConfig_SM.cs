/*
 * Supplies the tray and menu visuals. PreLoadedImages_SM maps device and pod statuses to small
 * resource bitmaps. OmniToolStripRenderer paints drop-down arrows, menu item backgrounds and
 * separators in the app's green, gray and black. It picks item icons from a shared PreLoadedImages
 * by the item type that OmniToolStripMenuItem carries. It also lists the tool strip's native child
 * windows to replace the images on any WinForms labels among them with Marlett glyphs.
 * OmniAdvancedToolStripRenderer passes arrow drawing straight to the base renderer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Drawing2D;

using System.Drawing;
using System.Windows.Forms;

using OmniCommon;
using OmniHid;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace OmniConfig
{
    /// <summary>
    /// Small version images for tray icon
    /// </summary>
    class PreLoadedImages_SM : PreLoadedImages
    {
        /// <summary>
        /// Each bitmap is read from the resources once, when the instance is built, and kept for
        /// the instance's lifetime.
        /// </summary>
        internal Bitmap SM_OMNI_LOGO_32 = Properties.Resources.sm_oc2_logo_32;
        internal Bitmap SM_OMNI_LOGO_50 = Properties.Resources.sm_oc2_logo_50;
        internal Bitmap SM_OMNI_LOGO_256 = Properties.Resources.sm_oc2_logo_256;

        internal Bitmap SM_OMNI_GRAY = Properties.Resources.sm_omni_gray2_88x114;
        internal Bitmap SM_OMNI_GREEN = Properties.Resources.sm_omni_green_88x114;
        internal Bitmap SM_OMNI_RED = Properties.Resources.sm_omni_red_88x114;

        internal Bitmap SM_POD_GRAY = Properties.Resources.sm_pod_gray_88;
        internal Bitmap SM_POD_GREEN = Properties.Resources.sm_pod_green_88;
        internal Bitmap SM_POD_GREEN2 = Properties.Resources.sm_pod_green2_88;
        internal Bitmap SM_POD_RED = Properties.Resources.sm_pod_red_88;
        internal Bitmap SM_POD_RED2 = Properties.Resources.sm_pod_red2b_88;


        internal PreLoadedImages_SM()
            : base()
        {

        }

        /// <summary>
        /// Any status not listed falls back to OMNI_GRAY from the base class rather than to the
        /// small gray image.
        /// </summary>
        internal Bitmap GetOmniImage(OmniConnectionStatus status)
        {
            switch (status)
            {
                case OmniConnectionStatus.Disconnected:
                    return SM_OMNI_GRAY;
                case OmniConnectionStatus.Connected:
                    return SM_OMNI_GREEN;
                case OmniConnectionStatus.Error:
                    return SM_OMNI_RED;
            }

            return OMNI_GRAY;
        }

        /// <summary>
        /// Wired and wireless single pods share the same green image. Wired multiple pods get the
        /// second green image and wireless multiple pods get the second red one. Any status not
        /// listed falls back to the base class POD_GRAY.
        /// </summary>
        internal Bitmap GetPodImage(PodStatus status)
        {
            switch (status)
            {
                case PodStatus.Disconnected:
                    return SM_POD_GRAY;
                case PodStatus.Wired_SinglePod:
                    return SM_POD_GREEN;
                case PodStatus.Wired_MultiplePods:
                    return SM_POD_GREEN2;
                case PodStatus.Wireless_SinglePod:
                    return SM_POD_GREEN;
                case PodStatus.Wireless_MultiplePods:
                    return SM_POD_RED2;
                case PodStatus.Error:
                    return SM_POD_RED;
            }

            return POD_GRAY;
        }
    }


    /// <summary>
    /// Custom layout for menu text and background color
    /// </summary>
    class OmniToolStripRenderer : ToolStripRenderer
    {
        /// <summary>
        /// The delegate matches the native callback signature. Holding it in a static field keeps
        /// it reachable, so it is not collected while native code may call it.
        /// </summary>
        private delegate bool EnumChildProc(IntPtr hWnd, IntPtr lParam);
        private static EnumChildProc enumProc = new EnumChildProc(CallChildEnumProc);
        /// <summary>
        /// The shared image set that supplies the green and gray menu icons by item type.
        /// </summary>
        private PreLoadedImages images;

        [DllImport("user32.dll")]
        // Get handles https://msdn.microsoft.com/en-us/library/windows/desktop/ms633494.aspx
        private static extern bool EnumChildWindows(IntPtr hWndParent, EnumChildProc lpEnumFunc,
        IntPtr lParam);

        // HELP: https://msdn.microsoft.com/en-us/library/windows/desktop/ms633494.aspx
        // This function uses safe methods because part of it can run on other threads
        private static List<IntPtr> GetChildWindows(IntPtr parent)
        {
            // A normal GCHandle lets the managed list cross into native code as an IntPtr, and the
            // callback turns it back into the list. The finally block frees the handle even if the
            // enumeration or the callback throws.
            List<IntPtr> result = new List<IntPtr>();
            GCHandle listHandle = GCHandle.Alloc(result);
            try
            {
                EnumChildWindows(parent, enumProc, GCHandle.ToIntPtr(listHandle));
            }
            finally
            {
                if (listHandle.IsAllocated)
                    listHandle.Free();
            }
            return result;
        }

        // HELP: https://msdn.microsoft.com/en-us/library/windows/desktop/ms633494.aspx
        // This function uses safe methods because part of it can run on other threads
        private static bool CallChildEnumProc(IntPtr hWnd, IntPtr lParam)
        {
            // The handle passed in must wrap a List<IntPtr>. Returning true tells EnumChildWindows
            // to continue, so every child window is collected.
            GCHandle gch = GCHandle.FromIntPtr(lParam);
            List<IntPtr> list = gch.Target as List<IntPtr>;
            if (list == null)
            {
                throw new InvalidCastException("GCHandle Target could not be cast as List<IntPtr>");
            }
            list.Add(hWnd);
            return true;
        }

        /// <summary>
        /// The image set is stored for later icon lookups in OnRenderMenuItemBackground.
        /// </summary>
        internal OmniToolStripRenderer(PreLoadedImages im) : base()
        {
            images = im;
        }

        /// <summary>
        /// Drop-down buttons get a filled triangle, and all other items get a Marlett glyph drawn
        /// at a fixed offset from the arrow rectangle. The base renderer runs afterwards. Triangle
        /// example: with arrow Left 10, Width 8 and Height 20, the points are (8,7), (20,7) and
        /// (15,13). The y values come from Height/2 and not from Top.
        /// </summary>
        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            bool selected = e.Item.Selected;
            bool enabled = e.Item.Enabled;

            if (e.Item is ToolStripDropDownButton)
            {
                e.ArrowColor = enabled ? FormManager.OmniGreen() : FormManager.OmniGray();

                // From Microsoft example of custom menus
                //  https://code.msdn.microsoft.com/SPComponents-ToolStrip-6f178bf9/sourcecode?fileId=16824&pathId=666652734

                Rectangle arrow = e.ArrowRectangle;

                List<Point> triPts = new List<Point>();

                // Top of Triangle
                triPts.Add(new Point(arrow.Left - 2, arrow.Height / 2 - 3));
                triPts.Add(new Point(arrow.Right + 2, arrow.Height / 2 - 3));
                triPts.Add(new Point(arrow.Left + 1 + arrow.Width / 2, arrow.Height / 2 + 3));

                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.FillPolygon(new SolidBrush(e.ArrowColor), triPts.ToArray());
            }
            else
            {
                // A disabled item is gray. An enabled item is black when selected, so it shows on
                // the green selected background, and green otherwise.
                e.ArrowColor = enabled ? (selected ? Color.Black : FormManager.OmniGreen()) : FormManager.OmniGray();

                // Right Arrow
                string myText = "4";
                Font myFont = new Font("Marlett", 20);

                // Using a 20pt font instead of 10.75pt centers the arrow better, so shift left 14 pixels

                Size textSize = TextRenderer.MeasureText(myText, myFont);

                Bitmap myBitmap = new Bitmap(textSize.Width, textSize.Height);

                Graphics g = e.Graphics;

                Brush someBrush = new SolidBrush(e.ArrowColor);

                g.DrawString(myText, myFont, someBrush, e.ArrowRectangle.Left - 14, e.ArrowRectangle.Top + 5);

                someBrush.Dispose();
                myBitmap.Dispose();
                myFont.Dispose();
            }

            base.OnRenderArrow(e);
        }

        // [Button #3 Scenarios](https://code.msdn.microsoft.com/SPComponents-ToolStrip-6f178bf9)
        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            // The rectangle starts at the origin because the item's Graphics are relative to the
            // item.
            Rectangle bounds = new Rectangle(Point.Empty, e.Item.Size);

            bool selected = e.Item.Selected;
            bool enabled = e.Item.Enabled;

            // Background Color
            if (e.Item is ToolStripMenuItem)
            {
                if (((ToolStripMenuItem)e.Item).Checked)
                {
                    Color color = selected ? FormManager.OmniGreen() : FormManager.OmniGray();

                    e.Item.ForeColor = selected ? FormManager.OmniGray() : FormManager.OmniGreen();

                    using (SolidBrush newSb = new SolidBrush(color))
                    {
                        e.Graphics.FillRectangle(newSb, bounds);
                    }
                }
                else if (enabled)
                {
                    Color color = selected ? FormManager.OmniGreen() : Color.Black;

                    e.Item.ForeColor = selected ? Color.Black : FormManager.OmniGreen();

                    using (SolidBrush newSb = new SolidBrush(color))
                    {
                        e.Graphics.FillRectangle(newSb, bounds);
                    }
                }
            }

            if (e.Item is OmniToolStripMenuItem)
            {
                OmniToolStripMenuItem item = (OmniToolStripMenuItem)e.Item;

                e.Item.Image = (selected && enabled) ? images.GetMenu_Gray(item.itemType) : images.GetMenu_Green(item.itemType);
            }



            // The enumeration runs on every background paint. If there are no child windows, it
            // falls straight through to the base renderer.
            List<IntPtr> childHandles = GetChildWindows(e.ToolStrip.Handle);

            if (childHandles.Count == 0)
            {
                base.OnRenderMenuItemBackground(e);
                return;
            }

            List<Image> imagesToDispose = new List<Image>();

            int idxLabels = 0;

            // Image to Show
            foreach (IntPtr hwnd in childHandles)
            {
                // FromHandle yields null for windows that are not WinForms controls, and the cast
                // drops any control that is not a Label.
                Label aLabel = Label.FromHandle(hwnd) as Label;

                if (aLabel != null)
                {
                    // In the event handler for RenderMenuItemBackground replace image for only the first
                    // label heading with a image of the right arrow The arrow may have a vertical offset
                    // that is nonzero and proper, so I found one of the missing character and would use it
                    // as a base that was centered with reasonable offset Have not tested alternate DPI so
                    // not sure if the scaling is correct

                    string strValue = (idxLabels == 0 ? "5" : "6");

                    // The first label uses one glyph and a 5-pixel vertical offset. Every later
                    // label uses another glyph and a 3-pixel offset.
                    var t = (idxLabels == 0 ? 5 : 3); // Test for Vertical offsets
                    using (var font = new Font("Marlett", 20))
                    {
                        // The new image takes its width from the measured glyph and its height
                        // from the menu item, so the glyph lines up with the row.
                        Size textSize = TextRenderer.MeasureText("5", font);

                        var oldImage = aLabel.Image;
                        aLabel.Image = new Bitmap(textSize.Width, e.Item.Height);
                        imagesToDispose.Add(aLabel.Image);
                        // The old image, if the label had one, is disposed before drawing.
                        if (oldImage != null)
                            oldImage.Dispose();
                        using (var g = Graphics.FromImage(aLabel.Image))
                        using (Brush someBrush = new SolidBrush(FormManager.OmniGreen()))
                        {
                            g.DrawString(strValue, font, someBrush, 0, t);
                        }

                        // AutoSize lets the label resize to fit the replacement image.
                        aLabel.AutoSize = true;
                    }

                    idxLabels++;
                }
            }

            // OnRenderItemBackground
            base.OnRenderMenuItemBackground(e);
        }


        /// <summary>
        /// The base separator is drawn first, then a green bar is painted over it, leaving the
        /// bottom 5 pixels unfilled. Example: a separator 9 pixels tall gets a 4-pixel green bar.
        /// </summary>
        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            base.OnRenderSeparator(e);

            Rectangle bounds = new Rectangle(Point.Empty, e.Item.Size);


            Color color = FormManager.OmniGreen();

            using (SolidBrush newSb = new SolidBrush(color))
            {
                e.Graphics.FillRectangle(newSb, 0, 0, bounds.Width, bounds.Height - 5);
            }
        }

        /// <summary>
        /// Leaving this empty stops the default check mark from drawing. Checked items are shown
        /// only by the inverted colors in OnRenderMenuItemBackground.
        /// </summary>
        protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
        {
            // Don't need to do this as we are moving items around at the window handle level
        }
    }


    /// <summary>
    /// A menu item tagged with a ToolStripItems value, which the renderer uses to look up its green
    /// and gray icons.
    /// </summary>
    class OmniToolStripMenuItem : ToolStripMenuItem
    {
        internal ToolStripItems itemType;

        internal OmniToolStripMenuItem(ToolStripItems type, string text, Image image, EventHandler onClick, bool enable = true, ToolStripItem[] dropDownItems = null)
            : base(text, image, onClick)
        {
            itemType = type;

            // Images are drawn at their own bitmap size, not scaled to the item.
            this.ImageScaling = ToolStripItemImageScaling.None;

            // A disabled item is also hidden, so it never shows up in the menu.
            if (!enable)
            {
                this.Enabled = false;
                this.Visible = false;
            }

            // Sub-items are added only when the array is non-null and non-empty. The drop-down
            // gets a black background to match the renderer's colors.
            if (dropDownItems != null)
            if (dropDownItems.Length > 0)
            {
                this.DropDownItems.AddRange(dropDownItems);
                this.DropDown.BackColor = Color.Black;
            }
        }
    }

    /// <summary>
    /// Adds nothing to ToolStripRenderer's drawing; its arrow override only calls the base method.
    /// </summary>
    class OmniAdvancedToolStripRenderer : ToolStripRenderer
    {
        internal OmniAdvancedToolStripRenderer()
        {
        }

        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            base.OnRenderArrow(e);
        }



    }


}
