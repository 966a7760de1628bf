/*
 * Byte-backed enum naming three file server versions, numbered from zero.
 */
namespace TelbeRex.rest
{
    public enum FileServerVersion : byte
    {
        V1 = 0,
        V2 = 1,
        V3 = 2
    }
}
