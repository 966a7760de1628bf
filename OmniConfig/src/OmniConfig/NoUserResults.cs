/*
 * Choices when there's no user: new, download, or none.
 */
namespace OmniConfig
{
    enum NoUserResults : byte
    {
        New,
        Download,
        None
    };
}
