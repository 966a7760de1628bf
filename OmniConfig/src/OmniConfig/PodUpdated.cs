/*
 * Which pod got an update, if any: none, left or right.
 */
namespace OmniConfig
{
    enum PodUpdated : byte
    {
        None,
        LeftUpdate,
        RightUpdate
    };
}
