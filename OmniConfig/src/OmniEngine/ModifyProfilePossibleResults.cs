/*
 * Result of modifying a profile: unchanged as zero, changed, or network issue.
 */
namespace OmniEngine
{
    enum ModifyProfilePossibleResults : byte
    {
        DidntChange = 0,
        SuccessfullyChanged,
        NetworkIssue
    }
}
