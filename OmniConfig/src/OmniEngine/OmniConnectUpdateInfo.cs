/*
 * Holds one update record with a version string, file name, hash, type, active and critical flags,
 * an error message and eight string lists, and supports copying, comparison and version parsing.
 * DeepCopy goes through the copy constructor, which builds new lists filled with fresh string
 * copies, so edits to a copy never reach its source. Equals checks the scalar fields first and
 * then hands each list pair to UpdateInfo.StringListCompare, stopping at the first difference.
 * ListCompare applies Equals position by position to two lists of records. GetVersionAsInt packs a
 * four-part dotted version into one int, with one byte per part.
 */
namespace OmniEngine
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Nothing is validated when fields are set. After the parameterless constructor the strings
    /// and lists are null and the flags are false.
    /// </summary>
    public class OmniConnectUpdateInfo
    {
        //------------------------------------
        public string Version;
        public string Filename;
        public string Hash;
        public UpdateType Type;
        /// <summary>
        /// This class only copies and compares these flags; nothing here reads them for any
        /// decision.
        /// </summary>
        public bool Active;
        public bool Critical;

        //------------------------------------
        // Special validation strings
        public List<string> ValidVersions_Omni;
        public List<string> ValidVersions_OmniRadio;
        public List<string> ValidVersions_PodRadio;
        public List<string> ValidVersions_RadioSettings;

        /// <summary>
        /// These lists are copied and compared in exactly the same way as the ValidVersions lists.
        /// </summary>
        public List<string> ProgrammableVersions_Omni;
        public List<string> ProgrammableVersions_OmniRadio;
        public List<string> ProgrammableVersions_PodRadio;
        public List<string> ProgrammableVersions_RadioSettings;

        //------------------------------------
        public string ErrorMessage;

        //------------------------------------        
        public OmniConnectUpdateInfo() { }

        /// <summary>
        /// Copy constructor used by DeepCopy. The strings, including ErrorMessage, are shared, as
        /// strings are immutable, so null ones stay null. A null list stays null rather than
        /// becoming empty, which keeps Equals
        /// true between a copy and its source.
        /// </summary>
        public OmniConnectUpdateInfo(OmniConnectUpdateInfo old_data)
        {
            Version = old_data.Version;
            Filename = old_data.Filename;
            Hash = old_data.Hash;
            ErrorMessage = old_data.ErrorMessage;
            Type = old_data.Type;
            Active = old_data.Active;
            Critical = old_data.Critical;

            // A new List is made for each field, so a later Add or Remove on one object never
            // shows in the other. String.Copy throws ArgumentNullException on a null element, so
            // the source lists must hold no nulls.
            if (old_data.ValidVersions_Omni != null)
            {
                ValidVersions_Omni = new List<string>();
                foreach (string s in old_data.ValidVersions_Omni)
                    ValidVersions_Omni.Add(String.Copy(s));
            }
            else
                ValidVersions_Omni = null;

            if (old_data.ValidVersions_OmniRadio != null)
            {
                ValidVersions_OmniRadio = new List<string>();
                foreach (string s in old_data.ValidVersions_OmniRadio)
                    ValidVersions_OmniRadio.Add(String.Copy(s));
            }
            else
                ValidVersions_OmniRadio = null;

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

            if (old_data.ProgrammableVersions_Omni != null)
            {
                ProgrammableVersions_Omni = new List<string>();
                foreach (string s in old_data.ProgrammableVersions_Omni)
                    ProgrammableVersions_Omni.Add(String.Copy(s));
            }
            else
                ProgrammableVersions_Omni = null;

            if (old_data.ProgrammableVersions_OmniRadio != null)
            {
                ProgrammableVersions_OmniRadio = new List<string>();
                foreach (string s in old_data.ProgrammableVersions_OmniRadio)
                    ProgrammableVersions_OmniRadio.Add(String.Copy(s));
            }
            else
                ProgrammableVersions_OmniRadio = null;

            if (old_data.ProgrammableVersions_PodRadio != null)
            {
                ProgrammableVersions_PodRadio = new List<string>();
                foreach (string s in old_data.ProgrammableVersions_PodRadio)
                    ProgrammableVersions_PodRadio.Add(String.Copy(s));
            }
            else
                ProgrammableVersions_PodRadio = null;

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
        public OmniConnectUpdateInfo DeepCopy()
        {
            return new OmniConnectUpdateInfo(this);
        }

        /// <summary>
        /// Strings compare by value with the == operator, so case and whitespace count. A null obj
        /// fails the is test and gives false, so the cast below always succeeds.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is OmniConnectUpdateInfo))
                return false;

            if (obj == null)
                return false;

            OmniConnectUpdateInfo other = (OmniConnectUpdateInfo)obj;

            if (Version != other.Version)
                return false;

            if (Filename != other.Filename)
                return false;

            if (Hash != other.Hash)
                return false;

            // ErrorMessage takes part in equality, so two records that differ only in their error
            // text are unequal.
            if (ErrorMessage != other.ErrorMessage)
                return false;

            if (Type != other.Type)
                return false;

            if (Active != other.Active)
                return false;

            if (Critical != other.Critical)
                return false;

            // Each list field goes to UpdateInfo.StringListCompare as one pair, in the order the
            // fields are declared.
            if (!UpdateInfo.StringListCompare(ValidVersions_Omni, other.ValidVersions_Omni))
                return false;

            if (!UpdateInfo.StringListCompare(ValidVersions_OmniRadio, other.ValidVersions_OmniRadio))
                return false;

            if (!UpdateInfo.StringListCompare(ValidVersions_PodRadio, other.ValidVersions_PodRadio))
                return false;

            if (!UpdateInfo.StringListCompare(ValidVersions_RadioSettings, other.ValidVersions_RadioSettings))
                return false;

            if (!UpdateInfo.StringListCompare(ProgrammableVersions_Omni, other.ProgrammableVersions_Omni))
                return false;

            if (!UpdateInfo.StringListCompare(ProgrammableVersions_OmniRadio, other.ProgrammableVersions_OmniRadio))
                return false;

            if (!UpdateInfo.StringListCompare(ProgrammableVersions_PodRadio, other.ProgrammableVersions_PodRadio))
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
        internal static Boolean ListCompare(List<OmniConnectUpdateInfo> l1, List<OmniConnectUpdateInfo> l2)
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

            // Reached when both lists are null or every pair matched.
            return true;
        }

        /// <summary>
        /// Returns 0 for null, for empty, or for any string that does not split into exactly four
        /// parts. A non-numeric part makes int.Parse throw FormatException instead of returning 0.
        /// </summary>
        internal static int GetVersionAsInt(string version)
        {
            if (version == null)
                return 0;

            if (version == String.Empty)
                return 0;

            // Split the version into parts
            string[] version_split = version.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);

            // Empty entries are removed before counting, so "1..2.3.4" still gives four parts,
            // while "1.2.3" and "1.2.3.4.5" both give 0.
            if (version_split.Length != 4)
                return 0;

            // Build version int
            int ver = ((int.Parse(version_split[0]) & 0xFF) << 24)
                      + ((int.Parse(version_split[1]) & 0xFF) << 16)
                      + ((int.Parse(version_split[2]) & 0xFF) << 8)
                      + ((int.Parse(version_split[3]) & 0xFF) << 0);

            return ver;
        }

        /// <summary>
        /// Runs the static parser on this record's Version, with the same 0 result for null, empty
        /// or malformed values.
        /// </summary>
        internal int GetVersionAsInt()
        {
            return GetVersionAsInt(Version);
        }
    }
}
