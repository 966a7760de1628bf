/*
 * Icons for a user entry: generic, local, online, or their error states.
 */
namespace OmniConfig
{
    enum UserIcons : byte
    {
        Generic,
        Local,
        Online,
        Online_Syncing,
        Online_ResendEmail,
        Local_Error,
        Online_Error,
    };
}
