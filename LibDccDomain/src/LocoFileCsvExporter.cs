/*
 * Writes one loco's data as a two-column CSV file: first a header row and one row per descriptive
 * field, then one row per DCC action giving its full CV address and value. The file is written in
 * UTF-8 into the given folder, which is created if needed. Any failure is rethrown as a plain
 * Exception carrying a French message and the path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LibDccDomain
{
    /// <summary>
    /// Generate a csv file from a locoFile
    /// </summary>
    public class LocoFileCsvExporter: ILocoFileExporter
    {
        private const string FILE_EXT = ".csv";
        /// <summary>
        /// Fields are separated by semicolons, and values containing one are written unquoted.
        /// </summary>
        private const string CSV_SEP = ";";

        /// <summary>
        /// default ctor
        /// </summary>
        public LocoFileCsvExporter()
        { }

        /// <summary>
        /// Export a locofile to a specific location
        /// File name is the locofile name
        /// </summary>
        public void ExportLocoFile(LocoFile locoFile, string folderPath)
        {
            // The comment's line breaks are turned into spaces so that it stays on one row.
            List<string> listLines = new List<string>
            {
                "Donnée"+CSV_SEP+"Valeur",
                "Nom"+CSV_SEP+locoFile.Name,
                "Type"+CSV_SEP+locoFile.LocomotiveType,
                "Epoque"+CSV_SEP+locoFile.LocomotiveTime,
                "Vitesse max"+CSV_SEP+locoFile.LocomotiveMaxSpeed,
                "Constructeur"+CSV_SEP+locoFile.LocomotiveManufacturer,
                "Propriétaire"+CSV_SEP+locoFile.LocomotiveOwner,
                "Auteur fiche"+CSV_SEP+locoFile.Author,
                "Commentaire"+CSV_SEP+(locoFile.Comment ?? string.Empty).Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' '),
                "Image"+CSV_SEP+locoFile.ImageFileName,
                "Date création"+CSV_SEP+locoFile.CreationDate,
                "Fabricant décodeur"+CSV_SEP+locoFile.DccDecoderManufacturer,
                "Famille décodeur"+CSV_SEP+locoFile.DccDecoderFamilyName,
                "Adresse décodeur"+CSV_SEP+locoFile.CalculateIdFromCV()
            };

            // Each action adds a row like "29;38", in list order.
            foreach (DccAction dccAction in locoFile.DccActionsList)
            {
                listLines.Add(string.Format("{0}{2}{1}", dccAction.CvAddressFull,
                    dccAction.CvValue, CSV_SEP));
            }

            // Like the HTML exporter, this does not change the loco's FileFileName.
            string strFileName
                = DALJmriLocoFile.CreateLocoFileFileName(locoFile) + FILE_EXT;
            // The path is joined with a backslash rather than Path.Combine.
            string strFilePath = folderPath + @"\" + strFileName;

            try
            {
                // Creates any missing folders; File.WriteAllLines then replaces an existing file
                // of the same name.
                if (!Directory.Exists(Path.GetDirectoryName(strFilePath)))
                    Directory.CreateDirectory(Path.GetDirectoryName(strFilePath));
                File.WriteAllLines(strFilePath, listLines.ToArray(), Encoding.UTF8);
            }
            catch (UnauthorizedAccessException)
            {
                // The original exception is not attached, only this message.
                throw new Exception(
                    "Vous n'êtes pas autorisé à modifier ce fichier : "
                    + strFilePath);
            }
            catch (Exception)
            {
                throw new Exception(
                    "Impossible de créer le fichier : " +
                    strFilePath);
            }
        }
    }
}
