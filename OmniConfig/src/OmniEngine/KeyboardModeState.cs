/*
 * Movement states for keyboard mode; the Sprint_ entries repeat the four directions as 5 to 8.
 */
namespace OmniEngine
{
    enum KeyboardModeState : int
    {
        NotMoving,
        Forward,
        Backward,
        StrafeLeft,
        StrafeRight,
        Sprint_Forward,
        Sprint_Backward,
        Sprint_StrafeLeft,
        Sprint_StrafeRight
    };
}
