/*
 * Available skins: small, medium and classic, with Small as zero.
 */
namespace OmniConfig
{
    enum Skins : byte
    {
        Small,
        Medium,
        Classic,
    };
}
