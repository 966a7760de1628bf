namespace TelbeRex.models
{
    public class FileStats
    {
        public string name { get; set; }
        public string type { get; set; }
        public string mtime { get; set; }
        /// <summary>
        /// Declared uint, so a negative size from the service cannot be stored in this field.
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
        /// The only fractional field here; the other statistics are whole-number ints.
        /// </summary>
        public double accuracy { get; set; }
    
    }

    /// <summary>
    /// Property names are lowercase camel case, as in the other models here, presumably so they map
    /// to the service's field names when serialized; renaming a property changes the field it binds
    /// to.
    /// </summary>
    public class User
    {
        public string id { get; set; }

        public string username { get; set; }

        public string email { get; set; }

        public string password { get; set; }

        public string salt { get; set; }

        public int status { get; set; }
    }
}
