/*
 * Says whether a name change is for the Omni or a pod.
 */
namespace OmniConfig
{
    enum NameChangeFormType : int
    {
        Omni,
        Pod
    };
}
