/*
 * Omni link state: disconnected as zero, connected, or an error.
 */
namespace OmniConfig
{
    enum OmniConnectionStatus : byte
    {
        Disconnected,
        Connected,
        Error
    };
}
