namespace OmniConfig
{
    /// <summary>
    /// Sizes are ordered from smallest to largest, so a comparison such as size &gt; Minimal
    /// depends on this order staying put.
    /// </summary>
    enum FirmwareFormSizes : int
    {
        Minimal,                //This is the basis of everything. There should never be a smaller size than this.
        IncludeProgressBar,
        Full
    };
}
