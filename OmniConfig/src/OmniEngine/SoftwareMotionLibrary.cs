/*
 * Emulates gamepad or keyboard input from Omni motion data by writing messages to a HID device
 * that the constructor opens. Start stores the mode, and for Gamepad or Keyboard only it starts a
 * 10 ms timer and subscribes to OmniAPI.MotionDataEvents; other modes set up nothing. Each motion
 * event scales the X and Y axis bytes around centre 127 and stores a fresh message; in Keyboard
 * mode a hysteresis state machine picks the key. Each timer tick resends the latest stored
 * message. Stop unsubscribes, sends one zeroed message and drops the timer, SetMode restarts
 * through Stop and Start, and lock(this) guards the shared state.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Timers;

using OmniCommon;
using OmniCommon.Messages;
using OmniHid;

namespace OmniEngine
{
    class SoftwareMotionLibrary
    {
        #region Constants
        private const int WriteTimerInterval = 10;
        /// <summary>
        /// Axis bytes centre on 127. Entering a direction needs 38 units of travel (89 or 165), but
        /// returning to NotMoving needs a move back within 26 (101 or 153), so values near a
        /// threshold do not flicker between keys.
        /// </summary>
        private const byte KeyboardThreshold_NotMoving_to_Forward = 89;
        private const byte KeyboardThreshold_Forward_to_NotMoving = 101;
        private const byte KeyboardThreshold_NotMoving_to_Backward = 165;
        private const byte KeyboardThreshold_Backward_to_NotMoving = 153;
        private const byte KeyboardThreshold_NotMoving_to_StrafeLeft = 89;
        private const byte KeyboardThreshold_StrafeLeft_to_NotMoving = 101;
        private const byte KeyboardThreshold_NotMoving_to_StrafeRight = 165;
        private const byte KeyboardThreshold_StrafeRight_to_NotMoving = 153;
        #endregion

        #region Members
        /// <summary>
        /// Null while stopped or after Start in a mode without HID output; the event handler, the
        /// timer callback and Stop all treat a null timer as not running.
        /// </summary>
        private System.Timers.Timer WriteTimer = null;
        private HIDComm softwareDriver = null;
        /// <summary>
        /// The timer sends whatever message is stored here at each tick, so the device keeps
        /// receiving the last state between motion events.
        /// </summary>
        private HIDMessage hidMessage;
        private KeyboardModeState KeyboardMode = KeyboardModeState.NotMoving;
        private OmniModeList currentMode = OmniModeList.AbsoluteMotionMode;
        private float multiplicativeFactor = 1.0f;

        private OmniAPI omniAPI;
        #endregion

        /// <summary>
        /// Throws if Init fails, so every constructed instance holds an initialised driver.
        /// </summary>
        internal SoftwareMotionLibrary(OmniAPI api)
        {
            omniAPI = api;

            softwareDriver = new HIDComm(10731, "hid#hidclass", 1);
            if (!softwareDriver.Init())
                throw new Exception("Failed to open software driver");
        }

        /// <summary>
        /// A factor of zero or less, including the default -1, keeps the current factor. Absolute,
        /// relative and static modes record the mode and return without a timer or subscription.
        /// </summary>
        internal void Start(OmniModeList mode, float factor = -1.0f)
        {
            lock (this)
            {
                currentMode = mode;
                if (factor > 0.0f)
                    multiplicativeFactor = factor;

                switch (mode)
                {
                    case OmniModeList.AbsoluteMotionMode:
                    case OmniModeList.RelativeMotionMode:
                    case OmniModeList.StaticMode:
                        return;

                    case OmniModeList.Gamepad:
                        break;
                    case OmniModeList.Keyboard:
                        break;
                }

                KeyboardMode = KeyboardModeState.NotMoving;

                WriteTimer = new System.Timers.Timer(WriteTimerInterval);
                WriteTimer.Elapsed += WriteTimer_Elapsed;
                WriteTimer.Start();

                omniAPI.MotionDataEvents += omniAPI_MotionDataEvents;
            }
        }

        /// <summary>
        /// Only builds the next message and leaves sending to the timer; events without
        /// EnableGamePadData, or events that arrive while stopped, are ignored.
        /// </summary>
        private void omniAPI_MotionDataEvents(OmniMotionData MotionData)
        {
            if (MotionData.EnableGamePadData)
            {
                lock (this)
                {
                    if (WriteTimer != null)
                    {
                        var dataX = ApplyMultiplicativeFactor(MotionData.GamePad_X);
                        var dataY = ApplyMultiplicativeFactor(MotionData.GamePad_Y);

                        switch (currentMode)
                        {
                            case OmniModeList.Gamepad:
                                hidMessage = HIDMessage.GetGamePadMessage(dataX, dataY);
                                break;

                            case OmniModeList.Keyboard:
                                // Strafe states are entered or left only while Y is exactly 127;
                                // otherwise Y alone decides. For example, in Forward a Y of 95
                                // stays Forward (below 101) while a Y of 101 returns to NotMoving.
                                switch (KeyboardMode)
                                {
                                    case KeyboardModeState.NotMoving:
                                        if (dataY == 127)
                                        {
                                            if (dataX >= KeyboardThreshold_NotMoving_to_StrafeRight)    // strafe right
                                                KeyboardMode = KeyboardModeState.StrafeRight;
                                            else if (dataX <= KeyboardThreshold_NotMoving_to_StrafeLeft)    // strafe left
                                                KeyboardMode = KeyboardModeState.StrafeLeft;
                                        }
                                        else
                                        {
                                            if (dataY >= KeyboardThreshold_NotMoving_to_Backward)    // backward
                                                KeyboardMode = KeyboardModeState.Backward;
                                            else if (dataY <= KeyboardThreshold_NotMoving_to_Forward)    // forward
                                                KeyboardMode = KeyboardModeState.Forward;
                                        }
                                        break;
                                    case KeyboardModeState.Forward:
                                        // With Y centred, an X from 90 to 164 other than exactly
                                        // 127 keeps Forward; only an X of exactly 127 clears it.
                                        if (dataY == 127)
                                        {
                                            if (dataX >= KeyboardThreshold_NotMoving_to_StrafeRight)    // strafe right
                                                KeyboardMode = KeyboardModeState.StrafeRight;
                                            else if (dataX <= KeyboardThreshold_NotMoving_to_StrafeLeft)    // strafe left
                                                KeyboardMode = KeyboardModeState.StrafeLeft;
                                            else if (dataX == 127)
                                                KeyboardMode = KeyboardModeState.NotMoving;
                                        }
                                        else
                                        {
                                            // A Y of 165 or more switches straight to Backward
                                            // without stopping first; a Y of 100 or less keeps
                                            // Forward.
                                            if (dataY >= KeyboardThreshold_NotMoving_to_Backward)    // backward
                                                KeyboardMode = KeyboardModeState.Backward;
                                            else if (dataY >= KeyboardThreshold_Forward_to_NotMoving)    // not moving
                                                KeyboardMode = KeyboardModeState.NotMoving;
                                        }
                                        break;
                                    case KeyboardModeState.Backward:
                                        if (dataY == 127)
                                        {
                                            if (dataX >= KeyboardThreshold_NotMoving_to_StrafeRight)    // strafe right
                                                KeyboardMode = KeyboardModeState.StrafeRight;
                                            else if (dataX <= KeyboardThreshold_NotMoving_to_StrafeLeft)    // strafe left
                                                KeyboardMode = KeyboardModeState.StrafeLeft;
                                            else if (dataX == 127)
                                                KeyboardMode = KeyboardModeState.NotMoving;
                                        }
                                        else
                                        {
                                            // Mirror of Forward: a Y of 89 or less jumps to
                                            // Forward, a Y from 90 to 153 returns to NotMoving,
                                            // and a Y of 154 or more keeps Backward.
                                            if (dataY <= KeyboardThreshold_NotMoving_to_Forward)    // forward
                                                KeyboardMode = KeyboardModeState.Forward;
                                            else if (dataY <= KeyboardThreshold_Backward_to_NotMoving)    // not moving
                                                KeyboardMode = KeyboardModeState.NotMoving;
                                        }
                                        break;
                                    case KeyboardModeState.StrafeLeft:
                                        // With Y centred, an X of 101 or more ends the strafe (165
                                        // or more switches to StrafeRight); any off-centre Y from
                                        // 90 to 164 keeps StrafeLeft.
                                        if (dataY == 127)
                                        {
                                            if (dataX >= KeyboardThreshold_NotMoving_to_StrafeRight)    // strafe right
                                                KeyboardMode = KeyboardModeState.StrafeRight;
                                            else if (dataX >= KeyboardThreshold_StrafeLeft_to_NotMoving)    // not moving
                                                KeyboardMode = KeyboardModeState.NotMoving;
                                        }
                                        else
                                        {
                                            if (dataY >= KeyboardThreshold_NotMoving_to_Backward)    // backward
                                                KeyboardMode = KeyboardModeState.Backward;
                                            else if (dataY <= KeyboardThreshold_NotMoving_to_Forward)    // forward
                                                KeyboardMode = KeyboardModeState.Forward;
                                        }
                                        break;
                                    case KeyboardModeState.StrafeRight:
                                        // Mirrors StrafeLeft: with Y centred, an X of 153 or less
                                        // ends the strafe and an X of 89 or less switches to
                                        // StrafeLeft.
                                        if (dataY == 127)
                                        {
                                            if (dataX <= KeyboardThreshold_NotMoving_to_StrafeLeft)    // strafe left
                                                KeyboardMode = KeyboardModeState.StrafeLeft;
                                            else if (dataX <= KeyboardThreshold_StrafeRight_to_NotMoving)    // not moving
                                                KeyboardMode = KeyboardModeState.NotMoving;
                                        }
                                        else
                                        {
                                            if (dataY >= KeyboardThreshold_NotMoving_to_Backward)    // backward
                                                KeyboardMode = KeyboardModeState.Backward;
                                            else if (dataY <= KeyboardThreshold_NotMoving_to_Forward)    // forward
                                                KeyboardMode = KeyboardModeState.Forward;
                                        }

                                        break;
                                }

                                hidMessage = HIDMessage.GetKeyboardMessage(KeyboardMode);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. The unlocked check avoids taking the lock when nothing is
        /// pending, and the checks repeat under the lock because Stop may have cleared the message
        /// in between.
        /// </summary>
        private void WriteTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (hidMessage != null && softwareDriver != null)
                lock (this)
                {
                    if (hidMessage != null &&
                        softwareDriver != null)
                    {
                        // Stop calls this while WriteTimer is still set, which lets its zeroed
                        // message go out; once WriteTimer is null, nothing is sent.
                        if (WriteTimer != null)
                            softwareDriver.SendRaw(hidMessage.Encode(), 5);
                    }
                }
        }

        /// <summary>
        /// Does nothing unless a timer is running. It unsubscribes first so no event can overwrite
        /// the zeroed message, sends that message once so the host sees the keys and axes released,
        /// then clears the message before stopping the timer.
        /// </summary>
        internal void Stop()
        {
            lock (this)
            {
                if (WriteTimer != null)
                {
                    omniAPI.MotionDataEvents -= omniAPI_MotionDataEvents;

                    switch (currentMode)
                    {
                        case OmniModeList.Gamepad:
                            hidMessage = HIDMessage.GetZeroedGamepad();
                            break;

                        case OmniModeList.Keyboard:
                            hidMessage = HIDMessage.GetZeroedKeyboard();
                            break;
                    }
                    // Calls the timer handler on this thread; C# locks are re-entrant, so taking
                    // lock(this) again inside it does not deadlock.
                    WriteTimer_Elapsed(null, null);
                    hidMessage = null;

                    WriteTimer.Stop();
                    WriteTimer = null;
                }
            }
        }

        /// <summary>
        /// Switching to the current mode does nothing; any other mode stops and restarts under the
        /// same lock, and the current factor is kept because Start gets its default of -1.
        /// </summary>
        internal void SetMode(OmniModeList newMode)
        {
            lock (this)
            {
                if (currentMode == newMode)
                    return;

                Stop();
                Start(newMode);
            }
        }

        /// <summary>
        /// Unlike Start, stores any value, including zero or a negative one; the new value takes
        /// effect on the next motion event.
        /// </summary>
        internal void SetFactor(float factor)
        {
            lock (this)
            {
                multiplicativeFactor = factor;
            }
        }

        /// <summary>
        /// Scales the distance from centre 127 and clamps it to ±127, so results stay within 0 to
        /// 254. For example, input 200 with factor 1.5 gives 73 × 1.5 = 109.5, which truncates to
        /// 109 and returns 236; input 250 with factor 2 gives 246, which clamps to 127 and returns
        /// 254.
        /// </summary>
        internal byte ApplyMultiplicativeFactor(byte input)
        {
            int baseVal = input - 127;
            int mulVal = (int)((float)baseVal * multiplicativeFactor);

            // check bounds
            if (mulVal > 127)
                mulVal = 127;
            else if (mulVal < -127)
                mulVal = -127;

            return (byte)(mulVal + 127);
        }
    }
}
