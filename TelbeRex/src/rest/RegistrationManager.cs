/*
 * Registers a user with a POST on /user, sending no basic authentication, only an app-name header
 * plus any stored header fields.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using TelbeRex.models;

namespace TelbeRex.rest
{
    public class RegistrationManager : BaseManager
    {
        public RegistrationManager(bool testServer) : base(testServer, null, null) { }
        public RegistrationManager(bool testServer, Dictionary<HeaderFields, string> h) : base(testServer, null, null, h) { }

        public Tuple<string, User> RegisterUser(User user)
        {
            RestRequest request = new RestRequest("/user", Method.POST);
            request.RequestFormat = DataFormat.Json;
            request.AddHeader("X-App-Name", "TortadorUtility");

            request.AddBody(user);

            // Generic adds the stored MAC and serial-number headers before running the request.
            return Generic<User>(request);
        }
    }
}
