namespace JmriDecoderBuilder
{
    /// <summary>
    /// Valeurs de la clé de registre
    /// </summary>
    public enum RegKey
    {
        WindowsWidth,

        WindowsHeight,

        WindowsX,

        WindowsY,

        LastXmlFilePath,

        LastOutputFolder,

        /// <summary>
        /// Read from DccCenter's keys (Paths\DecodersJmriFolderPath), never written here.
        /// </summary>
        DecodersJmriFolderPath
    }
}
