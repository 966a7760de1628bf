/*
 * Same first five states and values as KeyboardModeState, without sprint.
 */
namespace OmniEngine
{
    enum LegacyGamepadModeState : int
    {
        NotMoving,
        Forward,
        Backward,
        StrafeLeft,
        StrafeRight
    };
}
