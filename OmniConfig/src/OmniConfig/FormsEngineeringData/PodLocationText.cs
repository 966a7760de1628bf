/*
 * Holds the display names for the gun, left foot and right foot locations.
 */
using System.Windows.Forms;

namespace OmniConfig.FormsEngineeringData
{
    internal class PodLocationText
    {
        public string Gun = "Gun";
        public string LeftFoot = "Left Foot";
        public string RightFoot = "Right Foot";

        internal PodLocationText()
        {

        }
    }
}
