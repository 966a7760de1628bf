namespace OmniConfig
{
    /// <summary>
    /// One answer of the local HTTP interface: Data becomes the JSON body, StatusCode the HTTP
    /// status and Message the status description.
    /// </summary>
    public class Response
    {
        public ResponseParent Data;
        public int StatusCode;
        public string Message;

        public Response(ResponseParent data, int statusCode, string message)
        {
            Data = data;
            StatusCode = statusCode;
            Message = message;
        }
    }
}
