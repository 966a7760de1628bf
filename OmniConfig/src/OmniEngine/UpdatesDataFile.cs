/*
 * Keeps, for five kinds of component, a list of release entries plus a catalogue Version string,
 * and answers update, compatibility, programming, file-name and hash questions against those
 * lists. Data arrives as ASCII JSON through ConvertFromByteArray, or is built in code by
 * CreateFile from the static factory methods and written out as JSON in the same shape. Update
 * queries run the same chain each time: filter a list by hardware version, drop Experimental
 * entries, pick the highest by GetVersionAsInt, then compare it with the running version.
 * Compatibility and programming checks instead find an entry by exact Version text and test
 * membership in its Valid or Programmable lists. The copy constructor and DeepCopy give callers a
 * copy that shares no lists or entries with the source.
 */
using OmniCommon;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;

namespace OmniEngine
{
    /// <summary>
    /// Public fields rather than properties carry the data, and JavaScriptSerializer matches them
    /// to JSON keys by name in both directions. Renaming a field therefore changes the key it reads
    /// and writes, and catalogues already written under the old name would load with that list left
    /// null.
    /// </summary>
    public class UpdatesDataFile
    {
        /// <summary>
        /// Entries for the component that GetState_OmniConnect rates. Within this class it is never
        /// filtered by hardware version. IsOmniConnectValid and every CanProgram method look
        /// entries up here by exact Version string.
        /// </summary>
        public List<OmniConnectUpdateInfo> OmniConnectVersions;

        /// <summary>
        /// Filtered by each entry's ValidVersions_OmniHardware. CanProgram_OmniRadio and
        /// CanProgram_OmniRadioSettings also require the running Omni version to have an entry
        /// here.
        /// </summary>
        public List<OmniUpdateInfo> OmniVersions;
        
        /// <summary>
        /// Filtered by ValidVersions_PodHardware rather than the Omni hardware list. File names and
        /// hashes for these entries are read from App_Filename and App_Hash, not Filename and Hash.
        /// </summary>
        public List<PodRadioUpdateInfo> PodRadioVersions;

        /// <summary>
        /// Filtered by ValidVersions_OmniHardware like OmniVersions, but, like PodRadioVersions,
        /// its file name and hash come from the App_ fields.
        /// </summary>
        public List<OmniRadioUpdateInfo> OmniRadioVersions;
        
        /// <summary>
        /// One list serves both sides. The Omni helpers filter it by ValidVersions_OmniHardware and
        /// the pod helpers by ValidVersions_PodHardware. GetOmniRadioParameters and
        /// GetPodRadioParameters read the Omni_ and Pod_ halves of the same entry's Settings.
        /// </summary>
        public List<RadioSettingsUpdateInfo> RadioSettingVersions;
        
        public string Version;
        
        /// <summary>
        /// Needed by JavaScriptSerializer.Deserialize, which creates the object before assigning
        /// fields, and by CreateFile. Every list starts null until something assigns it.
        /// </summary>
        public UpdatesDataFile()
        { }

        /// <summary>
        /// Copy constructor behind DeepCopy. Each list is rebuilt from the DeepCopy of every entry,
        /// so editing an entry of the copy leaves old_data untouched. old_data must not be null,
        /// since the first field access on it would throw.
        /// </summary>
        public UpdatesDataFile(UpdatesDataFile old_data)
        {
            // A null list stays null rather than becoming an empty list, and the query methods
            // treat the two differently in places. For example, GetFileName_Omni throws on a null
            // OmniVersions but returns an empty string on an empty one, so the copy has to keep
            // that distinction.
            if (old_data.OmniConnectVersions != null)
            {
                this.OmniConnectVersions = new List<OmniConnectUpdateInfo>();
                foreach (OmniConnectUpdateInfo info in old_data.OmniConnectVersions)
                    this.OmniConnectVersions.Add(info.DeepCopy());
            }
            else
                this.OmniConnectVersions = null;

            if (old_data.OmniVersions != null)
            {
                this.OmniVersions = new List<OmniUpdateInfo>();
                foreach (OmniUpdateInfo info in old_data.OmniVersions)
                    this.OmniVersions.Add(info.DeepCopy());
            }
            else
                this.OmniVersions = null;

            if (old_data.PodRadioVersions != null)
            {
                this.PodRadioVersions = new List<PodRadioUpdateInfo>();
                foreach (PodRadioUpdateInfo info in old_data.PodRadioVersions)
                    this.PodRadioVersions.Add(info.DeepCopy());
            }
            else
                this.PodRadioVersions = null;

            if (old_data.OmniRadioVersions != null)
            {
                this.OmniRadioVersions = new List<OmniRadioUpdateInfo>();
                foreach (OmniRadioUpdateInfo info in old_data.OmniRadioVersions)
                    this.OmniRadioVersions.Add(info.DeepCopy());
            }
            else
                this.OmniRadioVersions = null;

            if (old_data.RadioSettingVersions != null)
            {
                this.RadioSettingVersions = new List<RadioSettingsUpdateInfo>();
                foreach (RadioSettingsUpdateInfo info in old_data.RadioSettingVersions)
                    this.RadioSettingVersions.Add(info.DeepCopy());
            }
            else
                this.RadioSettingVersions = null;
            
            // string.Copy yields a separate string instance with the same text. When
            // old_data.Version is null, the field keeps its default null.
            if (old_data.Version != null)
                this.Version = string.Copy(old_data.Version);
        }

        /// <summary>
        /// Returns a fresh instance built by the copy constructor, so lists and entries are not
        /// shared with this one. The entry-level copying relies on each info type's own DeepCopy.
        /// </summary>
        public UpdatesDataFile DeepCopy()
        {
            return new UpdatesDataFile(this);
        }

        /// <summary>
        /// Value equality. Two catalogues are equal when Version matches by text and each of the
        /// five lists passes its type's ListCompare. The lists are checked in field order, and the
        /// first mismatch returns false. Anything that is not an UpdatesDataFile, null included, is
        /// unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is UpdatesDataFile))
                return false;
            if (obj == null)
                return false;
            // The cast cannot fail here, because the type test above has already returned false
            // for anything that is not an UpdatesDataFile.
            UpdatesDataFile data = (UpdatesDataFile)obj;
            // The string != operator compares text, not references, so a Version produced by
            // string.Copy still equals its source.
            if(this.Version != data.Version)
                return false;
            // How null versus empty lists and element order are treated is decided inside each
            // info type's ListCompare, not here.
            if (!OmniConnectUpdateInfo.ListCompare(this.OmniConnectVersions, data.OmniConnectVersions))
                return false;
            if (!OmniUpdateInfo.ListCompare(this.OmniVersions, data.OmniVersions))
                return false;
            if (!PodRadioUpdateInfo.ListCompare(this.PodRadioVersions, data.PodRadioVersions))
                return false;
            if (!OmniRadioUpdateInfo.ListCompare(this.OmniRadioVersions, data.OmniRadioVersions))
                return false;
            if (!RadioSettingsUpdateInfo.ListCompare(this.RadioSettingVersions, data.RadioSettingVersions))
                return false;
            return true;
        }

        /// <summary>
        /// Null-tolerant comparison. Two nulls are equal and one null is unequal; otherwise Equals
        /// decides. For example, MyCompare(null, new UpdatesDataFile()) returns false without
        /// calling Equals.
        /// </summary>
        internal static bool MyCompare(UpdatesDataFile f1, UpdatesDataFile f2)
        {
            if (f1 == null && f2 == null)
                return true;
            else if (f1 == null || f2 == null)
                return false;
            else
                return f1.Equals(f2);
        }

        /// <summary>
        /// Decodes the bytes as ASCII text and deserializes that JSON into a new instance whose
        /// public fields are matched by name. Members missing from the JSON stay at their defaults,
        /// so a section absent from the input comes back as a null list. A null rawInput throws
        /// from GetString, and malformed JSON throws from Deserialize; neither is caught here.
        /// </summary>
        internal static UpdatesDataFile ConvertFromByteArray(byte[] rawInput)
        {
            // Encoding.ASCII decodes any byte above 0x7F as '?', so the input has to be plain
            // ASCII text for names and hashes to survive intact.
            string configString = System.Text.Encoding.ASCII.GetString(rawInput);
            JavaScriptSerializer jss = new JavaScriptSerializer();
            // Deserialize<T> builds the object through the parameterless constructor and assigns
            // the JSON values to the matching public fields, including the nested lists of info
            // objects.
            return jss.Deserialize<UpdatesDataFile>(configString);
        }

        /// <summary>
        /// Converts every radio settings entry, in list order, into a BasicRadioSettings. Both a
        /// null and an empty RadioSettingVersions give null, never an empty list, so callers only
        /// need a null test.
        /// </summary>
        internal List<BasicRadioSettings> GetRadioSettingsForConfigFile()
        {
            if (this.RadioSettingVersions == null)
                return null;
            if (this.RadioSettingVersions.Count == 0)
                return null;

            List<BasicRadioSettings> returnData = new List<BasicRadioSettings>();
            // No entry is skipped, so the result has the same count and order as
            // RadioSettingVersions.
            foreach (RadioSettingsUpdateInfo item in this.RadioSettingVersions)
                returnData.Add(new BasicRadioSettings(item));
            if (returnData.Count == 0)
                return null;
            return returnData;
        }
        
        /// <summary>
        /// Returns deep copies of the Omni entries that run on hwVersion, in list order. The result
        /// is never null; it is empty when the list is null, empty or has no match. Because these
        /// are copies, the entry later picked by GetHighestVersion is detached from this catalogue.
        /// </summary>
        private List<OmniUpdateInfo> GetListOfValidHWVersions_Omni(string hwVersion)
        {
            List<OmniUpdateInfo> list = new List<OmniUpdateInfo>();

            // Returning the new empty list here, rather than null, lets callers check Count
            // without a null test.
            if (this.OmniVersions == null || this.OmniVersions.Count == 0)
                return list;

            foreach (OmniUpdateInfo local_info in this.OmniVersions)
            {
                // A null hardware list means the entry applies to every hardware version.
                // Otherwise hwVersion must equal one listed string exactly, with an ordinal,
                // case-sensitive comparison. With the factory data below, "01.00" matches every
                // Omni entry and "01.01" matches none.
                if(local_info.ValidVersions_OmniHardware == null || local_info.ValidVersions_OmniHardware.Contains(hwVersion))
                    list.Add(local_info.DeepCopy());
            }

            return list;
        }
        /// <summary>
        /// Applies the same filter as GetListOfValidHWVersions_Omni to OmniRadioVersions, also
        /// keyed on the Omni hardware list.
        /// </summary>
        private List<OmniRadioUpdateInfo> GetListOfValidHWVersions_OmniRadio(string hwVersion)
        {
            List<OmniRadioUpdateInfo> list = new List<OmniRadioUpdateInfo>();

            if (this.OmniRadioVersions == null || this.OmniRadioVersions.Count == 0)
                return list;

            foreach (OmniRadioUpdateInfo local_info in this.OmniRadioVersions)
            {
                if (local_info.ValidVersions_OmniHardware == null ||  local_info.ValidVersions_OmniHardware.Contains(hwVersion))
                    list.Add(local_info.DeepCopy());
            }

            return list;
        }
        /// <summary>
        /// Picks the radio settings entries usable on Omni hardware hwVersion. The pod counterpart
        /// below walks the same list but reads ValidVersions_PodHardware, so one entry can qualify
        /// for one side and not the other.
        /// </summary>
        private List<RadioSettingsUpdateInfo> GetListOfValidHWVersions_OmniRadioSettings(string hwVersion)
        {
            List<RadioSettingsUpdateInfo> list = new List<RadioSettingsUpdateInfo>();

            if (this.RadioSettingVersions == null || this.RadioSettingVersions.Count == 0)
                return list;

            foreach (RadioSettingsUpdateInfo local_info in this.RadioSettingVersions)
            {
                if (local_info.ValidVersions_OmniHardware == null || local_info.ValidVersions_OmniHardware.Contains(hwVersion))
                    list.Add(local_info.DeepCopy());
            }

            return list;
        }
        /// <summary>
        /// Pod radio entries are matched against ValidVersions_PodHardware. Among the factory
        /// entries only "00.0E" matches, and an entry with no hardware list matches any value.
        /// </summary>
        private List<PodRadioUpdateInfo> GetListOfValidHWVersions_PodRadio(string hwVersion)
        {
            List<PodRadioUpdateInfo> list = new List<PodRadioUpdateInfo>();

            if (this.PodRadioVersions == null || this.PodRadioVersions.Count == 0)
                return list;

            foreach (PodRadioUpdateInfo local_info in this.PodRadioVersions)
            {
                if (local_info.ValidVersions_PodHardware == null || local_info.ValidVersions_PodHardware.Contains(hwVersion))
                    list.Add(local_info.DeepCopy());
            }

            return list;
        }
        /// <summary>
        /// Pod-side filter over RadioSettingVersions. It is used by GetState_PodRadioSettings and
        /// GetAvailableVersion_PodRadioSettings.
        /// </summary>
        private List<RadioSettingsUpdateInfo> GetListOfValidHWVersions_PodRadioSettings(string hwVersion)
        {
            List<RadioSettingsUpdateInfo> list = new List<RadioSettingsUpdateInfo>();

            if (this.RadioSettingVersions == null || this.RadioSettingVersions.Count == 0)
                return list;

            foreach (RadioSettingsUpdateInfo local_info in this.RadioSettingVersions)
            {
                if (local_info.ValidVersions_PodHardware == null || local_info.ValidVersions_PodHardware.Contains(hwVersion))
                    list.Add(local_info.DeepCopy());
            }

            return list;
        }
        
        
        /// <summary>
        /// Decides whether a non-experimental OmniConnect entry is newer than currentVersion.
        /// Unlike the other GetState methods there is no hardware filter, and the entry compared is
        /// taken straight from the list rather than copied, though it is only read. Worked case:
        /// entries rank 10 (Stable), 12 (Experimental) and 11 (Stable, Critical) by
        /// GetVersionAsInt, and the current version ranks 10. The Experimental entry is dropped, 11
        /// wins, and the result is CriticalUpdateAvailable.
        /// </summary>
        internal DeviceUpdateStatus GetState_OmniConnect(string currentVersion)
        {
            if (this.OmniConnectVersions == null)
                return DeviceUpdateStatus.NoUpdateAvailable;
            
            // Selection here depends on Type alone. Every entry whose Type differs from
            // Experimental stays in, whatever its Active flag.
            List<OmniConnectUpdateInfo> nonExperimental = this.OmniConnectVersions.FindAll(it => it.Type != UpdateType.Experimental);
            if (nonExperimental == null || nonExperimental.Count == 0)
                return DeviceUpdateStatus.NoUpdateAvailable;
            
            // When several entries tie on GetVersionAsInt, GetHighestVersion keeps the first in
            // list order.
            OmniConnectUpdateInfo info = GetHighestVersion(nonExperimental);
            if (info == null)
                return DeviceUpdateStatus.NoUpdateAvailable;
            else
            {
                // Strictly greater is required. A current version equal to the best candidate
                // gives NoUpdateAvailable, and so does one ranked above every entry.
                if (info.GetVersionAsInt()> OmniConnectUpdateInfo.GetVersionAsInt(currentVersion))
                {
                    // Only the chosen entry's Critical flag matters. A Critical flag on an older,
                    // skipped entry does not raise the result.
                    if(info.Critical)
                        return DeviceUpdateStatus.CriticalUpdateAvailable;
                    else
                        return DeviceUpdateStatus.UpdateAvailable;
                }
                else
                    return DeviceUpdateStatus.NoUpdateAvailable;
            }
        }
        /// <summary>
        /// Makes the same decision as GetState_OmniConnect, with one extra step first: entries
        /// whose hardware list excludes hwVersion are removed before Experimental ones, so an
        /// update for other hardware never counts. With the factory data and hwVersion "01.00", all
        /// five Omni entries pass the hardware filter and 00.15 drops as Experimental. The best of
        /// 00.14, 00.16, 00.17 and 00.18 by GetVersionAsInt is then compared with currentVersion.
        /// </summary>
        internal DeviceUpdateStatus GetState_Omni(string currentVersion, string hwVersion)
        {
            if (this.OmniVersions == null)
                return DeviceUpdateStatus.NoUpdateAvailable;

            // Works on deep copies, so nothing the rest of this method does can alter the stored
            // entries.
            List<OmniUpdateInfo> forHardware = GetListOfValidHWVersions_Omni(hwVersion);
            if (forHardware == null || forHardware.Count == 0)
                return DeviceUpdateStatus.NoUpdateAvailable;

            List<OmniUpdateInfo> nonExperimental = forHardware.FindAll(it => it.Type != UpdateType.Experimental);
            if (nonExperimental == null || nonExperimental.Count == 0)
                return DeviceUpdateStatus.NoUpdateAvailable;


            // Takes the first entry with the largest GetVersionAsInt among the copies that
            // survived both filters.
            OmniUpdateInfo info = GetHighestVersion(nonExperimental);
            if (info == null)
                return DeviceUpdateStatus.NoUpdateAvailable;
            else
            {
                // currentVersion is parsed by the static GetVersionAsInt of the same type as the
                // entries, so both sides of the comparison follow one parsing rule.
                if (info.GetVersionAsInt() > OmniUpdateInfo.GetVersionAsInt(currentVersion))
                {
                    if (info.Critical)
                        return DeviceUpdateStatus.CriticalUpdateAvailable;
                    else
                        return DeviceUpdateStatus.UpdateAvailable;
                }
                else
                    return DeviceUpdateStatus.NoUpdateAvailable;
            }
        }
        /// <summary>
        /// Omni radio counterpart of GetState_Omni, filtered on the Omni hardware list. With the
        /// factory data and hwVersion "01.00", 00.15 is dropped as Experimental, leaving 00.14 and
        /// 00.16 to compete.
        /// </summary>
        internal DeviceUpdateStatus GetState_OmniRadio(string currentVersion, string hwVersion)
        {
            if (this.OmniRadioVersions == null)
                return DeviceUpdateStatus.NoUpdateAvailable;

            List<OmniRadioUpdateInfo> forHardware = GetListOfValidHWVersions_OmniRadio(hwVersion);
            if (forHardware == null || forHardware.Count == 0)
                return DeviceUpdateStatus.NoUpdateAvailable;

            List<OmniRadioUpdateInfo> nonExperimental = forHardware.FindAll(it => it.Type != UpdateType.Experimental);
            if (nonExperimental == null || nonExperimental.Count == 0)
                return DeviceUpdateStatus.NoUpdateAvailable;


            // The result is null only if the list is empty, which the count check above has
            // already excluded.
            OmniRadioUpdateInfo info = GetHighestVersion(nonExperimental);
            if (info == null)
                return DeviceUpdateStatus.NoUpdateAvailable;
            else
            {

                if (info.GetVersionAsInt() > OmniRadioUpdateInfo.GetVersionAsInt(currentVersion))
                {
                    if (info.Critical)
                        return DeviceUpdateStatus.CriticalUpdateAvailable;
                    else
                        return DeviceUpdateStatus.UpdateAvailable;
                }
                else
                    return DeviceUpdateStatus.NoUpdateAvailable;
            }
        }
        /// <summary>
        /// Compares the running Omni radio settings version with the highest non-experimental
        /// RadioSettingVersions entry whose Omni hardware list accepts hwVersion.
        /// </summary>
        internal DeviceUpdateStatus GetState_OmniRadioSettings(string currentVersion, string hwVersion)
        {
            if (this.RadioSettingVersions == null)
                return DeviceUpdateStatus.NoUpdateAvailable;

            List<RadioSettingsUpdateInfo> forHardware = GetListOfValidHWVersions_OmniRadioSettings(hwVersion);
            if (forHardware == null || forHardware.Count == 0)
                return DeviceUpdateStatus.NoUpdateAvailable;

            List<RadioSettingsUpdateInfo> nonExperimental = forHardware.FindAll(it => it.Type != UpdateType.Experimental);
            if (nonExperimental == null || nonExperimental.Count == 0)
                return DeviceUpdateStatus.NoUpdateAvailable;

            RadioSettingsUpdateInfo info = GetHighestVersion(nonExperimental);
            if (info == null)
                return DeviceUpdateStatus.NoUpdateAvailable;
            else
            {
                // Both sides are ranked by RadioSettingsUpdateInfo.GetVersionAsInt. The Critical
                // flag of the winning entry splits the two "available" results.
                if (info.GetVersionAsInt() > RadioSettingsUpdateInfo.GetVersionAsInt(currentVersion))
                {
                    if (info.Critical)
                        return DeviceUpdateStatus.CriticalUpdateAvailable;
                    else
                        return DeviceUpdateStatus.UpdateAvailable;
                }
                else
                    return DeviceUpdateStatus.NoUpdateAvailable;
            }
        }
        /// <summary>
        /// Pod radio counterpart. The hardware filter reads ValidVersions_PodHardware, so hwVersion
        /// here is the pod's hardware string, not the Omni's.
        /// </summary>
        internal DeviceUpdateStatus GetState_PodRadio(string currentVersion, string hwVersion)
        {
            if (this.PodRadioVersions == null)
                return DeviceUpdateStatus.NoUpdateAvailable;

            List<PodRadioUpdateInfo> forHardware = GetListOfValidHWVersions_PodRadio(hwVersion);
            if (forHardware == null || forHardware.Count == 0)
                return DeviceUpdateStatus.NoUpdateAvailable;

            List<PodRadioUpdateInfo> nonExperimental = forHardware.FindAll(it => it.Type != UpdateType.Experimental);
            if (nonExperimental == null || nonExperimental.Count == 0)
                return DeviceUpdateStatus.NoUpdateAvailable;

            PodRadioUpdateInfo info = GetHighestVersion(nonExperimental);
            if (info == null)
                return DeviceUpdateStatus.NoUpdateAvailable;
            else
            {
                // Ranked with PodRadioUpdateInfo.GetVersionAsInt on both sides. A current version
                // that ranks equal to or above the best entry reports no update.
                if (info.GetVersionAsInt() > PodRadioUpdateInfo.GetVersionAsInt(currentVersion))
                {
                    if (info.Critical)
                        return DeviceUpdateStatus.CriticalUpdateAvailable;
                    else
                        return DeviceUpdateStatus.UpdateAvailable;
                }
                else
                    return DeviceUpdateStatus.NoUpdateAvailable;
            }
        }
        /// <summary>
        /// Pod radio settings counterpart. It uses the same RadioSettingVersions list as
        /// GetState_OmniRadioSettings but filters by pod hardware, so the two results can differ
        /// for one catalogue when an entry lists only one side's hardware.
        /// </summary>
        internal DeviceUpdateStatus GetState_PodRadioSettings(string currentVersion, string hwVersion)
        {
            if (this.RadioSettingVersions == null)
                return DeviceUpdateStatus.NoUpdateAvailable;

            List<RadioSettingsUpdateInfo> forHardware = GetListOfValidHWVersions_PodRadioSettings(hwVersion);
            if (forHardware == null || forHardware.Count == 0)
                return DeviceUpdateStatus.NoUpdateAvailable;

            List<RadioSettingsUpdateInfo> nonExperimental = forHardware.FindAll(it => it.Type != UpdateType.Experimental);
            if (nonExperimental == null || nonExperimental.Count == 0)
                return DeviceUpdateStatus.NoUpdateAvailable;

            RadioSettingsUpdateInfo info = GetHighestVersion(nonExperimental);
            if (info == null)
                return DeviceUpdateStatus.NoUpdateAvailable;
            else
            {
                if (info.GetVersionAsInt() > RadioSettingsUpdateInfo.GetVersionAsInt(currentVersion))
                {
                    if (info.Critical)
                        return DeviceUpdateStatus.CriticalUpdateAvailable;
                    else
                        return DeviceUpdateStatus.UpdateAvailable;
                }
                else
                    return DeviceUpdateStatus.NoUpdateAvailable;
            }
        }


        /// <summary>
        /// Reports the Version text of the entry GetState_OmniConnect would compare against, or an
        /// empty string when no non-experimental entry exists. It does not look at the running
        /// version, so it returns a value even when the device is already up to date.
        /// </summary>
        internal string GetAvailableVersion_OmniConnect()
        {
            if (this.OmniConnectVersions == null)
                return string.Empty;

            List<OmniConnectUpdateInfo> nonExperimental = this.OmniConnectVersions.FindAll(it => it.Type != UpdateType.Experimental);
            if (nonExperimental == null || nonExperimental.Count == 0)
                return string.Empty;

            OmniConnectUpdateInfo info = GetHighestVersion(nonExperimental);
            if (info == null)
                return string.Empty;

            // Returns the entry's Version text as stored, not a normalised form, so it can be
            // passed straight to the lookup methods that match Version exactly.
            return info.Version;
        }
        /// <summary>
        /// Omni counterpart, with the same hardware filter as GetState_Omni. An empty string means
        /// the list is null or no entry survived the hardware or Experimental filters.
        /// </summary>
        internal string GetAvailableVersion_Omni(string hwVersion)
        {
            if (this.OmniVersions == null)
                return string.Empty;

            List<OmniUpdateInfo> forHardware = GetListOfValidHWVersions_Omni(hwVersion);
            if (forHardware == null || forHardware.Count == 0)
                return string.Empty;

            List<OmniUpdateInfo> nonExperimental = forHardware.FindAll(it => it.Type != UpdateType.Experimental);
            if (nonExperimental == null || nonExperimental.Count == 0)
                return string.Empty;

            OmniUpdateInfo info = GetHighestVersion(nonExperimental);
            if (info == null)
                return string.Empty;

            return info.Version;
        }
        /// <summary>
        /// Omni radio counterpart. It returns the Version string of the chosen copy, not a
        /// reference into the catalogue.
        /// </summary>
        internal string GetAvailableVersion_OmniRadio(string hwVersion)
        {
            if (this.OmniRadioVersions == null)
                return string.Empty;

            List<OmniRadioUpdateInfo> forHardware = GetListOfValidHWVersions_OmniRadio(hwVersion);
            if (forHardware == null || forHardware.Count == 0)
                return string.Empty;

            List<OmniRadioUpdateInfo> nonExperimental = forHardware.FindAll(it => it.Type != UpdateType.Experimental);
            if (nonExperimental == null || nonExperimental.Count == 0)
                return string.Empty;

            OmniRadioUpdateInfo info = GetHighestVersion(nonExperimental);
            if (info == null)
                return string.Empty;

            return info.Version;
        }
        /// <summary>
        /// Omni radio settings counterpart, filtered by the Omni hardware list.
        /// </summary>
        internal string GetAvailableVersion_OmniRadioSettings(string hwVersion)
        {
            if (this.RadioSettingVersions == null)
                return string.Empty;

            List<RadioSettingsUpdateInfo> forHardware = GetListOfValidHWVersions_OmniRadioSettings(hwVersion);
            if (forHardware == null || forHardware.Count == 0)
                return string.Empty;

            List<RadioSettingsUpdateInfo> nonExperimental = forHardware.FindAll(it => it.Type != UpdateType.Experimental);
            if (nonExperimental == null || nonExperimental.Count == 0)
                return string.Empty;

            RadioSettingsUpdateInfo info = GetHighestVersion(nonExperimental);
            if (info == null)
                return string.Empty;

            return info.Version;
        }
        /// <summary>
        /// Pod radio counterpart, filtered by the pod hardware list.
        /// </summary>
        internal string GetAvailableVersion_PodRadio(string hwVersion)
        {
            if (this.PodRadioVersions == null)
                return string.Empty;

            List<PodRadioUpdateInfo> forHardware = GetListOfValidHWVersions_PodRadio(hwVersion);
            if (forHardware == null || forHardware.Count == 0)
                return string.Empty;

            List<PodRadioUpdateInfo> nonExperimental = forHardware.FindAll(it => it.Type != UpdateType.Experimental);
            if (nonExperimental == null || nonExperimental.Count == 0)
                return string.Empty;

            PodRadioUpdateInfo info = GetHighestVersion(nonExperimental);
            if (info == null)
                return string.Empty;

            return info.Version;
        }
        /// <summary>
        /// Pod radio settings counterpart. The same catalogue entry can be returned here and by
        /// GetAvailableVersion_OmniRadioSettings when it lists both hardware versions.
        /// </summary>
        internal string GetAvailableVersion_PodRadioSettings(string hwVersion)
        {
            if (this.RadioSettingVersions == null)
                return string.Empty;

            List<RadioSettingsUpdateInfo> forHardware = GetListOfValidHWVersions_PodRadioSettings(hwVersion);
            if (forHardware == null || forHardware.Count == 0)
                return string.Empty;

            List<RadioSettingsUpdateInfo> nonExperimental = forHardware.FindAll(it => it.Type != UpdateType.Experimental);
            if (nonExperimental == null || nonExperimental.Count == 0)
                return string.Empty;

            RadioSettingsUpdateInfo info = GetHighestVersion(nonExperimental);
            if (info == null)
                return string.Empty;

            return info.Version;
        }

        internal static OmniConnectUpdateInfo GetHighestVersion(List<OmniConnectUpdateInfo> data)
        {
            if (data.Count == 0)
                return null;
            else if (data.Count == 1)
                return data[0];
            else
            {
                // values[i] is built from data[i] in the same order, so the index GetIndexofMax
                // returns points back at the matching entry.
                List<int> values = new List<int>();
                foreach (OmniConnectUpdateInfo item in data)
                    values.Add(item.GetVersionAsInt());
                // Ties resolve to the earliest entry. With values 10, 12, 12 the index is 1, so
                // list order decides between entries that rank the same.
                int index = UpdatesDataFile.GetIndexofMax(values);
                return data[index];
            }
        }
        /// <summary>
        /// Omni overload with the same algorithm; the compiler chooses it from the list's element
        /// type.
        /// </summary>
        internal static OmniUpdateInfo GetHighestVersion(List<OmniUpdateInfo> data)
        {
            if (data.Count == 0)
                return null;
            else if (data.Count == 1)
                return data[0];
            else
            {
                List<int> values = new List<int>();
                foreach (OmniUpdateInfo item in data)
                    values.Add(item.GetVersionAsInt());
                int index = UpdatesDataFile.GetIndexofMax(values);
                return data[index];
            }
        }
        /// <summary>
        /// Pod radio overload. A tie goes to the entry that appears first in PodRadioVersions.
        /// </summary>
        internal static PodRadioUpdateInfo GetHighestVersion(List<PodRadioUpdateInfo> data)
        {
            if (data.Count == 0)
                return null;
            else if (data.Count == 1)
                return data[0];
            else
            {
                List<int> values = new List<int>();
                foreach (PodRadioUpdateInfo item in data)
                    values.Add(item.GetVersionAsInt());
                int index = UpdatesDataFile.GetIndexofMax(values);
                return data[index];
            }
        }
        /// <summary>
        /// Omni radio overload with the same first-wins tie rule.
        /// </summary>
        internal static OmniRadioUpdateInfo GetHighestVersion(List<OmniRadioUpdateInfo> data)
        {
            if (data.Count == 0)
                return null;
            else if (data.Count == 1)
                return data[0];
            else
            {
                List<int> values = new List<int>();
                foreach (OmniRadioUpdateInfo item in data)
                    values.Add(item.GetVersionAsInt());
                int index = UpdatesDataFile.GetIndexofMax(values);
                return data[index];
            }
        }
        /// <summary>
        /// Radio settings overload, shared by the Omni and pod settings queries.
        /// </summary>
        internal static RadioSettingsUpdateInfo GetHighestVersion(List<RadioSettingsUpdateInfo> data)
        {
            if (data.Count == 0)
                return null;
            else if (data.Count == 1)
                return data[0];
            else
            {
                List<int> values = new List<int>();
                foreach (RadioSettingsUpdateInfo item in data)
                    values.Add(item.GetVersionAsInt());
                int index = UpdatesDataFile.GetIndexofMax(values);
                return data[index];
            }
        }

        /// <summary>
        /// Index of the largest value, scanning left to right and replacing the running maximum
        /// only on a strictly greater value, so the first of equal maxima wins. Trace for [7, 3, 9,
        /// 9]: start at index 0 with max 7; at i=1, 3 is not greater; at i=2, 9 &gt; 7 gives index
        /// 2 and max 9; at i=3, 9 is not greater than 9; result 2. An empty list also yields 0,
        /// which is not a usable index, so GetHighestVersion handles the empty case itself.
        /// </summary>
        internal static int GetIndexofMax(List<int> values)
        {
            if (values.Count == 0)
                return 0;
            else if (values.Count == 1)
                return 0;
            else
            {
                int index = 0;
                int max = values[0];
                // Starting at 1 is enough, because index 0 already seeds max.
                for (int i = 1; i < values.Count; i++)
                {
                    if (values[i] > max)
                    {
                        max = values[i];
                        index = i;
                    }
                }
                return index;
            }
        }




        /// <summary>
        /// Returns the ErrorMessage of the first OmniConnect entry whose Version equals version
        /// exactly. It returns an empty string when the list is null or nothing matches. The
        /// factories store an empty message on every entry, so an empty result is also what a
        /// matched factory entry gives.
        /// </summary>
        internal string GetErrorMessage_OmniConnect(string version)
        {
            if (this.OmniConnectVersions == null)
                return string.Empty;
            // Find returns the first entry in list order whose Version equals version by ordinal
            // text, or null.
            OmniConnectUpdateInfo info = this.OmniConnectVersions.Find(it => it.Version == version);
            if (info == null)
                return string.Empty;
            return info.ErrorMessage;
        }
        /// <summary>
        /// Omni counterpart with the same null-list and no-match handling.
        /// </summary>
        internal string GetErrorMessage_Omni(string version)
        {
            if (this.OmniVersions == null)
                return string.Empty;
            OmniUpdateInfo info = this.OmniVersions.Find(it => it.Version == version);
            if (info == null)
                return string.Empty;
            return info.ErrorMessage;
        }
        /// <summary>
        /// Pod radio counterpart, searched in PodRadioVersions.
        /// </summary>
        internal string GetErrorMessage_PodRadio(string version)
        {
            if (this.PodRadioVersions == null)
                return string.Empty;
            PodRadioUpdateInfo info = this.PodRadioVersions.Find(it => it.Version == version);
            if (info == null)
                return string.Empty;
            return info.ErrorMessage;
        }
        /// <summary>
        /// Omni radio counterpart, searched in OmniRadioVersions.
        /// </summary>
        internal string GetErrorMessage_OmniRadio(string version)
        {
            if (this.OmniRadioVersions == null)
                return string.Empty;
            OmniRadioUpdateInfo info = this.OmniRadioVersions.Find(it => it.Version == version);
            if (info == null)
                return string.Empty;
            return info.ErrorMessage;
        }
        /// <summary>
        /// RadioSettingVersions is shared by the Omni and pod sides, so one lookup serves both.
        /// </summary>
        internal string GetErrorMessage_RadioSettings(string version)
        {
            if (this.RadioSettingVersions == null)
                return string.Empty;
            RadioSettingsUpdateInfo info = this.RadioSettingVersions.Find(it => it.Version == version);
            if (info == null)
                return string.Empty;
            return info.ErrorMessage;
        }


        /// <summary>
        /// Checks whether the running OmniConnect version is compatible with every connected
        /// component, according to that OmniConnect entry's Valid lists. An unknown OmniConnect
        /// version gives false, and each connected component must have its version listed.
        /// Components whose Connected flag is false are skipped entirely. A pod radio settings
        /// version equal to the literal "Unknown" is accepted without a lookup.
        /// </summary>
        internal bool IsOmniConnectValid(
            string OmniConnectVersion,
            bool OmniConnected,
            string OmniVersion,
            string OmniRadioVersion,
            string OmniRadioSettingsVersion,
            bool Pod1Connected,
            string Pod1Version,
            string Pod1RadioSettingsVersion,
            bool Pod2Connected,
            string Pod2Version,
            string Pod2RadioSettingsVersion)
        {
            // Find is called without a null check, so OmniConnectVersions must be non-null.
            // Duplicate versions resolve to the first entry.
            OmniConnectUpdateInfo info = this.OmniConnectVersions.Find(it => it.Version == OmniConnectVersion);
            if (info == null)
                return false;

            // The Omni, Omni radio and Omni radio settings versions are tested together under this
            // one flag.
            if (OmniConnected)
            {
                if (!info.ValidVersions_Omni.Contains(OmniVersion))
                    return false;
                if (!info.ValidVersions_OmniRadio.Contains(OmniRadioVersion))
                    return false;
                if (!info.ValidVersions_RadioSettings.Contains(OmniRadioSettingsVersion))
                    return false;
            }
            // Pod1Version is looked up in ValidVersions_PodRadio.
            if (Pod1Connected)
            {
                if (!info.ValidVersions_PodRadio.Contains(Pod1Version))
                    return false;
                // The literal "Unknown", exact case, bypasses only the settings check; Pod1Version
                // still has to be listed. For example, Pod1Version "00.13" with settings "Unknown"
                // passes when "00.13" is in ValidVersions_PodRadio.
                if(Pod1RadioSettingsVersion != "Unknown")
                    if (!info.ValidVersions_RadioSettings.Contains(Pod1RadioSettingsVersion))
                        return false;
            }
            // Pod 2 repeats the pod 1 checks with its own arguments against the same lists.
            if (Pod2Connected)
            {
                if (!info.ValidVersions_PodRadio.Contains(Pod2Version))
                    return false;
                if (Pod2RadioSettingsVersion != "Unknown")
                    if (!info.ValidVersions_RadioSettings.Contains(Pod2RadioSettingsVersion))
                        return false;
            }

            return true;
        }
        /// <summary>
        /// Asks the same compatibility question from the running Omni entry's side. The Omni
        /// version must exist in OmniVersions, and its lists must accept the OmniConnect version
        /// and every connected component. A disconnected Omni gives false at once, before any
        /// lookup.
        /// </summary>
        internal bool IsOmniValid(
            string OmniConnectVersion,
            bool OmniConnected,
            string OmniVersion,
            string OmniRadioVersion,
            string OmniRadioSettingsVersion,
            bool Pod1Connected,
            string Pod1Version,
            string Pod1RadioSettingsVersion,
            bool Pod2Connected,
            string Pod2Version,
            string Pod2RadioSettingsVersion)
        {
            if (!OmniConnected)
                return false;

            // The Omni entry drives the rest of the checks. A version absent from OmniVersions
            // gives false, and OmniVersions must be non-null.
            OmniUpdateInfo info = this.OmniVersions.Find(it => it.Version == OmniVersion);
            if (info == null)
                return false;

            // OmniConnectVersion is tested whatever the connection flags are. A version not listed
            // in ValidVersions_OmniConnect fails even if every connected component passes.
            if (!info.ValidVersions_OmniConnect.Contains(OmniConnectVersion))
                return false;

            if (OmniConnected)
            {
                if (!info.ValidVersions_OmniRadio.Contains(OmniRadioVersion))
                    return false;
                if (!info.ValidVersions_RadioSettings.Contains(OmniRadioSettingsVersion))
                    return false;
            }
            // Pod checks match IsOmniConnectValid, including the "Unknown" exemption, but read the
            // Omni entry's lists.
            if (Pod1Connected)
            {
                if (!info.ValidVersions_PodRadio.Contains(Pod1Version))
                    return false;
                if (Pod1RadioSettingsVersion != "Unknown")
                    if (!info.ValidVersions_RadioSettings.Contains(Pod1RadioSettingsVersion))
                        return false;
            }
            if (Pod2Connected)
            {
                if (!info.ValidVersions_PodRadio.Contains(Pod2Version))
                    return false;
                if (Pod2RadioSettingsVersion != "Unknown")
                    if (!info.ValidVersions_RadioSettings.Contains(Pod2RadioSettingsVersion))
                        return false;
            }

            return true;
        }
        /// <summary>
        /// Checks from the Omni radio entry's side, found by OmniRadioVersion in OmniRadioVersions.
        /// Because the check keys on OmniConnected, a disconnected Omni gives false. The entry must
        /// accept the OmniConnect version, the Omni and settings versions, and each connected pod.
        /// </summary>
        internal bool IsOmniRadioValid(
            string OmniConnectVersion, 
            bool OmniConnected,
            string OmniVersion,
            string OmniRadioVersion,
            string OmniRadioSettingsVersion,
            bool Pod1Connected, 
            string Pod1Version,
            string Pod1RadioSettingsVersion,
            bool Pod2Connected,
            string Pod2Version,
            string Pod2RadioSettingsVersion)
        {
            if (!OmniConnected)
                return false;

            // OmniRadioVersions must be non-null. An unknown radio version returns false rather
            // than throwing.
            OmniRadioUpdateInfo info = this.OmniRadioVersions.Find(it => it.Version == OmniRadioVersion);
            if (info == null)
                return false;

            if (!info.ValidVersions_OmniConnect.Contains(OmniConnectVersion))
                return false;

            if (OmniConnected)
            {
                // Here the Omni version and the Omni radio settings version are the other
                // Omni-side components tested, since the radio's own version selected the entry.
                if (!info.ValidVersions_Omni.Contains(OmniVersion))
                    return false;
                if (!info.ValidVersions_RadioSettings.Contains(OmniRadioSettingsVersion))
                    return false;
            }
            if (Pod1Connected)
            {
                if (!info.ValidVersions_PodRadio.Contains(Pod1Version))
                    return false;
                if (Pod1RadioSettingsVersion != "Unknown")
                    if (!info.ValidVersions_RadioSettings.Contains(Pod1RadioSettingsVersion))
                        return false;
            }
            if (Pod2Connected)
            {
                if (!info.ValidVersions_PodRadio.Contains(Pod2Version))
                    return false;
                if (Pod2RadioSettingsVersion != "Unknown")
                    if (!info.ValidVersions_RadioSettings.Contains(Pod2RadioSettingsVersion))
                        return false;
            }

            return true;
        }
        /// <summary>
        /// Checks from the radio settings entry's side. The entry matches OmniRadioSettingsVersion,
        /// and its ValidVersions_RadioSettings list is then applied to the pods' settings versions.
        /// One settings entry therefore states which other settings versions may run on connected
        /// pods.
        /// </summary>
        internal bool IsOmniRadioSettingsValid(
            string OmniConnectVersion,
            bool OmniConnected,
            string OmniVersion,
            string OmniRadioVersion,
            string OmniRadioSettingsVersion,
            bool Pod1Connected,
            string Pod1Version,
            string Pod1RadioSettingsVersion,
            bool Pod2Connected,
            string Pod2Version,
            string Pod2RadioSettingsVersion)
        {
            if (!OmniConnected)
                return false;

            RadioSettingsUpdateInfo info = this.RadioSettingVersions.Find(it => it.Version == OmniRadioSettingsVersion);
            if (info == null)
                return false;

            if (!info.ValidVersions_OmniConnect.Contains(OmniConnectVersion))
                return false;

            if (OmniConnected)
            {
                // With the settings entry already chosen, the Omni and Omni radio versions must
                // both appear in its lists.
                if (!info.ValidVersions_Omni.Contains(OmniVersion))
                    return false;
                if (!info.ValidVersions_OmniRadio.Contains(OmniRadioVersion))
                    return false;
            }
            if (Pod1Connected)
            {
                if (!info.ValidVersions_PodRadio.Contains(Pod1Version))
                    return false;
                if (Pod1RadioSettingsVersion != "Unknown")
                    if (!info.ValidVersions_RadioSettings.Contains(Pod1RadioSettingsVersion))
                        return false;
            }
            if (Pod2Connected)
            {
                if (!info.ValidVersions_PodRadio.Contains(Pod2Version))
                    return false;
                if (Pod2RadioSettingsVersion != "Unknown")
                    if (!info.ValidVersions_RadioSettings.Contains(Pod2RadioSettingsVersion))
                        return false;
            }

            return true;
        }
        /// <summary>
        /// Single-pod check from the pod radio entry's side. The entry matching PodVersion must
        /// accept the OmniConnect version, the three Omni-side versions when the Omni is connected,
        /// and the pod's own settings version. A disconnected pod gives false before any lookup.
        /// </summary>
        internal bool IsPodValid(
            string OmniConnectVersion,
            bool OmniConnected,
            string OmniVersion,
            string OmniRadioVersion,
            string OmniRadioSettingsVersion, 
            bool PodConnected,
            string PodVersion,
            string PodRadioSettingsVersion)
        {
            if (!PodConnected)
                return false;

            // An unknown pod radio version leaves no lists to consult, so the pod is reported
            // invalid. PodRadioVersions must be non-null.
            PodRadioUpdateInfo info = this.PodRadioVersions.Find(it => it.Version == PodVersion);
            if (info == null)
                return false;

            // The OmniConnect version is always checked, even when the Omni itself is not
            // connected.
            if (!info.ValidVersions_OmniConnect.Contains(OmniConnectVersion))
                return false;

            if (OmniConnected)
            {
                if (!info.ValidVersions_Omni.Contains(OmniVersion))
                    return false;
                if (!info.ValidVersions_OmniRadio.Contains(OmniRadioVersion))
                    return false;
                if (!info.ValidVersions_RadioSettings.Contains(OmniRadioSettingsVersion))
                    return false;
            }
            // PodConnected is already known to be true here, so the settings check always runs.
            // Unlike the two-pod methods, "Unknown" gets no exemption and passes only if the list
            // contains it.
            if (PodConnected)
            {
                if (!info.ValidVersions_RadioSettings.Contains(PodRadioSettingsVersion))
                    return false;
            }

            return true;
        }
        /// <summary>
        /// Same as IsPodValid but without the pod's radio settings version. Nothing about pod
        /// settings is checked, so the result depends only on the pod radio entry, the OmniConnect
        /// version and, when connected, the Omni side.
        /// </summary>
        internal bool IsPodValid_Wireless(
            string OmniConnectVersion,
            bool OmniConnected,
            string OmniVersion,
            string OmniRadioVersion,
            string OmniRadioSettingsVersion,
            bool PodConnected,
            string PodVersion)
        {
            if (!PodConnected)
                return false;

            PodRadioUpdateInfo info = this.PodRadioVersions.Find(it => it.Version == PodVersion);
            if (info == null)
                return false;

            if (!info.ValidVersions_OmniConnect.Contains(OmniConnectVersion))
                return false;

            // When the Omni is not connected, only the OmniConnect version ties the pod to the
            // rest of the system.
            if (OmniConnected)
            {
                if (!info.ValidVersions_Omni.Contains(OmniVersion))
                    return false;
                if (!info.ValidVersions_OmniRadio.Contains(OmniRadioVersion))
                    return false;
                if (!info.ValidVersions_RadioSettings.Contains(OmniRadioSettingsVersion))
                    return false;
            }

            return true;
        }
        /// <summary>
        /// Checks from the pod's radio settings entry, found by PodRadioSettingsVersion. It must
        /// accept the OmniConnect version, the connected Omni side and the pod radio version.
        /// </summary>
        internal bool IsPodRadioSettingsValid(
            string OmniConnectVersion,
            bool OmniConnected,
            string OmniVersion,
            string OmniRadioVersion,
            string OmniRadioSettingsVersion,
            bool PodConnected,
            string PodVersion,
            string PodRadioSettingsVersion)
        {
            if (!PodConnected)
                return false;

            // RadioSettingVersions must be non-null. An unknown settings version, "Unknown"
            // included unless the catalogue has an entry by that name, gives false.
            RadioSettingsUpdateInfo info = this.RadioSettingVersions.Find(it => it.Version == PodRadioSettingsVersion);
            if (info == null)
                return false;

            if (!info.ValidVersions_OmniConnect.Contains(OmniConnectVersion))
                return false;

            if (OmniConnected)
            {
                if (!info.ValidVersions_Omni.Contains(OmniVersion))
                    return false;
                if (!info.ValidVersions_OmniRadio.Contains(OmniRadioVersion))
                    return false;
                if (!info.ValidVersions_RadioSettings.Contains(OmniRadioSettingsVersion))
                    return false;
            }
            // As in IsPodValid, PodConnected is true by this point, so the pod radio version is
            // always tested.
            if (PodConnected)
            {
                if (!info.ValidVersions_PodRadio.Contains(PodVersion))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Private overload without pod arguments, selected by parameter count. IsOmniDeviceValid
        /// uses it so that pod state plays no part in the result.
        /// </summary>
        private bool IsOmniValid(string OmniConnectVersion,
            bool OmniConnected, string OmniVersion, string OmniRadioVersion, string OmniRadioSettingsVersion)
        {
            if (!OmniConnected)
                return false;

            // The same lookup as the public overload. The catalogue must have an entry for
            // OmniVersion.
            OmniUpdateInfo info = this.OmniVersions.Find(it => it.Version == OmniVersion);
            if (info == null)
                return false;

            if (!info.ValidVersions_OmniConnect.Contains(OmniConnectVersion))
                return false;

            if (OmniConnected)
            {
                if (!info.ValidVersions_OmniRadio.Contains(OmniRadioVersion))
                    return false;
                if (!info.ValidVersions_RadioSettings.Contains(OmniRadioSettingsVersion))
                    return false;
            }

            return true;
        }
        /// <summary>
        /// Omni radio check without pods. It looks up the radio entry and tests the OmniConnect,
        /// Omni and Omni settings versions.
        /// </summary>
        private bool IsOmniRadioValid(string OmniConnectVersion,
            bool OmniConnected, string OmniVersion, string OmniRadioVersion, string OmniRadioSettingsVersion)
        {
            if (!OmniConnected)
                return false;

            OmniRadioUpdateInfo info = this.OmniRadioVersions.Find(it => it.Version == OmniRadioVersion);
            if (info == null)
                return false;

            if (!info.ValidVersions_OmniConnect.Contains(OmniConnectVersion))
                return false;

            if (OmniConnected)
            {
                if (!info.ValidVersions_Omni.Contains(OmniVersion))
                    return false;
                if (!info.ValidVersions_RadioSettings.Contains(OmniRadioSettingsVersion))
                    return false;
            }

            return true;
        }
        /// <summary>
        /// Omni radio settings check without pods. The settings entry must accept the OmniConnect,
        /// Omni and Omni radio versions.
        /// </summary>
        private bool IsOmniRadioSettingsValid(string OmniConnectVersion,
            bool OmniConnected, string OmniVersion, string OmniRadioVersion, string OmniRadioSettingsVersion)
        {
            if (!OmniConnected)
                return false;

            RadioSettingsUpdateInfo info = this.RadioSettingVersions.Find(it => it.Version == OmniRadioSettingsVersion);
            if (info == null)
                return false;

            if (!info.ValidVersions_OmniConnect.Contains(OmniConnectVersion))
                return false;

            if (OmniConnected)
            {
                if (!info.ValidVersions_Omni.Contains(OmniVersion))
                    return false;
                if (!info.ValidVersions_OmniRadio.Contains(OmniRadioVersion))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Requires the Omni, Omni radio and Omni radio settings entries to agree: each is looked
        /// up by its own version and must accept the others and the OmniConnect version. The checks
        /// run in that order and stop at the first false. Since each is a read-only test,
        /// reordering them changes which one fails first but not the result.
        /// </summary>
        internal bool IsOmniDeviceValid(string OmniConnectVersion,
            bool OmniConnected, string OmniVersion, string OmniRadioVersion, string OmniRadioSettingsVersion)
        {
            // This check fails first for a disconnected Omni or an Omni version missing from the
            // catalogue.
            if (!IsOmniValid(
                    OmniConnectVersion,
                    OmniConnected,
                    OmniVersion,
                    OmniRadioVersion,
                    OmniRadioSettingsVersion))
                return false;

            // This check requires the radio entry's own lists to accept the Omni and settings
            // versions, the reverse direction of the test just made.
            if (!IsOmniRadioValid(
                    OmniConnectVersion,
                    OmniConnected,
                    OmniVersion,
                    OmniRadioVersion,
                    OmniRadioSettingsVersion))
                return false;

            // Closes the triangle: the settings entry must list both the Omni and the Omni radio
            // version.
            if (!IsOmniRadioSettingsValid(
                    OmniConnectVersion,
                    OmniConnected,
                    OmniVersion,
                    OmniRadioVersion,
                    OmniRadioSettingsVersion))
                return false;

            return true;
        }
        /// <summary>
        /// Wired pod check. Both the pod radio entry (IsPodValid) and the pod's radio settings
        /// entry (IsPodRadioSettingsValid) must accept the whole set, so compatibility has to be
        /// declared on both sides. A disconnected pod fails the first call.
        /// </summary>
        internal bool IsPodDeviceValid_Wired(string OmniConnectVersion,
            bool OmniConnected,
            string OmniVersion,
            string OmniRadioVersion,
            string OmniRadioSettingsVersion, 
            bool PodConnected, 
            string PodVersion,
            string PodRadioSettingsVersion)
        {
            // This call fails when the pod radio entry does not list the settings version or any
            // Omni-side version.
            if (!IsPodValid(
                    OmniConnectVersion,
                    OmniConnected,
                    OmniVersion,
                    OmniRadioVersion,
                    OmniRadioSettingsVersion,
                    PodConnected,
                    PodVersion,
                    PodRadioSettingsVersion))
                return false;

            // This call fails when the settings entry does not list the pod radio version or any
            // Omni-side version.
            if (!IsPodRadioSettingsValid(
                    OmniConnectVersion,
                    OmniConnected,
                    OmniVersion,
                    OmniRadioVersion,
                    OmniRadioSettingsVersion,
                    PodConnected,
                    PodVersion,
                    PodRadioSettingsVersion))
                return false;

            return true;
        }
        /// <summary>
        /// The wireless pod check consists of IsPodValid_Wireless alone. No radio settings version
        /// is passed, so settings compatibility is not tested.
        /// </summary>
        internal bool IsPodDeviceValid_Wireless(
            string OmniConnectVersion,
            bool OmniConnected,
            string OmniVersion,
            string OmniRadioVersion,
            string OmniRadioSettingsVersion,
            bool PodConnected,
            string PodVersion)
        {
            if (!IsPodValid_Wireless(
                    OmniConnectVersion,
                    OmniConnected,
                    OmniVersion,
                    OmniRadioVersion,
                    OmniRadioSettingsVersion,
                    PodConnected,
                    PodVersion))
                return false;

            return true;
        }

        
        internal bool CanProgram_Omni(string OmniConnectVersion, string OmniVersion)
        {
            OmniConnectUpdateInfo info = this.OmniConnectVersions.Find(it => it.Version == OmniConnectVersion);
            if (info == null)
                return false;
            // Ordinal, exact-text membership, so a version string with different padding such as
            // "0.17" does not match "00.17".
            if (!info.ProgrammableVersions_Omni.Contains(OmniVersion))
                return false;
            return true;
        }
        internal bool CanProgram_OmniRadio(string OmniConnectVersion, string OmniVersion, string OmniRadioVersion)
        {
            OmniConnectUpdateInfo info = this.OmniConnectVersions.Find(it => it.Version == OmniConnectVersion);
            if (info == null)
                return false;
            // The OmniConnect side is tested first; a failure here returns false without touching
            // OmniVersions.
            if (!info.ProgrammableVersions_OmniRadio.Contains(OmniRadioVersion))
                return false;

            // OmniVersions must be non-null once the first test passes, since Find is called on it
            // directly.
            OmniUpdateInfo info2 = this.OmniVersions.Find(it => it.Version == OmniVersion);
            if (info2 == null)
                return false;
            if (!info2.ProgrammableVersions_OmniRadio.Contains(OmniRadioVersion))
                return false;

            return true;
        }
        /// <summary>
        /// A three-way gate. The OmniConnect entry, the Omni entry and the Omni radio entry must
        /// each list OmniRadioSettingsVersion as programmable, and all three entries must exist.
        /// The first failing step returns false.
        /// </summary>
        internal bool CanProgram_OmniRadioSettings(string OmniConnectVersion, string OmniVersion, string OmniRadioVersion, string OmniRadioSettingsVersion)
        {
            OmniConnectUpdateInfo info = this.OmniConnectVersions.Find(it => it.Version == OmniConnectVersion);
            if (info == null)
                return false;
            if (!info.ProgrammableVersions_RadioSettings.Contains(OmniRadioSettingsVersion))
                return false;

            OmniUpdateInfo info2 = this.OmniVersions.Find(it => it.Version == OmniVersion);
            if (info2 == null)
                return false;
            if (!info2.ProgrammableVersions_RadioSettings.Contains(OmniRadioSettingsVersion))
                return false;

            OmniRadioUpdateInfo info3 = this.OmniRadioVersions.Find(it => it.Version == OmniRadioVersion);
            if (info3 == null)
                return false;
            if (!info3.ProgrammableVersions_RadioSettings.Contains(OmniRadioSettingsVersion))
                return false;

            return true;
        }
        /// <summary>
        /// Pod radio programming depends on the OmniConnect entry alone. PodVersion is looked up in
        /// ProgrammableVersions_PodRadio.
        /// </summary>
        internal bool CanProgram_PodRadio(string OmniConnectVersion, string PodVersion)
        {
            OmniConnectUpdateInfo info = this.OmniConnectVersions.Find(it => it.Version == OmniConnectVersion);
            if (info == null)
                return false;
            if (!info.ProgrammableVersions_PodRadio.Contains(PodVersion))
                return false;

            return true;
        }
        /// <summary>
        /// Both the OmniConnect entry and the pod radio entry found by PodVersion must list
        /// PodRadioSettingsVersion as programmable.
        /// </summary>
        internal bool CanProgram_PodRadioSettings(string OmniConnectVersion, string PodVersion, string PodRadioSettingsVersion)
        {
            OmniConnectUpdateInfo info = this.OmniConnectVersions.Find(it => it.Version == OmniConnectVersion);
            if (info == null)
                return false;
            if (!info.ProgrammableVersions_RadioSettings.Contains(PodRadioSettingsVersion))
                return false;

            // PodRadioVersions must be non-null once the OmniConnect test passes.
            PodRadioUpdateInfo info2 = this.PodRadioVersions.Find(it => it.Version == PodVersion);
            if (info2 == null)
                return false;
            if (!info2.ProgrammableVersions_RadioSettings.Contains(PodRadioSettingsVersion))
                return false;

            return true;
        }

        internal string GetFileName_OmniConnect(string version)
        {
            OmniConnectUpdateInfo info = this.OmniConnectVersions.Find(it => it.Version == version);
            if (info == null)
                return string.Empty;
            return info.Filename;
        }
        /// <summary>
        /// Omni counterpart. The Experimental 00.15 factory entry also has an empty Filename.
        /// </summary>
        internal string GetFileName_Omni(string version)
        {
            OmniUpdateInfo info = this.OmniVersions.Find(it => it.Version == version);
            if (info == null)
                return string.Empty;
            return info.Filename;
        }
        /// <summary>
        /// Omni radio entries keep their file name in App_Filename. The SD_ and BL_ fields of the
        /// same entry are not read here.
        /// </summary>
        internal string GetFileName_OmniRadio(string version)
        {
            OmniRadioUpdateInfo info = this.OmniRadioVersions.Find(it => it.Version == version);
            if (info == null)
                return string.Empty;
            return info.App_Filename;
        }
        /// <summary>
        /// Pod radio counterpart, also returning App_Filename.
        /// </summary>
        internal string GetFileName_PodRadio(string version)
        {
            PodRadioUpdateInfo info = this.PodRadioVersions.Find(it => it.Version == version);
            if (info == null)
                return string.Empty;
            return info.App_Filename;
        }

        internal RaftUnivProtocolConfigurationChangeMost GetOmniRadioParameters(string version)
        {
            // The lookup sits outside the try, so a null RadioSettingVersions throws to the caller
            // instead of returning null.
            RadioSettingsUpdateInfo info = this.RadioSettingVersions.Find(it => it.Version == version);
            if (info == null)
                return null;
            try
            {
                // The enum strings in the factories come from the enum values' own ToString, so
                // parsing them back gives the same values; ignoreCase also admits differently
                // cased names. Numeric text must fit in Int32, or the resulting OverflowException
                // turns the whole result into null.
                RaftUnivProtocolConfigurationChangeMost data = new RaftUnivProtocolConfigurationChangeMost()
                {
                    TimeSlotPeriod = Int32.Parse(info.Settings.Omni_TimeSlotPeriod),
                    TimeSlotPerChannel = Int32.Parse(info.Settings.Omni_TimeSlotPerChannel),
                    MaxReTransmit = Int32.Parse(info.Settings.Omni_MaxReTransmit),
                    DeviceChannelSelectionPolicy = (OmniCommon.nrf_raft_device_channel_selection_policy_t)
                        Enum.Parse(typeof(OmniCommon.nrf_raft_device_channel_selection_policy_t), info.Settings.Omni_DeviceChannelSelectionPolicy, true),
                    DataRate = (OmniCommon.nrf_raft_datarate_t)
                        Enum.Parse(typeof(OmniCommon.nrf_raft_datarate_t), info.Settings.Omni_DataRate, true),
                    SyncLife = Int32.Parse(info.Settings.Omni_SyncLife),
                };
                return data;
            }
            catch
            {
                // Any parse failure is reported as null, with no indication of which field failed.
                return null;
            }
        }
        internal RaftUnivProtocolConfigurationChangeMost GetPodRadioParameters(string version)
        {
            RadioSettingsUpdateInfo info = this.RadioSettingVersions.Find(it => it.Version == version);
            if (info == null)
                return null;
            try
            {
                RaftUnivProtocolConfigurationChangeMost data = new RaftUnivProtocolConfigurationChangeMost()
                {
                    TimeSlotPeriod = Int32.Parse(info.Settings.Pod_TimeSlotPeriod),
                    TimeSlotPerChannel = Int32.Parse(info.Settings.Pod_TimeSlotPerChannel),
                    MaxReTransmit = Int32.Parse(info.Settings.Pod_MaxReTransmit),
                    DeviceChannelSelectionPolicy = (OmniCommon.nrf_raft_device_channel_selection_policy_t)
                        Enum.Parse(typeof(OmniCommon.nrf_raft_device_channel_selection_policy_t), info.Settings.Pod_DeviceChannelSelectionPolicy, true),
                    DataRate = (OmniCommon.nrf_raft_datarate_t)
                        Enum.Parse(typeof(OmniCommon.nrf_raft_datarate_t), info.Settings.Pod_DataRate, true),
                    SyncLife = Int32.Parse(info.Settings.Pod_SyncLife),
                };
                return data;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// True only when an OmniConnect entry with this exact Version exists and its Hash text
        /// equals hash by ordinal comparison, letter case included. An unknown version gives false,
        /// while a null OmniConnectVersions list throws from Find.
        /// </summary>
        internal bool IsHashValid_OmniConnect(string version, string hash)
        {
            OmniConnectUpdateInfo info = this.OmniConnectVersions.Find(it => it.Version == version);
            if (info == null)
                return false;
            return info.Hash == hash;
        }
        /// <summary>
        /// Omni counterpart, comparing the Hash field of the OmniVersions entry.
        /// </summary>
        internal bool IsHashValid_Omni(string version, string hash)
        {
            OmniUpdateInfo info = this.OmniVersions.Find(it => it.Version == version);
            if (info == null)
                return false;
            return info.Hash == hash;
        }
        /// <summary>
        /// Omni radio entries are checked against App_Hash; SD_Hash and BL_Hash are not consulted.
        /// </summary>
        internal bool IsHashValid_OmniRadio(string version, string hash)
        {
            OmniRadioUpdateInfo info = this.OmniRadioVersions.Find(it => it.Version == version);
            if (info == null)
                return false;
            return info.App_Hash == hash;
        }
        /// <summary>
        /// Pod radio counterpart, looked up in PodRadioVersions by exact version and compared with
        /// App_Hash.
        /// </summary>
        internal bool IsHashValid_Pod(string version, string hash)
        {
            PodRadioUpdateInfo info = this.PodRadioVersions.Find(it => it.Version == version);
            if (info == null)
                return false;
            return info.App_Hash == hash;
        }











        /// <summary>
        /// Builds a catalogue in code and writes it as JSON to a fixed local file whose name
        /// depends on type. Every branch starts from the same empty lists. Real adds the factory
        /// entries as they are, while every other type passes each entry through AddFakeVersions
        /// and, for the three named variants, appends one more entry to each component list except
        /// radio settings. ConvertFromByteArray can read the output back, since both use
        /// JavaScriptSerializer on this class.
        /// </summary>
        public static void CreateFile(CreateFileType type)
        {
            string filename = "C:\\Temp\\updates.data";
            UpdatesDataFile data = new UpdatesDataFile();
            // All five lists are created empty up front, so the written JSON holds arrays rather
            // than nulls.
            data.OmniConnectVersions = new List<OmniConnectUpdateInfo>();
            data.OmniVersions = new List<OmniUpdateInfo>();
            data.PodRadioVersions = new List<PodRadioUpdateInfo>();
            data.OmniRadioVersions = new List<OmniRadioUpdateInfo>();
            data.RadioSettingVersions = new List<RadioSettingsUpdateInfo>();

            if (type == CreateFileType.Real)
            {
                // Real catalogue version text, paired with its own file name below.
                data.Version = "1.2.4.0";
                filename = "C:\\Temp\\updates_real.data";
                // The order of these Add calls becomes the list order, which decides ties in
                // GetHighestVersion and which duplicate Find returns.
                data.OmniConnectVersions.Add(OmniConnect_GetVersion_1_0_0_0());
                data.OmniConnectVersions.Add(OmniConnect_GetVersion_1_0_1_0());
                data.OmniConnectVersions.Add(OmniConnect_GetVersion_1_0_1_1());
                data.OmniConnectVersions.Add(OmniConnect_GetVersion_1_0_1_2());
                data.OmniConnectVersions.Add(OmniConnect_GetVersion_1_1_0_0());
                data.OmniConnectVersions.Add(OmniConnect_GetVersion_1_1_1_0());
                data.OmniConnectVersions.Add(OmniConnect_GetVersion_1_1_2_0());
                data.OmniConnectVersions.Add(OmniConnect_GetVersion_1_1_3_0());
                data.OmniConnectVersions.Add(OmniConnect_GetVersion_1_2_0_0());
                data.OmniConnectVersions.Add(OmniConnect_GetVersion_1_2_1_0());
                data.OmniConnectVersions.Add(OmniConnect_GetVersion_1_2_2_0());
                data.OmniConnectVersions.Add(OmniConnect_GetVersion_1_2_3_0());
                data.OmniConnectVersions.Add(OmniConnect_GetVersion_1_2_4_0());
                data.OmniConnectVersions.Add(OmniConnect_GetVersion_1_2_5_0());
                data.OmniConnectVersions.Add(OmniConnect_GetVersion_1_2_6_0());

                // Five Omni entries; only 00.15 is Experimental.
                data.OmniVersions.Add(Omni_GetVersion_00_14());
                data.OmniVersions.Add(Omni_GetVersion_00_15());
                data.OmniVersions.Add(Omni_GetVersion_00_16());
                data.OmniVersions.Add(Omni_GetVersion_00_17());
                data.OmniVersions.Add(Omni_GetVersion_00_18());

                // Four pod radio entries; only 00.12 is Experimental.
                data.PodRadioVersions.Add(PodRadio_GetVersion_00_11());
                data.PodRadioVersions.Add(PodRadio_GetVersion_00_12());
                data.PodRadioVersions.Add(PodRadio_GetVersion_00_13());
                data.PodRadioVersions.Add(PodRadio_GetVersion_00_14());

                // Three Omni radio entries; only 00.15 is Experimental.
                data.OmniRadioVersions.Add(OmniRadio_GetVersion_00_14());
                data.OmniRadioVersions.Add(OmniRadio_GetVersion_00_15());
                data.OmniRadioVersions.Add(OmniRadio_GetVersion_00_16());

                data.RadioSettingVersions.Add(AddFakeVersions(RadioSettings_GetVersion_1_0_0_0()));
                data.RadioSettingVersions.Add(AddFakeVersions(RadioSettings_GetVersion_1_0_1_0()));
            }
            else
            {
                data.Version = "1.2.4.X";
                data.OmniConnectVersions.Add(AddFakeVersions(OmniConnect_GetVersion_1_0_0_0()));
                data.OmniConnectVersions.Add(AddFakeVersions(OmniConnect_GetVersion_1_0_1_0()));
                data.OmniConnectVersions.Add(AddFakeVersions(OmniConnect_GetVersion_1_0_1_1()));
                data.OmniConnectVersions.Add(AddFakeVersions(OmniConnect_GetVersion_1_0_1_2()));
                data.OmniConnectVersions.Add(AddFakeVersions(OmniConnect_GetVersion_1_1_0_0()));
                data.OmniConnectVersions.Add(AddFakeVersions(OmniConnect_GetVersion_1_1_1_0()));
                data.OmniConnectVersions.Add(AddFakeVersions(OmniConnect_GetVersion_1_1_2_0()));
                data.OmniConnectVersions.Add(AddFakeVersions(OmniConnect_GetVersion_1_1_3_0()));
                data.OmniConnectVersions.Add(AddFakeVersions(OmniConnect_GetVersion_1_2_0_0()));
                data.OmniConnectVersions.Add(AddFakeVersions(OmniConnect_GetVersion_1_2_1_0()));
                data.OmniConnectVersions.Add(AddFakeVersions(OmniConnect_GetVersion_1_2_2_0()));
                data.OmniConnectVersions.Add(AddFakeVersions(OmniConnect_GetVersion_1_2_3_0()));
                data.OmniConnectVersions.Add(AddFakeVersions(OmniConnect_GetVersion_1_2_4_0()));
                data.OmniConnectVersions.Add(AddFakeVersions(OmniConnect_GetVersion_1_2_5_0()));
                data.OmniConnectVersions.Add(AddFakeVersions(OmniConnect_GetVersion_1_2_6_0()));

                data.OmniVersions.Add(AddFakeVersions(Omni_GetVersion_00_14()));
                data.OmniVersions.Add(AddFakeVersions(Omni_GetVersion_00_15()));
                data.OmniVersions.Add(AddFakeVersions(Omni_GetVersion_00_16()));
                data.OmniVersions.Add(AddFakeVersions(Omni_GetVersion_00_17()));
                data.OmniVersions.Add(AddFakeVersions(Omni_GetVersion_00_18()));

                data.PodRadioVersions.Add(AddFakeVersions(PodRadio_GetVersion_00_11()));
                data.PodRadioVersions.Add(AddFakeVersions(PodRadio_GetVersion_00_12()));
                data.PodRadioVersions.Add(AddFakeVersions(PodRadio_GetVersion_00_13()));
                data.PodRadioVersions.Add(AddFakeVersions(PodRadio_GetVersion_00_14()));

                data.OmniRadioVersions.Add(AddFakeVersions(OmniRadio_GetVersion_00_14()));
                data.OmniRadioVersions.Add(AddFakeVersions(OmniRadio_GetVersion_00_15()));
                data.OmniRadioVersions.Add(AddFakeVersions(OmniRadio_GetVersion_00_16()));

                data.RadioSettingVersions.Add(AddFakeVersions(RadioSettings_GetVersion_1_0_0_0()));
                data.RadioSettingVersions.Add(AddFakeVersions(RadioSettings_GetVersion_1_0_1_0()));

                // The three variants differ only in which factory builds the extra entries: the
                // _noncrit, _crit or _badHash version of each. Every extra entry is Stable, so the
                // GetState and GetAvailableVersion methods take it into account.
                if (type == CreateFileType.Fake_noncrit)
                {
                    filename = "C:\\Temp\\updates_fake_noncrit.data";
                    data.OmniConnectVersions.Add(AddFakeVersions(OmniConnect_GetVersion_2_0_0_0_fake_noncrit()));
                    data.OmniVersions.Add(AddFakeVersions(Omni_GetVersion_00_30_fake_noncrit()));
                    data.PodRadioVersions.Add(AddFakeVersions(PodRadio_GetVersion_00_30_fake_noncrit()));
                    data.OmniRadioVersions.Add(AddFakeVersions(OmniRadio_GetVersion_00_30_fake_noncrit()));
                }
                else if (type == CreateFileType.Fake_crit)
                {
                    filename = "C:\\Temp\\updates_fake_crit.data";
                    // Same four additions as the noncrit file, built by the _crit factories, whose
                    // entries set Critical to true.
                    data.OmniConnectVersions.Add(AddFakeVersions(OmniConnect_GetVersion_2_0_0_0_fake_crit()));
                    data.OmniVersions.Add(AddFakeVersions(Omni_GetVersion_00_30_fake_crit()));
                    data.PodRadioVersions.Add(AddFakeVersions(PodRadio_GetVersion_00_30_fake_crit()));
                    data.OmniRadioVersions.Add(AddFakeVersions(OmniRadio_GetVersion_00_30_fake_crit()));
                }
                else if (type == CreateFileType.Fake_badhash)
                {
                    filename = "C:\\Temp\\updates_fake_badhash.data";
                    // Same four additions built by the _badHash factories, whose hash fields hold
                    // a different text from the noncrit and crit entries.
                    data.OmniConnectVersions.Add(AddFakeVersions(OmniConnect_GetVersion_2_0_0_0_fake_badHash()));
                    data.OmniVersions.Add(AddFakeVersions(Omni_GetVersion_00_30_fake_badHash()));
                    data.PodRadioVersions.Add(AddFakeVersions(PodRadio_GetVersion_00_30_fake_badHash()));
                    data.OmniRadioVersions.Add(AddFakeVersions(OmniRadio_GetVersion_00_30_fake_badHash()));
                }
            }


            // JavaScriptSerializer writes every public field, including the nested info objects
            // and their lists.
            JavaScriptSerializer jss = new JavaScriptSerializer();
            string json = jss.Serialize(data);
            // File.WriteAllText creates or overwrites the file, and throws if the folder in the
            // path does not exist.
            System.IO.File.WriteAllText(filename, json);
        }



        /// <summary>
        /// Stable, active, non-critical OmniConnect entry. Each call builds a fresh object with
        /// fresh lists, so AddFakeVersions can append to one instance without affecting another
        /// call's result.
        /// </summary>
        public static OmniConnectUpdateInfo OmniConnect_GetVersion_1_0_0_0()
        {
            OmniConnectUpdateInfo info = new OmniConnectUpdateInfo();
            info.Version = "1.0.0.0";
            info.Filename = "Omni_Connect_1_0_0_0.exe";
            info.Hash = "3089830DC86EC32464F6E5D2B1670D26";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Stable;
            info.Active = true;
            info.Critical = false;

            // The Valid lists feed the Is...Valid checks, while the Programmable lists below feed
            // the CanProgram checks. The two sets are kept separately, and in this entry they hold
            // the same strings.
            info.ValidVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ValidVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ValidVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };


            // ProgrammableVersions lists are read only by the CanProgram methods.
            info.ProgrammableVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ProgrammableVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ProgrammableVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };



            return info;
        }
        public static OmniConnectUpdateInfo OmniConnect_GetVersion_1_0_1_0()
        {
            OmniConnectUpdateInfo info = new OmniConnectUpdateInfo();
            info.Version = "1.0.1.0";
            info.Filename = "Omni_Connect_1_0_1_0.exe";
            info.Hash = "A38B5BC6AC3AD74992D79BAFF4BB83C0";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Stable;
            info.Active = true;
            info.Critical = false;

            info.ValidVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ValidVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ValidVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };


            info.ProgrammableVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ProgrammableVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ProgrammableVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            return info;
        }
        /// <summary>
        /// Experimental and inactive, with empty Filename and Hash. The GetState and
        /// GetAvailableVersion methods skip it by Type, yet the Is...Valid checks still accept it
        /// as a running version because their lookups ignore Type.
        /// </summary>
        public static OmniConnectUpdateInfo OmniConnect_GetVersion_1_0_1_1()
        {
            OmniConnectUpdateInfo info = new OmniConnectUpdateInfo();
            info.Version = "1.0.1.1";
            info.Filename = string.Empty;
            info.Hash = string.Empty;
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Experimental;
            info.Active = false;
            info.Critical = false;

            info.ValidVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ValidVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ValidVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };


            info.ProgrammableVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ProgrammableVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ProgrammableVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };


            return info;
        }
        public static OmniConnectUpdateInfo OmniConnect_GetVersion_1_0_1_2()
        {
            OmniConnectUpdateInfo info = new OmniConnectUpdateInfo();
            info.Version = "1.0.1.2";
            info.Filename = string.Empty;
            info.Hash = string.Empty;
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Experimental;
            info.Active = false;
            info.Critical = false;

            info.ValidVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ValidVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ValidVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };


            info.ProgrammableVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ProgrammableVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ProgrammableVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };


            return info;
        }
        /// <summary>
        /// Experimental, but with a file name and hash, so GetFileName_OmniConnect returns a name
        /// for it even though update selection never offers it.
        /// </summary>
        public static OmniConnectUpdateInfo OmniConnect_GetVersion_1_1_0_0()
        {
            OmniConnectUpdateInfo info = new OmniConnectUpdateInfo();
            info.Version = "1.1.0.0";
            info.Filename = "Omni_Connect_1_1_0_0.exe";
            info.Hash = "E44CF5C13400D597D4C4FF66F5960176";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Experimental;
            info.Active = false;
            info.Critical = false;

            info.ValidVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ValidVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ValidVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };


            info.ProgrammableVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ProgrammableVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ProgrammableVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };


            return info;
        }
        public static OmniConnectUpdateInfo OmniConnect_GetVersion_1_1_1_0()
        {
            OmniConnectUpdateInfo info = new OmniConnectUpdateInfo();
            info.Version = "1.1.1.0";
            info.Filename = "Omni_Connect_1_1_1_0.exe";
            info.Hash = "02BAC02E6325B564E4ADB049EF857263";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Experimental;
            info.Active = false;
            info.Critical = false;

            info.ValidVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ValidVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ValidVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };


            info.ProgrammableVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ProgrammableVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ProgrammableVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };


            return info;
        }
        public static OmniConnectUpdateInfo OmniConnect_GetVersion_1_1_2_0()
        {
            OmniConnectUpdateInfo info = new OmniConnectUpdateInfo();
            info.Version = "1.1.2.0";
            info.Filename = "Omni_Connect_1_1_2_0.exe";
            info.Hash = "4F61AA16296FA0C5EAFFFBD861CD2B99";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Stable;
            info.Active = true;
            info.Critical = false;

            info.ValidVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ValidVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ValidVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };


            info.ProgrammableVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ProgrammableVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ProgrammableVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            return info;
        }
        /// <summary>
        /// Stable and active, with the same compatibility and programmable lists as the other
        /// Stable entries.
        /// </summary>
        public static OmniConnectUpdateInfo OmniConnect_GetVersion_1_1_3_0()
        {
            OmniConnectUpdateInfo info = new OmniConnectUpdateInfo();
            info.Version = "1.1.3.0";
            info.Filename = "Omni_Connect_1_1_3_0.exe";
            info.Hash = "A0464654AB9BC3D38B3EAD34E6A250F2";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Stable;
            info.Active = true;
            info.Critical = false;

            info.ValidVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ValidVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ValidVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };


            info.ProgrammableVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ProgrammableVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ProgrammableVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            return info;
        }
        /// <summary>
        /// Experimental entry with a file name; update selection skips it by Type.
        /// </summary>
        public static OmniConnectUpdateInfo OmniConnect_GetVersion_1_2_0_0()
        {
            OmniConnectUpdateInfo info = new OmniConnectUpdateInfo();
            info.Version = "1.2.0.0";
            info.Filename = "Omni_Connect_1_2_0_0.exe";
            info.Hash = "";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Experimental;
            info.Active = false;
            info.Critical = false;

            info.ValidVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ValidVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ValidVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };


            info.ProgrammableVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ProgrammableVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ProgrammableVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            return info;
        }
        /// <summary>
        /// Experimental entry shaped like 1.2.0.0.
        /// </summary>
        public static OmniConnectUpdateInfo OmniConnect_GetVersion_1_2_1_0()
        {
            OmniConnectUpdateInfo info = new OmniConnectUpdateInfo();
            info.Version = "1.2.1.0";
            info.Filename = "Omni_Connect_1_2_1_0.exe";
            info.Hash = "";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Experimental;
            info.Active = false;
            info.Critical = false;

            info.ValidVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ValidVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ValidVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };


            info.ProgrammableVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ProgrammableVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ProgrammableVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            return info;
        }
        /// <summary>
        /// Experimental entry shaped like 1.2.0.0.
        /// </summary>
        public static OmniConnectUpdateInfo OmniConnect_GetVersion_1_2_2_0()
        {
            OmniConnectUpdateInfo info = new OmniConnectUpdateInfo();
            info.Version = "1.2.2.0";
            info.Filename = "Omni_Connect_1_2_2_0.exe";
            info.Hash = "";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Experimental;
            info.Active = false;
            info.Critical = false;

            info.ValidVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ValidVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ValidVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };


            info.ProgrammableVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ProgrammableVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ProgrammableVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            return info;
        }
        /// <summary>
        /// Experimental entry shaped like 1.2.0.0.
        /// </summary>
        public static OmniConnectUpdateInfo OmniConnect_GetVersion_1_2_3_0()
        {
            OmniConnectUpdateInfo info = new OmniConnectUpdateInfo();
            info.Version = "1.2.3.0";
            info.Filename = "Omni_Connect_1_2_3_0.exe";
            info.Hash = "";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Experimental;
            info.Active = false;
            info.Critical = false;

            info.ValidVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ValidVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ValidVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };


            info.ProgrammableVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ProgrammableVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ProgrammableVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            return info;
        }
        /// <summary>
        /// Experimental entry shaped like 1.2.0.0. Its Version text matches the Real catalogue's
        /// own Version, but nothing in this class links the two.
        /// </summary>
        public static OmniConnectUpdateInfo OmniConnect_GetVersion_1_2_4_0()
        {
            OmniConnectUpdateInfo info = new OmniConnectUpdateInfo();
            info.Version = "1.2.4.0";
            info.Filename = "Omni_Connect_1_2_4_0.exe";
            info.Hash = "";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Experimental;
            info.Active = false;
            info.Critical = false;

            info.ValidVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ValidVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ValidVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };


            info.ProgrammableVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ProgrammableVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ProgrammableVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            return info;
        }
        /// <summary>
        /// Experimental entry shaped like 1.2.0.0.
        /// </summary>
        public static OmniConnectUpdateInfo OmniConnect_GetVersion_1_2_5_0()
        {
            OmniConnectUpdateInfo info = new OmniConnectUpdateInfo();
            info.Version = "1.2.5.0";
            info.Filename = "Omni_Connect_1_2_5_0.exe";
            info.Hash = "";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Experimental;
            info.Active = false;
            info.Critical = false;

            info.ValidVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ValidVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ValidVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };


            info.ProgrammableVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ProgrammableVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ProgrammableVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            return info;
        }
        /// <summary>
        /// Last Stable OmniConnect entry. In the Real catalogue it competes with the four other
        /// Stable entries, and the winner is whichever GetVersionAsInt ranks highest.
        /// </summary>
        public static OmniConnectUpdateInfo OmniConnect_GetVersion_1_2_6_0()
        {
            OmniConnectUpdateInfo info = new OmniConnectUpdateInfo();
            info.Version = "1.2.6.0";
            info.Filename = "Omni_Connect_1_2_6_0.exe";
            info.Hash = "FA237A6CDFDFA2BA6F9484678996AE6F";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Stable;
            info.Active = true;
            info.Critical = false;

            info.ValidVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ValidVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ValidVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };


            info.ProgrammableVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ProgrammableVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ProgrammableVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            return info;
        }

        public static OmniConnectUpdateInfo OmniConnect_GetVersion_2_0_0_0_fake_noncrit()
        {
            OmniConnectUpdateInfo info = new OmniConnectUpdateInfo();
            info.Version = "2.0.0.0";
            info.Filename = "Omni_Connect_1_2_6_0.exe";
            info.Hash = "FA237A6CDFDFA2BA6F9484678996AE6F";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Stable;
            info.Active = true;
            info.Critical = false;

            info.ValidVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ValidVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ValidVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };


            info.ProgrammableVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ProgrammableVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ProgrammableVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            return info;
        }
        /// <summary>
        /// Fake_crit variant. It is identical to the noncrit one except that Critical is true, so
        /// GetState_OmniConnect reports CriticalUpdateAvailable when this is the chosen entry and
        /// it is newer.
        /// </summary>
        public static OmniConnectUpdateInfo OmniConnect_GetVersion_2_0_0_0_fake_crit()
        {
            OmniConnectUpdateInfo info = new OmniConnectUpdateInfo();
            info.Version = "2.0.0.0";
            info.Filename = "Omni_Connect_1_2_6_0.exe";
            info.Hash = "FA237A6CDFDFA2BA6F9484678996AE6F";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Stable;
            info.Active = true;
            info.Critical = true;

            info.ValidVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ValidVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ValidVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };


            info.ProgrammableVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ProgrammableVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ProgrammableVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            return info;
        }
        public static OmniConnectUpdateInfo OmniConnect_GetVersion_2_0_0_0_fake_badHash()
        {
            OmniConnectUpdateInfo info = new OmniConnectUpdateInfo();
            info.Version = "2.0.0.0";
            info.Filename = "Omni_Connect_1_2_6_0.exe";
            info.Hash = "";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Stable;
            info.Active = true;
            info.Critical = false;

            info.ValidVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ValidVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ValidVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };


            info.ProgrammableVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ProgrammableVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ProgrammableVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            return info;
        }
        /// <summary>
        /// Mutates input in place and returns the same object. It appends "00.30" to the Valid and
        /// Programmable lists for Omni, Omni radio and pod radio and leaves the radio settings
        /// lists untouched. Calling it twice on one instance adds the string twice, which Contains
        /// checks are not affected by. All six lists must already exist.
        /// </summary>
        public static OmniConnectUpdateInfo AddFakeVersions(OmniConnectUpdateInfo input)
        {
            input.ValidVersions_Omni.Add("00.30");
            input.ValidVersions_OmniRadio.Add("00.30");
            input.ValidVersions_PodRadio.Add("00.30");

            input.ProgrammableVersions_Omni.Add("00.30");
            input.ProgrammableVersions_OmniRadio.Add("00.30");
            input.ProgrammableVersions_PodRadio.Add("00.30");

            return input;
        }




        /// <summary>
        /// Stable Omni entry for Omni hardware "01.00". It sets Programmable lists only for Omni
        /// radio and radio settings, the two that CanProgram reads from an Omni entry.
        /// </summary>
        public static OmniUpdateInfo Omni_GetVersion_00_14()
        {
            OmniUpdateInfo info = new OmniUpdateInfo();
            info.Version = "00.14";
            info.Filename = "omni_aggregator_00_14.bin";
            info.Hash = "390BF243495C221E0AA8F4B0E0D5BDDE";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Stable;
            info.Active = true;
            info.Critical = false;

            info.ValidVersions_OmniHardware = new List<string>()
            {
                "01.00",
            };
            // Lists all fifteen OmniConnect versions from the Real catalogue, Experimental ones
            // included, so Omni compatibility does not depend on Type.
            info.ValidVersions_OmniConnect = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
                "1.0.1.1",
                "1.0.1.2",
                "1.1.0.0",
                "1.1.1.0",
                "1.1.2.0",
                "1.1.3.0",
                "1.2.0.0",
                "1.2.1.0",
                "1.2.2.0",
                "1.2.3.0",
                "1.2.4.0",
                "1.2.5.0",
                "1.2.6.0",
            };
            info.ValidVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ValidVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };



            info.ProgrammableVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            return info;
        }
        /// <summary>
        /// Experimental, inactive Omni entry with no file. GetState_Omni drops it after the
        /// hardware filter.
        /// </summary>
        public static OmniUpdateInfo Omni_GetVersion_00_15()
        {
            OmniUpdateInfo info = new OmniUpdateInfo();
            info.Version = "00.15";
            info.Filename = string.Empty;
            info.Hash = string.Empty;
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Experimental;
            info.Active = false;
            info.Critical = false;

            info.ValidVersions_OmniHardware = new List<string>()
            {
                "01.00",
            };
            info.ValidVersions_OmniConnect = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
                "1.0.1.1",
                "1.0.1.2",
                "1.1.0.0",
                "1.1.1.0",
                "1.1.2.0",
                "1.1.3.0",
                "1.2.0.0",
                "1.2.1.0",
                "1.2.2.0",
                "1.2.3.0",
                "1.2.4.0",
                "1.2.5.0",
                "1.2.6.0",
            };
            info.ValidVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ValidVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };



            info.ProgrammableVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            return info;
        }
        /// <summary>
        /// Stable Omni entry with its own file name and hash text; its lists match 00.14.
        /// </summary>
        public static OmniUpdateInfo Omni_GetVersion_00_16()
        {
            OmniUpdateInfo info = new OmniUpdateInfo();
            info.Version = "00.16";
            info.Filename = "omni_aggregator_00_16.bin";
            info.Hash = "75FB926976BD2DC9D7ECE3C8902A6531";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Stable;
            info.Active = true;
            info.Critical = false;

            info.ValidVersions_OmniHardware = new List<string>()
            {
                "01.00",
            };
            info.ValidVersions_OmniConnect = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
                "1.0.1.1",
                "1.0.1.2",
                "1.1.0.0",
                "1.1.1.0",
                "1.1.2.0",
                "1.1.3.0",
                "1.2.0.0",
                "1.2.1.0",
                "1.2.2.0",
                "1.2.3.0",
                "1.2.4.0",
                "1.2.5.0",
                "1.2.6.0",
            };
            info.ValidVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ValidVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };



            info.ProgrammableVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            return info;
        }
        /// <summary>
        /// Stable Omni entry, same lists as 00.14.
        /// </summary>
        public static OmniUpdateInfo Omni_GetVersion_00_17()
        {
            OmniUpdateInfo info = new OmniUpdateInfo();
            info.Version = "00.17";
            info.Filename = "omni_aggregator_00_17.bin";
            info.Hash = "7DB473472E0F53A8009C1D6246B27A90";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Stable;
            info.Active = true;
            info.Critical = false;

            info.ValidVersions_OmniHardware = new List<string>()
            {
                "01.00",
            };
            info.ValidVersions_OmniConnect = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
                "1.0.1.1",
                "1.0.1.2",
                "1.1.0.0",
                "1.1.1.0",
                "1.1.2.0",
                "1.1.3.0",
                "1.2.0.0",
                "1.2.1.0",
                "1.2.2.0",
                "1.2.3.0",
                "1.2.4.0",
                "1.2.5.0",
                "1.2.6.0",
            };
            info.ValidVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ValidVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };



            info.ProgrammableVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            return info;
        }
        /// <summary>
        /// Stable Omni entry, same lists as 00.14. Its file name and hash text are reused by the
        /// 00.30 entries.
        /// </summary>
        public static OmniUpdateInfo Omni_GetVersion_00_18()
        {
            OmniUpdateInfo info = new OmniUpdateInfo();
            info.Version = "00.18";
            info.Filename = "omni_aggregator_00_18.bin";
            info.Hash = "97389A957C32DE2C2D56455606541419";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Stable;
            info.Active = true;
            info.Critical = false;

            info.ValidVersions_OmniHardware = new List<string>()
            {
                "01.00",
            };
            info.ValidVersions_OmniConnect = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
                "1.0.1.1",
                "1.0.1.2",
                "1.1.0.0",
                "1.1.1.0",
                "1.1.2.0",
                "1.1.3.0",
                "1.2.0.0",
                "1.2.1.0",
                "1.2.2.0",
                "1.2.3.0",
                "1.2.4.0",
                "1.2.5.0",
                "1.2.6.0",
            };
            info.ValidVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ValidVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };



            info.ProgrammableVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            return info;
        }
        /// <summary>
        /// Fake_noncrit Omni entry: Version "00.30" reusing the 00.18 file name and hash text,
        /// Stable and not Critical.
        /// </summary>
        public static OmniUpdateInfo Omni_GetVersion_00_30_fake_noncrit()
        {
            OmniUpdateInfo info = new OmniUpdateInfo();
            info.Version = "00.30";
            info.Filename = "omni_aggregator_00_18.bin";
            info.Hash = "97389A957C32DE2C2D56455606541419";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Stable;
            info.Active = true;
            info.Critical = false;

            info.ValidVersions_OmniHardware = new List<string>()
            {
                "01.00",
            };
            info.ValidVersions_OmniConnect = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
                "1.0.1.1",
                "1.0.1.2",
                "1.1.0.0",
                "1.1.1.0",
                "1.1.2.0",
                "1.1.3.0",
                "1.2.0.0",
                "1.2.1.0",
                "1.2.2.0",
                "1.2.3.0",
                "1.2.4.0",
                "1.2.5.0",
                "1.2.6.0",
            };
            info.ValidVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ValidVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };
            info.ProgrammableVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            return info;
        }
        /// <summary>
        /// Fake_crit Omni entry, identical to the noncrit one except that Critical is true.
        /// </summary>
        public static OmniUpdateInfo Omni_GetVersion_00_30_fake_crit()
        {
            OmniUpdateInfo info = new OmniUpdateInfo();
            info.Version = "00.30";
            info.Filename = "omni_aggregator_00_18.bin";
            info.Hash = "97389A957C32DE2C2D56455606541419";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Stable;
            info.Active = true;
            info.Critical = true;

            info.ValidVersions_OmniHardware = new List<string>()
            {
                "01.00",
            };
            info.ValidVersions_OmniConnect = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
                "1.0.1.1",
                "1.0.1.2",
                "1.1.0.0",
                "1.1.1.0",
                "1.1.2.0",
                "1.1.3.0",
                "1.2.0.0",
                "1.2.1.0",
                "1.2.2.0",
                "1.2.3.0",
                "1.2.4.0",
                "1.2.5.0",
                "1.2.6.0",
            };
            info.ValidVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ValidVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };
            info.ProgrammableVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            return info;
        }
        /// <summary>
        /// Fake_badhash Omni entry, identical to the noncrit one except for its Hash text.
        /// </summary>
        public static OmniUpdateInfo Omni_GetVersion_00_30_fake_badHash()
        {
            OmniUpdateInfo info = new OmniUpdateInfo();
            info.Version = "00.30";
            info.Filename = "omni_aggregator_00_18.bin";
            info.Hash = "";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Stable;
            info.Active = true;
            info.Critical = false;

            info.ValidVersions_OmniHardware = new List<string>()
            {
                "01.00",
            };
            info.ValidVersions_OmniConnect = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
                "1.0.1.1",
                "1.0.1.2",
                "1.1.0.0",
                "1.1.1.0",
                "1.1.2.0",
                "1.1.3.0",
                "1.2.0.0",
                "1.2.1.0",
                "1.2.2.0",
                "1.2.3.0",
                "1.2.4.0",
                "1.2.5.0",
                "1.2.6.0",
            };
            info.ValidVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ValidVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };
            info.ProgrammableVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            return info;
        }
        public static OmniUpdateInfo AddFakeVersions(OmniUpdateInfo input)
        {
            input.ValidVersions_OmniConnect.Add("2.0.0.0");
            input.ValidVersions_OmniRadio.Add("00.30");
            input.ValidVersions_PodRadio.Add("00.30");

            input.ProgrammableVersions_OmniRadio.Add("00.30");
            return input;
        }





        /// <summary>
        /// Stable pod radio entry for pod hardware "00.0E". Its image is described by App_Filename
        /// and App_Hash; the SD_ and BL_ fields are empty with their Changed flags false, and only
        /// App_Changed is true.
        /// </summary>
        public static PodRadioUpdateInfo PodRadio_GetVersion_00_11()
        {
            PodRadioUpdateInfo info = new PodRadioUpdateInfo();
            info.Version = "00.11";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Stable;
            info.Active = true;
            info.Critical = false;

            info.App_Filename = "pod_radio_00_11.hex";
            info.App_Hash = "42C8C4F23CD738921019914DE190DFAA";
            info.App_Changed = true;
            info.SD_Filename = string.Empty;
            info.SD_Hash = string.Empty;
            info.SD_Changed = false;
            info.BL_Filename = string.Empty;
            info.BL_Hash = string.Empty;
            info.BL_Changed = false;

            info.ValidVersions_PodHardware = new List<string>()
            {
                "00.0E",
            };
            // The pod accepts every OmniConnect version in the Real catalogue.
            info.ValidVersions_OmniConnect = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
                "1.0.1.1",
                "1.0.1.2",
                "1.1.0.0",
                "1.1.1.0",
                "1.1.2.0",
                "1.1.3.0",
                "1.2.0.0",
                "1.2.1.0",
                "1.2.2.0",
                "1.2.3.0",
                "1.2.4.0",
                "1.2.5.0",
                "1.2.6.0",
            };
            info.ValidVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ValidVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            // The only Programmable list on a pod radio entry; CanProgram_PodRadioSettings reads
            // it.
            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            return info;
        }
        /// <summary>
        /// Experimental, inactive pod radio entry with no App file. GetState_PodRadio drops it
        /// after the pod hardware filter.
        /// </summary>
        public static PodRadioUpdateInfo PodRadio_GetVersion_00_12()
        {
            PodRadioUpdateInfo info = new PodRadioUpdateInfo();
            info.Version = "00.12";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Experimental;
            info.Active = false;
            info.Critical = false;

            info.App_Filename = string.Empty;
            info.App_Hash = string.Empty;
            info.App_Changed = true;
            info.SD_Filename = string.Empty;
            info.SD_Hash = string.Empty;
            info.SD_Changed = false;
            info.BL_Filename = string.Empty;
            info.BL_Hash = string.Empty;
            info.BL_Changed = false;

            info.ValidVersions_PodHardware = new List<string>()
            {
                "00.0E",
            };
            info.ValidVersions_OmniConnect = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
                "1.0.1.1",
                "1.0.1.2",
                "1.1.0.0",
                "1.1.1.0",
                "1.1.2.0",
                "1.1.3.0",
                "1.2.0.0",
                "1.2.1.0",
                "1.2.2.0",
                "1.2.3.0",
                "1.2.4.0",
                "1.2.5.0",
                "1.2.6.0",
            };
            info.ValidVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ValidVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            return info;
        }
        /// <summary>
        /// Stable pod radio entry with its own App file and hash.
        /// </summary>
        public static PodRadioUpdateInfo PodRadio_GetVersion_00_13()
        {
            PodRadioUpdateInfo info = new PodRadioUpdateInfo();
            info.Version = "00.13";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Stable;
            info.Active = true;
            info.Critical = false;

            info.App_Filename = "pod_radio_00_13.hex";
            info.App_Hash = "E4845ED3F21887A322992E0C6ADA05BB";
            info.App_Changed = true;
            info.SD_Filename = string.Empty;
            info.SD_Hash = string.Empty;
            info.SD_Changed = false;
            info.BL_Filename = string.Empty;
            info.BL_Hash = string.Empty;
            info.BL_Changed = false;

            info.ValidVersions_PodHardware = new List<string>()
            {
                "00.0E",
            };
            info.ValidVersions_OmniConnect = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
                "1.0.1.1",
                "1.0.1.2",
                "1.1.0.0",
                "1.1.1.0",
                "1.1.2.0",
                "1.1.3.0",
                "1.2.0.0",
                "1.2.1.0",
                "1.2.2.0",
                "1.2.3.0",
                "1.2.4.0",
                "1.2.5.0",
                "1.2.6.0",
            };
            info.ValidVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ValidVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            return info;
        }
        /// <summary>
        /// Stable pod radio entry. Its App file name and hash text are reused by the 00.30 entries.
        /// </summary>
        public static PodRadioUpdateInfo PodRadio_GetVersion_00_14()
        {
            PodRadioUpdateInfo info = new PodRadioUpdateInfo();
            info.Version = "00.14";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Stable;
            info.Active = true;
            info.Critical = false;

            info.App_Filename = "pod_radio_00_14.hex";
            info.App_Hash = "980A4B478712DD4D5E15AA4065B4F342";
            info.App_Changed = true;
            info.SD_Filename = string.Empty;
            info.SD_Hash = string.Empty;
            info.SD_Changed = false;
            info.BL_Filename = string.Empty;
            info.BL_Hash = string.Empty;
            info.BL_Changed = false;

            info.ValidVersions_PodHardware = new List<string>()
            {
                "00.0E",
            };
            info.ValidVersions_OmniConnect = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
                "1.0.1.1",
                "1.0.1.2",
                "1.1.0.0",
                "1.1.1.0",
                "1.1.2.0",
                "1.1.3.0",
                "1.2.0.0",
                "1.2.1.0",
                "1.2.2.0",
                "1.2.3.0",
                "1.2.4.0",
                "1.2.5.0",
                "1.2.6.0",
            };
            info.ValidVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ValidVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            return info;
        }
        /// <summary>
        /// Fake_noncrit pod radio entry: Version "00.30" with the 00.14 App file name and hash
        /// text, Stable and not Critical.
        /// </summary>
        public static PodRadioUpdateInfo PodRadio_GetVersion_00_30_fake_noncrit()
        {
            PodRadioUpdateInfo info = new PodRadioUpdateInfo();
            info.Version = "00.30";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Stable;
            info.Active = true;
            info.Critical = false;

            info.App_Filename = "pod_radio_00_14.hex";
            info.App_Hash = "980A4B478712DD4D5E15AA4065B4F342";
            info.App_Changed = true;
            info.SD_Filename = string.Empty;
            info.SD_Hash = string.Empty;
            info.SD_Changed = false;
            info.BL_Filename = string.Empty;
            info.BL_Hash = string.Empty;
            info.BL_Changed = false;

            info.ValidVersions_PodHardware = new List<string>()
            {
                "00.0E",
            };
            info.ValidVersions_OmniConnect = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
                "1.0.1.1",
                "1.0.1.2",
                "1.1.0.0",
                "1.1.1.0",
                "1.1.2.0",
                "1.1.3.0",
                "1.2.0.0",
                "1.2.1.0",
                "1.2.2.0",
                "1.2.3.0",
                "1.2.4.0",
                "1.2.5.0",
                "1.2.6.0",
            };
            info.ValidVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ValidVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            return info;
        }
        /// <summary>
        /// Fake_crit pod radio entry, identical to the noncrit one except that Critical is true.
        /// </summary>
        public static PodRadioUpdateInfo PodRadio_GetVersion_00_30_fake_crit()
        {
            PodRadioUpdateInfo info = new PodRadioUpdateInfo();
            info.Version = "00.30";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Stable;
            info.Active = true;
            info.Critical = true;

            info.App_Filename = "pod_radio_00_14.hex";
            info.App_Hash = "980A4B478712DD4D5E15AA4065B4F342";
            info.App_Changed = true;
            info.SD_Filename = string.Empty;
            info.SD_Hash = string.Empty;
            info.SD_Changed = false;
            info.BL_Filename = string.Empty;
            info.BL_Hash = string.Empty;
            info.BL_Changed = false;

            info.ValidVersions_PodHardware = new List<string>()
            {
                "00.0E",
            };
            info.ValidVersions_OmniConnect = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
                "1.0.1.1",
                "1.0.1.2",
                "1.1.0.0",
                "1.1.1.0",
                "1.1.2.0",
                "1.1.3.0",
                "1.2.0.0",
                "1.2.1.0",
                "1.2.2.0",
                "1.2.3.0",
                "1.2.4.0",
                "1.2.5.0",
                "1.2.6.0",
            };
            info.ValidVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ValidVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            return info;
        }
        /// <summary>
        /// Fake_badhash pod radio entry, identical to the noncrit one except for its App_Hash text.
        /// </summary>
        public static PodRadioUpdateInfo PodRadio_GetVersion_00_30_fake_badHash()
        {
            PodRadioUpdateInfo info = new PodRadioUpdateInfo();
            info.Version = "00.30";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Stable;
            info.Active = true;
            info.Critical = false;

            info.App_Filename = "pod_radio_00_14.hex";
            info.App_Hash = "";
            info.App_Changed = true;
            info.SD_Filename = string.Empty;
            info.SD_Hash = string.Empty;
            info.SD_Changed = false;
            info.BL_Filename = string.Empty;
            info.BL_Hash = string.Empty;
            info.BL_Changed = false;

            info.ValidVersions_PodHardware = new List<string>()
            {
                "00.0E",
            };
            info.ValidVersions_OmniConnect = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
                "1.0.1.1",
                "1.0.1.2",
                "1.1.0.0",
                "1.1.1.0",
                "1.1.2.0",
                "1.1.3.0",
                "1.2.0.0",
                "1.2.1.0",
                "1.2.2.0",
                "1.2.3.0",
                "1.2.4.0",
                "1.2.5.0",
                "1.2.6.0",
            };
            info.ValidVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ValidVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            return info;
        }
        public static PodRadioUpdateInfo AddFakeVersions(PodRadioUpdateInfo input)
        {
            input.ValidVersions_OmniConnect.Add("2.0.0.0");
            input.ValidVersions_Omni.Add("00.30");
            input.ValidVersions_OmniRadio.Add("00.30");
            return input;
        }





        /// <summary>
        /// Stable Omni radio entry for Omni hardware "01.00", described by App_Filename and
        /// App_Hash with empty SD_ and BL_ parts.
        /// </summary>
        public static OmniRadioUpdateInfo OmniRadio_GetVersion_00_14()
        {
            OmniRadioUpdateInfo info = new OmniRadioUpdateInfo();
            info.Version = "00.14";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Stable;
            info.Active = true;
            info.Critical = false;

            info.App_Filename = "omni_radio_00_14.hex";
            info.App_Hash = "8B239E9DE20750819BA923292D76597B";
            info.App_Changed = true;
            info.SD_Filename = string.Empty;
            info.SD_Hash = string.Empty;
            info.SD_Changed = false;
            info.BL_Filename = string.Empty;
            info.BL_Hash = string.Empty;
            info.BL_Changed = false;

            info.ValidVersions_OmniHardware = new List<string>()
            {
                "01.00",
            };
            info.ValidVersions_OmniConnect = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
                "1.0.1.1",
                "1.0.1.2",
                "1.1.0.0",
                "1.1.1.0",
                "1.1.2.0",
                "1.1.3.0",
                "1.2.0.0",
                "1.2.1.0",
                "1.2.2.0",
                "1.2.3.0",
                "1.2.4.0",
                "1.2.5.0",
                "1.2.6.0",
            };
            info.ValidVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ValidVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            return info;
        }
        /// <summary>
        /// Experimental, inactive Omni radio entry with no App file.
        /// </summary>
        public static OmniRadioUpdateInfo OmniRadio_GetVersion_00_15()
        {
            OmniRadioUpdateInfo info = new OmniRadioUpdateInfo();
            info.Version = "00.15";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Experimental;
            info.Active = false;
            info.Critical = false;

            info.App_Filename = string.Empty;
            info.App_Hash = string.Empty;
            info.App_Changed = true;
            info.SD_Filename = string.Empty;
            info.SD_Hash = string.Empty;
            info.SD_Changed = false;
            info.BL_Filename = string.Empty;
            info.BL_Hash = string.Empty;
            info.BL_Changed = false;

            info.ValidVersions_OmniHardware = new List<string>()
            {
                "01.00",
            };
            info.ValidVersions_OmniConnect = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
                "1.0.1.1",
                "1.0.1.2",
                "1.1.0.0",
                "1.1.1.0",
                "1.1.2.0",
                "1.1.3.0",
                "1.2.0.0",
                "1.2.1.0",
                "1.2.2.0",
                "1.2.3.0",
                "1.2.4.0",
                "1.2.5.0",
                "1.2.6.0",
            };
            info.ValidVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ValidVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            return info;
        }
        /// <summary>
        /// Stable Omni radio entry. Its App file name and hash text are reused by the 00.30
        /// entries.
        /// </summary>
        public static OmniRadioUpdateInfo OmniRadio_GetVersion_00_16()
        {
            OmniRadioUpdateInfo info = new OmniRadioUpdateInfo();
            info.Version = "00.16";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Stable;
            info.Active = true;
            info.Critical = false;

            info.App_Filename = "omni_radio_00_16.hex";
            info.App_Hash = "A04BACB8DF0E8FB2343004B145731560";
            info.App_Changed = true;
            info.SD_Filename = string.Empty;
            info.SD_Hash = string.Empty;
            info.SD_Changed = false;
            info.BL_Filename = string.Empty;
            info.BL_Hash = string.Empty;
            info.BL_Changed = false;

            info.ValidVersions_OmniHardware = new List<string>()
            {
                "01.00",
            };
            info.ValidVersions_OmniConnect = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
                "1.0.1.1",
                "1.0.1.2",
                "1.1.0.0",
                "1.1.1.0",
                "1.1.2.0",
                "1.1.3.0",
                "1.2.0.0",
                "1.2.1.0",
                "1.2.2.0",
                "1.2.3.0",
                "1.2.4.0",
                "1.2.5.0",
                "1.2.6.0",
            };
            info.ValidVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ValidVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            return info;
        }
        /// <summary>
        /// Fake_noncrit Omni radio entry: Version "00.30" with the 00.16 App file name and hash
        /// text, Stable and not Critical.
        /// </summary>
        public static OmniRadioUpdateInfo OmniRadio_GetVersion_00_30_fake_noncrit()
        {
            OmniRadioUpdateInfo info = new OmniRadioUpdateInfo();
            info.Version = "00.30";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Stable;
            info.Active = true;
            info.Critical = false;

            info.App_Filename = "omni_radio_00_16.hex";
            info.App_Hash = "A04BACB8DF0E8FB2343004B145731560";
            info.App_Changed = true;
            info.SD_Filename = string.Empty;
            info.SD_Hash = string.Empty;
            info.SD_Changed = false;
            info.BL_Filename = string.Empty;
            info.BL_Hash = string.Empty;
            info.BL_Changed = false;

            info.ValidVersions_OmniHardware = new List<string>()
            {
                "01.00",
            };
            info.ValidVersions_OmniConnect = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
                "1.0.1.1",
                "1.0.1.2",
                "1.1.0.0",
                "1.1.1.0",
                "1.1.2.0",
                "1.1.3.0",
                "1.2.0.0",
                "1.2.1.0",
                "1.2.2.0",
                "1.2.3.0",
                "1.2.4.0",
                "1.2.5.0",
                "1.2.6.0",
            };
            info.ValidVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ValidVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            return info;
        }
        /// <summary>
        /// Fake_crit Omni radio entry, identical to the noncrit one except that Critical is true.
        /// </summary>
        public static OmniRadioUpdateInfo OmniRadio_GetVersion_00_30_fake_crit()
        {
            OmniRadioUpdateInfo info = new OmniRadioUpdateInfo();
            info.Version = "00.30";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Stable;
            info.Active = true;
            info.Critical = true;

            info.App_Filename = "omni_radio_00_16.hex";
            info.App_Hash = "A04BACB8DF0E8FB2343004B145731560";
            info.App_Changed = true;
            info.SD_Filename = string.Empty;
            info.SD_Hash = string.Empty;
            info.SD_Changed = false;
            info.BL_Filename = string.Empty;
            info.BL_Hash = string.Empty;
            info.BL_Changed = false;

            info.ValidVersions_OmniHardware = new List<string>()
            {
                "01.00",
            };
            info.ValidVersions_OmniConnect = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
                "1.0.1.1",
                "1.0.1.2",
                "1.1.0.0",
                "1.1.1.0",
                "1.1.2.0",
                "1.1.3.0",
                "1.2.0.0",
                "1.2.1.0",
                "1.2.2.0",
                "1.2.3.0",
                "1.2.4.0",
                "1.2.5.0",
                "1.2.6.0",
            };
            info.ValidVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ValidVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            return info;
        }
        /// <summary>
        /// Fake_badhash Omni radio entry, identical to the noncrit one except for its App_Hash
        /// text.
        /// </summary>
        public static OmniRadioUpdateInfo OmniRadio_GetVersion_00_30_fake_badHash()
        {
            OmniRadioUpdateInfo info = new OmniRadioUpdateInfo();
            info.Version = "00.30";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Stable;
            info.Active = true;
            info.Critical = false;

            info.App_Filename = "omni_radio_00_16.hex";
            info.App_Hash = "";
            info.App_Changed = true;
            info.SD_Filename = string.Empty;
            info.SD_Hash = string.Empty;
            info.SD_Changed = false;
            info.BL_Filename = string.Empty;
            info.BL_Hash = string.Empty;
            info.BL_Changed = false;

            info.ValidVersions_OmniHardware = new List<string>()
            {
                "01.00",
            };
            info.ValidVersions_OmniConnect = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
                "1.0.1.1",
                "1.0.1.2",
                "1.1.0.0",
                "1.1.1.0",
                "1.1.2.0",
                "1.1.3.0",
                "1.2.0.0",
                "1.2.1.0",
                "1.2.2.0",
                "1.2.3.0",
                "1.2.4.0",
                "1.2.5.0",
                "1.2.6.0",
            };
            info.ValidVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ValidVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            info.ProgrammableVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };

            return info;
        }
        public static OmniRadioUpdateInfo AddFakeVersions(OmniRadioUpdateInfo input)
        {
            input.ValidVersions_OmniConnect.Add("2.0.0.0");
            input.ValidVersions_Omni.Add("00.30");
            input.ValidVersions_PodRadio.Add("00.30");
            return input;
        }






        /// <summary>
        /// Radio settings entry valid on both Omni hardware "01.00" and pod hardware "00.0E", so
        /// the Omni and pod settings queries can both select it. It has no Filename or Hash; the
        /// values travel inside the entry as Settings.
        /// </summary>
        public static RadioSettingsUpdateInfo RadioSettings_GetVersion_1_0_0_0()
        {
            RadioSettingsUpdateInfo info = new RadioSettingsUpdateInfo();
            info.Version = "1.0.0.0";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Stable;
            info.Active = true;
            info.Critical = false;

            info.ValidVersions_OmniHardware = new List<string>()
            {
                "01.00",
            };
            info.ValidVersions_PodHardware = new List<string>()
            {
                "00.0E",
            };
            info.ValidVersions_OmniConnect = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
                "1.0.1.1",
                "1.0.1.2",
                "1.1.0.0",
                "1.1.1.0",
                "1.1.2.0",
                "1.1.3.0",
                "1.2.0.0",
                "1.2.1.0",
                "1.2.2.0",
                "1.2.3.0",
                "1.2.4.0",
                "1.2.5.0",
                "1.2.6.0",
            };
            info.ValidVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ValidVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ValidVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            // Lists which settings versions may run alongside this one on the pods, as read by
            // IsOmniRadioSettingsValid.
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };


            // The values are strings that GetOmniRadioParameters and GetPodRadioParameters parse
            // later. The enum fields hold the member names produced by ToString, which Enum.Parse
            // accepts back.
            info.Settings = new RadioSettings()
            {
                Omni_TimeSlotPeriod = "600",
                Omni_TimeSlotPerChannel = "4",
                Omni_MaxReTransmit = "15",
                Omni_DeviceChannelSelectionPolicy = nrf_raft_device_channel_selection_policy_t.nrf_raft_device_channel_selection_policy__successful.ToString(),
                Omni_DataRate = nrf_raft_datarate_t.nrf_raft_datarate__1000kbit.ToString(),
                Omni_SyncLife = "100",
                Pod_TimeSlotPeriod = "600",
                Pod_TimeSlotPerChannel = "4",
                Pod_MaxReTransmit = "15",
                Pod_DeviceChannelSelectionPolicy = nrf_raft_device_channel_selection_policy_t.nrf_raft_device_channel_selection_policy__successful.ToString(),
                Pod_DataRate = nrf_raft_datarate_t.nrf_raft_datarate__1000kbit.ToString(),
                Pod_SyncLife = "100",
            };
            return info;
        }
        public static RadioSettingsUpdateInfo RadioSettings_GetVersion_1_0_1_0()
        {
            RadioSettingsUpdateInfo info = new RadioSettingsUpdateInfo();
            info.Version = "1.0.1.0";
            info.ErrorMessage = string.Empty;
            info.Type = UpdateType.Stable;
            info.Active = true;
            info.Critical = false;

            info.ValidVersions_OmniHardware = new List<string>()
            {
                "01.00",
            };
            info.ValidVersions_PodHardware = new List<string>()
            {
                "00.0E",
            };
            info.ValidVersions_OmniConnect = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
                "1.0.1.1",
                "1.0.1.2",
                "1.1.0.0",
                "1.1.1.0",
                "1.1.2.0",
                "1.1.3.0",
                "1.2.0.0",
                "1.2.1.0",
                "1.2.2.0",
                "1.2.3.0",
                "1.2.4.0",
                "1.2.5.0",
                "1.2.6.0",
            };
            info.ValidVersions_Omni = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
                "00.17",
                "00.18",
            };
            info.ValidVersions_OmniRadio = new List<string>()
            {
                "00.14",
                "00.15",
                "00.16",
            };
            info.ValidVersions_PodRadio = new List<string>()
            {
                "00.11",
                "00.12",
                "00.13",
                "00.14",
            };
            info.ValidVersions_RadioSettings = new List<string>()
            {
                "1.0.0.0",
                "1.0.1.0",
            };


            info.Settings = new RadioSettings()
            {
                Omni_TimeSlotPeriod = "600",
                Omni_TimeSlotPerChannel = "2",
                Omni_MaxReTransmit = "15",
                Omni_DeviceChannelSelectionPolicy = nrf_raft_device_channel_selection_policy_t.nrf_raft_device_channel_selection_policy__successful.ToString(),
                Omni_DataRate = nrf_raft_datarate_t.nrf_raft_datarate__1000kbit.ToString(),
                Omni_SyncLife = "100",
                Pod_TimeSlotPeriod = "600",
                Pod_TimeSlotPerChannel = "4",
                Pod_MaxReTransmit = "15",
                Pod_DeviceChannelSelectionPolicy = nrf_raft_device_channel_selection_policy_t.nrf_raft_device_channel_selection_policy__successful.ToString(),
                Pod_DataRate = nrf_raft_datarate_t.nrf_raft_datarate__1000kbit.ToString(),
                Pod_SyncLife = "100",
            };
            return info;
        }
        public static RadioSettingsUpdateInfo AddFakeVersions(RadioSettingsUpdateInfo input)
        {
            input.ValidVersions_OmniConnect.Add("2.0.0.0");
            input.ValidVersions_Omni.Add("00.30");
            input.ValidVersions_OmniRadio.Add("00.30");
            input.ValidVersions_PodRadio.Add("00.30");
            return input;
        }








    }
}
