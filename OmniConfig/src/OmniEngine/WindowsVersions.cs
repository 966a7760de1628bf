/*
 * Windows versions listed oldest first after Unknown as zero, so a newer version has a larger
 * value.
 */
namespace OmniEngine
{
    enum WindowsVersions : int
    {
        Unknown,
        WNT_31,
        WNT_35,
        WNT_351,
        W_95,
        WNT_40,
        W_98,
        W_2K,
        W_XP,
        W_Vista,
        W_7,
        W_8,
        W_81,
        W_10
    };
}
