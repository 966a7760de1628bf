/*
 * Serves the web endpoints for firmware updates, updater status, forward only mode and the radio
 * channel, and also holds the region locking commands and the background check for updates. Every
 * handler logs a "WEBREQUEST" line and returns a Response with an HTTP status code and text, or
 * with a 500 and the exception message if anything throws. A firmware update POST validates the
 * body and the connected pods, downloads the updates file, asks UpdateData whether it can program,
 * then updates the UI and starts UpdateSystem on a background worker. The updater status lives in
 * updateStatus and is read and reset under UpdateStatusLock. CheckUpdates keeps a downloaded
 * updates file in UpdatesDotData under UpdateLock, and a timer discards it so that a later check
 * downloads it again.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Timers;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using OmniCommon;
using OmniEngine;
using OmniMessageBox = OmniConfig.OmniMessageBox;
using StringResponse = OmniConfig.StringResponse;

namespace OmniConfig.FormsMediumUI
{
    internal partial class MediumMainForm : MainForm
    {
        #region Request Handlers

        /// <summary>
        /// Builds the GET reply in a fixed order: installed Omni and pod versions are loaded into
        /// UpdateData, the updates file is downloaded and stored as the available data, every
        /// option is selected, and UpdateData's JSON status string is returned. The request
        /// argument is not read.
        /// </summary>
        private Response FirmwareUpdate_Get(HttpListenerRequest request)
        {   //this reponse gives available updates and the currently selected config
            try
            {   //set current version data
                UpdateData.SetOmniVersions(omniAPI.GetOmniData());
                UpdateData.SetPodVersions(omniAPI.GetAllPodData());

                //set available / current version data
                var file = omniAPI.DownloadFile(UpdatesFileName, TelbeRex.rest.FileServerVersion.V1);
                // DownloadFile returns a status string in Item1 and the file bytes in Item2. Any
                // status other than OK_TEXT, null included, is a failure, and Item2 is then left
                // unused.
                if (file.Item1 != OK_TEXT)
                {
                    const string msg = "WEBREQUEST - FirmwareUpdate - Get; InternalServerError, Failed to download update information from server";
                    omniAPI.WriteToFile_IOI_Message(msg);
                    return new Response(new ResponseParent(), (int)System.Net.HttpStatusCode.InternalServerError, "Failed to download update information from server");
                }

                UpdatesDataFile updates;
                // A file that cannot be parsed gets the same log line and reply text as a failed
                // download, so the client cannot tell the two cases apart.
                try { updates = UpdatesDataFile.ConvertFromByteArray(file.Item2); }
                catch
                {
                    const string msg = "WEBREQUEST - FirmwareUpdate - Get; InternalServerError, Failed to download update information from server";
                    omniAPI.WriteToFile_IOI_Message(msg);
                    return new Response(new ResponseParent(), (int)System.Net.HttpStatusCode.InternalServerError, "Failed to download update information from server");
                }
                UpdateData.SetAvailableData(updates);

                //set selected options to all options
                //if the available data is empty then the others will be too, no need to configure
                UpdateData.SetSelection_AllTrue();

                // The same JSON string goes into the log line and into the response body.
                string pushData = UpdateData.GetJSONStatusString();

                string trueMsg = "WEBREQUEST - FirmwareUpdate - Get; OK, " + pushData;
                omniAPI.WriteToFile_IOI_Message(trueMsg);
                return new Response(new StringResponse(pushData), (int)System.Net.HttpStatusCode.OK, OK_TEXT);
            }
            catch (Exception ex)
            {
                string msg = "WEBREQUEST - FirmwareUpdate - Get; InternalServerError, " + ex.Message;
                omniAPI.WriteToFile_IOI_Message(msg);
                return new Response(new ResponseParent(), (int)System.Net.HttpStatusCode.InternalServerError, ex.Message);
            }
        }
        /// <summary>
        /// Handles a POST in this order: read and parse the body, apply the selection, check the
        /// pods, refresh the versions, download the updates file, ask UpdateData if the update is
        /// possible, check that no firmware window is open, then start the update. Success returns
        /// 200 with the text "Updating" as soon as the worker starts. The update itself keeps
        /// running after the reply, so a client learns the result by polling FirmwareUpdateStatus.
        /// </summary>
        private Response FirmwareUpdate_Post(HttpListenerRequest request)
        {   //This sets firmware dot data file entries to what the user says they want, then starts the updater (if possible to update)
            try
            {
                // HttpListenerRequest reports -1 when the request gives no content length, so that
                // case is rejected here along with bodies shorter than 3 bytes.
                if (request.ContentLength64 < 3)
                {
                    const string msg = "WEBREQUEST - FirmwareUpdate - Post; BadRequest, No data provided";
                    omniAPI.WriteToFile_IOI_Message(msg);
                    return new Response(new ResponseParent(), (int)System.Net.HttpStatusCode.BadRequest, "No data provided");
                }

                //data retrieval
                string postData;
                // Disposing the reader also closes the request's input stream. The body is decoded
                // with the encoding the request declares.
                using (var receiveStream = request.InputStream)
                using (var readStream = new System.IO.StreamReader(receiveStream, request.ContentEncoding)) { postData = readStream.ReadToEnd(); }
                // The body may be raw JSON, or JSON wrapped in a StringResponse. Either way it
                // comes out as the inner text.
                string postRequest = ConvertPostRequestToData(postData);

                //data checking - type check
                FirmwareEndpoint_UpdateRequest requestedData;
                // Any exception inside this block becomes a 400 "Invalid data provided", including
                // one thrown by AreThereAnyUpdates. The "no updates" return exits before the
                // catch, so it keeps its own message.
                try
                {
                    //load the request and make sure the data is valid
                    requestedData = new JavaScriptSerializer().Deserialize<FirmwareEndpoint_UpdateRequest>(postRequest);
                    if (!requestedData.AreThereAnyUpdates())
                    {
                        const string msg = "WEBREQUEST - FirmwareUpdate - Post; BadRequest, Request did not include any updates";
                        omniAPI.WriteToFile_IOI_Message(msg);
                        return new Response(new ResponseParent(), (int)System.Net.HttpStatusCode.BadRequest, "Request did not include any updates");
                    }
                    omniAPI.WriteToFile_IOI_Message("WEBREQUEST - FirmwareUpdate - Post; input data: " + requestedData.ToString());
                }
                catch
                {
                    const string msg = "WEBREQUEST - FirmwareUpdate - Post; BadRequest, Invalid data provided";
                    omniAPI.WriteToFile_IOI_Message(msg);
                    return new Response(new ResponseParent(), (int)System.Net.HttpStatusCode.BadRequest, "Invalid data provided");
                }

                //load and set update data
                UpdateData.SetSelection(requestedData);
                // The selection has already been applied at this point. A request rejected by the
                // checks below still leaves UpdateData holding the new selection.
                var podData = omniAPI.GetAllPodData();
                // A pod with an empty ComPort is treated as a wireless pod, and one such pod is
                // enough to stop the request. Only string.Empty matches here; a null ComPort does
                // not.
                foreach (CompletePodData pod in podData)
                    if (pod.ComPort == string.Empty)
                    {
                        const string msg = "WEBREQUEST - FirmwareUpdate - Post; InternalServerError, Cannot update system while pods are connected wirelessly";
                        omniAPI.WriteToFile_IOI_Message(msg);
                        return new Response(new ResponseParent(), (int)System.Net.HttpStatusCode.InternalServerError, "Cannot update system while pods are connected wirelessly");
                    }
                // Zero, one or two pods pass this check; three or more are rejected.
                if (podData.Count > 2)    //make sure there is room to bump pod versions up to a newer version
                {
                    const string msg = "WEBREQUEST - FirmwareUpdate - Post; InternalServerError, Cannot update system while there are more than 2 pods connected";
                    omniAPI.WriteToFile_IOI_Message(msg);
                    return new Response(new ResponseParent(), (int)System.Net.HttpStatusCode.InternalServerError, "Cannot update system while there are more than 2 pods connected");
                }
                // Pod versions are taken from the same podData snapshot that was just checked, so
                // the checks and the stored versions describe the same set of pods.
                UpdateData.SetOmniVersions(omniAPI.GetOmniData());
                UpdateData.SetPodVersions(podData);

                //set available data
                //if this fails, send that error back to user
                var file = omniAPI.DownloadFile(UpdatesFileName, TelbeRex.rest.FileServerVersion.V1);
                if (file.Item1 != OK_TEXT)
                {
                    const string msg = "WEBREQUEST - FirmwareUpdate - Post; InternalServerError, Failed to download update information from server";
                    omniAPI.WriteToFile_IOI_Message(msg);
                    return new Response(new ResponseParent(), (int)System.Net.HttpStatusCode.InternalServerError, "Failed to download update information from server");
                }

                UpdatesDataFile updates;
                try { updates = UpdatesDataFile.ConvertFromByteArray(file.Item2); }
                catch
                {
                    const string msg = "WEBREQUEST - FirmwareUpdate - Post; InternalServerError, Failed to download update information from server";
                    omniAPI.WriteToFile_IOI_Message(msg);
                    return new Response(new ResponseParent(), (int)System.Net.HttpStatusCode.InternalServerError, "Failed to download update information from server");
                }
                UpdateData.SetAvailableData(updates);

                //the user has selected an option, decide if the endpoint can actually perform that update
                bool allowUpdate = UpdateData.CanProgram_WebInterface(str => omniAPI.WriteToFile_IOI_Message(str));
                if (!allowUpdate)
                {
                    const string msg = "WEBREQUEST - FirmwareUpdate - Post; BadRequest, The requested update cannot be performed";
                    omniAPI.WriteToFile_IOI_Message(msg);
                    return new Response(new ResponseParent(), (int)System.Net.HttpStatusCode.BadRequest, "The requested update cannot be performed");
                }

                // These window checks run after both downloads, so a request made while a window
                // is open still downloads the file before it is refused.
                if (FirmwareUpdateForm != null)
                {
                    const string msg = "WEBREQUEST - FirmwareUpdate - Post; InternalServerError, Updating through the web interface is not possible while the manual firmware updates window is open";
                    omniAPI.WriteToFile_IOI_Message(msg);
                    return new Response(new ResponseParent(), (int)System.Net.HttpStatusCode.InternalServerError, "Updating through the web interface is not possible while the manual firmware updates window is open");
                }
                if (AutomaticFirmwareUpdateForm != null)
                {
                    const string msg = "WEBREQUEST - FirmwareUpdate - Post; InternalServerError, Updating through the web interface is not possible while the automatic firmware updates window is open";
                    omniAPI.WriteToFile_IOI_Message(msg);
                    return new Response(new ResponseParent(), (int)System.Net.HttpStatusCode.InternalServerError, "Updating through the web interface is not possible while the automatic firmware updates window is open");
                }

                // Invoke runs StartingUpdate_SetUIElements on the thread that owns the form and
                // waits for it to finish. The UI is therefore set before the status changes and
                // before the worker starts.
                Action invokeAreaStarter = () => StartingUpdate_SetUIElements();
                this.Invoke(invokeAreaStarter);
                // From here on, FirmwareUpdateStatus_Get reports Updating, and
                // FirmwareUpdateStatus_Post will not reset the status.
                ChangeAutomaticUpdateStatus(FirmwareEndpoint_Status.Updating);

                // Only DoWork is attached to this worker, and no reference to it is kept. Nothing
                // in this method waits for UpdateSystem or sees its result.
                var worker = new BackgroundWorker();
                worker.DoWork += UpdateSystem;
                worker.RunWorkerAsync();

                const string trueMsg = "WEBREQUEST - FirmwareUpdate - Post; OK";
                omniAPI.WriteToFile_IOI_Message(trueMsg);
                return new Response(new StringResponse(FirmwareEndpoint_Status.Updating.ToString()), (int)System.Net.HttpStatusCode.OK, OK_TEXT);
            }
            catch (Exception ex)
            {
                string msg = "WEBREQUEST - FirmwareUpdate - Post; InternalServerError, " + ex.Message;
                omniAPI.WriteToFile_IOI_Message(msg);
                return new Response(new ResponseParent(), (int)System.Net.HttpStatusCode.InternalServerError, ex.Message);
            }
        }

        /// <summary>
        /// Copies updateStatus while holding UpdateStatusLock, so the value that is logged and the
        /// value that is returned come from one read. The reply text is the enum member's name,
        /// such as "Idle".
        /// </summary>
        private Response FirmwareUpdateStatus_Get(HttpListenerRequest request)
        {   //this reponse gives updater status (Idle, etc)
            FirmwareEndpoint_Status value;
            try
            {
                lock (UpdateStatusLock)
                    value = updateStatus;
                string stringValue = value.ToString();

                string okMsg = "WEBREQUEST - FirmwareUpdateStatus - Get; OK, " + stringValue;
                omniAPI.WriteToFile_IOI_Message(okMsg);
                return new Response(new StringResponse(stringValue), (int)System.Net.HttpStatusCode.OK, OK_TEXT);
            }
            catch (Exception ex)
            {
                string msg = "WEBREQUEST - FirmwareUpdateStatus - Get; InternalServerError, " + ex.Message;
                omniAPI.WriteToFile_IOI_Message(msg);
                return new Response(new ResponseParent(), (int)System.Net.HttpStatusCode.InternalServerError, ex.Message);
            }
        }
        /// <summary>
        /// Returns the status as it was before this call and resets it only from states other than
        /// Idle and Updating. For example, a POST after an update has ended returns that end
        /// state's name and leaves the status Idle. A POST during Updating returns "Updating" and
        /// changes nothing. The body is not read.
        /// </summary>
        private Response FirmwareUpdateStatus_Post(HttpListenerRequest request)
        {   //Setting this endpoint sets it back to an idle state after an Updating process ends
            FirmwareEndpoint_Status value;
            try
            {
                lock (UpdateStatusLock)
                {
                    value = updateStatus;
                    if (updateStatus != FirmwareEndpoint_Status.Idle && updateStatus != FirmwareEndpoint_Status.Updating)
                        updateStatus = FirmwareEndpoint_Status.Idle;
                }
                string stringValue = value.ToString();

                string okMsg = "WEBREQUEST - FirmwareUpdateStatus - Post; OK, " + stringValue;
                omniAPI.WriteToFile_IOI_Message(okMsg);
                return new Response(new StringResponse(stringValue), (int)System.Net.HttpStatusCode.OK, OK_TEXT);
            }
            catch (Exception ex)
            {
                string msg = "WEBREQUEST - FirmwareUpdateStatus - Post; InternalServerError, " + ex.Message;
                omniAPI.WriteToFile_IOI_Message(msg);
                return new Response(new ResponseParent(), (int)System.Net.HttpStatusCode.InternalServerError, ex.Message);
            }
        }

        /// <summary>
        /// Disconnected and Error both give a 404 with their own message. Any other connection
        /// status returns omniInfo.ForwardOnly as text.
        /// </summary>
        private Response ForwardOnlyMode_Get()
        {
            try
            {
                switch (omniInfo.ConnectionStatus)
                {
                    case OmniConnectionStatus.Disconnected:
                        {
                            const string msg = "WEBREQUEST - ForwardOnlyMode - Get; NotFound, No Omni Connected";
                            omniAPI.WriteToFile_IOI_Message(msg);
                            return new Response(new ResponseParent(), (int)System.Net.HttpStatusCode.NotFound, "No Omni Connected");
                        }
                    case OmniConnectionStatus.Error:
                        {
                            const string msg = "WEBREQUEST - ForwardOnlyMode - Get; NotFound, Omni in error state";
                            omniAPI.WriteToFile_IOI_Message(msg);
                            return new Response(new ResponseParent(), (int)System.Net.HttpStatusCode.NotFound, "Omni in error state");
                        }
                    default:
                        {
                            string okMsg = "WEBREQUEST - ForwardOnlyMode - Get; OK, " + omniInfo.ForwardOnly.ToString();
                            omniAPI.WriteToFile_IOI_Message(okMsg);
                            return new Response(new StringResponse(omniInfo.ForwardOnly.ToString()), (int)System.Net.HttpStatusCode.OK, OK_TEXT);
                        }
                }
            }
            catch (Exception ex)
            {
                string msg = "WEBREQUEST - ForwardOnlyMode - Get; InternalServerError, " + ex.Message;
                omniAPI.WriteToFile_IOI_Message(msg);
                return new Response(new ResponseParent(), (int)System.Net.HttpStatusCode.InternalServerError, ex.Message);
            }
        }
        /// <summary>
        /// Checks the connection before the body, so a disconnected Omni gets a 404 even when no
        /// body was sent.
        /// </summary>
        private Response ForwardOnlyMode_Post(HttpListenerRequest request)
        {
            try
            {
                switch (omniInfo.ConnectionStatus)
                {
                    case OmniConnectionStatus.Disconnected:
                        {
                            const string msg = "WEBREQUEST - ForwardOnlyMode - Post; NotFound, No Omni Connected";
                            omniAPI.WriteToFile_IOI_Message(msg);
                            return new Response(new ResponseParent(), (int)System.Net.HttpStatusCode.NotFound, "No Omni Connected");
                        }
                    case OmniConnectionStatus.Error:
                        {
                            const string msg = "WEBREQUEST - ForwardOnlyMode - Post; NotFound, Omni in error state";
                            omniAPI.WriteToFile_IOI_Message(msg);
                            return new Response(new ResponseParent(), (int)System.Net.HttpStatusCode.NotFound, "Omni in error state");
                        }
                    default:
                        {
                            if (request.ContentLength64 < 3)
                            {
                                const string msg = "WEBREQUEST - ForwadOnlyMode - Post; BadRequest, No forward only mode state provided";
                                omniAPI.WriteToFile_IOI_Message(msg);
                                return new Response(new ResponseParent(), (int)System.Net.HttpStatusCode.BadRequest, "No forward only mode state provided");
                            }

                            string postData;
                            using (var receiveStream = request.InputStream)
                            using (var readStream = new System.IO.StreamReader(receiveStream, request.ContentEncoding)) { postData = readStream.ReadToEnd(); }
                            string postRequest = ConvertPostRequestToData(postData);

                            bool value;
                            // Convert.ToBoolean accepts only "true" or "false", ignoring case and
                            // surrounding whitespace. Anything else, such as "1" or "yes", throws,
                            // which is caught and turned into false. That text therefore turns
                            // forward only mode off and still gets a 200.
                            try { value = Convert.ToBoolean(postRequest); }
                            catch { value = false; }

                            omniAPI.SetForwardOnlyMode(value);

                            // The log records the text as received, while the reply carries the
                            // parsed value. For "yes" the log shows "yes" and the reply shows
                            // "False".
                            string okMsg = "WEBREQUEST - ForwardOnlyMode - Post; OK, " + postRequest;
                            omniAPI.WriteToFile_IOI_Message(okMsg);
                            return new Response(new StringResponse(value.ToString()), (int)System.Net.HttpStatusCode.OK, OK_TEXT);
                        }
                }
            }
            catch (Exception ex)
            {
                string msg = "WEBREQUEST - ForwardOnlyMode - Post; InternalServerError, " + ex.Message;
                omniAPI.WriteToFile_IOI_Message(msg);
                return new Response(new ResponseParent(), (int)System.Net.HttpStatusCode.InternalServerError, ex.Message);
            }
        }

        /// <summary>
        /// GetOmniData is called before the connection status is checked. It runs even when no Omni
        /// is connected, and an exception from it gives a 500 rather than the 404 below.
        /// </summary>
        private Response OmniRadioChannel_Get()
        {
            try
            {
                CompleteOmniData omniData = omniAPI.GetOmniData();

                switch (omniInfo.ConnectionStatus)
                {
                    case OmniConnectionStatus.Disconnected:
                        {
                            const string msg = "WEBREQUEST - OmniRadioChannel - Get; NotFound, No Omni Connected";
                            omniAPI.WriteToFile_IOI_Message(msg);
                            return new Response(new ResponseParent(), (int)System.Net.HttpStatusCode.NotFound, "No Omni Connected");
                        }
                    case OmniConnectionStatus.Error:
                        {
                            const string msg = "WEBREQUEST - OmniRadioChannel - Get; NotFound, Omni in error state";
                            omniAPI.WriteToFile_IOI_Message(msg);
                            return new Response(new ResponseParent(), (int)System.Net.HttpStatusCode.NotFound, "Omni in error state");
                        }
                    default:
                        {
                            string okMsg = "WEBREQUEST - OmniRadioChannel - Get; OK, " + omniData.OmniSelection;
                            omniAPI.WriteToFile_IOI_Message(okMsg);
                            return new Response(new StringResponse(omniData.OmniSelection), (int)System.Net.HttpStatusCode.OK, OK_TEXT);
                        }
                }
            }
            catch (Exception ex)
            {
                string msg = "WEBREQUEST - OmniRadioChannel - Get; InternalServerError, " + ex.Message;
                omniAPI.WriteToFile_IOI_Message(msg);
                return new Response(new ResponseParent(), (int)System.Net.HttpStatusCode.InternalServerError, ex.Message);
            }
        }
        /// <summary>
        /// Follows the same order as ForwardOnlyMode_Post: connection check, body length check,
        /// body read and unwrap, then parse.
        /// </summary>
        private Response OmniRadioChannel_Post(HttpListenerRequest request)
        {
            try
            {
                switch (omniInfo.ConnectionStatus)
                {
                    case OmniConnectionStatus.Disconnected:
                        {
                            const string msg = "WEBREQUEST - OmniRadioChannel - Post; NotFound, No Omni Connected";
                            omniAPI.WriteToFile_IOI_Message(msg);
                            return new Response(new ResponseParent(), (int)System.Net.HttpStatusCode.NotFound, "No Omni Connected");
                        }
                    case OmniConnectionStatus.Error:
                        {
                            const string msg = "WEBREQUEST - OmniRadioChannel - Post; NotFound, Omni in error state";
                            omniAPI.WriteToFile_IOI_Message(msg);
                            return new Response(new ResponseParent(), (int)System.Net.HttpStatusCode.NotFound, "Omni in error state");
                        }
                    default:
                        {
                            if (request.ContentLength64 < 3)
                            {
                                const string msg = "WEBREQUEST - OmniRadioChannel - Post; BadRequest, No radio channel provided";
                                omniAPI.WriteToFile_IOI_Message(msg);
                                return new Response(new ResponseParent(), (int)System.Net.HttpStatusCode.BadRequest, "No radio channel provided");
                            }

                            string postData;
                            using (var receiveStream = request.InputStream)
                            using (var readStream = new System.IO.StreamReader(receiveStream, request.ContentEncoding)) { postData = readStream.ReadToEnd(); }
                            string postRequest = ConvertPostRequestToData(postData);

                            // The parsed channel is clamped into 1..13, and text that fails to
                            // parse falls back to 1. For example, "7" gives 7, "20" gives 13, "0"
                            // and "-5" give 1, and "abc" gives 1. "40000" overflows Int16, so the
                            // exception is caught and the result is 1, not 13.
                            int value;
                            try
                            {
                                value = Convert.ToInt16(postRequest);
                                if (value > 13) value = 13;
                                if (value < 1) value = 1;
                            }
                            catch { value = 1; }

                            // The channel is always applied to RadioNumber_1. The reply returns
                            // the clamped value, while the log shows the raw text.
                            omniAPI.SetOmniSelector(value, RadioNumber.RadioNumber_1);

                            string okMsg = "WEBREQUEST - OmniRadioChannel - Post; OK, " + postRequest;
                            omniAPI.WriteToFile_IOI_Message(okMsg);
                            return new Response(new StringResponse(value.ToString()), (int)System.Net.HttpStatusCode.OK, OK_TEXT);
                        }
                }
            }
            catch (Exception ex)
            {
                string msg = "WEBREQUEST - OmniRadioChannel - Post; InternalServerError, " + ex.Message;
                omniAPI.WriteToFile_IOI_Message(msg);
                return new Response(new ResponseParent(), (int)System.Net.HttpStatusCode.InternalServerError, ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Removes one leading quote and one trailing quote, each checked on its own, and then
        /// tries to read the result as a StringResponse. For example, "\"abc\"" becomes abc. For a
        /// lone quote character the computed length is -1 and Substring throws; that exception is
        /// not caught here and reaches the caller's catch. A null input throws at StartsWith.
        /// </summary>
        private static string ConvertPostRequestToData(string input)
        {
            int start = 0;
            if (input.StartsWith("\"")) start = 1;
            int length = input.Length - start;
            if (input.EndsWith("\"")) length--;
            string output = input.Substring(start, length);

            string result;
            try
            {   //it's an agglomerated string data file and/or it's a magic string value
                // When the stripped text parses as a StringResponse, its Data is returned. When
                // parsing throws, the stripped text itself is returned.
                var temp = new JavaScriptSerializer().Deserialize<StringResponse>(output);
                result = temp.Data;
            }
            catch
            {   //It's just a string.
                result = output;
            }
            return result;
        }

        #region Commands

        /// <summary>
        /// These three DoWork handlers make the region locking calls on a background worker thread,
        /// using whatever argument the worker was started with.
        /// </summary>
        private void RegionLocking_SendDisableMovement(object sender, DoWorkEventArgs e) { omniAPI.RegionLocking_DisableMovement(); }
        private void RegionLocking_SendEnableMovementChallenge1(object sender, DoWorkEventArgs e)
        {
            // The cast unboxes the argument, so the worker must be started with a boxed uint. A
            // boxed int or any other type throws InvalidCastException, and a null argument throws
            // as well.
            uint key = (uint)e.Argument;
            omniAPI.RegionLocking_EnableMovementChallenge1(key);
        }
        private void RegionLocking_SendEnableMovementChallenge2(object sender, DoWorkEventArgs e)
        {
            // A null argument passes the cast and is handed on as null.
            byte[] keyHashed = ((byte[])e.Argument);
            omniAPI.RegionLocking_EnableMovementChallenge2(keyHashed);
        }
        /// <summary>
        /// Each completion handler stores its results and then clears its __WaitingFor_ flag. The
        /// flag is the only signal these handlers give, so the results are always written before
        /// the flag drops.
        /// </summary>
        private void HandleRegionLocking_DisabledMovement_Complete() { __WaitingFor_DisabledMovement = false; }
        private void HandleRegionLocking_EnableMovementChallenge1_Complete(byte[] key_hashed, uint key_random)
        {
            __keyHashed = key_hashed;
            __keyRandom = key_random;
            __WaitingFor_EnableMovementChallenge1 = false;
        }
        private void HandleRegionLocking_EnableMovementChallenge2_Complete(bool success)
        {
            __success = success;
            __WaitingFor_EnableMovementChallenge2 = false;
        }

        #endregion

        /// <summary>
        /// Builds a text key from the wired pods' statuses. For example, with both sides present
        /// and statuses X and Y it returns ";L;X;R;Y", and with only the right side it returns
        /// ";R;Y". A null info and an info with both sides null both give an empty string.
        /// </summary>
        private string CreateCustomWiredPodHash(PodsInfoLimited info)
        {
            if (info == null) return string.Empty;

            var result = string.Empty;
            if (info.Left != null) result += ";L;" + info.Left.Status.ToString();
            if (info.Right != null) result += ";R;" + info.Right.Status.ToString();
            return result;
        }

        #region Updates Related

        /// <summary>
        /// Runs at most one update check at a time from this method. A call made while a check is
        /// running only sets RunUpdateAlgorithmAgain. The completion handler then starts one more
        /// check, so any number of calls during a run lead to a single rerun.
        /// </summary>
        private void CheckUpdates()
        {
            if (UpdatesThread == null)
            {
                // The flag is cleared before the new run starts, so only calls that arrive during
                // this run ask for another one.
                RunUpdateAlgorithmAgain = false;

                UpdatesThread = new BackgroundWorker();
                UpdatesThread.DoWork += UpdatesThread_DoWork;
                UpdatesThread.RunWorkerCompleted += UpdatesThread_RunWorkerCompleted;
                UpdatesThread.RunWorkerAsync();
            }
            else
                RunUpdateAlgorithmAgain = true;
        }
        /// <summary>
        /// The lock is held for the download, the parse and the processing, so the timer cannot
        /// clear UpdatesDotData partway through. Entering with lockTaken makes the finally block
        /// release the lock only if it was actually acquired. The result is always a string: the
        /// download status text on a failed download, an empty string on a parse failure, or
        /// ProcessUpdatesDataFile's output.
        /// </summary>
        private void UpdatesThread_DoWork(object sender, DoWorkEventArgs e)
        {
            bool lockTaken = false;

            try
            {   //don't have this entire function locked, but while interacting with the DotData file make sure it's not being downloaded
                System.Threading.Monitor.Enter(UpdateLock, ref lockTaken);

                if (UpdatesDotData == null)
                {
                    Tuple<string, byte[]> file = omniAPI.DownloadFile(UpdatesFileName, TelbeRex.rest.FileServerVersion.V1);
                    if (file.Item1 != OK_TEXT)
                    {
                        // A status without ';' splits into one element in the completion handler.
                        // That is an odd count, so no message box is shown. For example, "Timeout"
                        // shows nothing.
                        e.Result = file.Item1 ?? string.Empty;
                        return;
                    }

                    try { UpdatesDotData = UpdatesDataFile.ConvertFromByteArray(file.Item2); }
                    catch
                    {
                        e.Result = string.Empty;
                        return;
                    }

                    // The timer starts only after a download has parsed successfully. When it
                    // fires, the cached file is dropped and the next check downloads it again.
                    UpdatesTimer = new System.Timers.Timer(updateTimerDelay);
                    UpdatesTimer.Elapsed += UpdatesTimer_Elapsed;
                    UpdatesTimer.Start();
                }

                // ProcessUpdatesDataFile is given the result of DeepCopy, not the cached
                // UpdatesDotData instance itself.
                e.Result = ProcessUpdatesDataFile(UpdatesDotData.DeepCopy());
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(UpdateLock);
            }
        }
        /// <summary>
        /// Reads the DoWork result as pairs of name and message separated by ';' and shows them in
        /// one message box. It then either starts the queued rerun or refreshes the UI and replays
        /// the Omni and pod info.
        /// </summary>
        private void UpdatesThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A null result here would throw at the Length check. Every path in DoWork sets a
            // string; an exception thrown out of it is treated as an empty result.
            string result = e.Error == null ? (string)e.Result : string.Empty;

            string messages = string.Empty;
            // An empty result shows no message. For example, "A;x;B;y" splits into four elements
            // and gives two paragraphs, while "A;x;B" gives three elements and is ignored.
            if (result.Length != 0)
            {
                string[] updateMessages = result.Split(';');
                //even # of elements
                if (updateMessages.Length % 2 == 0)
                {
                    for (int i = 0; i < updateMessages.Length; i += 2)
                        messages += string.Format("There was a message associated with the \"{0}\":\r\n{1}\r\n\r\n", updateMessages[i], updateMessages[i + 1]);
                    // Cuts the 4 characters of the last paragraph's trailing "\r\n\r\n".
                    messages = messages.Substring(0, messages.Length - 4);
                }
            }
            if (messages != string.Empty) OmniMessageBox.Show(messages, "Updates Message", customFonts, clens, localization, this, MessageBoxButtons.OK);

            // This must be cleared before CheckUpdates is called again. While it is set,
            // CheckUpdates only raises the flag and starts no worker.
            UpdatesThread = null;
            if (RunUpdateAlgorithmAgain) CheckUpdates();
            else
            {
                // Runs only when no rerun is pending, so the UI refresh and the info replay happen
                // once, after the last check.
                UpdateOCUpdateImage();

                ProcessOmniInfoEvent(null, false);
                ProcessPodInfoEvents(null, false);
                // The handlers are detached while ResendOmniInfo and ResendPodInfo run and are
                // attached again afterwards. Events raised during those calls do not reach
                // HandleOmniInfoEvents or HandlePodInfoEvents.
                omniAPI.OmniInfoEvents -= HandleOmniInfoEvents;
                omniAPI.PodInfoEvents -= HandlePodInfoEvents;
                omniAPI.ResendOmniInfo();
                omniAPI.ResendPodInfo();
                omniAPI.OmniInfoEvents += HandleOmniInfoEvents;
                omniAPI.PodInfoEvents += HandlePodInfoEvents;
            }
        }
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so this takes UpdateLock to
        /// avoid clearing the cache while DoWork holds it. Stopping the timer and nulling it
        /// together with UpdatesDotData lets the next check download the file again and start a new
        /// timer.
        /// </summary>
        private void UpdatesTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            bool lockTaken = false;

            try
            {   //while interacting with the DotData file make sure it's not being downloaded
                System.Threading.Monitor.Enter(UpdateLock, ref lockTaken);

                if (UpdatesTimer != null) UpdatesTimer.Stop();
                UpdatesTimer = null;
                UpdatesDotData = null;
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(UpdateLock);
            }
        }

        #endregion
    }
}
