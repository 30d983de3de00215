namespace WebcamMagic
{
    /// <summary>
    /// Determines if the configuration file is stored in .exe.config or within the web.config
    /// </summary>
    public enum ConfigFileType
    {
        /// <summary>
        /// Stored within the web.config file
        /// </summary>
        WebConfig = 0,
        /// <summary>
        /// Stored within the .exe.config file
        /// </summary>
        AppConfig = 1,
    }
}
