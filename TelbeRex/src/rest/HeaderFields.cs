/*
 * Keys for the optional header dictionary that the managers and AddHeaders accept.
 */
namespace TelbeRex.rest
{
    public enum HeaderFields
    {
        MAC,
        SerialNumber
    }
}
