namespace OmniCommon
{
    /// <summary>
    /// One FCC test mode: carrier, pattern, frequency channel and power level.
    /// </summary>
    public class FCCTestModeSettings
    {
        public ModulationType ModulationType;
        public TestPattern TestPattern;
        public int FrequencyChannel;
        public int PowerLevel;

        public FCCTestModeSettings(ModulationType modulationType, TestPattern testPattern, int frequencyChannel, int powerLevel)
        {
            ModulationType = modulationType;
            TestPattern = testPattern;
            FrequencyChannel = frequencyChannel;
            PowerLevel = powerLevel;
        }

        public override string ToString()
        {
            return string.Format("{0}, {1}, Ch: {2}, Power: {3}", ModulationType, TestPattern, FrequencyChannel, PowerLevel);
        }
    }
}
