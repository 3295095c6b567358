namespace LibDccDomain
{
    /// <summary>
    /// Writes one locomotive file into the given folder.
    /// </summary>
    public interface ILocoFileExporter
    {
        void ExportLocoFile(LocoFile locoFile, string folderPath);

        /// <summary>
        /// Filter of the save file dialog for this format, e.g. "CSV|*.csv".
        /// </summary>
        string SaveFileDialogFilter { get; }
    }
}
