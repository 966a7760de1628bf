/*
 * Builds 4-byte reports for a software driver, either keyboard style (a modifier byte plus a
 * letter byte) or gamepad style (an X byte plus a Y byte). The static factories map movement
 * states to fixed reports. Keyboard reports use W, A, S or D, with left shift added for the sprint
 * states. Gamepad reports push one axis fully to 0x00 or 0xFF while the other stays centred at
 * 127. Encode puts the mode byte first and appends a sequence byte taken from a counter shared by
 * every instance.
 */
using System;
using OmniCommon;
using System.Windows.Forms;

namespace OmniEngine
{
    class HIDMessage
    {
        #region INTERNAL VARIABLES
        /// <summary>
        /// The centre of the 0 to 255 axis range, used for an axis at rest.
        /// </summary>
        internal const Byte GamepadMiddle   = 0x7F; // 127

        /// <summary>
        /// On the Y axis, 0x00 is full forward and 0xFF is full backward.
        /// </summary>
        const Byte Forward_Y    = 0x00;
        const Byte Backward_Y   = 0xFF;

        /// <summary>
        /// On the X axis, 0x00 is full left and 0xFF is full right.
        /// </summary>
        const Byte StrafeLeft_X  = 0x00;
        const Byte StrafeRight_X = 0xFF;
        #endregion

        #region PRIVATE (HIDE) VARIABLES
        SoftwareDriverMode mode;
        Byte byte1;
        Byte byte2;

        /// <summary>
        /// Shared by all messages. With default unchecked arithmetic it wraps from 255 back to 0.
        /// </summary>
        static Byte counter = 0;
        #endregion

        #region ENCAPSULATED CONSTRUCTORS
        internal HIDMessage(SoftwareDriverMode mode_in, Byte b1, Byte b2)
        {
            mode = mode_in;
            byte1 = b1;
            byte2 = b2;
        }
        #endregion

        #region ENCAPSULATED FUNCTIONS
        /// <summary>
        /// The layout is [mode, byte1, byte2, sequence]. Each call takes a new sequence number, so
        /// encoding the same message twice gives two different last bytes. The first Encode of a
        /// zeroed gamepad yields {GamepadMode, 127, 127, 1}.
        /// </summary>
        internal byte[] Encode()
        {
            return new byte[] { (byte)mode, byte1, byte2, ++counter };
        }
        #endregion

        #region STATIC CONSTRUCTOR-LIKE FUNCTIONS

        /// <summary>
        /// The casts keep only the low byte of each enum value.
        /// </summary>
        static internal HIDMessage GetKeyboardMessage(SoftwareDriverConditionKeys condKeys, SoftwareDriverLetters letter)
        {
            return new HIDMessage(SoftwareDriverMode.KeyboardMode, (Byte)condKeys, (Byte)letter); ;
        }

        static internal HIDMessage GetGamePadMessage(Byte x, Byte y)
        {
            return new HIDMessage(SoftwareDriverMode.GamepadMode, x, y);
        }

        /// <summary>
        /// Any state not listed returns null. Each sprint state differs from its walking state only
        /// by the left-shift modifier.
        /// </summary>
        static internal HIDMessage GetKeyboardMessage(KeyboardModeState state)
        {
            switch(state)
            {
                case KeyboardModeState.NotMoving:
                    return GetZeroedKeyboard();
                case KeyboardModeState.Forward:
                    return GetKeyboardMessage(SoftwareDriverConditionKeys.Press_None, SoftwareDriverLetters.W);
                case KeyboardModeState.Sprint_Forward:
                    return GetKeyboardMessage(SoftwareDriverConditionKeys.Press_LeftShift, SoftwareDriverLetters.W);
                case KeyboardModeState.Backward:
                    return GetKeyboardMessage(SoftwareDriverConditionKeys.Press_None, SoftwareDriverLetters.S);
                case KeyboardModeState.Sprint_Backward:
                    return GetKeyboardMessage(SoftwareDriverConditionKeys.Press_LeftShift, SoftwareDriverLetters.S);
                case KeyboardModeState.StrafeLeft:
                    return GetKeyboardMessage(SoftwareDriverConditionKeys.Press_None, SoftwareDriverLetters.A);
                case KeyboardModeState.Sprint_StrafeLeft:
                    return GetKeyboardMessage(SoftwareDriverConditionKeys.Press_LeftShift, SoftwareDriverLetters.A);
                case KeyboardModeState.StrafeRight:
                    return GetKeyboardMessage(SoftwareDriverConditionKeys.Press_None, SoftwareDriverLetters.D);
                case KeyboardModeState.Sprint_StrafeRight:
                    return GetKeyboardMessage(SoftwareDriverConditionKeys.Press_LeftShift, SoftwareDriverLetters.D);
                default:
                    return null;

            }
        }

        /// <summary>
        /// Legacy gamepad states have no sprint variants. Any other state returns null.
        /// </summary>
        static internal HIDMessage GetLegacyGamepadMessage(LegacyGamepadModeState state)
        {
            switch (state)
            {
                case LegacyGamepadModeState.NotMoving:
                    return GetZeroedGamepad();
                case LegacyGamepadModeState.Forward:
                    return GetLegacyGamepadForward();
                case LegacyGamepadModeState.Backward:
                    return GetLegacyGamepadBackward();
                case LegacyGamepadModeState.StrafeLeft:
                    return GetLegacyGamepadStrafeLeft();
                case LegacyGamepadModeState.StrafeRight:
                    return GetLegacyGamepadStrafeRight();
                default:
                    return null;
            }
        }

        /// <summary>
        /// A report with no modifier and no letter.
        /// </summary>
        static internal HIDMessage GetZeroedKeyboard()
        {
            return GetKeyboardMessage(SoftwareDriverConditionKeys.Press_None, SoftwareDriverLetters.None);
        }

        static internal HIDMessage GetZeroedGamepad()
        {
            // Both literals equal GamepadMiddle, so both axes are centred.
            return GetGamePadMessage(127, 127);
        }

        /// <summary>
        /// X stays centred while Y goes to 0x00, full forward.
        /// </summary>
        static private HIDMessage GetLegacyGamepadForward()
        {
            return GetGamePadMessage(127, Forward_Y);
        }

        static private HIDMessage GetLegacyGamepadBackward()
        {
            return GetGamePadMessage(127, Backward_Y);
        }

        static private HIDMessage GetLegacyGamepadStrafeLeft()
        {
            // Y stays centred while X goes to 0x00, full left.
            return GetGamePadMessage(StrafeLeft_X, 127);
        }

        static private HIDMessage GetLegacyGamepadStrafeRight()
        {
            return GetGamePadMessage(StrafeRight_X, 127);
        }
        #endregion
    }
}
