/*
 * Language choice: NotSelected as zero, then the en and zh codes.
 */
namespace OmniEngine
{
    enum Languages : byte
    {
        NotSelected,
        en,
        zh
    };

}
