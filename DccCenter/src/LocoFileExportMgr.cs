using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using LibDccDomain;

namespace DccCenter
{
    /// <summary>
    /// Hands loco files to the exporter of the format chosen in the settings (CSV, HTML or PDF),
    /// into the export folder of the settings, then tells the user how it went.
    /// </summary>
    public class LocoFileExportMgr
    {
        #region FIELDS -----------------------

        private RegEditDccCenter _regAccess = new RegEditDccCenter();

        #endregion FIELDS

        #region PROPERTIES -------------------

        /// <summary>
        /// Ask the file name of each exported file
        /// </summary>
        public bool ExportAskFileName { get; set; }

        /// <summary>
        /// Export each file in a subfolder named after the locomotive owner
        /// </summary>
        public bool ExportWithSubfolder { get; set; }

        #endregion PROPERTIES

        #region METHODS ----------------------

        /// <summary>
        /// The exporter of the format stored in the registry (ExporterFormat).
        /// </summary>
        private ILocoFileExporter CreateExporter()
        {
            switch ((ExporterFormat)_regAccess.GetKeyValue<int>(RegKey.LocoFileExporterFormat))
            {
                case ExporterFormat.Html:
                    return new LocoFileHtmlExporter();
                case ExporterFormat.Csv:
                    return new LocoFileCsvExporter();
                default:
                    return new LocoFilePdfExporter(Properties.Resources.imgDccCenterLogoForPdfExport,
                        _regAccess.GetKeyValue<string>(RegKey.LocoFileImageFolderPath),
                        _regAccess.GetKeyValue<int>(RegKey.LocoFileExporterPdfNumColumn));
            }
        }

        /// <summary>
        /// Exports one file; returns false when the user cancelled the file name dialog.
        /// </summary>
        private bool Export(ILocoFileExporter exporter, LocoFile locoFile)
        {
            string strFilter = exporter.SaveFileDialogFilter;
            string strFolder = _regAccess.GetKeyValue<string>(RegKey.ExportLocoFileFolderPath);
            if (ExportWithSubfolder)
                strFolder = Path.Combine(strFolder, locoFile.LocomotiveOwner ?? "");

            // The exporters name the file after the loco file (and the HTML one writes that name in
            // the loco file): they get a copy.
            LocoFile locoFileCopy = (LocoFile)locoFile.Clone();
            string strExt = strFilter.Substring(strFilter.IndexOf('*') + 1);
            string strExportedPath = Path.Combine(strFolder, DALJmriLocoFile.CreateLocoFileFileName(locoFileCopy) + strExt);

            if (!ExportAskFileName)
            {
                exporter.ExportLocoFile(locoFileCopy, strFolder);
                return true;
            }

            SaveFileDialog dlg = new SaveFileDialog();
            dlg.InitialDirectory = strFolder;
            dlg.FileName = Path.GetFileName(strExportedPath);
            dlg.Filter = strFilter;
            if (dlg.ShowDialog() != true)
                return false;

            // The exporter writes its own file name in the chosen folder; it is then renamed as asked.
            string strChosenFolder = Path.GetDirectoryName(dlg.FileName);
            strExportedPath = Path.Combine(strChosenFolder, Path.GetFileName(strExportedPath));
            exporter.ExportLocoFile(locoFileCopy, strChosenFolder);
            if (!string.Equals(strExportedPath, dlg.FileName, StringComparison.OrdinalIgnoreCase))
            {
                File.Delete(dlg.FileName);
                File.Move(strExportedPath, dlg.FileName);
            }
            return true;
        }

        public void ExportLocoFile(LocoFile locoFile)
        {
            ExportLocoFilesList(new List<LocoFile> { locoFile });
        }

        /// <summary>
        /// Exports the files and shows a success or an error dialog.
        /// </summary>
        public void ExportLocoFilesList(List<LocoFile> locoFiles)
        {
            try
            {
                ILocoFileExporter exporter = CreateExporter();
                bool bExported = false;
                foreach (LocoFile locoFile in locoFiles)
                    bExported |= Export(exporter, locoFile);

                if (bExported)
                    new DialogBox(App.Tr("dlgExporterExportSuccessTitle"), App.Tr("dlgExporterExportSuccessTxt"),
                        DialogBoxButtons.Ok, DialogBoxIcon.Success).ShowDialog();
            }
            catch (Exception exp)
            {
                new DialogBox(App.Tr("dlgLocoFileExporterExportErrTitle"), exp.Message,
                    DialogBoxButtons.Ok, DialogBoxIcon.Error).ShowDialog();
            }
        }

        #endregion METHODS
    }
}
