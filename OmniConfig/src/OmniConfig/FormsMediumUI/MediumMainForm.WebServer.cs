/*
 * Dispatches HttpListener requests from the medium UI form to one handler per endpoint, chosen by
 * the upper-cased URL path and then by HTTP method. Every result is a Response built from a
 * payload, an integer status code and a message. Each handler defined here writes one WEBREQUEST
 * line through omniAPI.WriteToFile_IOI_Message before it returns, and catches any exception as a
 * 500 carrying the exception message. Handlers read the shared form state omniInfo, podInfo and
 * currentUser, and the device-facing ones answer 404 while the connection status is Disconnected
 * or Error. The movement-locking handlers start a BackgroundWorker, raise a __WaitingFor_ flag and
 * poll it for about three seconds, then answer from fields that are filled in when the flag is
 * cleared elsewhere.
 */
using OmniCommon;
using OmniEngine;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Web.Script.Serialization;

namespace OmniConfig.FormsMediumUI
{
    partial class MediumMainForm : MainForm
    {
        #region Internal Methods
        /// <summary>
        /// Single entry point for the web server. It compares the path against a fixed chain of
        /// endpoint names and forwards to the matching handler, passing the request only to
        /// handlers that read a body or query it. A known path with an unsupported method, or an
        /// unknown path, never throws here. Both get a 400 with an empty ResponseParent payload and
        /// a logged reason.
        /// </summary>
        private Response ProcessRequest(HttpListenerRequest request)
        {
            // AbsolutePath excludes the query string and is upper-cased before the comparison, so
            // "/username", "/UserName?x=1" and "/USERNAME" all match. "/username/" with a trailing
            // slash does not match and falls through to "Endpoint does not exist".
            if (request.Url.AbsolutePath.ToUpper() == "/USERNAME")
            {
                if (request.HttpMethod == "GET")
                    return UserName_Get();
                else if (request.HttpMethod == "POST")
                    return UserName_Post(request);
                else
                {
                    // The log line records the rejected method, so a request such as "DELETE
                    // /username" appears as "UserName - DELETE; BadRequest". Every endpoint below
                    // follows this same pattern for unsupported methods.
                    omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - UserName - {0}; BadRequest, HTTP method not implemented", request.HttpMethod));
                    return new Response(new ResponseParent(), (int)HttpStatusCode.BadRequest, "Http method not implemented for this endpoint");
                }
            }
            else if (request.Url.AbsolutePath.ToUpper() == "/USERLIST")
            {
                if (request.HttpMethod == "GET")
                    return UserList_Get();
                else
                {
                    omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - UserList - {0}; BadRequest, HTTP method not implemented", request.HttpMethod));
                    return new Response(new ResponseParent(), (int)HttpStatusCode.BadRequest, "Http method not implemented for this endpoint");
                }
            }
            else if (request.Url.AbsolutePath.ToUpper() == "/USERPASSWORD")
            {
                if (request.HttpMethod == "GET")
                    return UserPassword_Get();
                else
                {
                    omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - UserPassword - {0}; BadRequest, HTTP method not implemented", request.HttpMethod));
                    return new Response(new ResponseParent(), (int)HttpStatusCode.BadRequest, "Http method not implemented for this endpoint");
                }
            }
            else if (request.Url.AbsolutePath.ToUpper() == "/GAMEMODE")
            {
                if (request.HttpMethod == "GET")
                    return GameMode_Get();
                else if (request.HttpMethod == "POST")
                    return GameMode_Post(request);
                else
                {
                    omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - GameMode - {0}; BadRequest, HTTP method not implemented", request.HttpMethod));
                    return new Response(new ResponseParent(), (int)HttpStatusCode.BadRequest, "Http method not implemented for this endpoint");
                }
            }
            else if (request.Url.AbsolutePath.ToUpper() == "/SYSTEMREADY")
            {
                if (request.HttpMethod == "GET")
                    return SystemReady_Get();
                else
                {
                    omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - SystemReady - {0}; BadRequest, HTTP method not implemented", request.HttpMethod));
                    return new Response(new ResponseParent(), (int)HttpStatusCode.BadRequest, "Http method not implemented for this endpoint");
                }
            }
            else if (request.Url.AbsolutePath.ToUpper() == "/VERSION")
            {
                if (request.HttpMethod == "GET")
                    return Version_Get();
                else
                {
                    omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - Version - {0}; BadRequest, HTTP method not implemented", request.HttpMethod));
                    return new Response(new ResponseParent(), (int)HttpStatusCode.BadRequest, "Http method not implemented for this endpoint");
                }
            }
            else if (request.Url.AbsolutePath.ToUpper() == "/SESSIONSTATS")
            {
                if (request.HttpMethod == "GET")
                    return SessionStats_Get();
                else
                {
                    omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - SessionStats - {0}; BadRequest, HTTP method not implemented", request.HttpMethod));
                    return new Response(new ResponseParent(), (int)HttpStatusCode.BadRequest, "Http method not implemented for this endpoint");
                }
            }
            else if (request.Url.AbsolutePath.ToUpper() == "/RESETSESSIONSTATS")
            {
                // This endpoint accepts only POST, because resetting changes state; a GET here
                // gets the 400 below.
                if (request.HttpMethod == "POST")
                    return ResetSessionStats_Post();
                else
                {
                    omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - ResetSessionStats - {0}; BadRequest, HTTP method not implemented", request.HttpMethod));
                    return new Response(new ResponseParent(), (int)HttpStatusCode.BadRequest, "Http method not implemented for this endpoint");
                }
            }
            else if (request.Url.AbsolutePath.ToUpper() == "/SERIALNUMBER")
            {
                if (request.HttpMethod == "GET")
                    return SerialNumber_Get();
                else
                {
                    omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - SerialNumber - {0}; BadRequest, HTTP method not implemented", request.HttpMethod));
                    return new Response(new ResponseParent(), (int)HttpStatusCode.BadRequest, "Http method not implemented for this endpoint");
                }
            }
            else if (request.Url.AbsolutePath.ToUpper() == "/DISABLEMOVEMENT")
            {
                // Disabling movement needs no body, so the request is not passed on.
                if (request.HttpMethod == "POST")
                    return DisableMovement_Post();
                else
                {
                    omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - DisableMovement - {0}; BadRequest, HTTP method not implemented", request.HttpMethod));
                    return new Response(new ResponseParent(), (int)HttpStatusCode.BadRequest, "Http method not implemented for this endpoint");
                }
            }
            else if (request.Url.AbsolutePath.ToUpper() == "/ENABLEMOVEMENT1")
            {
                // Both movement-enable steps read a hex string from the body, so they receive the
                // request.
                if (request.HttpMethod == "POST")
                    return EnableMovement1_Post(request);
                else
                {
                    omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - EnableMovement1 - {0}; BadRequest, HTTP method not implemented", request.HttpMethod));
                    return new Response(new ResponseParent(), (int)HttpStatusCode.BadRequest, "Http method not implemented for this endpoint");
                }
            }
            else if (request.Url.AbsolutePath.ToUpper() == "/ENABLEMOVEMENT2")
            {
                if (request.HttpMethod == "POST")
                    return EnableMovement2_Post(request);
                else
                {
                    omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - EnableMovement2 - {0}; BadRequest, HTTP method not implemented", request.HttpMethod));
                    return new Response(new ResponseParent(), (int)HttpStatusCode.BadRequest, "Http method not implemented for this endpoint");
                }
            }
            else if (request.Url.AbsolutePath.ToUpper() == "/FIRMWAREUPDATE")
            {
                // The firmware endpoints pass the request for both GET and POST, unlike the other
                // GET handlers, which take no arguments.
                if (request.HttpMethod == "GET")
                    return FirmwareUpdate_Get(request);
                else if (request.HttpMethod == "POST")
                    return FirmwareUpdate_Post(request);
                else
                {
                    omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - FirmwareUpdate - {0}; BadRequest, HTTP method not implemented", request.HttpMethod));
                    return new Response(new ResponseParent(), (int)HttpStatusCode.BadRequest, "Http method not implemented for this endpoint");
                }
            }
            else if (request.Url.AbsolutePath.ToUpper() == "/FIRMWAREUPDATESTATUS")
            {
                if (request.HttpMethod == "GET")
                    return FirmwareUpdateStatus_Get(request);
                else if (request.HttpMethod == "POST")
                    return FirmwareUpdateStatus_Post(request);
                else
                {
                    omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - FirmwareUpdateStatus - {0}; BadRequest, HTTP method not implemented", request.HttpMethod));
                    return new Response(new ResponseParent(), (int)HttpStatusCode.BadRequest, "Http method not implemented for this endpoint");
                }
            }
            else if (request.Url.AbsolutePath.ToUpper() == "/FORWARDONLYMODE")
            {
                if (request.HttpMethod == "GET")
                    return ForwardOnlyMode_Get();
                else if (request.HttpMethod == "POST")
                    return ForwardOnlyMode_Post(request);
                else
                {
                    omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - ForwardOnlyMode - {0}; BadRequest, HTTP method not implemented", request.HttpMethod));
                    return new Response(new ResponseParent(), (int)HttpStatusCode.BadRequest, "Http method not implemented for this endpoint");
                }
            }
            else if (request.Url.AbsolutePath.ToUpper() == "/OMNIRADIOCHANNEL")
            {
                if (request.HttpMethod == "GET")
                    return OmniRadioChannel_Get();
                else if (request.HttpMethod == "POST")
                    return OmniRadioChannel_Post(request);
                else
                {
                    omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - OmniRadioChannel - {0}; BadRequest, HTTP method not implemented", request.HttpMethod));
                    return new Response(new ResponseParent(), (int)HttpStatusCode.BadRequest, "Http method not implemented for this endpoint");
                }
            }
            else
            {
                // The raw path, with its original case, and the method go into the log, so typos
                // in client URLs can be traced.
                omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - {0} - {1}; BadRequest, Endpoint does not exist", request.Url.AbsolutePath, request.HttpMethod));
                return new Response(new ResponseParent(), (int)HttpStatusCode.BadRequest, "Endpoint does not exist");
            }
        }

        #region User
        /// <summary>
        /// Returns the name of the profile omniAPI reports as current. The profile is fetched fresh
        /// on each call rather than read from the cached currentUser field.
        /// </summary>
        private Response UserName_Get()
        {
            try
            {
                BasicUserProfile user_current = omniAPI.GetUserData();
                // A null profile means no user is selected. This is reported as 404, so clients
                // can tell it apart from a server failure, which is 500.
                if (user_current is null)
                {
                    omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - UserName - Get; NotFound, No current user"));
                    return new Response(new ResponseParent(), (int)HttpStatusCode.NotFound, "No current user");
                }
                omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - UserName - Get; OK, {0}", user_current.Name));
                // The name is wrapped in a StringResponse payload, and the message slot carries
                // OK_TEXT, as in every successful reply in this file.
                return new Response(new StringResponse(user_current.Name), (int)HttpStatusCode.OK, OK_TEXT);
            }
            catch (Exception ex)
            {
                // Any exception from omniAPI ends here. Its message is both logged and returned as
                // the response message with status 500.
                omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - UserName - Get; InternalServerError, {0}", ex.Message));
                return new Response(new ResponseParent(), (int)HttpStatusCode.InternalServerError, ex.Message);
            }
        }
        /// <summary>
        /// Switches the current user to a name given in the POST body. The name must already exist;
        /// this endpoint never creates a profile. On success the new name is returned, the cached
        /// field is refreshed and the form display is updated.
        /// </summary>
        private Response UserName_Post(HttpListenerRequest request)
        {
            try
            {
                // Bodies shorter than three bytes are rejected before any reading, as having no
                // username.
                if (request.ContentLength64 < 3)
                {
                    omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - UserName - Post; BadRequest, No username provided"));
                    return new Response(new ResponseParent(), (int)HttpStatusCode.BadRequest, "No username provided");
                }
                string body;
                // The body is decoded with the encoding the request declares. The using block
                // disposes the reader once ReadToEnd has consumed the whole stream.
                using (StreamReader reader = new StreamReader(request.InputStream, request.ContentEncoding))
                    body = reader.ReadToEnd();
                // ConvertPostRequestToData turns the raw body text into the single value this
                // endpoint works with. The same helper is used by every POST handler that takes
                // data.
                string username = ConvertPostRequestToData(body);
                // UserNameIsTaken is used as an existence test. A name that is not taken does not
                // match any profile, so it is refused with 400 instead of being selected.
                if (!omniAPI.UserNameIsTaken(username))
                {
                    omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - UserName - Post; BadRequest, Specified user does not exist"));
                    return new Response(new ResponseParent(), (int)HttpStatusCode.BadRequest, "Specified user does not exist");
                }
                // The current user is set in omniAPI first, so that the GetUserData call right
                // after returns the newly selected profile for the currentUser field.
                omniAPI.SetCurrentUser(username);
                currentUser = omniAPI.GetUserData();
                // SetUserInUI runs after currentUser is refreshed, so the form shows the profile
                // just selected rather than the previous one.
                SetUserInUI();
                omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - UserName - Post; OK, {0}", username));
                return new Response(new StringResponse(username), (int)HttpStatusCode.OK, OK_TEXT);
            }
            catch (Exception ex)
            {
                omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - UserName - Post; InternalServerError, {0}", ex.Message));
                return new Response(new ResponseParent(), (int)HttpStatusCode.InternalServerError, ex.Message);
            }
        }
        /// <summary>
        /// Lists the names of all known profiles as a string array payload.
        /// </summary>
        private Response UserList_Get()
        {
            try
            {
                List<string> users = omniAPI.GetUserList();
                // The names are deliberately left out of the log, which records only the outcome.
                omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - UserList - Get; OK, <data not logged>"));
                // With no profiles, the list converts to an empty array and the reply is still
                // 200, not 404.
                return new Response(new StringArrayResponse(users.ToArray()), (int)HttpStatusCode.OK, OK_TEXT);
            }
            catch (Exception ex)
            {
                omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - UserList - Get; InternalServerError, {0}", ex.Message));
                return new Response(new ResponseParent(), (int)HttpStatusCode.InternalServerError, ex.Message);
            }
        }
        /// <summary>
        /// Returns the current user's password, encrypted, but only when that user has an online
        /// profile. A missing user and a local profile both answer 404, each with its own message,
        /// so the client can tell them apart.
        /// </summary>
        private Response UserPassword_Get()
        {
            try
            {
                BasicUserProfile user_current = omniAPI.GetUserData();
                if (user_current is null)
                {
                    omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - UserPassword - Get; NotFound, No current user"));
                    return new Response(new ResponseParent(), (int)HttpStatusCode.NotFound, "No current user");
                }
                // A profile with Online false is treated as local and gets no password reply.
                if (!user_current.Online)
                {
                    omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - UserPassword - Get; NotFound, Current user has a local profile"));
                    return new Response(new ResponseParent(), (int)HttpStatusCode.NotFound, "Current user has a local profile");
                }
                // The plain password is passed to OmniEngine.DPAPI.Encrypt with the MachineKey key
                // type and the form's Entropy and Description values. Only the returned string is
                // sent to the client.
                string encrypedData = OmniEngine.DPAPI.Encrypt(DPAPI.KeyType.MachineKey, user_current.Password, Entropy, Description);
                // Neither the password nor the encrypted result is written to the log.
                omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - UserPassword - Get; OK, <data not logged>"));
                return new Response(new StringResponse(encrypedData), (int)HttpStatusCode.OK, OK_TEXT);
            }
            catch (Exception ex)
            {
                omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - UserPassword - Get; InternalServerError, {0}", ex.Message));
                return new Response(new ResponseParent(), (int)HttpStatusCode.InternalServerError, ex.Message);
            }
        }
        #endregion

        #region Mode
        /// <summary>
        /// Reports the device's current game mode as text, provided the device is usable.
        /// </summary>
        private Response GameMode_Get()
        {
            try
            {
                // Only Disconnected and Error are refused. Every other connection status falls to
                // the default branch and is treated as able to report a mode.
                switch (omniInfo.ConnectionStatus)
                {
                    case OmniConnectionStatus.Disconnected:
                        omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - GameMode - Get; NotFound, No Omni Connected"));
                        return new Response(new ResponseParent(), (int)HttpStatusCode.NotFound, "No Omni Connected");
                    case OmniConnectionStatus.Error:
                        omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - GameMode - Get; NotFound, Omni in error state"));
                        return new Response(new ResponseParent(), (int)HttpStatusCode.NotFound, "Omni in error state");
                    default:
                        omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - GameMode - Get; OK, {0}", omniInfo.GameMode));
                        // The enum value is sent by name, via ToString, so clients receive the
                        // member name rather than its number.
                        return new Response(new StringResponse(omniInfo.GameMode.ToString()), (int)HttpStatusCode.OK, OK_TEXT);
                }
            }
            catch (Exception ex)
            {
                omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - GameMode - Get; InternalServerError, {0}", ex.Message));
                return new Response(new ResponseParent(), (int)HttpStatusCode.InternalServerError, ex.Message);
            }
        }
        /// <summary>
        /// Sets the device's game mode from a mode name in the POST body and replies with the mode
        /// that was actually applied.
        /// </summary>
        private Response GameMode_Post(HttpListenerRequest request)
        {
            try
            {
                // The connection status is checked before the body is read, so a request to a
                // disconnected device is refused even when it carries a valid mode.
                switch (omniInfo.ConnectionStatus)
                {
                    case OmniConnectionStatus.Disconnected:
                        omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - GameMode - Post; NotFound, No Omni Connected"));
                        return new Response(new ResponseParent(), (int)HttpStatusCode.NotFound, "No Omni Connected");
                    case OmniConnectionStatus.Error:
                        omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - GameMode - Post; NotFound, Omni in error state"));
                        return new Response(new ResponseParent(), (int)HttpStatusCode.NotFound, "Omni in error state");
                    default:
                        // Bodies shorter than three bytes count as no mode provided.
                        if (request.ContentLength64 < 3)
                        {
                            omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - GameMode - Post; BadRequest, No game mode provided"));
                            return new Response(new ResponseParent(), (int)HttpStatusCode.BadRequest, "No game mode provided");
                        }
                        string body;
                        using (StreamReader reader = new StreamReader(request.InputStream, request.ContentEncoding))
                            body = reader.ReadToEnd();
                        string mode = ConvertPostRequestToData(body);
                        OmniModeList modeNow;
                        try
                        {
                            // Parsing ignores case, so "gamepad" or "GAMEPAD" both become
                            // OmniModeList.Gamepad.
                            modeNow = (OmniModeList)Enum.Parse(typeof(OmniModeList), mode, true);
                        }
                        catch
                        {
                            // Any text that fails to parse does not produce an error. It falls
                            // back to Gamepad, and the request still succeeds with that mode
                            // applied.
                            modeNow = OmniModeList.Gamepad;
                        }
                        // ChangeMode is called for every parsed or fallback value. Posting the
                        // current mode again still issues the call.
                        omniAPI.ChangeMode(modeNow);
                        // The log keeps the raw text the client sent, while the reply carries
                        // modeNow. An unparseable input such as "xyz" is therefore logged as "xyz"
                        // but answered with "Gamepad".
                        omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - GameMode - Post; OK, {0}", mode));
                        return new Response(new StringResponse(modeNow.ToString()), (int)HttpStatusCode.OK, OK_TEXT);
                }
            }
            catch (Exception ex)
            {
                omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - GameMode - Post; InternalServerError, {0}", ex.Message));
                return new Response(new ResponseParent(), (int)HttpStatusCode.InternalServerError, ex.Message);
            }
        }
        #endregion

        #region System Information
        /// <summary>
        /// Summarises whether the system is ready as a single status string. Device and pod
        /// problems are reported with 200 and a descriptive message, not an error code. Checks run
        /// in a fixed order, and the first failing one decides the reply. If all of them pass, the
        /// reply is taken from the secure-authentication status.
        /// </summary>
        private Response SystemReady_Get()
        {
            try
            {
                switch (omniInfo.ConnectionStatus)
                {
                    // Unlike the other device endpoints, a disconnected device here is a normal
                    // readiness answer with 200.
                    case OmniConnectionStatus.Disconnected:
                        omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - SystemReady - Get; OK, No omni connected"));
                        return new Response(new StringResponse("No omni connected"), (int)HttpStatusCode.OK, OK_TEXT);
                    case OmniConnectionStatus.Error:
                        // The error detail follows a semicolon, so a client can split the reply on
                        // ";" to separate the fixed text from omniInfo.Error.
                        omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - SystemReady - Get; OK, Omni in error state;{0}", omniInfo.Error));
                        return new Response(new StringResponse(String.Format("Omni in error state;{0}", omniInfo.Error)), (int)HttpStatusCode.OK, OK_TEXT);
                    default:
                        // Each foot's pod status is reduced to a count: 0 for none or unknown, 1
                        // for a single wireless pod, and 2 standing for more than one.
                        int podCountLeft = 0;
                        int podCountRight = 0;
                        // A null podInfo or a null foot entry counts as no pod, so the switch
                        // never dereferences null.
                        if (podInfo is null) podCountLeft = 0;
                        else if (podInfo.Left is null) podCountLeft = 0;
                        else switch (podInfo.Left.Status)
                            {
                                // Any status other than the two wireless values, such as a wired
                                // or disconnected one, counts as 0 and is reported below as no
                                // pod.
                                case PodStatus.Wireless_SinglePod: podCountLeft = 1; break;
                                case PodStatus.Wireless_MultiplePods: podCountLeft = 2; break;
                                default: podCountLeft = 0; break;
                            }
                        if (podInfo is null) podCountRight = 0;
                        else if (podInfo.Right is null) podCountRight = 0;
                        else switch (podInfo.Right.Status)
                            {
                                case PodStatus.Wireless_SinglePod: podCountRight = 1; break;
                                case PodStatus.Wireless_MultiplePods: podCountRight = 2; break;
                                default: podCountRight = 0; break;
                            }
                        // The checks go from most to least severe: both missing, then left
                        // missing, right missing, left surplus, right surplus. With counts left 0
                        // and right 0, only "No pods connected" is reported, not the two per-foot
                        // messages.
                        if (podCountLeft == 0 && podCountRight == 0)
                        {
                            omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - SystemReady - Get; OK, No pods connected"));
                            return new Response(new StringResponse("No pods connected"), (int)HttpStatusCode.OK, OK_TEXT);
                        }
                        if (podCountLeft == 0)
                        {
                            omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - SystemReady - Get; OK, No left foot pod connected"));
                            return new Response(new StringResponse("No left foot pod connected"), (int)HttpStatusCode.OK, OK_TEXT);
                        }
                        if (podCountRight == 0)
                        {
                            omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - SystemReady - Get; OK, No right foot pod connected"));
                            return new Response(new StringResponse("No right foot pod connected"), (int)HttpStatusCode.OK, OK_TEXT);
                        }
                        // Example: left Wireless_SinglePod and right Wireless_MultiplePods give
                        // counts 1 and 2. Both zero checks pass, this check passes, and the
                        // right-surplus check below returns "Too many right foot pods connected".
                        if (podCountLeft > 1)
                        {
                            omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - SystemReady - Get; OK, Too many left foot pods connected"));
                            return new Response(new StringResponse("Too many left foot pods connected"), (int)HttpStatusCode.OK, OK_TEXT);
                        }
                        if (podCountRight > 1)
                        {
                            omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - SystemReady - Get; OK, Too many right foot pods connected"));
                            return new Response(new StringResponse("Too many right foot pods connected"), (int)HttpStatusCode.OK, OK_TEXT);
                        }
                        // Reaching this line requires both counts to be exactly 1, which only
                        // happens when podInfo, Left and Right are non-null. A battery with
                        // BatteryKnown false is skipped. A known value of 0.15 reports low, while
                        // exactly 0.2 passes.
                        if (podInfo.Left.BatteryKnown && podInfo.Left.BatteryPercent < 0.2)
                        {
                            omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - SystemReady - Get; OK, Left foot pod battery low"));
                            return new Response(new StringResponse("Left foot pod battery low"), (int)HttpStatusCode.OK, OK_TEXT);
                        }
                        if (podInfo.Right.BatteryKnown && podInfo.Right.BatteryPercent < 0.2)
                        {
                            omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - SystemReady - Get; OK, Right foot pod battery low"));
                            return new Response(new StringResponse("Right foot pod battery low"), (int)HttpStatusCode.OK, OK_TEXT);
                        }
                        // The user check comes after all hardware checks, so a missing user is
                        // reported only once the pods are in order.
                        if (omniAPI.GetUserData() is null)
                        {
                            omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - SystemReady - Get; OK, No user selected"));
                            return new Response(new StringResponse("No user selected"), (int)HttpStatusCode.OK, OK_TEXT);
                        }
                        // When everything above passes, the reply is one of three fixed
                        // server-response strings, chosen by the secure-authentication status.
                        switch (omniInfo.SAPStatus)
                        {
                            case SecureAuthenticationProtocolStatus.Unsecure:
                                omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - SystemReady - Get; OK, {0}", SERVERRESPONSE_UNSECURE));
                                return new Response(new StringResponse(SERVERRESPONSE_UNSECURE), (int)HttpStatusCode.OK, OK_TEXT);
                            case SecureAuthenticationProtocolStatus.Secure_DisabledMovement:
                                omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - SystemReady - Get; OK, {0}", SERVERRESPONSE_SECURE_DISABLED));
                                return new Response(new StringResponse(SERVERRESPONSE_SECURE_DISABLED), (int)HttpStatusCode.OK, OK_TEXT);
                            case SecureAuthenticationProtocolStatus.Secure_EnabledMovement:
                                omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - SystemReady - Get; OK, {0}", SERVERRESPONSE_SECURE_ENABLED));
                                return new Response(new StringResponse(SERVERRESPONSE_SECURE_ENABLED), (int)HttpStatusCode.OK, OK_TEXT);
                            default:
                                // An unrecognised status throws. The catch below turns this into a
                                // 500 with the message "Unknown Error".
                                throw new Exception("Unknown Error");
                        }
                }
            }
            catch (Exception ex)
            {
                omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - SystemReady - Get; InternalServerError, {0}", ex.Message));
                return new Response(new ResponseParent(), (int)HttpStatusCode.InternalServerError, ex.Message);
            }
        }
        /// <summary>
        /// Replies with the fixed label "Omni Connect;" followed by the application's product
        /// version, in the same form that is logged.
        /// </summary>
        private Response Version_Get()
        {
            try
            {
                omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - Version - Get; OK, {0}", String.Format("Omni Connect; {0}", Application.ProductVersion)));
                return new Response(new StringResponse(String.Format("Omni Connect; {0}", Application.ProductVersion)), (int)HttpStatusCode.OK, OK_TEXT);
            }
            catch (Exception ex)
            {
                omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - Version - Get; InternalServerError, {0}", ex.Message));
                return new Response(new ResponseParent(), (int)HttpStatusCode.InternalServerError, ex.Message);
            }
        }
        /// <summary>
        /// Returns the current user's step count, distance in miles and a calorie value as one JSON
        /// string. The calorie value comes from GetCaloriesPerPound applied to the step count.
        /// </summary>
        private Response SessionStats_Get()
        {
            try
            {
                BasicUserProfile user_current = omniAPI.GetUserData();
                if (user_current is null)
                {
                    omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - SessionStats - Get; NotFound, No current user"));
                    return new Response(new ResponseParent(), (int)HttpStatusCode.NotFound, "No current user");
                }
                // All three values come from the profile fetched on this call. The calorie figure
                // is derived only from Steps, not from distance.
                SessionStatData userData = new SessionStatData(user_current.Steps, user_current.DistanceMiles, BasicUserProfile.GetCaloriesPerPound(user_current.Steps));
                // JavaScriptSerializer writes the public properties of SessionStatData as a JSON
                // object.
                string ResponseData = new JavaScriptSerializer().Serialize(userData);
                omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - SessionStats - Get; OK, {0}", ResponseData));
                // The JSON is sent as the text of a StringResponse, so a client must parse it a
                // second time after unwrapping the outer response.
                return new Response(new StringResponse(ResponseData), (int)HttpStatusCode.OK, OK_TEXT);
            }
            catch (Exception ex)
            {
                omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - SessionStats - Get; InternalServerError, {0}", ex.Message));
                return new Response(new ResponseParent(), (int)HttpStatusCode.InternalServerError, ex.Message);
            }
        }
        /// <summary>
        /// Resets tracking through omniAPI and then returns the same JSON statistics shape as
        /// SessionStats. A missing user gets 404 and nothing is reset.
        /// </summary>
        private Response ResetSessionStats_Post()
        {
            try
            {
                BasicUserProfile user_current = omniAPI.GetUserData();
                if (user_current is null)
                {
                    omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - ResetSessionStats - Post; NotFound, No current user"));
                    return new Response(new ResponseParent(), (int)HttpStatusCode.NotFound, "No current user");
                }
                // ResetTrackingData runs after the user check and before the statistics are built.
                // The reply is read from user_current, the profile object fetched before the
                // reset.
                omniAPI.ResetTrackingData();
                SessionStatData userData = new SessionStatData(user_current.Steps, user_current.DistanceMiles, BasicUserProfile.GetCaloriesPerPound(user_current.Steps));
                string ResponseData = new JavaScriptSerializer().Serialize(userData);
                omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - ResetSessionStats - Post; OK, {0}", ResponseData));
                return new Response(new StringResponse(ResponseData), (int)HttpStatusCode.OK, OK_TEXT);
            }
            catch (Exception ex)
            {
                omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - ResetSessionStats - Post; InternalServerError, {0}", ex.Message));
                return new Response(new ResponseParent(), (int)HttpStatusCode.InternalServerError, ex.Message);
            }
        }
        /// <summary>
        /// Reports the connected device's serial number as text, refused with 404 while the device
        /// is disconnected or in error.
        /// </summary>
        private Response SerialNumber_Get()
        {
            try
            {
                switch (omniInfo.ConnectionStatus)
                {
                    case OmniConnectionStatus.Disconnected:
                        omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - SerialNumber - Get; NotFound, No Omni Connected"));
                        return new Response(new ResponseParent(), (int)HttpStatusCode.NotFound, "No Omni Connected");
                    case OmniConnectionStatus.Error:
                        omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - SerialNumber - Get; NotFound, Omni in error state"));
                        return new Response(new ResponseParent(), (int)HttpStatusCode.NotFound, "Omni in error state");
                    default:
                        omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - SerialNumber - Get; OK, {0}", omniInfo.SerialNumber));
                        // The serial number is converted to text with ToString, so the client
                        // always receives a string payload whatever its stored type.
                        return new Response(new StringResponse(omniInfo.SerialNumber.ToString()), (int)HttpStatusCode.OK, OK_TEXT);
                }
            }
            catch (Exception ex)
            {
                omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - SerialNumber - Get; InternalServerError, {0}", ex.Message));
                return new Response(new ResponseParent(), (int)HttpStatusCode.InternalServerError, ex.Message);
            }
        }
        #endregion

        #region Region Locking
        /// <summary>
        /// Asks the device to disable movement and blocks the request thread until the device
        /// acknowledges or about three seconds pass. The reply is a plain OK or a 408 timeout with
        /// an empty payload.
        /// </summary>
        private Response DisableMovement_Post()
        {
            try
            {
                switch (omniInfo.ConnectionStatus)
                {
                    case OmniConnectionStatus.Disconnected:
                        omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - DisableMovement - Post; NotFound, No Omni Connected"));
                        return new Response(new ResponseParent(), (int)HttpStatusCode.NotFound, "No Omni Connected");
                    case OmniConnectionStatus.Error:
                        omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - DisableMovement - Post; NotFound, Omni in error state"));
                        return new Response(new ResponseParent(), (int)HttpStatusCode.NotFound, "Omni in error state");
                    default:
                        // The command is sent on a BackgroundWorker thread, so the request thread
                        // stays free to poll the wait flag.
                        BackgroundWorker bw = new BackgroundWorker();
                        bw.DoWork += RegionLocking_SendDisableMovement;
                        bw.RunWorkerAsync();
                        // The flag is set to true just after the worker starts. It stays true
                        // until it is cleared elsewhere when the device answers.
                        __WaitingFor_DisabledMovement = true;
                        // Up to 30 sleeps of 100 ms each, about 3 seconds in total. The loop exits
                        // early as soon as the flag reads false.
                        for (int i = 0; i < 30 && __WaitingFor_DisabledMovement; i++)
                            System.Threading.Thread.Sleep(100);
                        // A flag still true after the loop means the device did not answer in
                        // time, so the reply is 408.
                        if (__WaitingFor_DisabledMovement)
                        {
                            // The flag is lowered on timeout, so no waiting state is left behind
                            // after this request ends.
                            __WaitingFor_DisabledMovement = false;
                            omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - DisableMovement - Post; RequestTimeout, Timed out waiting for Omni response"));
                            return new Response(new ResponseParent(), (int)HttpStatusCode.RequestTimeout, "Timed out waiting for Omni response");
                        }
                        else
                        {
                            omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - DisableMovement - Post; OK"));
                            // No data comes back from disabling movement, so the success payload
                            // is an empty ResponseParent.
                            return new Response(new ResponseParent(), (int)HttpStatusCode.OK, OK_TEXT);
                        }
                }
            }
            catch (Exception ex)
            {
                omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - DisableMovement - Post; InternalServerError, {0}", ex.Message));
                return new Response(new ResponseParent(), (int)HttpStatusCode.InternalServerError, ex.Message);
            }
        }
        /// <summary>
        /// First step of enabling movement. It takes a hex number from the body, sends it to the
        /// device as a uint, waits up to about three seconds, and returns the device's hashed and
        /// random key values as JSON.
        /// </summary>
        private Response EnableMovement1_Post(HttpListenerRequest request)
        {
            try
            {
                // Bodies shorter than three bytes are refused before parsing.
                if (request.ContentLength64 < 3)
                {
                    omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - EnableMovement1 - Post; BadRequest, No data provided"));
                    return new Response(new ResponseParent(), (int)HttpStatusCode.BadRequest, "No data provided");
                }
                string body;
                using (StreamReader reader = new StreamReader(request.InputStream, request.ContentEncoding))
                    body = reader.ReadToEnd();
                string data = ConvertPostRequestToData(body);
                uint key;
                try
                {
                    // The data is parsed as base-16, so "1A2B" becomes 6699. Text that is not hex,
                    // or too large for 32 bits, throws and becomes the 400 below.
                    key = Convert.ToUInt32(data, 16);
                }
                catch
                {
                    omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - EnableMovement1 - Post; BadRequest, Invalid data provided"));
                    return new Response(new ResponseParent(), (int)HttpStatusCode.BadRequest, "Invalid data provided");
                }
                // Input is validated before the connection status, so malformed data gets 400 even
                // when no device is connected.
                switch (omniInfo.ConnectionStatus)
                {
                    case OmniConnectionStatus.Disconnected:
                        omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - EnableMovement1 - Post; NotFound, No Omni Connected"));
                        return new Response(new ResponseParent(), (int)HttpStatusCode.NotFound, "No Omni Connected");
                    case OmniConnectionStatus.Error:
                        omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - EnableMovement1 - Post; NotFound, Omni in error state"));
                        return new Response(new ResponseParent(), (int)HttpStatusCode.NotFound, "Omni in error state");
                    default:
                        BackgroundWorker bw = new BackgroundWorker();
                        bw.DoWork += RegionLocking_SendEnableMovementChallenge1;
                        // The parsed key goes to the worker as its argument and reaches the DoWork
                        // handler through its event arguments.
                        bw.RunWorkerAsync(key);
                        __WaitingFor_EnableMovementChallenge1 = true;
                        // The same wait as DisableMovement: 30 polls of 100 ms, ended early once
                        // the flag is cleared elsewhere.
                        for (int i = 0; i < 30 && __WaitingFor_EnableMovementChallenge1; i++)
                            System.Threading.Thread.Sleep(100);
                        if (__WaitingFor_EnableMovementChallenge1)
                        {
                            __WaitingFor_EnableMovementChallenge1 = false;
                            omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - EnableMovement1 - Post; RequestTimeout, Timed out waiting for Omni response"));
                            return new Response(new ResponseParent(), (int)HttpStatusCode.RequestTimeout, "Timed out waiting for Omni response");
                        }
                        else
                        {
                            // The reply is built from the shared fields __keyHashed and
                            // __keyRandom. Their values at the moment the wait ends are what the
                            // client receives.
                            Challenge1Response resp = new Challenge1Response(__keyHashed, __keyRandom);
                            string ResponseData = new JavaScriptSerializer().Serialize(resp);
                            // The key material is kept out of the log; only the outcome is
                            // recorded.
                            omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - EnableMovement1 - Post; OK, <data not logged>"));
                            return new Response(new StringResponse(ResponseData), (int)HttpStatusCode.OK, OK_TEXT);
                        }
                }
            }
            catch (Exception ex)
            {
                omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - EnableMovement1 - Post; InternalServerError, {0}", ex.Message));
                return new Response(new ResponseParent(), (int)HttpStatusCode.InternalServerError, ex.Message);
            }
        }
        /// <summary>
        /// Second step of enabling movement. It takes a hex byte string from the body, sends it to
        /// the device as a byte array, and after the usual wait replies with "true" or "false" from
        /// __success.
        /// </summary>
        private Response EnableMovement2_Post(HttpListenerRequest request)
        {
            try
            {
                if (request.ContentLength64 < 3)
                {
                    omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - EnableMovement2 - Post; BadRequest, No data provided"));
                    return new Response(new ResponseParent(), (int)HttpStatusCode.BadRequest, "No data provided");
                }
                string body;
                using (StreamReader reader = new StreamReader(request.InputStream, request.ContentEncoding))
                    body = reader.ReadToEnd();
                string data = ConvertPostRequestToData(body);
                // The key starts empty. An empty data string leaves the loop below unrun, so an
                // empty array is sent to the device rather than being rejected.
                byte[] key = new byte[0];
                try
                {
                    List<byte> bytes = new List<byte>();
                    // Each pair of hex digits becomes one byte, so "0AFF" gives [10, 255]. With an
                    // odd length such as "ABC", Substring(2, 2) runs past the end and throws,
                    // which is reported as invalid data.
                    for (int i = 0; i < data.Length; i += 2)
                        bytes.Add(Convert.ToByte(data.Substring(i, 2), 16));
                    key = bytes.ToArray();
                }
                catch
                {
                    omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - EnableMovement2 - Post; BadRequest, Invalid data provided"));
                    return new Response(new ResponseParent(), (int)HttpStatusCode.BadRequest, "Invalid data provided");
                }
                switch (omniInfo.ConnectionStatus)
                {
                    case OmniConnectionStatus.Disconnected:
                        omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - EnableMovement2 - Post; NotFound, No Omni Connected"));
                        return new Response(new ResponseParent(), (int)HttpStatusCode.NotFound, "No Omni Connected");
                    case OmniConnectionStatus.Error:
                        omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - EnableMovement2 - Post; NotFound, Omni in error state"));
                        return new Response(new ResponseParent(), (int)HttpStatusCode.NotFound, "Omni in error state");
                    default:
                        BackgroundWorker bw = new BackgroundWorker();
                        bw.DoWork += RegionLocking_SendEnableMovementChallenge2;
                        // The byte array is passed as the worker argument, in the same way the
                        // uint key is passed in the first step.
                        bw.RunWorkerAsync(key);
                        __WaitingFor_EnableMovementChallenge2 = true;
                        // Thirty 100 ms polls, about three seconds, ended early once the flag is
                        // cleared elsewhere.
                        for (int i = 0; i < 30 && __WaitingFor_EnableMovementChallenge2; i++)
                            System.Threading.Thread.Sleep(100);
                        if (__WaitingFor_EnableMovementChallenge2)
                        {
                            __WaitingFor_EnableMovementChallenge2 = false;
                            omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - EnableMovement2 - Post; RequestTimeout, Timed out waiting for Omni response"));
                            return new Response(new ResponseParent(), (int)HttpStatusCode.RequestTimeout, "Timed out waiting for Omni response");
                        }
                        else
                        {
                            // The bool is lower-cased, so clients receive "true" or "false",
                            // matching JSON literals, rather than .NET's "True" or "False".
                            omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - EnableMovement2 - Post; OK, {0}", __success.ToString().ToLower()));
                            return new Response(new StringResponse(__success.ToString().ToLower()), (int)HttpStatusCode.OK, OK_TEXT);
                        }
                }
            }
            catch (Exception ex)
            {
                // Exceptions raised by the worker thread do not reach this catch, which handles
                // only failures on the request thread, such as reading the body.
                omniAPI.WriteToFile_IOI_Message(String.Format("WEBREQUEST - EnableMovement2 - Post; InternalServerError, {0}", ex.Message));
                return new Response(new ResponseParent(), (int)HttpStatusCode.InternalServerError, ex.Message);
            }
        }
        #endregion
        #endregion
    }
}
