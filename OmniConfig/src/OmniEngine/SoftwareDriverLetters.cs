/*
 * Key codes for W, A, S and D, matching USB HID keyboard usage IDs.
 */
namespace OmniEngine
{
    enum SoftwareDriverLetters : byte
    {
        None = 0,
        W = 0x1A,
        A = 0x04,
        S = 0x16,
        D = 0x07
    };
}
