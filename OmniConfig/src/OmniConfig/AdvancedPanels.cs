// Explanation: "Pod" is generic here and not tied to a number, since there are two identical radios that are on the Omni.
// For clarification, "Pod1" is the Left Pod (also the same as Pod Sensor 1), and "Pod2" is the Right Pod (also the same as Pod Sensor 2).
namespace OmniConfig
{
    /// <summary>
    /// Declared int-backed, so the position of each member gives its panel index: Omni is 0, Pod1
    /// is 1, Pod2 is 2, Streaming is 3.
    /// </summary>
    enum AdvancedPanels : int
    {
        Omni,
        Pod1,
        Pod2,
        Streaming
    };
}
