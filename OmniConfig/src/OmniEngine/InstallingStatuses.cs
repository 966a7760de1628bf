/*
 * Same order and values as FW_ChartRow, with None as 8 after them.
 */
namespace OmniEngine
{
    enum InstallingStatuses : byte
    {
        OmniConnect,
        Omni,
        OmniRadio,
        OmniRadioSettings,
        Pod1,
        Pod1RadioSettings,
        Pod2,
        Pod2RadioSettings,
        None
    };
}
