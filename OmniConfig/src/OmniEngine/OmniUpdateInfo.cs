/*
 * Holds one update record with a single file name and hash, a version, type, active and critical
 * flags, an error message and seven string lists. The copy constructor backs DeepCopy and gives
 * the copy its own lists of fresh string copies. Equals compares every field, scalars first and
 * then lists through UpdateInfo.StringListCompare, and ListCompare extends this to ordered lists
 * of records. GetVersionAsInt joins the two separator-split pieces of the version and reads them
 * as one hexadecimal number.
 */
using System;
using System.Collections.Generic;

namespace OmniEngine
{
    /// <summary>
    /// Nothing is validated when fields are set. After the parameterless constructor the strings
    /// and lists are null and the flags are false.
    /// </summary>
    public class OmniUpdateInfo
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
        public List<string> ValidVersions_OmniHardware;
        public List<string> ValidVersions_OmniConnect;
        public List<string> ValidVersions_OmniRadio;
        public List<string> ValidVersions_PodRadio;
        public List<string> ValidVersions_RadioSettings;

        /// <summary>
        /// These lists are copied and compared like the ValidVersions lists.
        /// </summary>
        public List<string> ProgrammableVersions_OmniRadio;
        public List<string> ProgrammableVersions_RadioSettings;

        //------------------------------------
        public string ErrorMessage;

        //------------------------------------        
        public OmniUpdateInfo() { }

        /// <summary>
        /// Copy constructor. Version, Filename, Hash and ErrorMessage are shared, as strings are
        /// immutable, so null ones stay null. Null lists are kept as null.
        /// </summary>
        public OmniUpdateInfo(OmniUpdateInfo old_data)
        {
            Version = old_data.Version;
            Filename = old_data.Filename;
            Hash = old_data.Hash;
            ErrorMessage = old_data.ErrorMessage;
            Type = old_data.Type;
            Active = old_data.Active;
            Critical = old_data.Critical;

            // A new List is made for each field, so the copy's lists stay separate from the
            // source's. String.Copy throws ArgumentNullException on a null element, so the source
            // lists must hold no nulls.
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

            if (old_data.ProgrammableVersions_OmniRadio != null)
            {
                ProgrammableVersions_OmniRadio = new List<string>();
                foreach (string s in old_data.ProgrammableVersions_OmniRadio)
                    ProgrammableVersions_OmniRadio.Add(String.Copy(s));
            }
            else
                ProgrammableVersions_OmniRadio = null;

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
        public OmniUpdateInfo DeepCopy()
        {
            return new OmniUpdateInfo(this);
        }

        /// <summary>
        /// Strings compare by value with the == operator, so case and whitespace count. A null obj
        /// fails the is test and gives false, so the cast below always succeeds.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is OmniUpdateInfo))
                return false;

            if (obj == null)
                return false;

            OmniUpdateInfo other = (OmniUpdateInfo)obj;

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
            if (!UpdateInfo.StringListCompare(ValidVersions_OmniHardware, other.ValidVersions_OmniHardware))
                return false;

            if (!UpdateInfo.StringListCompare(ValidVersions_OmniConnect, other.ValidVersions_OmniConnect))
                return false;

            if (!UpdateInfo.StringListCompare(ValidVersions_OmniRadio, other.ValidVersions_OmniRadio))
                return false;

            if (!UpdateInfo.StringListCompare(ValidVersions_PodRadio, other.ValidVersions_PodRadio))
                return false;

            if (!UpdateInfo.StringListCompare(ValidVersions_RadioSettings, other.ValidVersions_RadioSettings))
                return false;

            if (!UpdateInfo.StringListCompare(ProgrammableVersions_OmniRadio, other.ProgrammableVersions_OmniRadio))
                return false;

            if (!UpdateInfo.StringListCompare(ProgrammableVersions_RadioSettings, other.ProgrammableVersions_RadioSettings))
                return false;

            return true;
        }

        /// <summary>
        /// Gives true when both lists are null, or when both hold the same number of records and
        /// each pair at the same index is Equal. The order of records counts.
        /// </summary>
        internal static Boolean ListCompare(List<OmniUpdateInfo> l1, List<OmniUpdateInfo> l2)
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

            // Both '.' and '_' separate pieces and empty entries are dropped, so "3_0F" gives two
            // pieces while "3.0.1" gives 0. The two pieces are then joined and read as hex, so
            // "3_0F" becomes "30F" = 783. A non-hex character throws FormatException.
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
