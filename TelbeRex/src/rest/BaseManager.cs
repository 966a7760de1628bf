using System;
using RestSharp;
using RestSharp.Authenticators;
using System.Collections.Generic;
using System.Threading;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Linq;
using System.Web.Script.Serialization;
using TelbeRex.models;

namespace TelbeRex.rest {
    public class FreeGeoIPJSON {
#pragma warning disable CS0649
        public string ip;
        public string country_code;
        public string country_name;
        public string region_code;
        public string region_name;
        public string city;
        public string zip_code;
        public string time_zone;
        public double latitude;
        public double longitude;
        public int metro_code;
#pragma warning restore CS0649
    }
    /// <summary>
    /// Base Manager class for all telberex communication.
    /// </summary>
    public class BaseManager {
        /// <summary>
        /// Text to set in the case of a timeout.
        /// Also used in the cases where the Base Manager needs to return a default value.
        /// </summary>
        public const string TimeoutText = "Timeout";

        #region Server URL Definitions
        internal const string BASE_URL = "https://service.example/api";
        internal const string TEST_BASE_URL = "http://test.service.example";

        /// <summary>
        /// The environment variable TELBEREX_URL (e.g. http://127.0.0.1:8090), when set, stands for every service address; the literals are the defaults.
        /// </summary>
        internal static string ServiceUrl(string url) {
            return Environment.GetEnvironmentVariable("TELBEREX_URL") ?? url;
        }
        #endregion

        #region Header Definitions - Mainly for the registration API
        private const string serialNumberHeaderName = "X-Tortador-Serial-Number";
        private const string macAddressHeaderName = "X-Tortador-MAC-Address";
        #endregion

        #region Private / Internal Variables
        private const int MaxRetrys = 2;

        /// <summary>
        /// Used by children to connect to servers
        /// </summary>
        public IRestClient client;

        /// <summary>
        /// Pass along headers for extended usage of the DLL, this allows the registration servers to send back a token if provided.
        /// </summary>
        internal Dictionary<HeaderFields, string> headers = null;

        /// <summary>
        /// Allows for the cancellation of the request if taking too long.
        /// </summary>
        private bool cancelRequest = false;
        /// <summary>
        /// CancelRequest Sends a cancel request to the BaseManager Thread if probing the REST service.
        /// This is normally where the timeout will occur.
        /// </summary>
        public void CancelRequest() {
            cancelRequest = true;
        }

        #endregion

        /// <summary>
        /// Default constructor - Allows for a global, non-authenticating HTTP Client.
        /// </summary>
        public BaseManager() {
        }

        /// <summary>
        /// Constructor to pass on baseurl to children, enable security feature of RestClient.
        /// </summary>
        /// <param name="testServer">Default false.</param>
        /// <param name="u">Username for HTTP authentication.</param>
        /// <param name="p">Password for HTTP authentication.</param>
        public BaseManager(bool testServer, string u, string p) {
            // Use BASE_URL internal string.
            client = new RestClient(ServiceUrl(testServer ? TEST_BASE_URL : BASE_URL));
            client.Timeout = 10000;

            // If username and password are sent, set the appropriate headers along with all future requests.
            if(u != null && p != null) {
                client.Authenticator = new HttpBasicAuthenticator(u, p);
            }
        }

        /// <summary>
        /// Constructor to pass on baseurl to children, enable security feature of RestClient, and pass on headers.
        /// </summary>
        /// <param name="testServer">Default false.</param>
        /// <param name="u">Username for HTTP authentication.</param>
        /// <param name="p">Password for HTTP authentication.</param>
        /// <param name="h">Header fields to pass along.</param>
        public BaseManager(bool testServer, string u, string p, Dictionary<HeaderFields, string> h = null) : this(testServer, u, p) {
            // Store the headers for future requests.
            headers = h;
        }

        /// <summary>
        /// Helper function to do a GET request on the forwarding URL
        /// Will return a SerializableObject from the request.
        /// </summary>
        public Tuple<string, T> Get<T>(string endpoint) where T : new() {
            RestRequest request = new RestRequest(endpoint, Method.GET);
            request.RequestFormat = DataFormat.Json;

            AddHeaders(request, headers);

            IRestResponse<T> response = null;
            bool retry = true;
            int retries = 0;
            do {
                var handle = new AutoResetEvent(false);
                var asyncHandle = client.ExecuteAsync<T>(request, r => {
                    response = r;
                    handle.Set();
                });
                while (!handle.WaitOne(100)) {
                    if (cancelRequest) {
                        asyncHandle.WebRequest.Abort();
                        cancelRequest = false;
                        retry = false;
                        return Tuple.Create<string, T>("Cancelled", default(T));
                    }
                }
                cancelRequest = false;
                if(response.ResponseStatus == ResponseStatus.TimedOut) {
                    retries++;
                    retry = retries > MaxRetrys ? false : true;
                } else {
                    retry = false;
                }
            } while (retry);
            switch (response.ResponseStatus) {
                case ResponseStatus.Completed:
                    return Tuple.Create<string, T>(response.StatusDescription, response.Data);
                case ResponseStatus.Error:
                    return Tuple.Create<string, T>(response.StatusDescription, default(T));
                case ResponseStatus.TimedOut:
                    return Tuple.Create<string, T>(TimeoutText, default(T));
                default:
                    return Tuple.Create<string, T>(TimeoutText, default(T));
            }
        }

        /// <summary>
        /// Helper function to do a GET request on the forwarding URL
        /// Will return the string back from the request.
        /// </summary>
        public string Get(string endpoint) {
            RestRequest request = new RestRequest(endpoint, Method.GET);
            request.RequestFormat = DataFormat.Json;

            AddHeaders(request, headers);

            IRestResponse response = null;
            bool retry = true;
            int retries = 0;
            do {
                var handle = new AutoResetEvent(false);
                var asyncHandle = client.ExecuteAsync(request, r => {
                    response = r;
                    handle.Set();
                });


                while (!handle.WaitOne(100)) {
                    if (cancelRequest) {
                        asyncHandle.WebRequest.Abort();
                        cancelRequest = false;
                        return null;
                    }
                }
                cancelRequest = false;

                if(response.ResponseStatus == ResponseStatus.TimedOut) {
                    retries++;
                    retry = retries > MaxRetrys ? false : true;
                } else {
                    retry = false;
                }
            } while (retry);

            switch (response.ResponseStatus) {
                case ResponseStatus.Completed:
                    return response.Content;
                case ResponseStatus.Error:
                case ResponseStatus.TimedOut:
                    return null;
            }

            return null;
        }            

        /// <summary>
        /// Helper function to do a DOWNLOAD request on the forwarding URL
        /// Will return the byte[] back from the request.
        /// </summary>
        public byte[] Download(string endpoint) {
            RestRequest request = new RestRequest(endpoint, Method.GET);
            request.RequestFormat = DataFormat.Json;

            AddHeaders(request, headers);

            try {
                return client.DownloadData(request);
            } catch {
                return null;
            }
        }

        /// <summary>
        /// Helper function to do a POST request on the forwarding URL
        /// Will return a SerializableObject from the request.
        /// </summary>
        public Tuple<string, T> Save<T>(string endpoint, T toSave) where T : new() {
            RestRequest request = new RestRequest(endpoint, Method.POST);
            request.RequestFormat = DataFormat.Json;
            request.AddBody(toSave);
            AddHeaders(request, headers);

            IRestResponse<T> response = null;
            bool retry = true;
            int retries = 0;
            do {
                var handle = new AutoResetEvent(false);
                var asyncHandle = client.ExecuteAsync<T>(request, r => {
                    response = r;
                    handle.Set();
                });
                while (!handle.WaitOne(100)) {
                    if (cancelRequest) {
                        asyncHandle.WebRequest.Abort();
                        cancelRequest = false;
                        return Tuple.Create<string, T>("Cancelled", default(T));
                    }
                }
                cancelRequest = false;

                if(response.ResponseStatus == ResponseStatus.TimedOut) {
                    retries++;
                    retry = retries > MaxRetrys ? false : true;
                } else {
                    retry = false;
                }
            } while (retry);
            switch (response.ResponseStatus) {
                case ResponseStatus.Completed:
                    return Tuple.Create<string, T>(response.StatusDescription, response.Data);
                case ResponseStatus.Error:
                    return Tuple.Create<string, T>(response.StatusDescription, default(T));
                case ResponseStatus.TimedOut:
                    return Tuple.Create<string, T>(TimeoutText, default(T));
                default:
                    return Tuple.Create<string, T>(TimeoutText, default(T));
            }
        }

        /// <summary>
        /// Pass a created request object expecting the specified object type and return it shortly.
        /// </summary>
        public Tuple<string, T> Generic<T>(RestRequest request) where T : new() {
            AddHeaders(request, headers);

            IRestResponse<T> response = null;
            bool retry = true;
            int retries = 0;
            do {
                var handle = new AutoResetEvent(false);
                var asyncHandle = client.ExecuteAsync<T>(request, r => {
                    response = r;
                    handle.Set();
                });
                while (!handle.WaitOne(100)) {
                    if (cancelRequest) {
                        asyncHandle.WebRequest.Abort();
                        cancelRequest = false;
                        return Tuple.Create<string, T>("Cancelled", default(T));
                    }
                }
                cancelRequest = false;

                if(response.ResponseStatus == ResponseStatus.TimedOut) {
                    retries++;
                    retry = retries > MaxRetrys ? false : true;
                } else {
                    retry = false;
                }
            } while (retry);

            switch (response.ResponseStatus) {
                case ResponseStatus.Completed:
                    return Tuple.Create<string, T>(response.StatusDescription, response.Data);
                case ResponseStatus.Error:
                    return Tuple.Create<string, T>(response.StatusDescription, default(T));
                case ResponseStatus.TimedOut:
                    return Tuple.Create<string, T>(TimeoutText, default(T));
                default:
                    return Tuple.Create<string, T>(TimeoutText, default(T));
            }
        }

        /// <summary>
        /// Helper function to do a PUT request on the forwarding URL
        /// Will return a SerializableObject from the request.
        /// </summary>
        public Tuple<string, T> Update<T>(string endpoint, T toUpdate) where T : new() {
            RestRequest request = new RestRequest(endpoint, Method.PUT);
            request.RequestFormat = DataFormat.Json;
            request.AddBody(toUpdate);

            AddHeaders(request, headers);

            IRestResponse<T> response = null;
            bool retry = true;
            int retries = 0;
            do {
                var handle = new AutoResetEvent(false);
                var asyncHandle = client.ExecuteAsync<T>(request, r => {
                    response = r;
                    handle.Set();
                });
                while (!handle.WaitOne(100)) {
                    if (cancelRequest) {
                        asyncHandle.WebRequest.Abort();
                        cancelRequest = false;
                        return Tuple.Create<string, T>("Cancelled", default(T));
                    }
                }
                cancelRequest = false;

                if(response.ResponseStatus == ResponseStatus.TimedOut) {
                    retries++;
                    retry = retries > MaxRetrys ? false : true;
                } else {
                    retry = false;
                }
            } while (retry);

            switch (response.ResponseStatus) {
                case ResponseStatus.Completed:
                    return Tuple.Create<string, T>(response.StatusDescription, response.Data);
                case ResponseStatus.Error:
                    return Tuple.Create<string, T>(response.StatusDescription, default(T));
                case ResponseStatus.TimedOut:
                    return Tuple.Create<string, T>(TimeoutText, default(T));
                default:
                    return Tuple.Create<string, T>(TimeoutText, default(T));
            }
        }

        /// <summary>
        /// Helper function to do a DELETE request on the forwarding URL
        /// Will return whether the request completed.
        /// </summary>
        public Tuple<string, bool> Delete(string endpoint) {
            RestRequest request = new RestRequest(endpoint, Method.DELETE);
            request.RequestFormat = DataFormat.Json;

            AddHeaders(request, headers);

            IRestResponse response = null;
            bool retry = true;
            int retries = 0;
            do {
                var handle = new AutoResetEvent(false);
                var asyncHandle = client.ExecuteAsync(request, r => {
                    response = r;
                    handle.Set();
                });

                while (!handle.WaitOne(100)) {
                    if (cancelRequest) {
                        asyncHandle.WebRequest.Abort();
                        cancelRequest = false;
                        return Tuple.Create<string, bool>("Cancelled", false);
                    }
                }
                cancelRequest = false;

                if(response.ResponseStatus == ResponseStatus.TimedOut) {
                    retries++;
                    retry = retries > MaxRetrys ? false : true;
                } else {
                    retry = false;
                }
            } while (retry);

            switch (response.ResponseStatus) {
                case ResponseStatus.Completed:
                    return Tuple.Create<string, bool>(response.StatusDescription, true);
                case ResponseStatus.Error:
                    return Tuple.Create<string, bool>(response.StatusDescription, false);
                case ResponseStatus.TimedOut:
                    return Tuple.Create<string, bool>(TimeoutText, false);
                default:
                    return Tuple.Create<string, bool>(TimeoutText, false);
            }
        }

        protected static void AddHeaders(RestRequest request, Dictionary<HeaderFields, string> headers) {
            if(headers != null && request != null) {
                foreach (var header in headers)
                    switch (header.Key) {
                        case HeaderFields.MAC:
                            request.AddHeader(macAddressHeaderName, header.Value);
                            break;
                        case HeaderFields.SerialNumber:
                            request.AddHeader(serialNumberHeaderName, header.Value);
                            break;
                    }
            }
        }

        /// <summary>
        /// File Downloads are affected by the Chinese Firewall. This function detects a Chinese IP (minus VPN Tunnels)
        /// </summary>
        /// <returns>Returns TRUE if the current country code is China, FALSE if not.</returns>
        public static bool IsCurrentCountryCodeChina() {
            try {
                using (var webClient = new WebClient())
                {
                    string jsonString = webClient.DownloadString(ServiceUrl(@"https://service.example") + "/freegeoip/json/");

                    if (jsonString == string.Empty)
                        return false;

                    FreeGeoIPJSON value = new JavaScriptSerializer().Deserialize<FreeGeoIPJSON>(jsonString);

                    if (value == null)
                        return false;

                    return value.country_code.ToUpper().Equals("CN");
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
