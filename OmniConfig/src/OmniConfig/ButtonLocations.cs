/*
 * Names the three button positions: left, center and right.
 */
namespace OmniConfig
{
    enum ButtonLocations : byte
    {
        Left,
        Center,
        Right
    };
}
