/*
 * Maps Environment.OSVersion's major and minor numbers to a WindowsVersions value, once, in the
 * constructor. Any pair not listed becomes Unknown. The Version setter lets other code overwrite
 * the detected value afterwards.
 */
using System;

namespace OmniEngine
{
    class OperatingSystemDetector
    {
        #region ENCAPSULATED VARIABLES
        WindowsVersions version;
        internal WindowsVersions Version 
        { 
            get { return version; } 
            set { version = value; } 
        }
        #endregion

        #region CONSTRUCTORS
        internal OperatingSystemDetector()   
        {
            // On .NET Framework, OSVersion can report 6.2 on later Windows releases unless the
            // application manifest declares them, and that reading maps to W_8 here.
            Int32 major_version = Environment.OSVersion.Version.Major;
            Int32 minor_version = Environment.OSVersion.Version.Minor;

            switch (major_version)
            {
                case 3:
                    switch (minor_version)
                    {
                        case 1:
                            Version = WindowsVersions.WNT_31;
                            break;

                        case 5:
                            Version = WindowsVersions.WNT_35;
                            break;

                        // NT 3.51 reports minor version 51, not 5.
                        case 51:
                            Version = WindowsVersions.WNT_351;
                            break;

                        default:
                            Version = WindowsVersions.Unknown;
                            break;
                    }

                    break;

                case 4:
                    // Any minor other than 0 gives W_98, so 4.10 and 4.90 both give W_98.
                    Version = minor_version == 0 ? WindowsVersions.W_95 : WindowsVersions.W_98;
                    break;

                case 5:
                    switch (minor_version)
                    {
                        case 0:
                            Version = WindowsVersions.W_2K;
                            break;

                        case 1:
                        // Both 5.1 and 5.2 map to W_XP.
                        case 2:
                            Version = WindowsVersions.W_XP;
                            break;

                        default:
                            Version = WindowsVersions.Unknown;
                            break;
                    }

                    break;

                case 6:
                    switch (minor_version)
                    {
                        case 0:
                            Version = WindowsVersions.W_Vista;
                            break;

                        case 1:
                            Version = WindowsVersions.W_7;
                            break;

                        case 2:
                            Version = WindowsVersions.W_8;
                            break;

                        case 3:
                            Version = WindowsVersions.W_81;
                            break;

                        default:
                            Version = WindowsVersions.Unknown;
                            break;
                    }

                    break;

                case 10:
                    // The minor version is not checked for major version 10.
                    Version = WindowsVersions.W_10;
                    break;

                // Any major version other than 3, 4, 5, 6 or 10 gives Unknown.
                default:
                    Version = WindowsVersions.Unknown;
                    break;
            }
        }
        #endregion
    }
}
