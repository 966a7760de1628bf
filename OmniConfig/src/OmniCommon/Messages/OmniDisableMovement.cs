namespace OmniCommon.Messages
{
    /// <summary>
    /// Disables movement until the challenges succeed. No payload either way.
    /// </summary>
    public class OmniDisableMovement : OmniBaseMessage
    {
        public OmniDisableMovement() : base(MessageType.OmniSecureAuthenticationProtocolDeactivatedMovementResponse) { }

        public OmniDisableMovement(OmniBaseMessage msg) : base(MessageType.OmniSecureAuthenticationProtocolDeactivatedMovementResponse, msg) { }
    }
}
