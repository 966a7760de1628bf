/*
 * Maps each game mode to its localized label and to a pair of recolored icons, and supplies the
 * ordered lists of modes the configuration UI offers. The constructor renders every icon once from
 * the embedded resources, so the image getters only return the stored Bitmap references and never
 * redraw. Each mode's pair comes from one source image passed twice to FormManager.SetBitmapColor,
 * with the green and gray colors in swapped order. A mode outside the five handled values yields
 * null from the image getters and a generic error string from GetText.
 */
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using OmniCommon;
using OmniEngine;

namespace OmniConfig
{
    internal class GameMode
    {
        /// <summary>
        /// Pairs the two prepared variants of one mode's icon; the GameMode constructor fills both
        /// when it creates each instance.
        /// </summary>
        class ModeSettings
        {
            internal Bitmap ImageGreen;
            internal Bitmap ImageGray;

            internal ModeSettings(Bitmap grn, Bitmap gry)
            {
                this.ImageGreen = grn;
                this.ImageGray = gry;
            }
        }

        /// <summary>
        /// One cached icon pair per handled mode; the getters below switch on the mode to choose
        /// among these five fields.
        /// </summary>
        private ModeSettings None;
        private ModeSettings Gamepad;
        private ModeSettings Keyboard;
        private ModeSettings Bluetooth;
        private ModeSettings BluetoothDecoupled;

        internal GameMode()
        {
            // Both calls for a mode pass the same resource and the same numbers, and differ only
            // in which of the two colors comes first.
            None = new ModeSettings(FormManager.SetBitmapColor(Properties.Resources.hid, 0, 255, FormManager.OmniGreen(), FormManager.OmniGray()),
                                    FormManager.SetBitmapColor(Properties.Resources.hid, 0, 255, FormManager.OmniGray(),FormManager.OmniGreen()));

            Gamepad = new ModeSettings(FormManager.SetBitmapColor(Properties.Resources.Gamemode_gamepad, 0, 50, FormManager.OmniGreen(), FormManager.OmniGray()),
                                       FormManager.SetBitmapColor(Properties.Resources.Gamemode_gamepad, 0, 50, FormManager.OmniGray(), FormManager.OmniGreen()));

            Keyboard = new ModeSettings(FormManager.SetBitmapColor(Properties.Resources.Gamemode_keyboard, 0, 50, FormManager.OmniGreen(), FormManager.OmniGray()),
                                        FormManager.SetBitmapColor(Properties.Resources.Gamemode_keyboard, 0, 50, FormManager.OmniGray(), FormManager.OmniGreen()));

            Bluetooth = new ModeSettings(FormManager.SetBitmapColor(Properties.Resources.Gamemode_bluetooth, 0, 250, FormManager.OmniGreen(), FormManager.OmniGray()),
                                         FormManager.SetBitmapColor(Properties.Resources.Gamemode_bluetooth, 0, 250, FormManager.OmniGray(), FormManager.OmniGreen()));

            BluetoothDecoupled = new ModeSettings(FormManager.SetBitmapColor(Properties.Resources.Gamemode_bluetooth_decoupled, 0, 255, FormManager.OmniGreen(), FormManager.OmniGray()),
                                                   FormManager.SetBitmapColor(Properties.Resources.Gamemode_bluetooth_decoupled, 0, 255, FormManager.OmniGray(), FormManager.OmniGreen()));
        }

        /// <summary>
        /// Looks up the label by a fixed key per mode, so adding a mode needs a new case here and a
        /// matching localized string.
        /// </summary>
        internal string GetText(OmniModeList mode, LocalizationManager localization)
        {
            switch (mode)
            {
                case (OmniModeList.None):
                    return localization.GetString("GameMode.None");
                case (OmniModeList.Gamepad):
                    return localization.GetString("GameMode.Gamepad");
                case (OmniModeList.Keyboard):
                    return localization.GetString("GameMode.Keyboard");
                case (OmniModeList.Bluetooth):
                    return localization.GetString("GameMode.Bluetooth");
                case (OmniModeList.BluetoothDecoupled):
                    return localization.GetString("GameMode.BluetoothDecoupled");
                // A value outside the five cases returns the manager's generic error text instead
                // of throwing.
                default:
                    return localization.GetGenericErrorString(61);
            }
        }

        /// <summary>
        /// Returns the cached Bitmap itself, so a caller that disposes or edits it affects every
        /// later caller of this getter.
        /// </summary>
        internal Bitmap GetImage_Green(OmniModeList mode)
        {
            switch (mode)
            {
                case (OmniModeList.None):
                    return this.None.ImageGreen;
                case (OmniModeList.Gamepad):
                    return this.Gamepad.ImageGreen;
                case (OmniModeList.Keyboard):
                    return this.Keyboard.ImageGreen;
                case (OmniModeList.Bluetooth):
                    return this.Bluetooth.ImageGreen;
                case (OmniModeList.BluetoothDecoupled):
                    return this.BluetoothDecoupled.ImageGreen;
                // Unknown modes give null, so callers must check before drawing.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Same lookup as GetImage_Green but reads the gray variant, with the same null result for
        /// unknown modes.
        /// </summary>
        internal Bitmap GetImage_Gray(OmniModeList mode)
        {
            switch (mode)
            {
                case (OmniModeList.None):
                    return this.None.ImageGray;
                case (OmniModeList.Gamepad):
                    return this.Gamepad.ImageGray;
                case (OmniModeList.Keyboard):
                    return this.Keyboard.ImageGray;
                case (OmniModeList.Bluetooth):
                    return this.Bluetooth.ImageGray;
                case (OmniModeList.BluetoothDecoupled):
                    return this.BluetoothDecoupled.ImageGray;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Builds a new list on each call, so callers can reorder or trim it freely; None comes
        /// last, after the four active modes.
        /// </summary>
        internal static List<OmniModeList> GetFullListOfOptions()
        {
            return new List<OmniModeList>() { OmniModeList.Gamepad, 
                                              OmniModeList.Keyboard, 
                                              OmniModeList.Bluetooth, 
                                              OmniModeList.BluetoothDecoupled, 
                                              OmniModeList.None };
        }

        /// <summary>
        /// The full list without BluetoothDecoupled and None; IsABasicMode must stay in step with
        /// this list.
        /// </summary>
        internal static List<OmniModeList> GetBasicListOfOptions()
        {
            return new List<OmniModeList>() { OmniModeList.Gamepad, 
                                              OmniModeList.Keyboard, 
                                              OmniModeList.Bluetooth };
        }

        /// <summary>
        /// True for exactly the three modes in GetBasicListOfOptions: Gamepad gives true, while
        /// BluetoothDecoupled or None give false.
        /// </summary>
        internal static bool IsABasicMode(OmniModeList mode)
        {
            return mode == OmniModeList.Gamepad |
                    mode == OmniModeList.Keyboard |
                    mode == OmniModeList.Bluetooth;
        }
    }
}
