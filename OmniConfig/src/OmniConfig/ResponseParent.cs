namespace OmniConfig
{
    /// <summary>
    /// Body of a local HTTP interface answer. SimpleServer writes it as JSON, so an empty
    /// ResponseParent goes out as {} and the subclasses add their Data field.
    /// </summary>
    public class ResponseParent
    {
    }
}
