/*
 * Holds the text shown when a user names an item, with the item type worked into the title and the
 * prompt.
 */
using System.Windows.Forms;
using OmniCommon;

namespace OmniConfig.FormsEngineeringData
{
    internal class NameChangeLabels
    {
        public string Title = "Name";
        public string Instruction = "Enter Name:";
        public string NameTakenError = "Name \"{0}\" was already taken.  The names must be unique.";
        public string InvalidNameTitle = "Invalid Name";
        public string EmptyNameError = "Name cannot be empty.";
        public string NameTooLongError = "Name too long.";
        public string OK = "OK";
        public string Cancel = "Cancel";

        /// <summary>
        /// Replaces several defaults, so callers see these versions: NameTooLongError gains a {0}
        /// slot for the maximum length, and a type of "Pod" gives the title "Pod Name" and the
        /// prompt "Enter Pod Name:".
        /// </summary>
        internal NameChangeLabels(string type)
        {
            NameTakenError = "Name \"{0}\" was already taken. The names must be unique";
            InvalidNameTitle = "Invalid Name";
            EmptyNameError = "Name cannot be empty";
            NameTooLongError = "Name is too long. The maximum number of characters is \"{0}\".";
            OK = "OK";
            Cancel = "Cancel";

            Title = type + " Name";
            Instruction = string.Format("Enter {0} Name:", type);
        }
    }
}
