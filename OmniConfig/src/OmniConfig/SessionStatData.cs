/*
 * Holds one session's step count, distance and calories per pound, set once through the
 * constructor.
 */
namespace OmniConfig
{
    public class SessionStatData
    {
        public ulong Steps;
        public double Distance;
        public double CaloriesPerPound;

        public SessionStatData(ulong s, double d, double cpp)
        {
            Steps = s;
            Distance = d;
            CaloriesPerPound = cpp;
        }
    }
}
