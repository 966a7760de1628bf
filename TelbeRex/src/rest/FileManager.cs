using System;
using RestSharp;
using TelbeRex.models;
using RestSharp.Authenticators;
using System.Collections.Generic;
using System.Threading;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace TelbeRex.rest
{
    public class FileManager : BaseManager
    {
        private const string FILE_BASE_URL = "https://service.example";
        private const string FILE_BASE_URL_CHINA = "http://static-cn.example";
        private const string TEST_FILE_BASE_URL = "http://test.service.example";
        private const string OK_TEXT = "OK";

        private bool TestServer = false;

        public FileManager(bool testServer, Dictionary<HeaderFields, string> h) {
            TestServer = testServer;
            var isCurrentCountryCodeChina = IsCurrentCountryCodeChina();

            client = new RestClient(ServiceUrl(testServer ? TEST_FILE_BASE_URL : (isCurrentCountryCodeChina ? FILE_BASE_URL_CHINA : FILE_BASE_URL)));
            client.Timeout = 10000;
        }

        /// <summary>
        /// Gets the file name if it exists on the server.
        /// </summary>
        /// <returns>The status text (OK_TEXT on success) and the name of the matching file with the highest version, or an empty name on failure.</returns>
        /// <param name="FilePrefix">File prefix.</param>
        public Tuple<string, string> GetFileName(string FilePrefix, FileServerVersion vers) {

            string appEndpoint = "/files/";
            if (TestServer) {
                appEndpoint = "/files/";
            }
            else {
                switch (vers) {
                    default:
                    case FileServerVersion.V1:
                        appEndpoint = "/files/";
                        break;
                    case FileServerVersion.V2:
                        appEndpoint = "/files_v2/";
                        break;
                    case FileServerVersion.V3:
                        appEndpoint = "/files_v3/";
                        break;
                }
            }
            // Get all the files on the server.
            Tuple<string, List<FileStats>> serverFiles = Get<List<FileStats>>(appEndpoint);
            if (serverFiles.Item1 != OK_TEXT)
                return Tuple.Create<string, string>(serverFiles.Item1, string.Empty);

            // Check there is a file that matches the prefix and check how many matches there are.
            var fileList = serverFiles.Item2.FindAll(it => it.name.StartsWith(FilePrefix));
            if (fileList == null || fileList.Count == 0)
                return Tuple.Create<string, string>("File Prefix does not exist on the server", string.Empty);
            else if (fileList.Count == 1)
                return Tuple.Create<string, string>(OK_TEXT, fileList[0].name);

            // More than one, so lets gather all the numbers and return the largest (higher version number)
            List<int> codes = new List<int>();
            foreach (var file in fileList) {

                // Remove the prefix and extension.
                // Example   abcdef1_7.zip => 1_7  or 7.zip => 7
                string number = file.name.Substring(FilePrefix.Length, file.name.Length - 4 - FilePrefix.Length);

                // Expected 5 characters if the file is formatted correctly.
                if (number.Length == 5)
                {
                    // Concat the numbers into a hex representation.
                    codes.Add(Convert.ToInt32(number.Substring(0, 2) + number.Substring(3, 2), 16));
                }
                else
                {
                    string[] segments = number.Split('_');

                    var concat = string.Empty;

                    foreach (var item in segments)
                    {
                        // If the number is alone - pad with a zero.
                        concat += item.Length == 1 ? "0" + item : item;
                    }

                    codes.Add(Convert.ToInt32(concat, 16));
                }
            }


            // Find the highest value number.
            int index = -1, bestCode = int.MinValue;
            for (int i = 0; i < codes.Count; i++) {
                if (index < 0 || codes[i] > bestCode) {
                    bestCode = codes[i];
                    index = i;
                }
            }

            return Tuple.Create<string, string>(OK_TEXT, fileList[index].name);
        }

        public Tuple<string, byte[]> GetFile(string FileName, FileServerVersion vers) {
            try {

                string appEndpoint = "/files/";
                if (TestServer) {
                    appEndpoint = "/files/";
                }
                else
                {
                    switch (vers) {
                        default:
                        case FileServerVersion.V1:
                            appEndpoint = "/files/";
                            break;
                        case FileServerVersion.V2:
                            appEndpoint = "/files_v2/";
                            break;
                        case FileServerVersion.V3:
                            appEndpoint = "/files_v3/";
                            break;
                    }
                }

                // Download the file and return it.
                byte[] byteArray = Download(appEndpoint + FileName);

                if (byteArray == null || byteArray.Length == 0)
                    return Tuple.Create<string, byte[]>("Failed to download file", null);

                return Tuple.Create<string, byte[]>(OK_TEXT, byteArray);
            } catch {
                return Tuple.Create<string, byte[]>("Unknown Error", null);
            }
        }
    }
}
