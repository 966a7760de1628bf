/*
 * Client for the user REST resources. Every instance method first checks that the shared client
 * has an authenticator and throws if it does not. It then builds a path from a user id, passes it
 * to the base Get, Save, Update or Generic helper, and returns that helper's string-and-model
 * tuple. The two static password-reset methods need no credentials. Each builds its own RestClient
 * for the test or live base URL, sends one request with optional headers, and returns only status
 * text.
 */
using System;
using System.Collections.Generic;

using RestSharp;
using RestSharp.Deserializers;

namespace TelbeRex.rest
{
    public class UserManager : BaseManager
    {
        public UserManager(bool testServer, string u, string p)
            : base(testServer, u, p)
        {       
        }

        /// <summary>
        /// Same as the three-argument form, plus a header dictionary keyed by HeaderFields that is
        /// passed to the base class.
        /// </summary>
        public UserManager(bool testServer, string u, string p, Dictionary<HeaderFields, string> h)
            : base(testServer, u, p, h)
        {
        }

        #region Array returns
        /// <summary>
        /// Unlike the other reads, this builds the GET request itself with JSON format and hands it
        /// to Generic rather than giving a path to Get. The path carries no user id.
        /// </summary>
        public Tuple<string, models.User> DownloadUser()
        {
            // Each instance method repeats this guard, so a manager without an authenticator fails
            // before any request is sent.
            if(client.Authenticator == null)
                throw new Exception("UserManager needs username and password passed to constructor!");

            RestRequest request = new RestRequest("/user", Method.GET);
            request.RequestFormat = DataFormat.Json;
            return Generic<models.User>(request);
        }

        public Tuple<string, models.UserAddress> DownloadUserAddress(string userID)
        {
            if(client.Authenticator == null)
                throw new Exception("UserManager needs username and password passed to constructor!");

            // The id is concatenated unchecked, so a null id gives "/user//address".
            return Get<models.UserAddress>("/user/" + userID + "/address");
        }

        public Tuple<string, models.UserInfo> DownloadUserInfo(string userID)
        {
            if(client.Authenticator == null)
                throw new Exception("UserManager needs username and password passed to constructor!");

            return Get<models.UserInfo>("/user/" + userID + "/info");
        }

        public Tuple<string, List<models.UserStats>> DownloadUserStats(string userID)
        {
            if(client.Authenticator == null)
                throw new Exception("UserManager needs username and password passed to constructor!");

            return Get<List<models.UserStats>>("/user/" + userID + "/stats");
        }

        public Tuple<string, models.UserSession> PostStepSession(models.UserSession session)
        {
            if (client.Authenticator == null)
                throw new Exception("UserManager needs username and password passed to constructor!");

            // The path comes from the session's own userId, so that field must be set. A null
            // session throws when it is read here.
            return Save<models.UserSession>("/user/" + session.userId + "/session", session);
        }
        #endregion

        #region Json Data Returns
        public Tuple<string, models.User> UpdateUser(models.User user)
        {
            if (client.Authenticator == null)
                throw new Exception("UserManager needs username and password passed to constructor!");

            // Updates address the user by user.id, while the address, info and session calls use
            // the model's userId field.
            return Update<models.User>("/user/" + user.id, user);
        }

        public Tuple<string, models.UserAddress> SaveUserAddress(models.UserAddress address)
        {
            if (client.Authenticator == null)
                throw new Exception("UserManager needs username and password passed to constructor!");

            return Save<models.UserAddress>("/user/" + address.userId + "/address", address);
        }

        public Tuple<string, models.UserAddress> UpdateUserAddress(models.UserAddress address)
        {
            if (client.Authenticator == null)
                throw new Exception("UserManager needs username and password passed to constructor!");

            return Update<models.UserAddress>("/user/" + address.userId + "/address", address);
        }

        public Tuple<string, models.UserInfo> SaveUserInfo(models.UserInfo info)
        {
            if (client.Authenticator == null)
                throw new Exception("UserManager needs username and password passed to constructor!");

            return Save<models.UserInfo>("/user/" + info.userId + "/info", info);
        }

        public Tuple<string, models.UserInfo> UpdateUserInfo(models.UserInfo info)
        {
            if (client.Authenticator == null)
                throw new Exception("UserManager needs username and password passed to constructor!");

            return Update<models.UserInfo>("/user/" + info.userId + "/info", info);
        }
        #endregion

        #region Registration handling
        public Tuple<string,object> ResendVerificationEmail(string userID)
        {
            if (client.Authenticator == null)
                throw new Exception("UserManager needs username and password passed to constructor!");

            // Uses the string-returning Get overload. The tuple's second item is a fresh
            // placeholder object, not server data.
            string s = Get(string.Format("/register/user/{0}/resend", userID));
            return new Tuple<string,object>(s, new object());
        }
        #endregion

        #region Reset password handling
        /// <summary>
        /// Static and needs no credentials: it builds a fresh client per call and returns the
        /// server's status text, or TimeoutText when the request neither completed nor errored.
        /// </summary>
        public static string SendResetPasswordKey(bool testServer, string username, Dictionary<HeaderFields, string> h = null)
        {
            string baseURL = ServiceUrl(testServer ? TEST_BASE_URL : BASE_URL);
            string resource = string.Format("/register/user/{0}/forgot", username);

            RestClient cl = new RestClient(baseURL);
            // RestSharp timeouts are in milliseconds, so this is ten seconds.
            cl.Timeout = 10000;

            RestRequest request = new RestRequest(resource, Method.GET);
            request.RequestFormat = DataFormat.Json;
            AddHeaders(request, h);

            IRestResponse response = cl.Execute(request);
            // Completed means a response arrived whatever its HTTP code, so a 404 still returns
            // its description. Error covers requests that got no response. TimedOut and any other
            // status, such as Aborted, fall through to TimeoutText.
            switch (response.ResponseStatus)
            {
                case ResponseStatus.Completed:
                    return response.StatusDescription;

                case ResponseStatus.Error:
                    return response.StatusDescription;
                
                case ResponseStatus.TimedOut:
                    break;
            }

            return TimeoutText;
        }

        public static string ResetPassword(bool testServer, string Username, string Password, string ResetKey, Dictionary<HeaderFields, string> h = null)
        {
            string baseURL = ServiceUrl(testServer ? TEST_BASE_URL : BASE_URL);
            // Same resource as SendResetPasswordKey, but sent as a POST carrying the reset key and
            // new password.
            string resource = string.Format("/register/user/{0}/forgot", Username);
            models.ForgotUserPassword data = new models.ForgotUserPassword { username = Username, key = ResetKey, newPass = Password };

            RestClient cl = new RestClient(baseURL);
            cl.Timeout = 10000;

            RestRequest request = new RestRequest(resource, Method.POST);
            // Set before AddBody, which picks its serializer from RequestFormat, so the body is
            // sent as JSON.
            request.RequestFormat = DataFormat.Json;
            request.AddBody(data);
            AddHeaders(request, h);

            IRestResponse response = cl.Execute(request);
            // Status mapping matches SendResetPasswordKey.
            switch (response.ResponseStatus)
            {
                case ResponseStatus.Completed:
                    return response.StatusDescription;

                case ResponseStatus.Error:
                    return response.StatusDescription;

                case ResponseStatus.TimedOut:
                    break;
            }

            return TimeoutText;
        }
        #endregion
    }
}
