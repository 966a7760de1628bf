/*
 * Result of downloading a profile: OK as zero, not found, network issue.
 */
namespace OmniEngine
{
    enum DownloadProfilePossibleResults : byte
    {
        OK = 0,
        NotFound,
        NetworkIssue
    };
}
