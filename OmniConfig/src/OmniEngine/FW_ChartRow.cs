/*
 * Rows of the firmware chart, one per device or radio settings entry.
 */
namespace OmniEngine
{
    enum FW_ChartRow : byte
    {
        OmniConnect,
        Omni,
        OmniRadio,
        OmniRadioSettings,
        Pod1,
        Pod1RadioSettings,
        Pod2,
        Pod2RadioSettings
    };
}
