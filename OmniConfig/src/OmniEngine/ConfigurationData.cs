/*
 * Holds the application's persisted settings (Omni and Pod device lists, Omni definitions, user
 * profiles, radio settings, last user and movement factor) and moves them to and from an encrypted
 * file under the common application-data folder. Load picks the normal or test file, moves a file
 * found at an older fixed location to the new one, and otherwise falls back to defaults. The
 * static test flag that Load records decides which file the parameterless Save writes. Data is
 * serialized to JSON with JavaScriptSerializer, then encrypted through DPAPI with fixed entropy.
 * On load, Omni and Pod entries are upgraded to their Complete types; on save they are cut back to
 * the stored base types. File reads, writes and creation all lock on the same interned constant
 * string, so they are serialized within the process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using OmniConfig;

namespace OmniEngine
{
    public class ConfigurationData
    {
        /// <summary>
        /// Older fixed location; Load moves a file found here to the app-data path and deletes it.
        /// The interned string is also the lock object for every file access in this class.
        /// </summary>
        private const string FileName = @"C:\Temp\file2.txt";
        private const string FileNamePlainText = @"C:\Temp\file2_pt.txt";
        /// <summary>
        /// Passed to both DPAPI.Encrypt and DPAPI.Decrypt, so a file only decrypts with the same
        /// value it was written with.
        /// </summary>
        private const string Entropy = "<DPAPI_ENTROPY>";
        /// <summary>
        /// Stored with the encrypted data by Save; Load gets it back through returnedDescription
        /// but never checks it.
        /// </summary>
        private const string Description = "Omni Connect Data";

        /// <summary>
        /// Declared as OmniData, but holds CompleteOmniData instances after Load; Save converts
        /// them back to OmniData before writing.
        /// </summary>
        public List<OmniData> OmniList;
        public List<PodData> PodList;
        public List<OmniDefinition> OmniDefinitionList;
        public List<UserProfile> UserList;
        public List<BasicRadioSettings> RadioSettingsList;
        public string LastUser;

        // A percent value (0 -> 10) for how fast the player moves in the VR game
        public float MovementFactor;

        public ConfigurationData()
        {
            OmniList = new List<OmniData>();
            PodList = new List<PodData>();
            OmniDefinitionList = new List<OmniDefinition>();
            UserList = new List<UserProfile>();
            // Null, not empty, means no radio settings are known. The copy constructor keeps that
            // distinction, and CompleteOmniData.SetRadioSettingsVersionNumber treats null as the
            // factory default.
            RadioSettingsList = null;
            LastUser = string.Empty;
            MovementFactor = 1.0f;
        }

        /// <summary>
        /// Copies every list element through its DeepCopy, so edits to the copy do not reach the
        /// source's items. OmniList and PodList elements are typed OmniData and PodData and
        /// DeepCopy is not virtual, so their copies are plain stored-type objects even when the
        /// source holds Complete types.
        /// </summary>
        public ConfigurationData(ConfigurationData old_data)
        {
            OmniList = new List<OmniData>();
            foreach (OmniData omni in old_data.OmniList)
                OmniList.Add(omni.DeepCopy());
            PodList = new List<PodData>();
            foreach (PodData pod in old_data.PodList)
                PodList.Add(pod.DeepCopy());
            OmniDefinitionList = new List<OmniDefinition>();
            foreach (OmniDefinition omni in old_data.OmniDefinitionList)
                OmniDefinitionList.Add(omni.DeepCopy());
            UserList = new List<UserProfile>();
            foreach (UserProfile user in old_data.UserList)
                UserList.Add(user.DeepCopy());
            // Keeps null distinct from an empty list.
            if (old_data.RadioSettingsList == null)
                RadioSettingsList = null;
            else
            {
                RadioSettingsList = new List<BasicRadioSettings>();
                foreach (BasicRadioSettings settings in old_data.RadioSettingsList)
                    RadioSettingsList.Add(settings.DeepCopy());
            }
            // LastUser is copied as is; strings are immutable, so sharing the reference is safe.
            LastUser = old_data.LastUser;
            MovementFactor = old_data.MovementFactor;
        }

        public ConfigurationData DeepCopy()
        {
            return new ConfigurationData(this);
        }

        /// <summary>
        /// Normal config path; the testServer flag chooses between this and the test path below.
        /// </summary>
        internal static string FileName_AppData() { return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Virtuix\Omni Connect\config.data"; }
        internal static string Test_FileName_AppData() { return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Virtuix\Omni Connect\test.config.data"; }
        /// <summary>
        /// Reads, decrypts, deserializes and upgrades one config file. It returns null when the
        /// file is absent or the corrupt-file dialog is cancelled, and a fresh default object when
        /// the user accepts defaults. Any exception in the steps below is caught by the outer
        /// catch. LogFileCommand must be non-null when a step fails; the public Load passes a no-op
        /// logger.
        /// </summary>
        private static ConfigurationData Load(string fileName, CommandLineEnables clens, LocalizationManager localization, Action<string> LogFileCommand = null)
        {
            if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                Directory.CreateDirectory(Path.GetDirectoryName(fileName));

            if (File.Exists(fileName))
            {
                try
                {
                    string encryptedData;
                    // Same lock as Save and CreateFileAndEnsureAccess, so a read never overlaps a
                    // write made through this class in the same process.
                    lock (FileName)
                    {
                        try
                        {
                            encryptedData = File.ReadAllText(fileName);
                        }
                        catch (Exception ex)
                        {
                            LogFileCommand("Config Load; Failed to Read all text from the file");
                            throw ex;
                        }
                    }

                    string returnedDescription;
                    string serializedData;
                    try
                    {
                        serializedData = DPAPI.Decrypt(encryptedData, Entropy, out returnedDescription);
                    }
                    catch (Exception ex)
                    {
                        LogFileCommand("Config Load; Failed to decrypt string loaded from file");
                        throw ex;
                    }

                    ConfigurationData ret;
                    try
                    {
                        ret = new JavaScriptSerializer().Deserialize<ConfigurationData>(serializedData);
                    }
                    catch (Exception ex)
                    {
                        LogFileCommand("Config Load; Failed to deserialize decrypted string");
                        throw ex;
                    }

                    // JSON fills only the stored base fields. Wrapping each entry in
                    // CompleteOmniData or CompletePodData gives the in-memory lists the session
                    // fields, which start at their defaults.
                    try
                    {
                        for (int ix = 0 ; ix < ret.OmniList.Count ; ix++)
                            ret.OmniList[ix] = new CompleteOmniData(ret.OmniList[ix]);
                        for (int ix = 0 ; ix < ret.PodList.Count ; ix++)
                            ret.PodList[ix] = new CompletePodData(ret.PodList[ix]);
                    }
                    catch (Exception ex)
                    {
                        LogFileCommand("Config Load; Failed to convert pod/Omni data from stored data class to memory data class");
                        throw ex;
                    }

                    // A Gender number outside the Genders enum, for example from a damaged or
                    // older file, is reset to the default instead of failing the load.
                    foreach (UserProfile user in ret.UserList)
                        if (!Enum.IsDefined(typeof(Genders), user.Gender))
                            user.Gender = BasicUserProfile.DefaultGender;

                    if (LogFileCommand != null) LogFileCommand("Config Load; Config File was properly loaded");
                    return ret;
                }
                catch
                {
                    DialogResult result = OmniMessageBox.ShowCorruptFileMessage(clens, localization);
                    if (result == DialogResult.Cancel)
                    {
                        if (LogFileCommand != null) LogFileCommand("Config Load; Config File was corrupt. User chose NOT to load default. Closing Omni Connect.");
                        return null;
                    }

                    if (LogFileCommand != null) LogFileCommand("Config Load; Config File was corrupt. User chose to load default.");
                    return new ConfigurationData();
                }
            }

            return null;
        }

        /// <summary>
        /// Set by the public Load and read by the parameterless Save. It stays false, so Save
        /// targets the normal file, until Load is called.
        /// </summary>
        private static bool testServer = false;
        internal static ConfigurationData Load(bool useTestServer, CommandLineEnables clens, LocalizationManager localization, Action<string> LogFileCommand = null)
        {
            testServer = useTestServer;
            // Replaces a null logger with a no-op so the private Load can call it without checks.
            if (LogFileCommand == null) LogFileCommand = s => { };
            string fileName = useTestServer ? Test_FileName_AppData() : FileName_AppData();

            // 1. If this exists, return it
            if (File.Exists(fileName))
            {
                LogFileCommand("Config Load; File exists: " + fileName);
                return Load(fileName, clens, localization, LogFileCommand);
            }
            else
            {
                LogFileCommand("Config Load; File does NOT exist: " + fileName);
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    LogFileCommand("Config Load; Folder does NOT exist (creating it now): " + Path.GetDirectoryName(fileName));
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                // The new file is created empty, with Users granted full control, before the old
                // location is tried; the default config returned in step 3 is not saved here.
                CreateFileAndEnsureAccess(fileName);
            }

            // 2. If the file does not exist at our new required location, check if there is a old location one
            if (File.Exists(FileName))
            {
                LogFileCommand("Config Load; Old file exists: " + FileName);
                // Null here means the old file was corrupt and the user cancelled; it is returned
                // as is, without moving anything.
                ConfigurationData cd = Load(FileName, clens, localization, LogFileCommand);

                // If the old configuration data is fine, save it to the new location, then delete the old one
                if (cd != null)
                {
                    // A failed delete is only logged; the config is still saved to the new
                    // location below.
                    try
                    {
                        File.Delete(FileName);
                    }
                    catch
                    {
                        LogFileCommand("Config Load; Failed to delete old file");
                    }

                    // Save reads the testServer flag set at the start of this method, so the data
                    // goes to the file chosen there.
                    cd.Save();
                }

                return cd;
            }

            // 3. Return a default configuration object
            LogFileCommand("Config Load; No config file exists, creating default");
            return new ConfigurationData();
        }

        /// <summary>
        /// Works on a deep copy so the live object keeps its Complete types. Each Omni and Pod
        /// entry is rebuilt as its base stored class before serializing, so JavaScriptSerializer
        /// writes only stored fields and no session state. The encrypted text replaces the whole
        /// file.
        /// </summary>
        private void Save(string fileName)
        {
            ConfigurationData cd_copy = DeepCopy();

            for (int ix = 0 ; ix < cd_copy.OmniList.Count ; ix++)
                cd_copy.OmniList[ix] = new OmniData(cd_copy.OmniList[ix]);
            for (int ix = 0 ; ix < cd_copy.PodList.Count ; ix++)
                cd_copy.PodList[ix] = new PodData(cd_copy.PodList[ix]);

            string serializedData = new JavaScriptSerializer().Serialize(cd_copy);
            // Uses the machine key type and the same Entropy value that Load decrypts with.
            string encryptedData = DPAPI.Encrypt(DPAPI.KeyType.MachineKey, serializedData, Entropy, Description);
            lock (FileName)
            {
                File.WriteAllText(fileName, encryptedData);
            }
        }
        public void Save()
        {
            Save(testServer ? Test_FileName_AppData() : FileName_AppData());
        }

        /// <summary>
        /// Creates the file, or empties an existing one, then adds an allow rule giving the local
        /// built-in Users group full control, so accounts other than the creator can write it
        /// later.
        /// </summary>
        private static void CreateFileAndEnsureAccess(string fileName)
        {
            lock (FileName)
            {
                File.WriteAllText(fileName, string.Empty); // Create it

                // Give the file full permission. Where there are no Windows access rules (Mono
                // throws PlatformNotSupportedException) the file keeps the folder's permissions.
                try
                {
                    FileSecurity fs = File.GetAccessControl(fileName);
                    fs.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null), FileSystemRights.FullControl, AccessControlType.Allow));
                    File.SetAccessControl(fileName, fs);
                }
                catch (PlatformNotSupportedException) { }
            }
        }

        /// <summary>
        /// Returns 0 when there are no users. With no name it returns one plus the number of online
        /// users, e.g. three users with two online gives 3. With a name it returns -1 if that user
        /// is missing or offline. Otherwise it returns one plus the online users listed before it:
        /// for [A online, B offline, C online], C gives 2. Only the first user with a matching name
        /// counts.
        /// </summary>
        public int GetOnlineAccountNumber(string Name = "")
        {
            if (UserList == null) return 0;
            else if (UserList.Count == 0) return 0;
            else
            {
                if (Name == string.Empty)
                {
                    int ret = 1;
                    foreach (UserProfile up in UserList)
                        if (up.Online)
                            ret++;

                    return ret;
                }
                else
                {
                    int findIndex = UserList.FindIndex(it => it.Name == Name);
                    if (findIndex < 0) return -1;

                    if (!UserList.Find(it => it.Name == Name).Online) return -1;

                    int retNumber = 1;
                    for (int ix = 0 ; ix < findIndex; ix++)
                        if (UserList[ix].Online)
                            retNumber++;

                    return retNumber;
                }
            }
        }
    }
}
