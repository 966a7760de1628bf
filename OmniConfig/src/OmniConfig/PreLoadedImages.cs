/*
 * Holds the program's icon Bitmaps and picks one to match a given UI or device state. Some images
 * are taken from the resource class as-is in field initializers. The rest are recolored once in
 * the constructor through FormManager.SetBitmapColor, usually as a gray and a green variant built
 * from the same source resource. Field initializers run before the constructor body, so every
 * field holds an image before any getter can be called. The Get* methods return whatever object a
 * field currently holds and create no new images. Several of them return null for values they
 * don't map, so callers must handle null.
 */
using System.Drawing;

using OmniEngine;

using OmniConfig.Properties;

namespace OmniConfig
{
    /// <summary>
    /// Each instance runs the full set of SetBitmapColor calls in its constructor, so creating more
    /// than one repeats all of that work. The fields are internal and writable, so code holding an
    /// instance can replace an image, and the getters will then return the replacement.
    /// </summary>
    internal class PreLoadedImages
    {
        /// <summary>
        /// The fields without initializers stay null until the constructor assigns them. All of
        /// them, from here through FW_HIDE_SHOW_DETAILS_GREEN, are filled in the constructor.
        /// </summary>
        internal Bitmap WINDOW_MINIMIZE;
        internal Bitmap WINDOW_CLOSE_GRAY;
        internal Bitmap WINDOW_CLOSE_GREEN;

        /// <summary>
        /// Battery levels chosen by GetBatteryImage. GRAY covers the unknown case, DEAD the lowest
        /// band, 1BARS to 4BARS rising fractions, and CHARGE takes priority over any level.
        /// </summary>
        internal Bitmap BATTERY_GRAY;
        internal Bitmap BATTERY_DEAD;
        internal Bitmap BATTERY_1BARS;
        internal Bitmap BATTERY_2BARS;
        internal Bitmap BATTERY_3BARS;
        internal Bitmap BATTERY_4BARS;
        internal Bitmap BATTERY_CHARGE;
        
        /// <summary>
        /// Signal bars chosen by GetRSSIImage from a numeric reading. The USB images are used both
        /// there and by GetPodUSBImage.
        /// </summary>
        internal Bitmap RSSI_0BARS;
        internal Bitmap RSSI_1BARS;
        internal Bitmap RSSI_2BARS;
        internal Bitmap RSSI_3BARS;
        internal Bitmap RSSI_4BARS;
        internal Bitmap USB_GREEN;
        internal Bitmap USB_GRAY;

        /// <summary>
        /// Menu icon pairs. GetMenu_Gray returns the _GRAY member and GetMenu_Green the _GREEN
        /// member for the same menu item.
        /// </summary>
        internal Bitmap USERPROFILES_GRAY;
        internal Bitmap USERPROFILES_GREEN;
        internal Bitmap CHECKFORUPDATES_GRAY;
        internal Bitmap CHECKFORUPDATES_GREEN;
        internal Bitmap ADVANCED_GRAY;
        internal Bitmap ADVANCED_GREEN;
        internal Bitmap ARCADE_GRAY;
        internal Bitmap ARCADE_GREEN;
        internal Bitmap LG_STREAMINGDATA_GRAY;
        internal Bitmap LG_STREAMINGDATA_GREEN;
        internal Bitmap STREAMINGDATA_GRAY;
        internal Bitmap STREAMINGDATA_GREEN;
        internal Bitmap ENGINEERINGTOOLS_GRAY;
        internal Bitmap ENGINEERINGTOOLS_GREEN;
        internal Bitmap HELP_GRAY;
        internal Bitmap HELP_GREEN;
        internal Bitmap EXIT_GRAY;
        internal Bitmap EXIT_GREEN;
        internal Bitmap USER_GENERIC_GRAY;
        internal Bitmap USER_GENERIC_GREEN;
        internal Bitmap USER_SELECTED_GRAY;
        internal Bitmap USER_SELECTED_GREEN;
        internal Bitmap USER_NEW_GRAY;
        internal Bitmap USER_NEW_GREEN;
        internal Bitmap USER_NEW_ONLINE_GRAY;
        internal Bitmap USER_NEW_ONLINE_GREEN;
        internal Bitmap USER_REMOVE_GRAY;
        internal Bitmap USER_REMOVE_GREEN;
        internal Bitmap USER_MODIFY_GRAY;
        internal Bitmap USER_MODIFY_GREEN;
        internal Bitmap USER_RESENDVERIFICATIONEMAIL_GRAY;
        internal Bitmap USER_RESENDVERIFICATIONEMAIL_GREEN;
        internal Bitmap USER_SYNC_GRAY;
        internal Bitmap USER_SYNC_GREEN;
        internal Bitmap USER_LOCAL_GRAY;
        internal Bitmap USER_LOCAL_GREEN;
        internal Bitmap USER_ONLINE_GRAY;
        internal Bitmap USER_ONLINE_GREEN;
        internal Bitmap USER_LOCAL_ERROR_GRAY;
        internal Bitmap USER_LOCAL_ERROR_GREEN;
        internal Bitmap USER_ONLINE_ERROR_GRAY;
        internal Bitmap USER_ONLINE_ERROR_GREEN;
        internal Bitmap USER_TRACKINGDATA_GRAY;
        internal Bitmap USER_TRACKINGDATA_GREEN;
        internal Bitmap HELP_ABOUT_GRAY;
        internal Bitmap HELP_ABOUT_GREEN;
        /// <summary>
        /// Loaded as-is and never recolored. No getter in this class returns it, so it is reached
        /// only through the field itself.
        /// </summary>
        internal Bitmap OMNI_LOGO_ABOUT = Resources.Omni_Logo_White_249x140;
        internal Bitmap HELP_FAQ_GRAY;
        internal Bitmap HELP_FAQ_GREEN;
        internal Bitmap HELP_FORUM_GRAY;
        internal Bitmap HELP_FORUM_GREEN;
        internal Bitmap QUESTION_MARK;
        internal Bitmap FW_HIDE_SHOW_DETAILS_GRAY;
        internal Bitmap FW_HIDE_SHOW_DETAILS_GREEN;
        /// <summary>
        /// Returned by GetOCUpdateImage for the two update-available states. These are not
        /// recolored.
        /// </summary>
        internal Bitmap OC_NORMALUPDATE = Resources.OC_normal_update;
        internal Bitmap OC_CRITICALUPDATE = Resources.OC_critical_update;

        /// <summary>
        /// Nine connected variants cover three secure states times three update states.
        /// GetOmniImage picks among them; GRAY is also its fallback for any unmatched combination.
        /// </summary>
        internal Bitmap OMNI_GRAY = Resources.Omni_Gray_88x114;
        internal Bitmap OMNI_RED = Resources.Omni_Red_88x114;
        internal Bitmap OMNI_GREEN_NOUPDATES = Resources.Omni_Green_noupdates_88x114;
        internal Bitmap OMNI_GREEN_NORMALUPDATES = Resources.Omni_Green_normalupdates_88x114;
        internal Bitmap OMNI_GREEN_CRITICALUPDATES = Resources.Omni_Green_criticalupdates_88x114;
        internal Bitmap OMNI_GREEN_SECURE_DISABLED_NOUPDATES = Resources.Omni_Green_secure_disabled_noupdates_88x114;
        internal Bitmap OMNI_GREEN_SECURE_DISABLED_NORMALUPDATES = Resources.Omni_Green_secure_disabled_normalupdates_88x114;
        internal Bitmap OMNI_GREEN_SECURE_DISABLED_CRITICALUPDATES = Resources.Omni_Green_secure_disabled_criticalupdates_88x114;
        internal Bitmap OMNI_GREEN_SECURE_ENABLED_NOUPDATES = Resources.Omni_Green_secure_enabled_noupdates_88x114;
        internal Bitmap OMNI_GREEN_SECURE_ENABLED_NORMALUPDATES = Resources.Omni_Green_secure_enabled_normalupdates_88x114;
        internal Bitmap OMNI_GREEN_SECURE_ENABLED_CRITICALUPDATES = Resources.Omni_Green_secure_enabled_criticalupdates_88x114;

        /// <summary>
        /// GetPodImage uses the GREEN/NORMALUPDATES/CRITICALUPDATES trio for single pods. GREEN2
        /// and RED2 are for wired and wireless multiple pods, and RED is for the error state.
        /// </summary>
        internal Bitmap POD_GRAY = Resources.Pod_Gray_88x88;
        internal Bitmap POD_GREEN = Resources.Pod_Green_88x88;
        internal Bitmap POD_GREEN_NORMALUPDATES = Resources.Pod_Green_normalupdates_88x88;
        internal Bitmap POD_GREEN_CRITICALUPDATES = Resources.Pod_Green_criticalupdates_88x88;
        internal Bitmap POD_GREEN2 = Resources.Pod_Green2_88x88;
        internal Bitmap POD_RED = Resources.Pod_Red_88x88;
        internal Bitmap POD_RED2 = Resources.Pod_Red2_88x88;

        /// <summary>
        /// Keyboard images loaded as-is, with no getter here. Pressed-state (_down) variants exist
        /// only for W, A, S, D and Shift.
        /// </summary>
        internal Bitmap Key_Tab_image = Resources.tab;
        internal Bitmap Key_Q_image = Resources.Q;
        internal Bitmap Key_W_image = Resources.W;
        internal Bitmap Key_W_down_image = Resources.W_down;
        internal Bitmap Key_E_image = Resources.E;
        internal Bitmap Key_R_image = Resources.R;
        internal Bitmap Key_CapsLock_image = Resources.CapsLock;
        internal Bitmap Key_A_image = Resources.A;
        internal Bitmap Key_A_down_image = Resources.A_down;
        internal Bitmap Key_S_image = Resources.S;
        internal Bitmap Key_S_down_image = Resources.S_down;
        internal Bitmap Key_D_image = Resources.D;
        internal Bitmap Key_D_down_image = Resources.D_down;
        internal Bitmap Key_Shift_image = Resources.Shift;
        internal Bitmap Key_Shift_down_image = Resources.Shift_down;
        internal Bitmap Key_Z_image = Resources.Z;
        internal Bitmap Key_X_image = Resources.X;
        internal Bitmap Key_C_image = Resources.C;

        /// <summary>
        /// Every recolored field is built here in one pass, in no required order, because each call
        /// reads only its own resource. The gray and green members of a pair come from the same
        /// resource and differ only in the colors passed.
        /// </summary>
        internal PreLoadedImages()
        {
            //For users with alternate version of Windows where the default UX settings are programatically
            //changed away from "0 Alpha to Opacity" to something else, the "50 Alpha to Opacity" images
            //will be display more faintly than desired. To fix this, resave the image with a standard
            //Alpha color instead.
            BATTERY_GRAY        = FormManager.SetBitmapColor(Resources.Battery_0bars,   0, 255, FormManager.OmniGray(), Color.Black);
            // The dead-battery icon passes Color.Red for both color arguments. The other battery
            // levels pass OmniGreen twice, and the gray battery passes OmniGray with Color.Black.
            BATTERY_DEAD        = FormManager.SetBitmapColor(Resources.Battery_dead,    0, 255, Color.Red,              Color.Red);
            BATTERY_1BARS       = FormManager.SetBitmapColor(Resources.Battery_1bar,    0, 255, FormManager.OmniGreen(),FormManager.OmniGreen());
            BATTERY_2BARS       = FormManager.SetBitmapColor(Resources.Battery_2bars,   0, 255, FormManager.OmniGreen(),FormManager.OmniGreen());
            BATTERY_3BARS       = FormManager.SetBitmapColor(Resources.Battery_3bars,   0, 255, FormManager.OmniGreen(),FormManager.OmniGreen());
            BATTERY_4BARS       = FormManager.SetBitmapColor(Resources.Battery_4bars,   0, 255, FormManager.OmniGreen(),FormManager.OmniGreen());
            BATTERY_CHARGE      = FormManager.SetBitmapColor(Resources.Battery_charge,  0, 255, FormManager.OmniGreen(),FormManager.OmniGreen());
            // Window controls: minimize exists only in green, while close has both a gray and a
            // green build of the same resource.
            WINDOW_MINIMIZE     = FormManager.SetBitmapColor(Resources.Window_Minimize, 0, 255, FormManager.OmniGreen(),FormManager.OmniGreen());
            WINDOW_CLOSE_GRAY   = FormManager.SetBitmapColor(Resources.Window_Close,    0, 255, FormManager.OmniGray(), FormManager.OmniGray());
            WINDOW_CLOSE_GREEN  = FormManager.SetBitmapColor(Resources.Window_Close,    0, 255, FormManager.OmniGreen(),FormManager.OmniGreen());

            // All five signal images use 50 as the third argument and the same OmniGreen/OmniGray
            // color pair. They differ only in their source resource, so the bar count comes from
            // the artwork itself.
            RSSI_0BARS = FormManager.SetBitmapColor(Resources.RSSI_0bars, 0, 50, FormManager.OmniGreen(), FormManager.OmniGray());
            RSSI_1BARS = FormManager.SetBitmapColor(Resources.RSSI_1bar,  0, 50, FormManager.OmniGreen(), FormManager.OmniGray());
            RSSI_2BARS = FormManager.SetBitmapColor(Resources.RSSI_2bars, 0, 50, FormManager.OmniGreen(), FormManager.OmniGray());
            RSSI_3BARS = FormManager.SetBitmapColor(Resources.RSSI_3bars, 0, 50, FormManager.OmniGreen(), FormManager.OmniGray());
            RSSI_4BARS = FormManager.SetBitmapColor(Resources.RSSI_4bars, 0, 50, FormManager.OmniGreen(), FormManager.OmniGray());
            // Both USB variants come from the same resource and keep Color.Black as the second
            // color. Only the first color switches between OmniGray and OmniGreen.
            USB_GRAY = FormManager.SetBitmapColor(Resources.USB, 0, 255, FormManager.OmniGray(), Color.Black);
            USB_GREEN = FormManager.SetBitmapColor(Resources.USB, 0, 255, FormManager.OmniGreen(), Color.Black);

            // In each menu pair the gray variant passes (OmniGray, OmniGreen) and the green
            // variant swaps them to (OmniGreen, OmniGray). A new pair should follow the same swap
            // so it matches its neighbors.
            USERPROFILES_GRAY =          FormManager.SetBitmapColor(Resources.Users,                            0, 255, FormManager.OmniGray(), FormManager.OmniGreen());
            USERPROFILES_GREEN =         FormManager.SetBitmapColor(Resources.Users,                            0, 255, FormManager.OmniGreen(), FormManager.OmniGray());
            CHECKFORUPDATES_GRAY =       FormManager.SetBitmapColor(Resources.Updates,                          0, 255, FormManager.OmniGray(), FormManager.OmniGreen());
            CHECKFORUPDATES_GREEN =      FormManager.SetBitmapColor(Resources.Updates,                          0, 255, FormManager.OmniGreen(), FormManager.OmniGray());
            ADVANCED_GRAY =              FormManager.SetBitmapColor(Resources.Services,                         0, 255, FormManager.OmniGray(), FormManager.OmniGreen());
            ADVANCED_GREEN =             FormManager.SetBitmapColor(Resources.Services,                         0, 255, FormManager.OmniGreen(), FormManager.OmniGray());
            ARCADE_GRAY =                FormManager.SetBitmapColor(Resources.Arcade,                           0, 255, FormManager.OmniGray(), FormManager.OmniGreen());
            ARCADE_GREEN =               FormManager.SetBitmapColor(Resources.Arcade,                           0, 255, FormManager.OmniGreen(), FormManager.OmniGray());
            // Unlike most menu pairs, this one passes the same color twice. The gray build is
            // OmniGray/OmniGray and the green build is OmniGreen/OmniGreen; FW_HIDE_SHOW_DETAILS
            // below does the same.
            LG_STREAMINGDATA_GRAY =      FormManager.SetBitmapColor(Resources.Streaming,                        0, 255, FormManager.OmniGray(), FormManager.OmniGray());
            LG_STREAMINGDATA_GREEN =     FormManager.SetBitmapColor(Resources.Streaming,                        0, 255, FormManager.OmniGreen(), FormManager.OmniGreen());
            STREAMINGDATA_GRAY =         FormManager.SetBitmapColor(Resources.Monitor,                          0, 255, FormManager.OmniGray(), FormManager.OmniGreen());
            STREAMINGDATA_GREEN =        FormManager.SetBitmapColor(Resources.Monitor,                          0, 255, FormManager.OmniGreen(), FormManager.OmniGray());
            ENGINEERINGTOOLS_GRAY =      FormManager.SetBitmapColor(Resources.Wrench,                           0, 255, FormManager.OmniGray(), FormManager.OmniGreen());
            ENGINEERINGTOOLS_GREEN =     FormManager.SetBitmapColor(Resources.Wrench,                           0, 255, FormManager.OmniGreen(), FormManager.OmniGray());
            HELP_GRAY =                  FormManager.SetBitmapColor(Resources.Shield_question,                  0, 255, FormManager.OmniGray(), FormManager.OmniGreen());
            HELP_GREEN =                 FormManager.SetBitmapColor(Resources.Shield_question,                  0, 255, FormManager.OmniGreen(), FormManager.OmniGray());
            EXIT_GRAY =                  FormManager.SetBitmapColor(Resources.Power_symbol,                     0, 255, FormManager.OmniGray(), FormManager.OmniGreen());
            EXIT_GREEN =                 FormManager.SetBitmapColor(Resources.Power_symbol,                     0, 255, FormManager.OmniGreen(), FormManager.OmniGray());
            USER_GENERIC_GRAY =          FormManager.SetBitmapColor(Resources.User,                             0, 255, FormManager.OmniGray(), FormManager.OmniGreen());
            USER_GENERIC_GREEN =         FormManager.SetBitmapColor(Resources.User,                             0, 255, FormManager.OmniGreen(), FormManager.OmniGray());
            USER_SELECTED_GRAY =         FormManager.SetBitmapColor(Resources.User_Checked,                     0, 255, FormManager.OmniGray(), FormManager.OmniGreen());
            USER_SELECTED_GREEN =        FormManager.SetBitmapColor(Resources.User_Checked,                     0, 255, FormManager.OmniGreen(), FormManager.OmniGray());
            USER_NEW_GRAY =              FormManager.SetBitmapColor(Resources.User_New,                         0, 255, FormManager.OmniGray(), FormManager.OmniGreen());
            USER_NEW_GREEN =             FormManager.SetBitmapColor(Resources.User_New,                         0, 255, FormManager.OmniGreen(), FormManager.OmniGray());
            USER_NEW_ONLINE_GRAY =       FormManager.SetBitmapColor(Resources.User_Online_Create,               0, 255, FormManager.OmniGray(), FormManager.OmniGreen());
            USER_NEW_ONLINE_GREEN =      FormManager.SetBitmapColor(Resources.User_Online_Create,               0, 255, FormManager.OmniGreen(), FormManager.OmniGray());
            USER_REMOVE_GRAY =           FormManager.SetBitmapColor(Resources.User_Remove,                      0, 255, FormManager.OmniGray(), FormManager.OmniGreen());
            USER_REMOVE_GREEN =          FormManager.SetBitmapColor(Resources.User_Remove,                      0, 255, FormManager.OmniGreen(), FormManager.OmniGray());
            USER_MODIFY_GRAY =           FormManager.SetBitmapColor(Resources.User_Modify,                      0, 255, FormManager.OmniGray(), FormManager.OmniGreen());
            USER_MODIFY_GREEN =          FormManager.SetBitmapColor(Resources.User_Modify,                      0, 255, FormManager.OmniGreen(), FormManager.OmniGray());
            USER_RESENDVERIFICATIONEMAIL_GRAY =  FormManager.SetBitmapColor(Resources.User_ResendVerificationEmail, 0, 255, FormManager.OmniGray(), FormManager.OmniGreen());
            USER_RESENDVERIFICATIONEMAIL_GREEN = FormManager.SetBitmapColor(Resources.User_ResendVerificationEmail, 0, 255, FormManager.OmniGreen(), FormManager.OmniGray());
            USER_SYNC_GRAY =             FormManager.SetBitmapColor(Resources.User_Sync,                        0, 255, FormManager.OmniGray(), FormManager.OmniGreen());
            USER_SYNC_GREEN =            FormManager.SetBitmapColor(Resources.User_Sync,                        0, 255, FormManager.OmniGreen(), FormManager.OmniGray());
            USER_LOCAL_GRAY =            FormManager.SetBitmapColor(Resources.User_Local,                       0, 255, FormManager.OmniGray(), FormManager.OmniGreen());
            USER_LOCAL_GREEN =           FormManager.SetBitmapColor(Resources.User_Local,                       0, 255, FormManager.OmniGreen(), FormManager.OmniGray());
            USER_ONLINE_GRAY =           FormManager.SetBitmapColor(Resources.User_Online,                      0, 255, FormManager.OmniGray(), FormManager.OmniGreen());
            USER_ONLINE_GREEN =          FormManager.SetBitmapColor(Resources.User_Online,                      0, 255, FormManager.OmniGreen(), FormManager.OmniGray());
            // The four error icons use 127 as the third argument instead of 255. They also keep
            // Color.Red as the second color in both variants, so only the first color tells gray
            // from green.
            USER_LOCAL_ERROR_GRAY =      FormManager.SetBitmapColor(Resources.User_Local_Error,                 0, 127, FormManager.OmniGray(), Color.Red);
            USER_LOCAL_ERROR_GREEN =     FormManager.SetBitmapColor(Resources.User_Local_Error,                 0, 127, FormManager.OmniGreen(), Color.Red);
            USER_ONLINE_ERROR_GRAY =     FormManager.SetBitmapColor(Resources.User_Online_Error,                0, 127, FormManager.OmniGray(), Color.Red);
            USER_ONLINE_ERROR_GREEN =    FormManager.SetBitmapColor(Resources.User_Online_Error,                0, 127, FormManager.OmniGreen(), Color.Red);
            USER_TRACKINGDATA_GRAY =     FormManager.SetBitmapColor(Resources.User_TrackingData,                0, 255, FormManager.OmniGray(), FormManager.OmniGreen());
            USER_TRACKINGDATA_GREEN =    FormManager.SetBitmapColor(Resources.User_TrackingData,                0, 255, FormManager.OmniGreen(), FormManager.OmniGray());
            HELP_ABOUT_GRAY =            FormManager.SetBitmapColor(Resources.Help_About,                       0, 255, FormManager.OmniGray(), FormManager.OmniGreen());
            HELP_ABOUT_GREEN =           FormManager.SetBitmapColor(Resources.Help_About,                       0, 255, FormManager.OmniGreen(), FormManager.OmniGray());
            HELP_FAQ_GRAY =              FormManager.SetBitmapColor(Resources.Help_FAQ,                         0, 255, FormManager.OmniGray(), FormManager.OmniGreen());
            HELP_FAQ_GREEN =             FormManager.SetBitmapColor(Resources.Help_FAQ,                         0, 255, FormManager.OmniGreen(), FormManager.OmniGray());
            HELP_FORUM_GRAY =            FormManager.SetBitmapColor(Resources.Help_Forum,                       0, 255, FormManager.OmniGray(), FormManager.OmniGreen());
            HELP_FORUM_GREEN =           FormManager.SetBitmapColor(Resources.Help_Forum,                       0, 255, FormManager.OmniGreen(), FormManager.OmniGray());
            // Only a single variant of the question mark exists, and neither menu getter returns
            // it.
            QUESTION_MARK =              FormManager.SetBitmapColor(Resources.QuestionMark,                     0, 255, FormManager.OmniGreen(), FormManager.OmniGray());
            FW_HIDE_SHOW_DETAILS_GRAY =  FormManager.SetBitmapColor(Resources.FW_Hide_Show_Details,             0, 255, FormManager.OmniGray(), FormManager.OmniGray());
            FW_HIDE_SHOW_DETAILS_GREEN = FormManager.SetBitmapColor(Resources.FW_Hide_Show_Details,             0, 255, FormManager.OmniGreen(), FormManager.OmniGreen());
        }

        /// <summary>
        /// Maps a menu item to its green icon. Several items share one image. User_New_Download
        /// reuses the User_Online icon and User_New_NewLocal reuses User_Local. CheckForUpdates and
        /// FWUpdate_CheckForUpdates share an icon, as do Advanced and EngTools_Advanced. A new
        /// ToolStripItems value needs a case here and in GetMenu_Gray, or both return null for it.
        /// </summary>
        internal Bitmap GetMenu_Green(ToolStripItems item)
        {
            switch (item)
            {
                case ToolStripItems.UserProfiles:                  return USERPROFILES_GREEN;
                case ToolStripItems.CheckForUpdates:               return CHECKFORUPDATES_GREEN;
                case ToolStripItems.Advanced:                      return ADVANCED_GREEN;
                case ToolStripItems.RotationManager:               return ARCADE_GREEN;
                case ToolStripItems.EngineeringTools:              return ENGINEERINGTOOLS_GREEN;
                case ToolStripItems.Help:                          return HELP_GREEN;
                case ToolStripItems.Exit:                          return EXIT_GREEN;
                case ToolStripItems.User_Select:                   return USER_SELECTED_GREEN;
                case ToolStripItems.User_ViewTrackingData:         return USER_TRACKINGDATA_GREEN;
                case ToolStripItems.User_New:                      return USER_NEW_GREEN;
                case ToolStripItems.User_New_NewOnline:            return USER_NEW_ONLINE_GREEN;
                case ToolStripItems.User_New_Download:             return USER_ONLINE_GREEN;
                case ToolStripItems.User_New_NewLocal:             return USER_LOCAL_GREEN;
                case ToolStripItems.User_Remove:                   return USER_REMOVE_GREEN;
                case ToolStripItems.User_Modify:                   return USER_MODIFY_GREEN;
                case ToolStripItems.User_ResendVerificationEmail:  return USER_RESENDVERIFICATIONEMAIL_GREEN;
                case ToolStripItems.User_Sync:                     return USER_SYNC_GREEN;
                case ToolStripItems.User_Local:                    return USER_LOCAL_GREEN;
                case ToolStripItems.User_Online:                   return USER_ONLINE_GREEN;
                case ToolStripItems.User_Local_Error:              return USER_LOCAL_ERROR_GREEN;
                case ToolStripItems.User_Online_Error:             return USER_ONLINE_ERROR_GREEN;
                case ToolStripItems.User_Generic:                  return USER_GENERIC_GREEN;
                // These five engineering-tool entries have no icon of their own. All of them fall
                // through to the generic engineering-tools image.
                case ToolStripItems.EngTools_SelectFirmware:
                case ToolStripItems.EngTools_CommsTesterRaw:
                case ToolStripItems.EngTools_CommsTesterNotRaw:
                case ToolStripItems.EngTools_FCCTest:
                case ToolStripItems.EngTools_RaftUnivConfig:
                                                                   return ENGINEERINGTOOLS_GREEN;
                case ToolStripItems.EngTools_Advanced:             return ADVANCED_GREEN;
                case ToolStripItems.EngTools_StreamingData:        return STREAMINGDATA_GREEN;
                case ToolStripItems.Help_About:                    return HELP_ABOUT_GREEN;
                case ToolStripItems.Help_FAQ:                      return HELP_FAQ_GREEN;
                case ToolStripItems.Help_Forum:                    return HELP_FORUM_GREEN;
                case ToolStripItems.FWUpdate_Hide_Show:            return FW_HIDE_SHOW_DETAILS_GREEN;
                case ToolStripItems.FWUpdate_CheckForUpdates:      return CHECKFORUPDATES_GREEN;
                case ToolStripItems.FWUpdate_Close:                return WINDOW_CLOSE_GREEN;
                case ToolStripItems.Advanced_Streaming:            return LG_STREAMINGDATA_GREEN;
                // Any item without a case, including values added to the enum later, yields null
                // rather than a placeholder image.
                default:                                           return null;
            }
        }
        /// <summary>
        /// Mirrors GetMenu_Green case for case, returning the gray member of the same pair. For
        /// example, Exit gives EXIT_GRAY here and EXIT_GREEN there, and FWUpdate_Close gives
        /// WINDOW_CLOSE_GRAY. Keep the two switches in step, or an item will show different artwork
        /// in its two states.
        /// </summary>
        internal Bitmap GetMenu_Gray(ToolStripItems item)
        {
            switch (item)
            {
                case ToolStripItems.UserProfiles:                  return USERPROFILES_GRAY;
                case ToolStripItems.CheckForUpdates:               return CHECKFORUPDATES_GRAY;
                case ToolStripItems.Advanced:                      return ADVANCED_GRAY;
                case ToolStripItems.RotationManager:               return ARCADE_GRAY;
                case ToolStripItems.EngineeringTools:              return ENGINEERINGTOOLS_GRAY;
                case ToolStripItems.Help:                          return HELP_GRAY;
                case ToolStripItems.Exit:                          return EXIT_GRAY;
                case ToolStripItems.User_Select:                   return USER_SELECTED_GRAY;
                case ToolStripItems.User_ViewTrackingData:         return USER_TRACKINGDATA_GRAY;
                case ToolStripItems.User_New:                      return USER_NEW_GRAY;
                case ToolStripItems.User_New_NewOnline:            return USER_NEW_ONLINE_GRAY;
                case ToolStripItems.User_New_Download:             return USER_ONLINE_GRAY;
                case ToolStripItems.User_New_NewLocal:             return USER_LOCAL_GRAY;
                case ToolStripItems.User_Remove:                   return USER_REMOVE_GRAY;
                case ToolStripItems.User_Modify:                   return USER_MODIFY_GRAY;
                case ToolStripItems.User_ResendVerificationEmail:  return USER_RESENDVERIFICATIONEMAIL_GRAY;
                case ToolStripItems.User_Sync:                     return USER_SYNC_GRAY;
                case ToolStripItems.User_Local:                    return USER_LOCAL_GRAY;
                case ToolStripItems.User_Online:                   return USER_ONLINE_GRAY;
                case ToolStripItems.User_Local_Error:              return USER_LOCAL_ERROR_GRAY;
                case ToolStripItems.User_Online_Error:             return USER_ONLINE_ERROR_GRAY;
                case ToolStripItems.User_Generic:                  return USER_GENERIC_GRAY;
                case ToolStripItems.EngTools_SelectFirmware:
                case ToolStripItems.EngTools_CommsTesterRaw:
                case ToolStripItems.EngTools_CommsTesterNotRaw:
                case ToolStripItems.EngTools_FCCTest:
                case ToolStripItems.EngTools_RaftUnivConfig:
                                                                   return ENGINEERINGTOOLS_GRAY;
                case ToolStripItems.EngTools_Advanced:             return ADVANCED_GRAY;
                case ToolStripItems.EngTools_StreamingData:        return STREAMINGDATA_GRAY;
                case ToolStripItems.Help_About:                    return HELP_ABOUT_GRAY;
                case ToolStripItems.Help_FAQ:                      return HELP_FAQ_GRAY;
                case ToolStripItems.Help_Forum:                    return HELP_FORUM_GRAY;
                case ToolStripItems.FWUpdate_Hide_Show:            return FW_HIDE_SHOW_DETAILS_GRAY;
                case ToolStripItems.FWUpdate_CheckForUpdates:      return CHECKFORUPDATES_GRAY;
                case ToolStripItems.FWUpdate_Close:                return WINDOW_CLOSE_GRAY;
                case ToolStripItems.Advanced_Streaming:            return LG_STREAMINGDATA_GRAY;
                default:                                           return null;
            }
        }

        /// <summary>
        /// Returns only green variants; there is no gray lookup for user icons. Online_Syncing maps
        /// to the sync icon and Online_ResendEmail to the resend-verification icon. Values not
        /// listed, such as any enum member added later, return null.
        /// </summary>
        internal Bitmap GetUserIcon(UserIcons icon)
        {
            switch (icon)
            {
                case UserIcons.Generic:                return USER_GENERIC_GREEN;
                case UserIcons.Local:                  return USER_LOCAL_GREEN;
                case UserIcons.Online:                 return USER_ONLINE_GREEN;
                case UserIcons.Online_Syncing:         return USER_SYNC_GREEN;
                case UserIcons.Online_ResendEmail:     return USER_RESENDVERIFICATIONEMAIL_GREEN;
                case UserIcons.Local_Error:            return USER_LOCAL_ERROR_GREEN;
                case UserIcons.Online_Error:           return USER_ONLINE_ERROR_GREEN;
                default:                               return null;
            }
        }

        /// <summary>
        /// Checks run in priority order. An unknown state wins first, then charging overrides any
        /// level, then the double.MinValue sentinel gives gray, and only then is percent read as a
        /// fraction against quarter thresholds. Example: known, not charging, 0.60 is not below
        /// 0.25 or 0.50 but is below 0.75, so it gives BATTERY_2BARS. Only 1.00 or more gives 4
        /// bars, so 0.999 still shows 3. A negative value other than the sentinel shows DEAD. NaN
        /// fails every comparison and reaches BATTERY_4BARS.
        /// </summary>
        internal Bitmap GetBatteryImage(bool known, bool charging, double percent)
        {
            // With known false, charging and percent are ignored entirely.
            if (!known)
                return BATTERY_GRAY;
            else if (charging)
                return BATTERY_CHARGE;
            else if (percent == double.MinValue)
                return BATTERY_GRAY;
            else if (percent < 0.25)
                return BATTERY_DEAD;
            else if (percent < 0.50)
                return BATTERY_1BARS;
            else if (percent < 0.75)
                return BATTERY_2BARS;
            else if (percent < 1.00)
                return BATTERY_3BARS;
            else
                return BATTERY_4BARS;
        }

        /// <summary>
        /// A USB connection short-circuits the reading and shows the green USB icon whatever val
        /// holds. Otherwise int.MinValue, compared here as a double, is the no-reading sentinel.
        /// The thresholds are strict less-than, so a boundary value lands in the higher band.
        /// Example: -80 is not below -90 but is below -70, so it gives 2 bars. -90 exactly also
        /// gives 2 bars, and -50 exactly gives 4. NaN fails every comparison and gives 4 bars.
        /// </summary>
        internal Bitmap GetRSSIImage(bool usb, double val)
        {
            if (usb)
                return USB_GREEN;

            // Only the exact sentinel gives 0 bars; any real value, however low, shows at least
            // one bar.
            if (val == int.MinValue)
                return RSSI_0BARS;
            else if (val < -90)
                return RSSI_1BARS;
            else if (val < -70)
                return RSSI_2BARS;
            else if (val < -50)
                return RSSI_3BARS;
            else
                return RSSI_4BARS;
        }

        /// <summary>
        /// Resolves a three-level choice. The connection status comes first, and only when
        /// Connected does the secure status pick a group of three, within which the update status
        /// picks the image. Disconnected and Error ignore the other two arguments. Example:
        /// Connected, Secure_EnabledMovement, CriticalUpdateAvailable gives
        /// OMNI_GREEN_SECURE_ENABLED_CRITICALUPDATES. Any combination the switches don't match
        /// reaches the final return and shows gray.
        /// </summary>
        internal Bitmap GetOmniImage(OmniConnectionStatus status, SecureAuthenticationProtocolStatus SapStatus, DeviceUpdateStatus updateStatus)
        {
            switch (status)
            {
                case OmniConnectionStatus.Disconnected:
                    return OMNI_GRAY;

                case OmniConnectionStatus.Error:
                    return OMNI_RED;

                case OmniConnectionStatus.Connected:
                    switch (SapStatus)
                    {
                        case SecureAuthenticationProtocolStatus.Unsecure:
                            switch (updateStatus)
                            {
                                case DeviceUpdateStatus.NoUpdateAvailable:        return OMNI_GREEN_NOUPDATES;
                                case DeviceUpdateStatus.UpdateAvailable:          return OMNI_GREEN_NORMALUPDATES;
                                case DeviceUpdateStatus.CriticalUpdateAvailable:  return OMNI_GREEN_CRITICALUPDATES;
                            }
                            // Reached only when updateStatus is none of the three listed values.
                            // This break leaves the SapStatus switch, and the break after it
                            // leaves the outer switch, so control falls to the gray fallback.
                            break;
                        case SecureAuthenticationProtocolStatus.Secure_DisabledMovement:
                            switch (updateStatus)
                            {
                                case DeviceUpdateStatus.NoUpdateAvailable:        return OMNI_GREEN_SECURE_DISABLED_NOUPDATES;
                                case DeviceUpdateStatus.UpdateAvailable:          return OMNI_GREEN_SECURE_DISABLED_NORMALUPDATES;
                                case DeviceUpdateStatus.CriticalUpdateAvailable:  return OMNI_GREEN_SECURE_DISABLED_CRITICALUPDATES;
                            }
                            break;
                        case SecureAuthenticationProtocolStatus.Secure_EnabledMovement:
                            switch (updateStatus)
                            {
                                case DeviceUpdateStatus.NoUpdateAvailable:        return OMNI_GREEN_SECURE_ENABLED_NOUPDATES;
                                case DeviceUpdateStatus.UpdateAvailable:          return OMNI_GREEN_SECURE_ENABLED_NORMALUPDATES;
                                case DeviceUpdateStatus.CriticalUpdateAvailable:  return OMNI_GREEN_SECURE_ENABLED_CRITICALUPDATES;
                            } break;
                    }
                    // C# forbids falling out of a non-empty case, so this break is required. It
                    // sends every unmatched Connected combination, including an unlisted
                    // SapStatus, to the final return.
                    break;
            }
            // This is the single fallback for unmatched input, so an unexpected state looks the
            // same as Disconnected rather than returning null.
            return OMNI_GRAY;
        }

        /// <summary>
        /// Update status matters only for a single pod, whether wired or wireless. Multiple pods
        /// show GREEN2 when wired and RED2 when wireless, whatever the update argument holds.
        /// Example: Wired_SinglePod with UpdateAvailable gives POD_GREEN_NORMALUPDATES.
        /// </summary>
        internal Bitmap GetPodImage(PodStatus status, DeviceUpdateStatus update)
        {
            switch (status)
            {
                case PodStatus.Disconnected: 
                    return POD_GRAY;
                case PodStatus.Wireless_SinglePod: //intentional fallthrough
                case PodStatus.Wired_SinglePod:
                    switch (update)
                    {
                        case DeviceUpdateStatus.NoUpdateAvailable:        return POD_GREEN;
                        case DeviceUpdateStatus.UpdateAvailable:          return POD_GREEN_NORMALUPDATES;
                        case DeviceUpdateStatus.CriticalUpdateAvailable:  return POD_GREEN_CRITICALUPDATES;
                    }
                    // Reached only when a single pod's update status is not one of the three
                    // listed. It then shows the disconnected gray image.
                    break;
                case PodStatus.Wired_MultiplePods:
                    return POD_GREEN2;
                case PodStatus.Wireless_MultiplePods:
                    return POD_RED2;
                case PodStatus.Error:
                    return POD_RED;
            }
            // The same gray fallback also covers any PodStatus value without a case, so this
            // method never returns null.
            return POD_GRAY;
        }

        /// <summary>
        /// Returns an overlay only when an update exists. Both NoUpdateAvailable and any unlisted
        /// value return null, so callers must treat null as "show nothing".
        /// </summary>
        internal Bitmap GetOCUpdateImage(DeviceUpdateStatus update)
        {
            switch (update)
            {
                case DeviceUpdateStatus.NoUpdateAvailable:        return null;
                case DeviceUpdateStatus.UpdateAvailable:          return OC_NORMALUPDATE;
                case DeviceUpdateStatus.CriticalUpdateAvailable:  return OC_CRITICALUPDATE;
                default:                                          return null;
            }
        }

        /// <summary>
        /// Lights the USB icon green only for the two wired states. Disconnected and both wireless
        /// states are gray, and Error or any other value reaches the default and is also gray, so
        /// the result is never null.
        /// </summary>
        internal Bitmap GetPodUSBImage(PodStatus status)
        {
            switch (status)
            {
                case PodStatus.Disconnected:
                case PodStatus.Wireless_SinglePod:
                case PodStatus.Wireless_MultiplePods:
                    return USB_GRAY;
                case PodStatus.Wired_SinglePod:
                case PodStatus.Wired_MultiplePods:
                    return USB_GREEN;
                default:
                    return USB_GRAY;
            }
        }
    }
}
