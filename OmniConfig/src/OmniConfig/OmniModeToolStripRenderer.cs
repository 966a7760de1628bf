/*
 * Paints a tool strip in green, gray and black. Menu item colors follow the checked, enabled and
 * selected states, and OmniGamemodeToolStripMenuItem items swap between gray and green images
 * taken from the GameMode given to the constructor. Each background render also lists the strip's
 * native child windows and redraws a Marlett glyph bitmap on those that are Labels. Drop-down
 * button arrows get a filled triangle, and no check mark is drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace OmniConfig
{
    internal class OmniModeToolStripRenderer : ToolStripRenderer
    {
        /// <summary>
        /// Kept in a static field so the delegate handed to native code stays reachable and is not
        /// garbage collected while EnumChildWindows calls back into it.
        /// </summary>
        private static EnumChildProc enumProc = new EnumChildProc(CallChildEnumProc);
        private GameMode gamemode;

        [DllImport("user32.dll", EntryPoint = "EnumChildWindows")]
        private static extern bool EnumChildWindows(IntPtr hWndParent, EnumChildProc lpEnumFunc,
        IntPtr lParam);

        delegate bool EnumChildProc(IntPtr hWnd, IntPtr lParam);

        internal OmniModeToolStripRenderer(GameMode modes)
        {
            this.gamemode = modes;
        }

        private static List<IntPtr> GetChildWindows(IntPtr parent)
        {
            List<IntPtr> result = new List<IntPtr>();
            // The GCHandle lets the managed list travel through the native lParam;
            // CallChildEnumProc turns it back into the list and appends each child handle.
            GCHandle listHandle = GCHandle.Alloc(result);
            try
            {
                EnumChildWindows(parent, enumProc,
                GCHandle.ToIntPtr(listHandle));
            }
            finally
            {
                // Freed in finally so the handle is released even if the callback throws; the list
                // stays empty when there are no child windows.
                if (listHandle.IsAllocated)
                    listHandle.Free();
            }
            return result;
        }

        /// <summary>
        /// Callback method to be used when enumerating windows.
        /// </summary>
        /// <param name="hWnd">Handle of the next window</param>
        /// <param name="lParam">Pointer to a GCHandle that holds a reference to the list to fill</param>
        /// <returns>True to continue the enumeration, false to bail</returns>
        private static bool CallChildEnumProc(IntPtr hWnd, IntPtr lParam)
        {
            GCHandle gch = GCHandle.FromIntPtr(lParam);
            List<IntPtr> list = gch.Target as List<IntPtr>;
            if (list == null)
            {
                throw new InvalidCastException("GCHandle Target could not be cast as List<IntPtr>");
            }
            list.Add(hWnd);

            // Returning true keeps the enumeration going, so every child window is collected.
            return true;
        }

        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            if (e.Item is ToolStripDropDownButton)
            {
                e.ArrowColor = e.Item.Enabled ? FormManager.OmniGreen() : FormManager.OmniGray();
                var rectangle = e.ArrowRectangle;
                var p = new List<Point>();
                // The triangle's base reaches 2 pixels past each side of the arrow rectangle, 3
                // pixels above half its height, and its tip sits 3 pixels below; e.g. Left 10,
                // Width 8, Height 20 gives (8,7), (20,7) and (15,13).
                p.Add(new Point(rectangle.Left - 2, rectangle.Height / 2 - 3));
                p.Add(new Point(rectangle.Right + 2, rectangle.Height / 2 - 3));
                p.Add(new Point(rectangle.Left + 1 + rectangle.Width / 2, rectangle.Height / 2 + 3));
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.FillPolygon(new SolidBrush(e.ArrowColor), p.ToArray());
            }
            base.OnRenderArrow(e);
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            //サイズを取得
            var TEST_TEXT = "5";
            var BOUNDS = new Rectangle(Point.Empty, e.Item.Size);
            var isItemSelected = e.Item.Selected;

            //色の初期化
            if (e.Item is ToolStripMenuItem)
            {
                // Checked items swap green and gray when hovered; enabled unchecked items swap
                // green and black, and disabled unchecked items get no fill or color change.
                if (((ToolStripMenuItem)e.Item).Checked)
                {
                    //選択中リストの色
                    using (var brush = new SolidBrush(isItemSelected ? FormManager.OmniGreen() : FormManager.OmniGray()))
                    {
                        e.Item.ForeColor = isItemSelected ? FormManager.OmniGray() : FormManager.OmniGreen();
                        e.Graphics.FillRectangle(brush, BOUNDS);
                    }
                }
                else if (e.Item.Enabled)
                {
                    //選択可能リストの色
                    using (var brush = new SolidBrush(isItemSelected ? FormManager.OmniGreen() : Color.Black))
                    {
                        e.Item.ForeColor = isItemSelected ? Color.Black : FormManager.OmniGreen();
                        e.Graphics.FillRectangle(brush, BOUNDS);
                    }
                }
            }
            if (e.Item is OmniGamemodeToolStripMenuItem)
            {
                var item = (OmniGamemodeToolStripMenuItem)e.Item;
                // The image is gray on the green highlight and green otherwise, so it contrasts
                // with the background chosen above.
                e.Item.Image = isItemSelected ? gamemode.GetImage_Gray(item.Mode) : gamemode.GetImage_Green(item.Mode);
            }

            //parentに紐づくサブメニュー等のハンドルを取得する
            var subItems = GetChildWindows(e.ToolStrip.Handle);
            // With no child windows only the base background is drawn; otherwise the labels are
            // repainted before the base call.
            if (subItems.Count == 0)
            {
                base.OnRenderMenuItemBackground(e);
            }
            else
            {
                var imglist = new List<Image>();
                // Counts only Label children, so the first Label found gets "5" drawn at y 5 and
                // every later one gets "6" at y 3.
                int cnt = 0;
                foreach (var handle in subItems)
                {
                    var form = Control.FromHandle(handle) as Label;
                    if (form == null)
                        continue;

                    //文字列を取得
                    string text = cnt == 0 ? "5" : "6";
                    int y = cnt == 0 ? 5 : 3;


                    using (var font = new Font("Marlett", 20))
                    {
                        // The bitmap width is measured from "5" for every label, and its height
                        // follows the menu item.
                        var size = TextRenderer.MeasureText(TEST_TEXT, font);

                        //描画して画像化
                        var old = form.Image;
                        form.Image = new Bitmap(size.Width, e.Item.Height);
                        imglist.Add(form.Image);
                        // The previous image, if the label had one, is disposed only after the
                        // new bitmap replaces it.
                        if (old != null)
                            old.Dispose();

                        using (var g = Graphics.FromImage(form.Image))
                        {
                            using (var b = new SolidBrush(FormManager.OmniGreen()))
                                g.DrawString(text, font, b, 0, y);
                        }

                        form.AutoSize = true;
                    }
                    cnt++;
                }
                base.OnRenderMenuItemBackground(e);
            }
        }

        //チェックマークを消す
        protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
        {
        }
    }
}
