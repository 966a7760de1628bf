/*
 * Reads UI strings and numbers from the OmniConfig.Languages.Res resources in FormManager's
 * assembly for en or zh. The constructor fixes the manager and culture. GetString retries with the
 * en culture when a lookup throws, and returns an empty string if that also throws. GetInt parses
 * a resource value as an integer, and GetGenericErrorString formats the Generic.Error text with a
 * number.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using OmniConfig;
using System.Globalization;

namespace OmniEngine
{
    public class LocalizationManager
    {
        /// <summary>
        /// Generic error number for the windows that have no number of their own.
        /// </summary>
        internal static class GenericErrorCode
        {
            internal const int Error = 64;
        }

        #region PRIVATE (HIDE) VARIABLES
        ResourceManager manager;
        CultureInfo culture;
        #endregion

        #region INTERNAL FUNCTIONS

        internal LocalizationManager(Languages language)
        {
            switch(language)
            {
                // NotSelected and any unlisted value leave manager and culture null.
                case Languages.NotSelected:
                    break;
                case Languages.en:
                    manager = new ResourceManager("OmniConfig.Languages.Res", typeof(FormManager).Assembly);
                    culture = CultureInfo.CreateSpecificCulture("en");
                    break;
                case Languages.zh:
                    manager = new ResourceManager("OmniConfig.Languages.Res", typeof(FormManager).Assembly);
                    culture = CultureInfo.CreateSpecificCulture("zh");
                    break;
                default:
                    break;
            }
        }

        internal String GetString(String name)
        {
            try
            {
                // A name that is not found returns null without throwing, so the en retry runs
                // only when the lookup itself throws. With no manager, both attempts throw and
                // String.Empty is returned.
                return manager.GetString(name, culture);
            }
            catch (Exception)
            {
                try
                {
                    return manager.GetString(name, CultureInfo.CreateSpecificCulture("en"));
                }
                catch
                {
                    return String.Empty;
                }
            }
        }

        internal String GetGenericErrorString(int errorNumber)
        {
            // The number fills any {0} placeholder in the Generic.Error text.
            return String.Format(GetString("Generic.Error"), errorNumber);
        }

        internal int GetInt(String name)
        {
            String temp_str = manager.GetString(name, culture);

            try
            {
                // A missing (null) or non-numeric value makes Parse throw, and 0 is returned
                // instead.
                return Int32.Parse(temp_str);
            }
            catch
            {
                return 0;
            }
        }
        #endregion
    }
}
