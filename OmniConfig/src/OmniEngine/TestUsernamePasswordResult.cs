/*
 * Login test result, with NetworkIssue as zero before Success and Failure.
 */
namespace OmniEngine
{
    enum TestUsernamePasswordResult : byte
    {
        NetworkIssue,
        Success,
        Failure
    };
}
