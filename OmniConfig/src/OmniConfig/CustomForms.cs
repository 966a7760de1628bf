/*
 * Names the forms the app can show, with Main as zero.
 */
namespace OmniConfig
{
    enum CustomForms : byte
    {
        Main,
        About,
        Tracking,
        FirmwareUpdate,
        Advanced,
        RotationManager,
    };
}
