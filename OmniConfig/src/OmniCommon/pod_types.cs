namespace OmniCommon
{
    /// <summary>
    /// A pod's location byte in its board info; the engine keeps the member name.
    /// </summary>
    public enum pod_types : byte
    {
        pod_type_left_pod = 0,
        pod_type_right_pod = 1,
    }
}
