/*
 * Declares the storage contract for locomotive files: loading every file or one by path, saving,
 * removing, changing a file's status and checking whether a file already exists in the main
 * folder.
 */
using System.Collections.Generic;
using ElviMex.Utils;

namespace LibDccDomain
{
    /// <summary>
    /// Loading errors gathered during loads are kept in LoadingErrorReport.
    /// </summary>
    public interface IDALLocoFile
    {
        List<TreeViewReportStructure> LoadingErrorReport
        {
            get;
        }

        List<LocoFile> LoadAllLocoFiles();
        LocoFile LoadLocoFile(string locoFilePath);
        void SaveLocoFile(LocoFile locoFile);
        void RemoveLocoFile(LocoFile locoFile);
        void UpdateLocoFileStatus(LocoFile locoFile, LocoStatus status);
        bool LocoFileAlreadyExistInMainFolder(LocoFile locoFile);
    }
}
