/*
 * Wraps the leaderboard service: it lists every leaderboard with a GET on /leaderboard, picks one
 * by name from that list, and posts a level with a POST on /level, each through the inherited
 * helpers that retry on timeout and honour CancelRequest.
 */
using System;
using System.Collections.Generic;
using TelbeRex.models;

namespace TelbeRex.rest {
    public class LeaderboardManager : BaseManager {

        public LeaderboardManager(bool testServer, string u, string p) : base(testServer, u, p) { }
        public LeaderboardManager(bool testServer, string u, string p, Dictionary<HeaderFields, string> h) : base(testServer, u, p, h) {}

        public Tuple<string, List<Leaderboard>> GetLeaderboards() {
            return Get<List<Leaderboard>>("/leaderboard");
        }

        public Tuple<string, Leaderboard> GetLeaderboard(string gameName) {
            var leaderboard = GetLeaderboards();

            // Any status other than OK, such as the Timeout or Cancelled text from Get, is passed
            // on unchanged with a null board.
            if (leaderboard.Item1 != "OK") {
                return new Tuple<string, Leaderboard>(leaderboard.Item1, null);
            }
            if (leaderboard.Item2 == null) {
                return new Tuple<string, Leaderboard>("No leaderboards found", null);
            }
            if (leaderboard.Item2.Count == 0) {
                return new Tuple<string, Leaderboard>("No leaderboards found", null);
            }

            // String equality here is ordinal and case-sensitive, and Find returns the first match
            // if names repeat.
            var board = leaderboard.Item2.Find(it => it.name == gameName);

            if (board == null) {
                return new Tuple<string, Leaderboard>("No leaderboard found matching input data", null);
            }
            return new Tuple<string, Leaderboard>("OK", board);
        }

        public Tuple<string, Level> PostLevel(Level level) {
            return Save<Level>("/level", level);
        }
    }
}
