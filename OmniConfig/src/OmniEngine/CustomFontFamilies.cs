/*
 * Custom fonts the engine can use, with Lato as zero.
 */
namespace OmniEngine
{
    enum CustomFontFamilies : byte
    {
        Lato,
        LatoBlack,
        SimSun
    };
}
