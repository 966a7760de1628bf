using OmniCommon;
using OmniHid;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace OmniEngine
{
    public class RadioSettingsUpdateInfo
    {

        // BASIC UPDATE INFORMATION
        public string Version;                         // Version corresponding to firmware.zip. Also compared against the application version to determine if an update is available.
        public string ErrorMessage;                    // Error message, used in radio settings streaming to communicate errors to applications.
        public UpdateType Type;                        // This will latch to the remote_app_update until completed, or canceled, at which point it will be reset to None.
        public bool Active;                            // When not active only the version number is checked. This value will be false unless Type != None. This prevents prompting the user repeatedly for the same update.
        public bool Critical;                          // If Critical, the server will "lock" radios of versions listed in ValidVersions to ensure everyone is on the same version.
        public List<string> ValidVersions_PodHardware;
        public List<string> ValidVersions_OmniHardware;
        public List<string> ValidVersions_OmniConnect; // If Critical, this enforces the updated version.
        public List<string> ValidVersions_Omni;        // If Critical, this enforces the updated version.
        public List<string> ValidVersions_OmniRadio;   // If Critical, this enforces the updated version.
        public List<string> ValidVersions_PodRadio;    // If Critical, this enforces the updated version.
        public List<string> ValidVersions_RadioSettings;    // If Critical, this enforces the updated version.
        public RadioSettings Settings;

        public RadioSettingsUpdateInfo()
        {
        }
        /// <summary>
        /// Deep copy: each list gets a new instance, so editing the copy never changes old_data.
        /// </summary>
        public RadioSettingsUpdateInfo(RadioSettingsUpdateInfo old_data)
        {
            // Version and ErrorMessage are shared, as strings are immutable; null stays null.
            // The lists and Settings below are null-checked and keep null as null.
            Version = old_data.Version;
            ErrorMessage = old_data.ErrorMessage;
            Type = old_data.Type;
            Active = old_data.Active;
            Critical = old_data.Critical;
            if (old_data.ValidVersions_PodHardware != null)
            {
                ValidVersions_PodHardware = new List<string>();
                foreach (var o in old_data.ValidVersions_PodHardware)
                    ValidVersions_PodHardware.Add(string.Copy(o));
            }
            else
                ValidVersions_PodHardware = null;
            if (old_data.ValidVersions_OmniHardware != null)
            {
                ValidVersions_OmniHardware = new List<string>();
                foreach (var o in old_data.ValidVersions_OmniHardware)
                    ValidVersions_OmniHardware.Add(string.Copy(o));
            }
            else
                ValidVersions_OmniHardware = null;
            if (old_data.ValidVersions_OmniConnect != null)
            {
                ValidVersions_OmniConnect = new List<string>();
                foreach (var o in old_data.ValidVersions_OmniConnect)
                    ValidVersions_OmniConnect.Add(string.Copy(o));
            }
            else
                ValidVersions_OmniConnect = null;
            if (old_data.ValidVersions_Omni != null)
            {
                ValidVersions_Omni = new List<string>();
                foreach (var o in old_data.ValidVersions_Omni)
                    ValidVersions_Omni.Add(string.Copy(o));
            }
            else
                ValidVersions_Omni = null;
            if (old_data.ValidVersions_OmniRadio != null)
            {
                ValidVersions_OmniRadio = new List<string>();
                foreach (var o in old_data.ValidVersions_OmniRadio)
                    ValidVersions_OmniRadio.Add(string.Copy(o));
            }
            else
                ValidVersions_OmniRadio = null;
            if (old_data.ValidVersions_PodRadio != null)
            {
                ValidVersions_PodRadio = new List<string>();
                foreach (var o in old_data.ValidVersions_PodRadio)
                    ValidVersions_PodRadio.Add(string.Copy(o));
            }
            else
                ValidVersions_PodRadio = null;
            if (old_data.ValidVersions_RadioSettings != null)
            {
                ValidVersions_RadioSettings = new List<string>();
                foreach (var o in old_data.ValidVersions_RadioSettings)
                    ValidVersions_RadioSettings.Add(string.Copy(o));
            }
            else
                ValidVersions_RadioSettings = null;
            // Settings is copied through its own DeepCopy so the copy shares no mutable state with
            // old_data.
            if (old_data.Settings != null)
                Settings = old_data.Settings.DeepCopy();
            else
                Settings = null;
        }
        public RadioSettingsUpdateInfo DeepCopy()
        {
            return new RadioSettingsUpdateInfo(this);
        }
        /// <summary>
        /// Compares every field, including the lists and Settings. GetHashCode is not overridden,
        /// so instances that are equal here may still hash differently.
        /// </summary>
        public override bool Equals(object obj)
        {
            // A null obj or an object of another type fails the cast and returns false here, so
            // the null check below never decides the result.
            var l = obj as RadioSettingsUpdateInfo;
            if (l == null)
                return false;
            else if (obj == null)
                return false;

            else if (Version != l.Version)
                return false;
            else if (ErrorMessage != l.ErrorMessage)
                return false;
            else if (Type != l.Type)
                return false;
            else if (Active != l.Active)
                return false;
            else if (Critical != l.Critical)
                return false;
            else if (!UpdateInfo.StringListCompare(ValidVersions_PodHardware,     l.ValidVersions_PodHardware))
                return false;
            else if (!UpdateInfo.StringListCompare(ValidVersions_OmniHardware,    l.ValidVersions_OmniHardware))
                return false;
            else if (!UpdateInfo.StringListCompare(ValidVersions_OmniConnect,     l.ValidVersions_OmniConnect))
                return false;
            else if (!UpdateInfo.StringListCompare(ValidVersions_Omni,            l.ValidVersions_Omni))
                return false;
            else if (!UpdateInfo.StringListCompare(ValidVersions_OmniRadio,       l.ValidVersions_OmniRadio))
                return false;
            else if (!UpdateInfo.StringListCompare(ValidVersions_PodRadio,        l.ValidVersions_PodRadio))
                return false;
            else if (!UpdateInfo.StringListCompare(ValidVersions_RadioSettings,   l.ValidVersions_RadioSettings))
                return false;
            else if (!RadioSettings.MyCompare(Settings, l.Settings))
                return false;
            else
                return true;
        }
        /// <summary>
        /// Two null lists are equal; one null and one not are unequal. Order matters, since items
        /// are compared by index. A null item in l1 makes Equals throw.
        /// </summary>
        internal static bool ListCompare(List<RadioSettingsUpdateInfo> l1, List<RadioSettingsUpdateInfo> l2)
        {
            // This block is skipped only when both lists are null.
            if (l1 != null || l2 != null)
            {
                if (l1 == null || l2 == null)
                    return false;
                if (l1.Count != l2.Count)
                    return false;
                for (int i = 0; i < l1.Count; ++i)
                    if (!l1[i].Equals(l2[i]))
                        return false;
            }
            return true;
        }
        /// <summary>
        /// Packs a dotted four-part version into one int so versions can be compared with &lt; and
        /// &gt;.
        /// </summary>
        internal static int GetVersionAsInt(string version)
        {
            if (version == null)
                return 0;
            else if (version == string.Empty)
                return 0;
            var parts = version.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            // Anything other than exactly four dotted parts maps to 0, the same value as null or
            // empty. Empty parts are dropped first, so "1..2.3.4" still counts as four parts.
            if (parts.Length != 4)
                return 0;
            return ((int.Parse(parts[0]) & 0xFF) << 24) +
                ((int.Parse(parts[1]) & 0xFF) << 16) +
                ((int.Parse(parts[2]) & 0xFF) << 8) +
                ((int.Parse(parts[3]) & 0xFF));
        }
        /// <summary>
        /// Returns 0 when Version is null, empty or not in four-part form.
        /// </summary>
        internal int GetVersionAsInt()
        {
            return RadioSettingsUpdateInfo.GetVersionAsInt(this.Version);
        }
    }

}
