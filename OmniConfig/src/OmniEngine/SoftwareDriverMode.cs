/*
 * Driver mode: gamepad as zero, or keyboard.
 */
namespace OmniEngine
{
    enum SoftwareDriverMode : byte
    {
        GamepadMode,
        KeyboardMode
    };
}
