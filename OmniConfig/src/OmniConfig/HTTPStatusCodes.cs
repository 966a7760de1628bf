namespace OmniConfig
{
    /// <summary>
    /// Values equal the numeric HTTP status codes, so a response code cast to this enum only
    /// matches when it is one of these six.
    /// </summary>
    public enum HTTPStatusCodes : int
    {
        OK = 200,                   //Self explanitory.
        BadRequest = 400,           //Generic error relating to whatever the POST body entailed.
        Unauthorized = 401,         //Typically when the JSON Web Token (JWT) given to the POST message has been determined to be irreparably malformed.  
                                    //When the Time-to-Live (TTL) is expired, the JWT should automatically be refreshed by the server before it comes to this.
        NotFound = 404,             //Something wasn't found, this is usually used in conjunction with getting the UserID associated to a login combination.
        RequestTimeout = 408,       //Timeout hit on the POST request.
        InternalServerError = 500   //Generic server error.
    };
}
