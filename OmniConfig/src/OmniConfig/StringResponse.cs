namespace OmniConfig
{
    /// <summary>
    /// Goes out as {"Data":"..."}. The parameterless constructor lets ConvertPostRequestToData read
    /// the same JSON back from a POST body.
    /// </summary>
    public class StringResponse : ResponseParent
    {
        public string Data;

        public StringResponse()
        {
        }

        public StringResponse(string data)
        {
            Data = data;
        }
    }
}
