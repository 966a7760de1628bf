namespace OmniEngine
{
    /// <summary>
    /// Numbers shown in the generic error text (LocalizationManager.GetGenericErrorString). The
    /// windows that pass a literal number use 61, 62, 66 and 67.
    /// </summary>
    static class OmniErrorCode
    {
        internal const int NewLocalUserForm_Generic = 63;
    }
}
