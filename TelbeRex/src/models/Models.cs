/*
 * Plain data classes with only auto-properties and no logic, so every value is whatever a caller
 * assigns. They link to each other only by holding ids or nesting objects: UserAddress, UserInfo
 * and UserSession carry a userId string, Level holds a leaderboardId string plus a nested
 * LevelStats, and Omni nests a list of Pod. Unassigned strings, lists and nested objects stay
 * null, and numbers stay zero.
 */
using System.Collections.Generic;

namespace TelbeRex.models
{
    public class FileStats
    {
        public string name { get; set; }
        public string type { get; set; }
        public string mtime { get; set; }
        /// <summary>
        /// Being uint, size cannot go negative and tops out at 4294967295.
        /// </summary>
        public uint size { get; set; }
    }

    public class ForgotUserPassword
    {
        public string username { get; set; }

        public string key { get; set; }

        public string newPass { get; set; }
    }

    public class Leaderboard
    {
        public string id { get; set; }

        public string name { get; set; }

        public string game { get; set; }

        public int level { get; set; }
    }

    public class LevelStats {
        public int stepCount { get; set; }

        public int experience { get; set; }


        public int easyTargetsHit { get; set; }

        public int mediumTargetsHit { get; set; }

        public int hardTargetsHit { get; set; }
        
        public int targetsMissed { get; set; }

        public int timeCompleted { get; set; }

        /// <summary>
        /// accuracy is stored on its own; nothing here derives it from the hit and missed counts.
        /// </summary>
        public double accuracy { get; set; }
    
    }

    public class User
    {
        public string id { get; set; }

        public string username { get; set; }

        public string email { get; set; }

        public string password { get; set; }

        public string salt { get; set; }

        public int status { get; set; }
    }

    public class Level
    {
        public string leaderboardId { get; set; }

        public int level { get; set; }

        /// <summary>
        /// stats is null until assigned, so readers must check it before reading its fields.
        /// </summary>
        public LevelStats stats { get; set; }
    }

    public class Omni
    {
        public string mac { get; set; }

        public string serial { get; set; }

        /// <summary>
        /// pods starts as null rather than an empty list, so enumerating it on a fresh Omni throws
        /// unless it was set.
        /// </summary>
        public List<Pod> pods { get; set; }
    }

    public class Pod
    {
        public string mac { get; set; }

        public string serial { get; set; }
    }

    public class UserAddress
    {
        public string id { get; set; }

        public string userId { get; set; }

        public string address1 { get; set; }

        public string address2 { get; set; }

        public string country { get; set; }

        public string state { get; set; }

        public string zipCode { get; set; }
    }

    public class UserInfo
    {
        public string id { get; set; }

        public string userId { get; set; }

        public string gender { get; set; }

        public int weight { get; set; }

        public int height { get; set; }

        public int strideLength { get; set; }

        public int birthYear { get; set; }
    }

    public class UserSession
    {
        public string userId { get; set; }

        public string created { get; set; }

        public int steps { get; set; }

        public double distance { get; set; }

        public double calories { get; set; }

        public int durationSec { get; set; }
    }

    public class UserStats
    {
        /// <summary>
        /// totalSteps is a long while UserSession.steps is an int, so a total can exceed what one
        /// session can hold.
        /// </summary>
        public long totalSteps { get; set; }

        public double totalDistance { get; set; }

        public double totalCalories { get; set; }
    }
}
