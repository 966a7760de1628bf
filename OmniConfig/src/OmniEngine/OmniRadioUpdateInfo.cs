/*
 * Holds one update record made of three images, App, SD and BL, each with its own file name, hash
 * and changed flag. It also holds a version, type, active and critical flags, an error message and
 * six string lists. The copy constructor backs DeepCopy and gives the copy new lists of fresh
 * string copies. Equals compares every field, scalars first and then lists through
 * UpdateInfo.StringListCompare, and ListCompare extends this to ordered lists of records.
 * GetVersionAsInt splits the version into two pieces, joins them and reads the result as one
 * hexadecimal number.
 */
using System;
using System.Collections.Generic;

namespace OmniEngine
{
    /// <summary>
    /// Nothing is validated when fields are set. After the parameterless constructor the strings
    /// and lists are null and the flags are false.
    /// </summary>
    public class OmniRadioUpdateInfo
    {
        //------------------------------------
        public string Version;
        public UpdateType Type;
        public string App_Filename;
        public string App_Hash;
        public string SD_Filename;
        public string SD_Hash;
        public string BL_Filename;
        public string BL_Hash;
        /// <summary>
        /// The three changed flags are set apart from the file names and hashes; this class only
        /// copies and compares them and never derives one from the other.
        /// </summary>
        public bool App_Changed;
        public bool SD_Changed;
        public bool BL_Changed;
        public bool Active;
        public bool Critical;

        //------------------------------------
        // Special validation strings
        public List<string> ValidVersions_OmniHardware;
        public List<string> ValidVersions_OmniConnect;
        public List<string> ValidVersions_Omni;
        public List<string> ValidVersions_PodRadio;
        public List<string> ValidVersions_RadioSettings;

        /// <summary>
        /// This is the only ProgrammableVersions list in this record; it is copied and compared
        /// like the ValidVersions lists.
        /// </summary>
        public List<string> ProgrammableVersions_RadioSettings;

        //------------------------------------
        public string ErrorMessage;

        //------------------------------------        
        public OmniRadioUpdateInfo() { }

        /// <summary>
        /// Copy constructor. Version, ErrorMessage and the image file names and hashes are shared,
        /// as strings are immutable, so null ones stay null. Null lists are kept as null.
        /// </summary>
        public OmniRadioUpdateInfo(OmniRadioUpdateInfo old_data)
        {
            Version = old_data.Version;
            ErrorMessage = old_data.ErrorMessage;
            Type = old_data.Type;
            Active = old_data.Active;
            Critical = old_data.Critical;
            App_Filename = old_data.App_Filename;
            App_Hash = old_data.App_Hash;
            App_Changed = old_data.App_Changed;
            SD_Filename = old_data.SD_Filename;
            SD_Hash = old_data.SD_Hash;
            SD_Changed = old_data.SD_Changed;
            BL_Filename = old_data.BL_Filename;
            BL_Hash = old_data.BL_Hash;
            BL_Changed = old_data.BL_Changed;

            // A new List is made for each field, so the copy's lists stay separate from the
            // source's. String.Copy throws ArgumentNullException on a null element, so the source
            // lists must not contain nulls.
            if (old_data.ValidVersions_OmniHardware != null)
            {
                ValidVersions_OmniHardware = new List<string>();
                foreach (string s in old_data.ValidVersions_OmniHardware)
                    ValidVersions_OmniHardware.Add(String.Copy(s));
            }
            else
                ValidVersions_OmniHardware = null;

            if (old_data.ValidVersions_OmniConnect != null)
            {
                ValidVersions_OmniConnect = new List<string>();
                foreach (string s in old_data.ValidVersions_OmniConnect)
                    ValidVersions_OmniConnect.Add(String.Copy(s));
            }
            else
                ValidVersions_OmniConnect = null;

            if (old_data.ValidVersions_Omni != null)
            {
                ValidVersions_Omni = new List<string>();
                foreach (string s in old_data.ValidVersions_Omni)
                    ValidVersions_Omni.Add(String.Copy(s));
            }
            else
                ValidVersions_Omni = null;

            if (old_data.ValidVersions_PodRadio != null)
            {
                ValidVersions_PodRadio = new List<string>();
                foreach (string s in old_data.ValidVersions_PodRadio)
                    ValidVersions_PodRadio.Add(String.Copy(s));
            }
            else
                ValidVersions_PodRadio = null;

            if (old_data.ValidVersions_RadioSettings != null)
            {
                ValidVersions_RadioSettings = new List<string>();
                foreach (string s in old_data.ValidVersions_RadioSettings)
                    ValidVersions_RadioSettings.Add(String.Copy(s));
            }
            else
                ValidVersions_RadioSettings = null;

            if (old_data.ProgrammableVersions_RadioSettings != null)
            {
                ProgrammableVersions_RadioSettings = new List<string>();
                foreach (string s in old_data.ProgrammableVersions_RadioSettings)
                    ProgrammableVersions_RadioSettings.Add(String.Copy(s));
            }
            else
                ProgrammableVersions_RadioSettings = null;
        }

        /// <summary>
        /// The result shares no List instance with this object but holds the same strings in the
        /// same order.
        /// </summary>
        public OmniRadioUpdateInfo DeepCopy()
        {
            return new OmniRadioUpdateInfo(this);
        }

        /// <summary>
        /// Strings compare by value with the == operator, so case and whitespace count. A null obj
        /// fails the is test and gives false, so the cast below always succeeds.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is OmniRadioUpdateInfo))
                return false;

            if (obj == null)
                return false;

            OmniRadioUpdateInfo other = (OmniRadioUpdateInfo)obj;

            if (Version != other.Version)
                return false;

            // ErrorMessage takes part in equality, so two records that differ only in their error
            // text are unequal.
            if (ErrorMessage != other.ErrorMessage)
                return false;

            if (Type != other.Type)
                return false;

            // The order of these checks only decides which mismatch is found first; the result is
            // the same in any order.
            if (App_Filename != other.App_Filename)
                return false;

            if (App_Hash != other.App_Hash)
                return false;

            if (SD_Filename != other.SD_Filename)
                return false;

            if (SD_Hash != other.SD_Hash)
                return false;

            if (BL_Filename != other.BL_Filename)
                return false;

            if (BL_Hash != other.BL_Hash)
                return false;

            if (App_Changed != other.App_Changed)
                return false;

            if (SD_Changed != other.SD_Changed)
                return false;

            if (BL_Changed != other.BL_Changed)
                return false;

            if (Active != other.Active)
                return false;

            if (Critical != other.Critical)
                return false;

            // Each list field goes to UpdateInfo.StringListCompare as one pair, in the order the
            // fields are declared.
            if (!UpdateInfo.StringListCompare(ValidVersions_OmniHardware, other.ValidVersions_OmniHardware))
                return false;

            if (!UpdateInfo.StringListCompare(ValidVersions_OmniConnect, other.ValidVersions_OmniConnect))
                return false;

            if (!UpdateInfo.StringListCompare(ValidVersions_Omni, other.ValidVersions_Omni))
                return false;

            if (!UpdateInfo.StringListCompare(ValidVersions_PodRadio, other.ValidVersions_PodRadio))
                return false;

            if (!UpdateInfo.StringListCompare(ValidVersions_RadioSettings, other.ValidVersions_RadioSettings))
                return false;

            if (!UpdateInfo.StringListCompare(ProgrammableVersions_RadioSettings, other.ProgrammableVersions_RadioSettings))
                return false;

            return true;
        }

        /// <summary>
        /// Gives true when both lists are null, or when both hold the same number of records and
        /// each pair at the same index is Equal. Order matters: [a, b] against [b, a] is false
        /// unless a and b are equal.
        /// </summary>
        internal static Boolean ListCompare(List<OmniRadioUpdateInfo> l1, List<OmniRadioUpdateInfo> l2)
        {
            if ((l1 != null) || (l2 != null))
            {
                // One but not both are null
                if ((l1 == null) || (l2 == null))
                    return false;

                // They obviously aren't equal
                if (l1.Count != l2.Count)
                    return false;

                // Equals is called on l1's element, so a null entry in l1 throws
                // NullReferenceException, while a null entry only in l2 just gives false.
                for (int i = 0; i < l1.Count; i++)
                    if (!l1[i].Equals(l2[i]))
                        return false;
            }

            return true;
        }

        /// <summary>
        /// Returns 0 for null, for empty, or for a string that does not split into exactly two
        /// pieces.
        /// </summary>
        internal static int GetVersionAsInt(string version)
        {
            if (version == null)
                return 0;

            if (version == String.Empty)
                return 0;

            // Split the version into 2 parts
            string[] version_split = version.Split(new char[] { '.', '_' }, StringSplitOptions.RemoveEmptyEntries);

            // Both '.' and '_' separate pieces and empty entries are dropped, so "1.2", "1_2" and
            // "1._2" each give two pieces, while "1.2.3" gives 0. The two pieces are then joined
            // with no separator and read as hex. For example, "1.2A" becomes "12A" = 298. A
            // non-hex character throws FormatException, and a joined string whose value does not
            // fit in 32 bits throws OverflowException.
            if (version_split.Length != 2)
                return 0;

            // Build version int
            return Convert.ToInt32(version_split[0] + version_split[1], 16);
        }

        /// <summary>
        /// Runs the static parser on this record's Version, with the same 0 result for null, empty
        /// or badly split values.
        /// </summary>
        internal int GetVersionAsInt()
        {
            return GetVersionAsInt(Version);
        }
    }
}
