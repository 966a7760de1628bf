/*
 * Columns of the firmware chart: status, installed and available versions.
 */
namespace OmniEngine
{
    enum FW_ChartColumn : byte
    {
        Status,
        Installed,
        Available
    };
}
