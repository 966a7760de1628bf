using System.Linq;

namespace OmniEngine
{
    /// <summary>
    /// Types of Firmware Updates.
    /// 
    /// Each device has three channels to pull firmware from, depending on what you as a user are interested in.
    /// </summary>
    public enum UpdateType : byte
    {
        /// <summary>
        /// Experimental is 0 and Factory is 2, so an unset update type is Experimental.
        /// </summary>
        Experimental,
        Stable,
        Factory
    };
}
