namespace OmniEngine
{
    /// <summary>
    /// Enumeration of Genders to keep track of.
    /// </summary>
    public enum Genders : int
    {
        /// <summary>
        /// Values are implicit from 0, so a stored gender of 2 reads as NotSpecified.
        /// </summary>
        Male,
        Female,
        NotSpecified
    };
}
