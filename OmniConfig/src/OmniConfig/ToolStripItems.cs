/*
 * Identifies menu and tool strip entries, grouped by prefix: top-level items first, then user
 * profile actions, user status kinds, engineering tools, help, firmware update window and advanced
 * entries.
 */
namespace OmniConfig
{
    enum ToolStripItems : byte
    {
        UserProfiles,
        CheckForUpdates,
        Advanced,
        RotationManager,
        Skins,
        EngineeringTools,
        Help,
        Exit,

        /// <summary>
        /// Values carry on without gaps from Exit, so User_Select is 8; inserting an entry anywhere
        /// shifts every value after it.
        /// </summary>
        User_Select,
        User_ViewTrackingData,
        User_New,
        User_New_NewOnline,
        User_New_Download,
        User_New_NewLocal,
        User_Remove,
        User_Modify,
        User_ResendVerificationEmail,
        User_Sync,
        User_LastSync,

        User_Local,
        User_Online,
        User_Local_Error,
        User_Online_Error,
        User_Generic,

        EngTools_SelectFirmware,
        EngTools_CommsTesterRaw,
        EngTools_CommsTesterNotRaw,
        EngTools_FCCTest,
        EngTools_RaftUnivConfig,
        EngTools_Advanced,
        EngTools_StreamingData,

        Help_About,
        Help_FAQ,
        Help_Forum,

        FWUpdate_Hide_Show,
        FWUpdate_CheckForUpdates,
        FWUpdate_Close,

        Advanced_Streaming,
    };
}
