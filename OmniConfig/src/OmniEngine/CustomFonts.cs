/*
 * Loads the Lato font files and a SimSun collection from a Fonts folder beside the executable into
 * one private font collection, then hands out families from it by enum. Loading happens once in
 * the constructor, and any exception is swallowed, leaving whatever files were added before it.
 * GetFamily falls back to the collection's first family, or to the generic sans-serif family when
 * nothing is available.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using OmniConfig;
using System.Drawing.Text;
using System.Drawing;

namespace OmniEngine
{
    class CustomFonts
    {
        PrivateFontCollection pfc;

        public CustomFonts()
        {
            try
            {
                this.pfc = new PrivateFontCollection();
                // The path ends in a backslash, so the file names below are appended directly.
                String path = String.Format("{0}\\Fonts\\", System.Windows.Forms.Application.StartupPath);

                pfc.AddFontFile(path + "Lato-Black.ttf");
                pfc.AddFontFile(path + "Lato-BlackItalic.ttf");
                pfc.AddFontFile(path + "Lato-Bold.ttf");
                pfc.AddFontFile(path + "Lato-BoldItalic.ttf");
                pfc.AddFontFile(path + "Lato-Italic.ttf");
                pfc.AddFontFile(path + "Lato-Regular.ttf");
                pfc.AddFontFile(path + "simsun.ttc");
            }
            catch { }
        }

        internal FontFamily GetFamily(CustomFontFamilies family)
        {
            // The collection is null only if creating it in the constructor threw.
            if (pfc == null)
                return FontFamily.GenericSansSerif;

            String family_name = String.Empty;

            switch (family)
            {
                case CustomFontFamilies.Lato:
                    family_name = "Lato";
                    break;

                case CustomFontFamilies.LatoBlack:
                    family_name = "Lato Black";
                    break;

                case CustomFontFamilies.SimSun:
                    family_name = "SimSun";
                    break;
            }

            // Family names must match exactly. An enum value not in the switch leaves the name
            // empty, so it falls through to the fallback below.
            foreach (FontFamily family_temp in pfc.Families)
                if (family_temp.Name == family_name)
                    return family_temp;

            if (pfc.Families.Length > 0)
                return pfc.Families[0];
            else
                return FontFamily.GenericSansSerif;
        }
    }
}
