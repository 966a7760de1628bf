/*
 * Turns the way the process was launched and its command-line arguments into feature switches,
 * file-logging switches, motion and raw data selections, and a UI language. The argument
 * constructor first reads the startup show-window state through kernel32 to decide OpenMinimized.
 * It then walks the arguments in order, so a later argument can undo an earlier one, as OMNIVERSE
 * does after STANDALONE. Last, it resolves the language, so an instance built from arguments never
 * keeps Languages.NotSelected. The parameterless constructor keeps every default, and DeepCopy
 * builds on it with an object initializer.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using OmniCommon;
using OmniCommon.Messages;
using OmniConfig;

namespace OmniEngine
{
    class CommandLineEnables
    {
        #region PUBLIC INTERFACE
        /// <summary>
        /// Every flag starts false. In the argument constructor only the STANDALONE and OMNIVERSE
        /// branches ever set a flag back to false.
        /// </summary>
        internal bool OpenMinimized = false;
        internal bool EnablePodFirmwareUpdate = false;
        internal bool EnableEngineeringTools = false;
        internal bool EnableArcadeWindow = false;
        internal bool EnableTestServer = false;
        internal bool EnableSkins = false;
        internal bool EnableIOIDebugging = false;
        internal bool EnableProfileCreation = false;
        internal bool EnableGameModeSelection = false;
        internal bool EnableStandAloneMode = false;
        internal bool EnableOmniverseMode = false;
        internal bool EnableFileDataPodSerial = false;
        internal bool EnableFileDataPodQueue = false;
        internal bool EnableFileDataOmniSerial = false;
        internal bool EnableFileDataOmniQueue = false;
        internal bool EnableFileDataStreamingRaw = false;
        internal bool EnableFileDataStreamingMotion = false;
        internal bool EnableFileDataStateMachine = false;

        /// <summary>
        /// Both selections start all off. Only a well-formed MS or RS argument replaces them, and a
        /// malformed one resets that selection to all off.
        /// </summary>
        internal MotionDataSelection MotionSelection = MotionDataSelection.AllOff();
        internal RawDataSelection RawSelection = RawDataSelection.AllOff();

        /// <summary>
        /// Stays NotSelected until a LANGUAGE.EN or LANGUAGE.ZH argument sets it or the
        /// constructor's final step resolves it.
        /// </summary>
        internal Languages Language = Languages.NotSelected;
        #endregion

        #region STATIC VARIABLES
        /// <summary>
        /// These are Win32 show-window codes compared against STARTUPINFO.wShowWindow. Value 2
        /// shows the window minimized and 7 shows it minimized without activating it.
        /// </summary>
        static ushort ShowWindow_Normal = 0;
        static ushort ShowWindow_Minimized = 2;
        static ushort ShowWindow_MinimizedNoActive = 7;
        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// Leaves every field at its initializer value; DeepCopy fills the fields afterwards.
        /// </summary>
        internal CommandLineEnables() { }
        internal CommandLineEnables(String[] args)
        {
            // this determines if the program should open minimized
            STARTUPINFO StartInfo;
            GetStartupInfo(out StartInfo);
            // Only the values 2 and 7 set OpenMinimized. Any other value, including 0, leaves it
            // false.
            OpenMinimized = ((StartInfo.wShowWindow == ShowWindow_Minimized) || (StartInfo.wShowWindow == ShowWindow_MinimizedNoActive));

            // evaluate commandline arg options
            foreach (String temp in args)
            {
                // Matching is a case-insensitive substring test tried in this fixed order, and
                // each argument takes only the first branch it matches. For example, "-tools.eng"
                // sets EnableEngineeringTools, while an argument containing both SKINS and IOI
                // sets only EnableSkins.
                if (temp.ToUpper().Contains("PODFWUPDATE"))
                    EnablePodFirmwareUpdate = true;
                else if (temp.ToUpper().Contains("TOOLS.ENG"))
                    EnableEngineeringTools = true;
                else if (temp.ToUpper().Contains("TOOLS.ARCADE"))
                    EnableArcadeWindow = true;
                else if (temp.ToUpper().Contains("TESTSERVER"))
                    EnableTestServer = true;
                else if (temp.ToUpper().Contains("SKINS"))
                    EnableSkins = true;
                else if (temp.ToUpper().Contains("IOI"))
                    EnableIOIDebugging = true;
                else if (temp.ToUpper().Contains("PROFILES"))
                    EnableProfileCreation = true;
                else if (temp.ToUpper().Contains("GAMEMODES"))
                    EnableGameModeSelection = true;
                else if (temp.ToUpper().Contains("STANDALONE"))
                {
                    // STANDALONE also forces profile creation and game-mode selection on and
                    // clears Omniverse mode. An OMNIVERSE argument reverses all four, so whichever
                    // of the two comes last wins.
                    EnableOmniverseMode = false;
                    EnableStandAloneMode = true;
                    EnableProfileCreation = true;
                    EnableGameModeSelection = true;
                }
                else if (temp.ToUpper().Contains("OMNIVERSE"))
                {
                    EnableOmniverseMode = true;
                    EnableStandAloneMode = false;
                    EnableProfileCreation = false;
                    EnableGameModeSelection = false;
                }
                else if (temp.ToUpper().Contains("LANGUAGE.EN"))
                    Language = Languages.en;
                else if (temp.ToUpper().Contains("LANGUAGE.ZH"))
                    Language = Languages.zh;
                else if (temp.ToUpper().StartsWith("-D") || (temp.ToUpper().StartsWith("D")))
                {
                    // An "A" anywhere in the argument enables all seven file-data logs, and the
                    // two-letter codes below are then ignored.
                    if (temp.ToUpper().Contains("A"))
                    {
                        EnableFileDataOmniQueue = true;
                        EnableFileDataOmniSerial = true;
                        EnableFileDataPodQueue = true;
                        EnableFileDataPodSerial = true;
                        EnableFileDataStateMachine = true;
                        EnableFileDataStreamingMotion = true;
                        EnableFileDataStreamingRaw = true;
                    }
                    else
                    {
                        // Each code is its own substring test, so codes combine in one argument.
                        // For example, "-DPSTR" enables PodSerial, StateMachine and StreamingRaw,
                        // and "-DPQM" enables PodQueue and StreamingMotion.
                        if (temp.ToUpper().Contains("OQ")) EnableFileDataOmniQueue = true;
                        if (temp.ToUpper().Contains("OS")) EnableFileDataOmniSerial = true;
                        if (temp.ToUpper().Contains("PQ")) EnableFileDataPodQueue = true;
                        if (temp.ToUpper().Contains("PS")) EnableFileDataPodSerial = true;
                        if (temp.ToUpper().Contains("ST")) EnableFileDataStateMachine = true;                    
                        if (temp.ToUpper().Contains("M"))  EnableFileDataStreamingMotion = true;                    
                        if (temp.ToUpper().Contains("R"))  EnableFileDataStreamingRaw = true;
                    }
                }
                else if (temp.ToUpper().StartsWith("-MS") || (temp.ToUpper().StartsWith("MS")))
                {
                    try
                    {
                        // The prefix length is picked from the original text, so 3 characters are
                        // dropped for "-MS" and 2 for "MS".
                        String temp_num = temp.StartsWith("-") ? temp.Substring(3) : temp.Substring(2);

                        // Exactly two hex digits are accepted, forming one byte; "-MS3F" gives
                        // 0x3F. Any other length, or a non-hex digit in Convert.ToByte, reaches
                        // the catch and leaves MotionSelection all off.
                        if (temp_num.Length != 2)
                            throw new Exception();

                        byte motion_numeric = Convert.ToByte(temp_num, 16);
                        MotionSelection = new MotionDataSelection(motion_numeric);
                    }
                    catch
                    {
                        MotionSelection = MotionDataSelection.AllOff();
                    }
                }
                else if (temp.ToUpper().StartsWith("-RS") || (temp.ToUpper().StartsWith("RS")))
                {
                    // Any failure in this block, such as a length mismatch or a non-hex digit,
                    // reaches the catch. The catch resets RawSelection to all off instead of
                    // keeping a value from an earlier RS argument.
                    try
                    {
                        // store text after the initial letters
                        String temp_num = temp.StartsWith("-") ? temp.Substring(3) : temp.Substring(2);


                        // ensure there are at least enough bytes for the length byte
                        if (temp_num.Length < 2)
                            throw new Exception();

                        // get the computed length
                        UInt32 length = Convert.ToUInt32(temp_num.Substring(0, 1), 16);

                        // verify the length
                        if (temp_num.Length != 2 + length)
                            throw new Exception();

                        // convert the string to a buffer
                        Byte[] buffer = new byte[(int)Math.Ceiling(temp_num.Length / 2.0)];
                        // The first hex digit gives the count of hex digits that follow the
                        // 2-digit header byte. For example "RS3ABC1" has length 3, total 5
                        // digits, giving buffer {0x3A, 0xBC, 0x10}. A final single digit is placed
                        // in the high nibble.
                        buffer[0] = Convert.ToByte(temp_num.Substring(0, 2), 16);
                        // The loop starts at digit 2 because buffer[0] already holds the header
                        // byte. Each step fills buffer[i/2]; for "3ABC1", i=2 takes "BC" into
                        // buffer[1] and i=4 finds only "1" left.
                        for (int i = 2; i < temp_num.Length; i += 2)
                        {
                            if (temp_num.Length > (i + 1))
                                buffer[i / 2] = Convert.ToByte(temp_num.Substring(i, 2), 16);
                            else
                                buffer[i / 2] = (byte)(Convert.ToByte(temp_num.Substring(i, 1), 16) << 4);
                        }

                        // The buffer holds ceil((2+length)/2) bytes. A length digit of 0 gives 1
                        // byte, and F gives 17 digits, which is 9 bytes.
                        RawSelection = new RawDataSelection(buffer);
                    }
                    catch
                    {
                        RawSelection = RawDataSelection.AllOff();
                    }
                }
            }

            // This runs after all arguments. An explicit LANGUAGE choice therefore wins, and
            // otherwise the current culture decides between en and zh.
            Language = VerifyLanguageSelection(Language);
        }
        #endregion

        #region KERNEL32 DLL
        /// <summary>
        /// Sequential layout with the fields in Win32 STARTUPINFO order lets the marshaler fill the
        /// struct from GetStartupInfoA. The string fields marshal as ANSI, which is the default for
        /// a struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct STARTUPINFO
        {
            public UInt32 cb;
            public string lpReserved;
            public string lpDesktop;
            public string lpTitle;
            public UInt32 dwX;
            public UInt32 dwY;
            public UInt32 dwXSize;
            public UInt32 dwYSize;
            public UInt32 dwXCountChars;
            public UInt32 dwYCountChars;
            public UInt32 dwFillAttribute;
            public UInt32 dwFlags;
            public UInt16 wShowWindow;
            public UInt16 cbReserved2;
            public IntPtr lpReserved2;
            public IntPtr hStdInput;
            public IntPtr hStdOutput;
            public IntPtr hStdError;
        }

        /// <summary>
        /// Bound to the ANSI entry point, which matches the ANSI marshaling of the struct's string
        /// fields.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetStartupInfoA", SetLastError = true)]
        public static extern void GetStartupInfo(out STARTUPINFO lpStartupInfo);
        #endregion

        #region ENCAPSULATED FUNCTIONS
        /// <summary>
        /// Copies every flag and the language by value. Both selections go through their own
        /// DeepCopy rather than having their references copied.
        /// </summary>
        internal CommandLineEnables DeepCopy()
        {
	        return new CommandLineEnables()
	        {
		        OpenMinimized = this.OpenMinimized,
		        EnablePodFirmwareUpdate = this.EnablePodFirmwareUpdate,
                EnableEngineeringTools = this.EnableEngineeringTools,
                EnableArcadeWindow = this.EnableArcadeWindow,
                EnableTestServer = this.EnableTestServer,
                EnableSkins = this.EnableSkins,
                EnableIOIDebugging = this.EnableIOIDebugging,
                EnableProfileCreation = this.EnableProfileCreation,
                EnableGameModeSelection = this.EnableGameModeSelection,
                EnableStandAloneMode = this.EnableStandAloneMode,
                EnableOmniverseMode = this.EnableOmniverseMode,
                EnableFileDataPodSerial = this.EnableFileDataPodSerial,
		        EnableFileDataPodQueue = this.EnableFileDataPodQueue,
		        EnableFileDataOmniSerial = this.EnableFileDataOmniSerial,
		        EnableFileDataOmniQueue = this.EnableFileDataOmniQueue,
		        EnableFileDataStreamingRaw = this.EnableFileDataStreamingRaw,
		        EnableFileDataStreamingMotion = this.EnableFileDataStreamingMotion,
		        EnableFileDataStateMachine = this.EnableFileDataStateMachine,
		        MotionSelection = this.MotionSelection.DeepCopy(),
		        RawSelection = this.RawSelection.DeepCopy(),
		        Language = this.Language
	        };
        }

        /// <summary>
        /// An explicit en or zh is returned unchanged. For NotSelected, a current culture name
        /// starting with "zh", such as "zh-CN", gives zh, and any other culture gives en. If the
        /// About.Title resource lookup throws, en is returned.
        /// </summary>
        public static Languages VerifyLanguageSelection(Languages selectedLanguage)
        {
            if (selectedLanguage != Languages.NotSelected)
                return selectedLanguage;

            System.Resources.ResourceManager localization_manager = new System.Resources.ResourceManager("OmniConfig.Languages.Res", typeof(FormManager).Assembly);
            System.Globalization.CultureInfo cultureInfo = System.Globalization.CultureInfo.CurrentCulture;

            try
            {
                string res = localization_manager.GetString("About.Title", cultureInfo);

                if (cultureInfo.Name.ToLower().StartsWith("zh"))
                    return Languages.zh;

                return Languages.en;
            }
            catch
            {
                return Languages.en;
            }
        }

        /// <summary>
        /// Builds a tag list of the set flags, followed by the two selections and the language. The
        /// Sk through ESA tags have no trailing space, so skins plus IOI prints as "SkIoi".
        /// </summary>
        public override string ToString()
        {
             return "Data: " +
            (OpenMinimized              ? "OMin " : String.Empty) +
            (EnablePodFirmwareUpdate    ? "PF " : String.Empty) +
            (EnableEngineeringTools     ? "Eng " : String.Empty) +
            (EnableArcadeWindow         ? "Arc " : String.Empty) +
            (EnableTestServer           ? "TS " : String.Empty) +
            (EnableSkins                ? "Sk" : String.Empty) + 
            (EnableIOIDebugging         ? "Ioi" : String.Empty) +
            (EnableProfileCreation      ? "EPC" : String.Empty) +
            (EnableGameModeSelection    ? "EGM" : String.Empty) +
            (EnableStandAloneMode       ? "ESA" : String.Empty) +
            (EnableFileDataPodSerial    ? "DPS " : String.Empty) +
            (EnableFileDataPodQueue     ? "DPQ " : String.Empty) +
            (EnableFileDataOmniSerial   ? "DOS " : String.Empty) +
            (EnableFileDataOmniQueue    ? "DOQ " : String.Empty) +
            (EnableFileDataStreamingRaw ? "DSR " : String.Empty) +
            (EnableFileDataStreamingMotion ? "DSM " : String.Empty) +
            (EnableFileDataStateMachine ? "DS " : String.Empty) +
            MotionSelection.ToString() + " " + RawSelection.ToString() + " L: " + Language.ToString();
        }
        #endregion
    }
}
