using System.Windows.Forms;
namespace OmniConfig
{
    /// <summary>
    /// This is a custom tooltip that will generate the look and feel that we are using.
    /// </summary>
    class OmniToolTip : ToolTip
    {
        public OmniToolTip()
        {
            // Delays are in milliseconds: tips appear after 100 ms and stay up for 10 seconds.
            AutomaticDelay = 100;
            AutoPopDelay = 10000;
            BackColor = FormManager.OmniGreen();
            ForeColor = System.Drawing.Color.Black;
            InitialDelay = 100;
            // With OwnerDraw set, the tip is drawn only by a Draw event handler.
            OwnerDraw = true;
            ReshowDelay = 20;
        }
    }
}
