namespace LibDccDomain
{
    /// <summary>
    /// Writes one locomotive file into the given folder.
    /// </summary>
    public interface ILocoFileExporter
    {
        void ExportLocoFile(LocoFile locoFile, string folderPath);
    }
}
