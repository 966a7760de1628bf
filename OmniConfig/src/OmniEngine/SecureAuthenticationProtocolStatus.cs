/*
 * Unsecure is zero; the secure states differ in whether movement is enabled.
 */
namespace OmniEngine
{
    public enum SecureAuthenticationProtocolStatus : byte
    {
        Unsecure = 0,
        Secure_DisabledMovement,
        Secure_EnabledMovement
    }
}
