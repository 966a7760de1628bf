/*
 * Holds a user's pedometer totals, account fields, body measurements and address, plus a small
 * name-and-channels record. Step counts feed per-step distance and calorie rates, either from
 * AddStep or from whole sessions in AddSessionToStats, into both current and lifetime totals.
 * Metric properties do not keep their own storage: each one converts to or from the single
 * imperial backing field (miles, inches, pounds), so rounding happens on every metric read and
 * write. Deep copies go through copy constructors that copy strings, sessions and the address,
 * while Overwrite updates an existing instance in place. Static helpers supply regex patterns and
 * an email check for input validation.
 */
using System;
using System.Collections.Generic;
using OmniCommon;

namespace OmniEngine
{
    /// <summary>
    /// Pairs a name with a channels string; DeepCopy returns an independent instance through the
    /// copy constructor.
    /// </summary>
    public class OmniDefinition
    {
        public string OmniName;
        public string OmniChannels;

        public OmniDefinition()
        {
            OmniName = string.Empty;
            OmniChannels = string.Empty;
        }

        public OmniDefinition(OmniDefinition old_def)
        {
            // string.Copy throws ArgumentNullException on null, so the source's fields must not be
            // null; the default constructor sets both to empty strings for that reason.
            OmniName = string.Copy(old_def.OmniName);
            OmniChannels = string.Copy(old_def.OmniChannels);
        }
        public override string ToString()
        {
            // A definition named "Walk" with channels "1,2" formats as "Walk - 1,2".
            return string.Format("{0} - {1}", OmniName, OmniChannels);
        }

        public OmniDefinition DeepCopy()
        {
           return new OmniDefinition(this);
        }
    }

    /// <summary>
    /// a user profile stores pedometer information for a specific user.
    /// i.e. number of steps taken
    /// </summary>
    public class BasicUserProfile
    {
        /// <summary>
        /// constructor, initializes values to zero.
        /// </summary>
        public BasicUserProfile()
        {
            // Current and lifetime totals both start at zero, and the account fields start empty,
            // so a new profile reports IsPartial true.
            Steps = 0;
            Calories = 0.0;
            DistanceMiles = 0.0;
            LifetimeSteps = 0;
            LifetimeCalories = 0.0;
            LifetimeDistanceMiles = 0.0;

            Metric = false;

            Online = false;

            StepSessions = new List<SavedUserSession>();

            LastSynchronized = DateTime.UtcNow;
            UsernamePasswordDirty = false;

            UserID = string.Empty;
            Name = "New Profile";
            Email = string.Empty;
            Password = string.Empty;
            // "0" matches UnverifiedStatus, so a new profile reports IsVerified false.
            Status = "0";
            UserInfoID = string.Empty;
            Gender = DefaultGender;
            // 64 inches, which HeightFeet and HeightInches_noFeet split back into 5 and 4.
            HeightInches = (5 * 12) + 4;
            WeightLBS = 250;
            StrideLengthInches = 24;
            Birthyear = AssumedBirthYear;

            Address = new OmniConnectUserAddress();
        }

        public BasicUserProfile(BasicUserProfile old_profile)
        {
            Steps = old_profile.Steps;
            Calories = old_profile.Calories;
            DistanceMiles = old_profile.DistanceMiles;
            LifetimeSteps = old_profile.LifetimeSteps;
            LifetimeCalories = old_profile.LifetimeCalories;
            LifetimeDistanceMiles = old_profile.LifetimeDistanceMiles;

            Metric = old_profile.Metric;

            Online = old_profile.Online;

            // Each session is deep-copied into a new list, so editing the copy's sessions leaves
            // the source profile's list untouched.
            StepSessions = new List<SavedUserSession>();
            foreach (SavedUserSession session in old_profile.StepSessions)
                StepSessions.Add(session.DeepCopy());

            LastSynchronized = old_profile.LastSynchronized;
            UsernamePasswordDirty = old_profile.UsernamePasswordDirty;

            // Every string field must be non-null here, because string.Copy throws on null.
            UserID = string.Copy(old_profile.UserID);
            Name = string.Copy(old_profile.Name);
            Email = string.Copy(old_profile.Email);
            Password = string.Copy(old_profile.Password);
            Status = string.Copy(old_profile.Status);
            UserInfoID = string.Copy(old_profile.UserInfoID);
            Gender = old_profile.Gender;
            HeightInches = old_profile.HeightInches;
            WeightLBS = old_profile.WeightLBS;
            StrideLengthInches = old_profile.StrideLengthInches;
            Birthyear = old_profile.Birthyear;

            // Requires old_profile.Address to be non-null; the default constructor always creates
            // one.
            Address = old_profile.Address.DeepCopy();
        }

        public override string ToString()
        {
            return string.Format("{0} Profile", Name);
        }

        public BasicUserProfile DeepCopy()
        {
            return new BasicUserProfile(this);
        }

        /// <summary>
        /// reset statistics
        /// </summary>
        public void ResetStatistics()
        {
            // Writes the backing fields directly and clears only the current counters; lifetime
            // totals, sessions and profile settings are kept.
            _steps = 0;
            _calories = 0.0;
            _distance = 0.0;
        }

        /// <summary>
        /// Copy a user into this user
        /// </summary>
        /// <param name="user"></param>
        public void Overwrite(BasicUserProfile user)
        {
            // Unlike the copy constructor, this keeps the existing instance and its Address object
            // and updates them in place; StepSessions is left as it was and not replaced.
            Steps = user.Steps;
            Calories = user.Calories;
            DistanceMiles = user.DistanceMiles;
            LifetimeSteps = user.LifetimeSteps;
            LifetimeCalories = user.LifetimeCalories;
            LifetimeDistanceMiles = user.LifetimeDistanceMiles;

            Metric = user.Metric;

            Online = user.Online;

            // Both this profile's Address and the source's Address must be non-null for this call.
            Address.Overwrite(user.Address);

            LastSynchronized = user.LastSynchronized;
            UsernamePasswordDirty = user.UsernamePasswordDirty;

            UserID = string.Copy(user.UserID);
            Name = string.Copy(user.Name);
            Email = string.Copy(user.Email);
            Password = string.Copy(user.Password);
            Status = string.Copy(user.Status);
            UserInfoID = string.Copy(user.UserInfoID);
            Gender = user.Gender;
            HeightInches = user.HeightInches;
            WeightLBS = user.WeightLBS;
            StrideLengthInches = user.StrideLengthInches;
            Birthyear = user.Birthyear;
        }

        /// <summary>
        /// Set the users height in CM
        /// </summary>
        /// <param name="m">meters. combined with cm</param>
        /// <param name="cm">centimeters not included in meters</param>
        public void SetHeight_Metric(int m, int cm)
        {
            // SetHeight_Metric(1, 70) gives 170 cm, which the HeightCM setter stores as 67 inches
            // after rounding up.
            HeightCM = (m * 100) + cm;
        }

        /// <summary>
        /// set height in inches
        /// </summary>
        /// <param name="ft">foot plus</param>
        /// <param name="ins">inches</param>
        public void SetHeight_Imperial(int ft, int ins)
        {
            // SetHeight_Imperial(5, 4) stores 64 inches.
            HeightInches = (ft * 12) + ins;
        }

        /// <summary>
        /// Add a step, calc stats.
        /// </summary>
        public void AddStep(ulong count = 1)
        {
            // Every counter grows by the same amount in current and lifetime totals. At 250 lbs,
            // 1000 steps add 0.4347826 miles and 250 / 2028.4 * 1000 ≈ 123.25 calories.
            Steps += count;
            LifetimeSteps += count;
            DistanceMiles += 0.0004347826 * count;
            LifetimeDistanceMiles += 0.0004347826 * count;
            Calories += WeightLBS / 2028.4 * count;
            LifetimeCalories += WeightLBS / 2028.4 * count;  
        }

        /// <summary>
        /// Get the calories accumulated for a certain amount of steps
        /// </summary>
        /// <param name="count">how many steps</param>
        /// <returns>calories added</returns>
        public double GetCaloriesForStep(int count = 1)
        {
            // Uses the same rate as AddStep but does not change any totals; 250 lbs and 10 steps
            // give about 1.2325.
            return WeightLBS / 2028.4 * count;
        }

        /// <summary>
        /// Get the calories per pound of body weight for a certain amount of steps
        /// </summary>
        /// <param name="steps">how many steps</param>
        /// <returns>calories per pound</returns>
        public static double GetCaloriesPerPound(ulong steps = 1)
        {
            // Multiplying this result by WeightLBS gives the same value as GetCaloriesForStep for
            // the same step count.
            return steps / 2028.4;
        }

        /// <summary>
        /// get distance calculated by the number of steps
        /// </summary>
        /// <param name="count">steps to use</param>
        /// <returns>distance added</returns>
        public double GetDistanceForStep(int count = 1)
        {
            // Uses the same per-step distance factor as AddStep, in miles, and changes no state.
            return count * 0.0004347826;
        }

        #region User Info

        //FORMAT preference
        public bool Metric = false;

        public static bool DefaultMetricChecked = false;

        //user online
        public bool Online = false;

        /// <summary>
        /// Saved sessions; IsDesynced reports true whenever this list is non-empty, and it must be
        /// non-null for that check and for the copy constructor.
        /// </summary>
        public List<SavedUserSession> StepSessions;

        public DateTime LastSynchronized;

        public bool UsernamePasswordDirty = false;

        #region Service Strings

        public string UserID;

        public string Name;

        public string Email;

        public string Password;

        public string Status;

        public string UserInfoID;

        public static Genders DefaultGender = Genders.NotSpecified;
        public Genders Gender;

        public static string DefaultHeightMajor = "5";
        public static string DefaultHeightMinor = "4";

        public static string DefaultWeight = "100";

        public static string DefaultStrideLength = "18 ins";
        public static int DefaultStrideLength_int = 18;

        //BIRTHYEAR
        public static string DefaultBirthYear = "NA";
        /// <summary>
        /// The default constructor assigns this value to Birthyear.
        /// </summary>
        public static int AssumedBirthYear = 1986;
        public int Birthyear;

        public OmniConnectUserAddress Address;

        #endregion

        #region Stats

        /// <summary>
        /// number of steps taken
        /// </summary>
        private ulong _steps;

        public ulong Steps
        {
            get
            {
                return _steps;
            }
            set
            {
                _steps = value;
            }
        }

        /// <summary>
        /// number of calories burned
        /// </summary>
        private double _calories;

        public double Calories
        {
            get
            {
                return _calories;
            }
            set
            {
                _calories = value;
            }
        }

        /// <summary>
        /// distance traveled based on steps taken (assumes static step length)
        /// </summary>
        private double _distance;

        /// <summary>
        /// DistanceMiles and DistanceKM share _distance, so a write through either replaces the
        /// same value.
        /// </summary>
        public double DistanceMiles
        {
            get
            {
                return _distance;
            }
            set
            {
                _distance = value;
            }
        }

        //add kilometers getter setters
        public double DistanceKM
        {
            get
            {
                // 10 miles reads as 16 km; writing 16 km stores 10 miles.
                return _distance * 1.6;
            }
            set
            {
                _distance = value / 1.6;
            }
        }

        private ulong _lifetimeSteps;

        public ulong LifetimeSteps
        {
            get
            {
                return _lifetimeSteps;
            }
            set
            {
                _lifetimeSteps = value;
            }
        }

        private double _lifetimeCalories;

        public double LifetimeCalories
        {
            get
            {
                return _lifetimeCalories;
            }
            set
            {
                _lifetimeCalories = value;
            }
        }

        private double _lifetimeDistance;

        public double LifetimeDistanceMiles
        {
            get
            {
                return _lifetimeDistance;
            }
            set
            {
                _lifetimeDistance = value;
            }
        }

        public double LifetimeDistanceKM
        {
            get
            {
                // Same 1.6 factor as DistanceKM, applied to the lifetime total.
                return _lifetimeDistance * 1.6;
            }
            set
            {
                _lifetimeDistance = value / 1.6;
            }
        }
        #endregion

        #region Physical

        private int _height;

        public static int MaxLength = 60;

        /// <summary>
        /// height in a single value, in inches
        /// 
        /// USA based calulations use inches, with an integer cast
        /// </summary>
        public int HeightInches
        {
            get
            {
                return _height;
            }
            set
            {
                _height = value;
            }
        }

        public int HeightFeet
        {
            get
            {
                // Integer division drops the remainder: 64 inches gives 5 feet, and
                // HeightInches_noFeet gives 4.
                return _height / 12;
            }
        }

        public int HeightInches_noFeet
        {
            get
            {
                return _height - (12 * HeightFeet);
            }
        }

        /// <summary>
        /// all calculations in metric will be done in CM
        /// </summary>
        public int HeightCM
        {
            get
            {
                // The result is truncated: 64 inches is 162.56 cm and reads as 162.
                return (int)(_height * 2.54);     
            }
            set
            {
                // Rounding up keeps a round trip close: 170 cm becomes 66.93 and is stored as 67
                // inches, which reads back as 170 (170.18 truncated).
                _height = (int)Math.Ceiling(value / 2.54);
            }
        }
    
        /// <summary>
        /// meter calc based on CM
        /// </summary>
        public int HeightM
        {
            get
            {
                // Derived from the truncated HeightCM: 162 cm gives 1 m.
                return HeightCM / 100;
            }
        }

        /// <summary>
        /// left over cm without meter counted
        /// </summary>
        public int HeightCM_noM
        {
            get
            {
                // 162 cm gives 62 after removing one whole meter.
                return HeightCM - (100 * HeightM);
            }
        }

        private int _weight;

        /// <summary>
        /// weight in LBS
        /// 
        /// USA based calulations use lbs
        /// </summary>
        public int WeightLBS
        {
            get
            {
                return _weight;
            }
            set
            {
                _weight = value;
            }
        }

        /// <summary>
        /// all calculations in metric will be done in KGS
        /// </summary>
        public int WeightKGS
        { 
            get
            {
                // Truncates: 250 lbs is about 113.4 kg and reads as 113.
                return (int)(_weight / 2.20462);
            }
            set
            {
                // Rounds up: 113 kg is about 249.12 lbs and is stored as 250, so the pound value
                // seen before the round trip is recovered.
                _weight = (int)Math.Ceiling(value * 2.20462);
            }
        }

        private int _strideLength;

        /// <summary>
        /// stride lenghts, set in inches.
        /// </summary>
        public int StrideLengthInches
        {
            get
            {
                return _strideLength;
            }
            set
            {
                _strideLength = value;
            }
        }


        /// <summary>
        /// stride length in CM
        /// </summary>
        public int StrideLengthCM
        {
            get
            {
                // 24 inches is 60.96 cm and reads as 60.
                return (int)(_strideLength * 2.54);
            }
            set
            {
                // Writing 60 cm gives 23.62, which rounds up to 24 inches.
                _strideLength = (int)Math.Ceiling(value / 2.54);
            }
        }

        #endregion

        #region OmniConnect Users

        public bool IsVerified()
        {
            // Compares against a mutable static, so changing UnverifiedStatus changes the result
            // for every profile.
            return (Status != UnverifiedStatus);
        }

        public static string NoAccountDisplayName = "[-----]";

        public static string UnverifiedStatus = "0";


        public bool IsDesynced()
        {
            // Returns true as soon as a single saved session remains in StepSessions.
            return (StepSessions.Count > 0);
        }

        public bool IsPartial()
        {
            // The checks run in order, and the null check on Address comes before the read of
            // UserAddressID so that read never hits a null Address.
            if (UserID == string.Empty)
                return true;
            if (UserInfoID == string.Empty)
                return true;
            if (Address == null)
                return true;
            if (Address.UserAddressID == string.Empty)
                return true;

            return false;
        }

        public void AddSessionToStats(TelbeRex.models.UserSession session)
        {
            // A session's steps, distance and calories go into both current and lifetime totals,
            // like AddStep, except that distance and calories come from the session instead of the
            // per-step rates.
            Steps += (ulong)session.steps;
            LifetimeSteps += (ulong)session.steps;
            DistanceMiles += session.distance;
            LifetimeDistanceMiles += session.distance;
            Calories += session.calories;
            LifetimeCalories += session.calories;
        }

        public static string GetUserNameRegex()
        {
            // Anchored pattern: letters, digits and ASCII punctuation, with no spaces, 3 to 25
            // characters long.
            return "^[a-zA-Z0-9`~!@#$%^&*()_\\-+={}\\[\\]|\\\\:;\"'<>,./?]{3,25}$";
        }

        public static string GetLocalUserNameRegex()
        {
            // Same character set as the account username but 1 to 60 characters long.
            return "^[a-zA-Z0-9`~!@#$%^&*()_\\-+={}\\[\\]|\\\\:;\"'<>,./?]{1,60}$";
        }

        public static string GetPasswordRegex()
        {
            // Same character set plus the space character, 6 to 25 characters long.
            return "^[a-zA-Z0-9`~!@#$%^&*()_\\-+={}\\[\\]|\\\\:;\"'<>,./? ]{6,25}$";
        }

        public static string GetCountryRegex()
        {
            // Letters only, up to 60 characters; the zero lower bound lets an empty value match.
            return "^[a-zA-Z]{0,60}$";
        }

        public static string GetStateRegex()
        {
            return "^[a-zA-Z]{0,60}$";
        }

        public static string GetZipcodeRegex()
        {
            // Matches either an empty string or 3 to 20 letters, digits, hyphens or spaces.
            return "^$|^[a-zA-Z0-9\\- ]{3,20}$";
        }

        public static string GetGenderRegex()
        {
            return "^[a-zA-z]{3,20}$";
        }

        public static bool IsValidEmail(string email)
        {
            try
            {
                // MailAddress throws on null, empty or malformed input, and the catch turns any
                // such exception into false.
                var addr = new System.Net.Mail.MailAddress(email);
                // Requiring the parsed address to equal the input rejects forms that parse but
                // carry extra text, such as a display name in front of angle-bracketed addresses.
                return addr.Address == email;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #endregion
    }

    /// <summary>
    /// Adds no fields of its own; its copy constructor relies entirely on the base copy
    /// constructor.
    /// </summary>
    public class UserProfile : BasicUserProfile
    {
        public UserProfile()
        {
        }

        public UserProfile(UserProfile old_profile)
            : base(old_profile)
        {
        }

        /// <summary>
        /// Hides the base DeepCopy with "new" rather than overriding it, so a call through a
        /// BasicUserProfile reference returns a BasicUserProfile and not a UserProfile.
        /// </summary>
        new public UserProfile DeepCopy()
        {
            return new UserProfile(this);
        }
    }
}
