namespace OmniConfig
{
    /// <summary>
    /// Goes out as {"Data":["...","..."]}.
    /// </summary>
    public class StringArrayResponse : ResponseParent
    {
        public string[] Data;

        public StringArrayResponse(string[] data)
        {
            Data = data;
        }
    }
}
