/*
 * Callback passing a pod's MAC address, a percent value, charging flag and RSSI.
 */
namespace OmniEngine
{
    internal delegate void PodUpdateEvent(string MACAddress, double percent, bool charging, int RSSI);
}
