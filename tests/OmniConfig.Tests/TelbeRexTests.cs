using TelbeRex.rest;
using Xunit;

namespace OmniConfig.Tests
{
    public class TelbeRexTests
    {
        [Fact]
        public void LeaderboardOfUnreachableServiceIsNotFound()
        {
            var manager = new LeaderboardManager(true, null, null);
            manager.CancelRequest();
            Assert.Null(manager.GetLeaderboard("none").Item2);
        }
    }
}
