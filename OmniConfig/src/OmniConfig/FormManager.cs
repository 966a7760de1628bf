/*
 * Starts the engine, waits for it to finish initializing, then shows the first main window, and
 * later swaps that window when a different look is chosen. A failure during startup is caught: any
 * open window is closed, the engine is stopped, and the error is stored in FailedToStart and
 * FailedString instead of being thrown, so callers must check them after construction. Each main
 * window it creates gets delegates back into this class (skin list, skin change, exit), which is
 * how a window asks to switch skins or end the program. Static helpers give the shared colors,
 * language-dependent fonts and a bitmap recoloring routine.
 */
using OmniCommon;
using OmniConfig.FormsMediumUI;
using System;
using System.Drawing;
using System.Linq;
using OmniConfig.FormsSmallUI;
using OmniEngine;

namespace OmniConfig
{
    internal class FormManager
    {
        OmniAPI omniAPI;

        LocalizationManager localization;

        private CommandLineEnables clens = new CommandLineEnables();
        private MainForm displayedForm = null;
        /// <summary>
        /// Starts as Classic so the first ChangeSkin(Skins.Medium) in the constructor differs from
        /// it and creates a window.
        /// </summary>
        private Skins currentSkin = Skins.Classic;

        /// <summary>
        /// Set only in the constructor's catch block, together with FailedString.
        /// </summary>
        internal bool FailedToStart = false;
        internal string FailedString;

        CustomFonts customFonts;

#pragma warning disable 0219
        internal FormManager(CustomFonts fonts, CommandLineEnables clen)
        {
            customFonts = fonts;
            clens = clen.DeepCopy();
            try
            {
                localization = new LocalizationManager(clens.Language);
                omniAPI = new OmniAPI();
                omniAPI.Start(customFonts, clens, localization);
                // The same method is called with -1 during cleanup and in Exit before the engine
                // is stopped.
                omniAPI.SetBatteryCheckPeriod(10, 0, 0);
                System.Threading.Thread.Sleep(10);
                // Blocks the calling thread, polling every 10 ms, until the engine reports it is
                // no longer initializing; no window is created before this loop ends.
                while (omniAPI.IsOmniInitializing())
                {
                    System.Diagnostics.Debug.Print("wait");
                    System.Threading.Thread.Sleep(10);
                }

                // Since currentSkin is Classic here, this takes the Medium branch and shows a
                // MediumMainForm.
                ChangeSkin(Skins.Medium);
            }
            catch (Exception e)
            {
                //cleanup
                try
                {
                    // If the engine was never created, the call below throws, and the empty catch
                    // swallows it so the original exception's message is still recorded.
                    if (displayedForm != null)
                        displayedForm.CloseForm();
                    omniAPI.SetBatteryCheckPeriod(-1, 0, 0);
                    omniAPI.Stop();
                }
                catch { }
                FailedToStart = true;
                FailedString = e.Message;
                return;
            }
        }
#pragma warning restore 0219

        /// <summary>
        /// Same RGB as the ForeColor values set on the designer-built controls; the alpha overloads
        /// pass alpha to Color.FromArgb, which throws for values outside 0 to 255.
        /// </summary>
        internal static Color OmniGreen()
        {
            return Color.FromArgb(142, 199, 59);
        }

        internal static Color OmniGreen(int alpha)
        {
            return Color.FromArgb(alpha, 142, 199, 59);
        }

        internal static Color OmniGray()
        {
            return Color.FromArgb(50, 50, 50);
        }

        internal static Color OmniGray(int alpha)
        {
            return Color.FromArgb(alpha, 50, 50, 50);
        }

        private System.Collections.Generic.List<string> GetListOfSkins()
        {
            // Returns the enum member names in declaration order; the query selects each name
            // unchanged.
            return (from i in Enum.GetNames(typeof(Skins)) select i).ToList();
        }

        /// <summary>
        /// Selecting the current skin, or any value other than the three handled, does nothing.
        /// Example: current Medium, new Small closes the medium window, shows a centered
        /// SmallMainForm and sets currentSkin to Small.
        /// </summary>
        private void ChangeSkin(Skins newSkin)
        {
            if (newSkin == Skins.Classic && currentSkin != newSkin)
            {
                if (displayedForm != null)
                    displayedForm.CloseForm();
                displayedForm = null;
                currentSkin = newSkin;
                // displayedForm is already null, so Exit here only shuts down the engine and the
                // application.
                Exit();
            }
            else if (newSkin == Skins.Small && currentSkin != newSkin)
            {
                if (displayedForm != null)
                    displayedForm.CloseForm();
                displayedForm = new SmallMainForm(customFonts, omniAPI, clens, localization);
                displayedForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                // These delegates let the new window list skins, request another skin and exit
                // through this class.
                displayedForm.GetListOfSkins = GetListOfSkins;
                displayedForm.ChangeSkin = ChangeSkin;
                displayedForm.CloseProgram = Exit;
                displayedForm.Show();
                currentSkin = newSkin;
            }
            else if (newSkin == Skins.Medium && currentSkin != newSkin)
            {
                if (displayedForm != null)
                    displayedForm.CloseForm();
                displayedForm = new MediumMainForm(customFonts, omniAPI, clens, localization);
                displayedForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                displayedForm.GetListOfSkins = GetListOfSkins;
                displayedForm.ChangeSkin = ChangeSkin;
                displayedForm.CloseProgram = Exit;
                displayedForm.Show();
                currentSkin = newSkin;
            }
        }

        /// <summary>
        /// Each font helper returns a new Font in SimSun when the language is zh and in Lato
        /// otherwise (Lato Black for buttons); sizes are in points, and callers own the returned
        /// Font.
        /// </summary>
        static internal Font OmniFont_Title(CommandLineEnables clens, CustomFonts customFonts)
        {
            if (clens.Language == Languages.zh)
                return new Font(customFonts.GetFamily(CustomFontFamilies.SimSun), 12, FontStyle.Bold);
            else
                return new Font(customFonts.GetFamily(CustomFontFamilies.Lato), 12, FontStyle.Bold);
        }

        static internal Font OmniFont_TextUsername(CommandLineEnables clens, CustomFonts customFonts)
        {
            if (clens.Language == Languages.zh)
                return new Font(customFonts.GetFamily(CustomFontFamilies.SimSun), 12, FontStyle.Regular);
            else
                return new Font(customFonts.GetFamily(CustomFontFamilies.Lato), 12, FontStyle.Regular);
        }

        static internal Font OmniFont_TextStandard(CommandLineEnables clens, CustomFonts customFonts)
        {
            if (clens.Language == Languages.zh)
                return new Font(customFonts.GetFamily(CustomFontFamilies.SimSun), 10, FontStyle.Regular);
            else
                return new Font(customFonts.GetFamily(CustomFontFamilies.Lato), 10, FontStyle.Regular);
        }

        static internal Font OmniFont_TextItalic(CommandLineEnables clens, CustomFonts customFonts)
        {
            if (clens.Language == Languages.zh)
                return new Font(customFonts.GetFamily(CustomFontFamilies.SimSun), 10, FontStyle.Italic);
            else
                return new Font(customFonts.GetFamily(CustomFontFamilies.Lato), 10, FontStyle.Italic);
        }

        static internal Font OmniFont_TextMajor(CommandLineEnables clens, CustomFonts customFonts)
        {
            if (clens.Language == Languages.zh)
                return new Font(customFonts.GetFamily(CustomFontFamilies.SimSun), 10, FontStyle.Bold);
            else
                return new Font(customFonts.GetFamily(CustomFontFamilies.Lato), 10, FontStyle.Bold);
        }

        static internal Font OmniFont_TextMinor(CommandLineEnables clens, CustomFonts customFonts)
        {
            if (clens.Language == Languages.zh)
                return new Font(customFonts.GetFamily(CustomFontFamilies.SimSun), 9, FontStyle.Regular);
            else
                return new Font(customFonts.GetFamily(CustomFontFamilies.Lato), 9, FontStyle.Regular);
        }

        static internal Font OmniFont_Button(CommandLineEnables clens, CustomFonts customFonts)
        {
            if (clens.Language == Languages.zh)
                return new Font(customFonts.GetFamily(CustomFontFamilies.SimSun), 10, FontStyle.Bold);
            else
                return new Font(customFonts.GetFamily(CustomFontFamilies.LatoBlack), 10, FontStyle.Bold);
        }

        static internal Font OmniFont_PWResetLink(CommandLineEnables clens, CustomFonts customFonts)
        {
            if (clens.Language == Languages.zh)
                return new Font(customFonts.GetFamily(CustomFontFamilies.SimSun), 9, FontStyle.Regular);
            else
                return new Font(customFonts.GetFamily(CustomFontFamilies.Lato), 9, FontStyle.Regular);
        }

        static internal Font OmniFont_MouseOver(CommandLineEnables clens, CustomFonts customFonts)
        {
            if (clens.Language == Languages.zh)
                return new Font(customFonts.GetFamily(CustomFontFamilies.SimSun), 9, FontStyle.Regular);
            else
                return new Font(customFonts.GetFamily(CustomFontFamilies.Lato), 9, FontStyle.Regular);
        }

        /// <summary>
        /// Works on a copy, leaving input unchanged. Pixels with alpha at or below alphaThreshold
        /// keep their color; others become color2 if their red channel is at least colorThreshold,
        /// else color1, keeping the pixel's own alpha. Example: thresholds 0 and 128, a pixel with
        /// A 255 and R 200 becomes color2 at alpha 255, while a pixel with A 0 stays as is.
        /// </summary>
        static internal Bitmap SetBitmapColor(Bitmap input, byte alphaThreshold, byte colorThreshold, Color color1, Color color2)
        {
            Bitmap OutputBitmap = new Bitmap(input);
            for (int i = 0; i < OutputBitmap.Width; i++)
            {
                for (int j = 0; j < OutputBitmap.Height; j++)
                {
                    // Reads and writes one pixel at a time with GetPixel and SetPixel, so the cost
                    // grows with width times height.
                    Color temp = OutputBitmap.GetPixel(i, j);
                    if (temp.A > alphaThreshold)
                    {
                        if (temp.R >= colorThreshold)
                            OutputBitmap.SetPixel(i, j, Color.FromArgb(temp.A, color2));
                        else
                            OutputBitmap.SetPixel(i, j, Color.FromArgb(temp.A, color1));
                    }
                }
            }
            return OutputBitmap;
        }

        /// <summary>
        /// Closes the window first, then stops the periodic check and the engine, and only then
        /// ends the message loop.
        /// </summary>
        private void Exit()
        {
            if (displayedForm != null)
                displayedForm.CloseForm();
            omniAPI.SetBatteryCheckPeriod(-1, 0, 0);
            omniAPI.Stop();
            System.Windows.Forms.Application.Exit();
        }

    }
}
