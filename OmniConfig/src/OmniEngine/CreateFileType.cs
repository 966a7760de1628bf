/*
 * Kind of file to create: real, or fake non-critical, critical or bad-hash.
 */
namespace OmniEngine
{
    public enum CreateFileType : byte
    {
        Real,
        Fake_noncrit,
        Fake_crit,
        Fake_badhash
    }
}
