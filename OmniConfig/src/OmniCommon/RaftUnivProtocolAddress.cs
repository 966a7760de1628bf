namespace OmniCommon
{
    /// <summary>
    /// The radio's two base addresses, as text.
    /// </summary>
    public class RaftUnivProtocolAddress
    {
        public string BaseAddress0;
        public string BaseAddress1;
    }
}
