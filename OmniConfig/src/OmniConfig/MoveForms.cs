/*
 * Callback signature passing a new left, top, right and bottom edge.
 */
namespace OmniConfig
{
    delegate void MoveForms(int Left, int Top, int Right, int Bottom);
}
