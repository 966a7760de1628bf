/*
 * Result a form hands back: failure, carry on, or close and sync.
 */
namespace OmniConfig
{
#pragma warning disable CS0693
    enum FormReturn : byte
    {
        Failure,
        Continue,
        CloseAndSync
    };
#pragma warning restore CS0693
}
