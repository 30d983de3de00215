namespace WebcamMagic
{
    /// <summary>
    /// Numeric values are explicit, so stored or persisted camera types keep their meaning.
    /// </summary>
    enum CamTypes
    {
        /// <summary>
        /// Defines the type of camera as web based url.
        /// </summary>
        web = 0,
        /// <summary>
        /// Defines the type of camera as local device index.
        /// </summary>
        local = 1
    }
}
