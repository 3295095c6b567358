using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace LibDccDomain
{
    /// <summary>
    /// Generate a htm file from a locoFile
    /// </summary>
    public class LocoFileHtmlExporter: ILocoFileExporter
    {
        //--- Some html tag definition ---
        private const string NAME_BEGIN = "<font size=7><b>";
        private const string NAME_END = "</b></font>";
        private const string LOCO_TYPE = "<b>Type locomotive : </b>";
        private const string LOCO_TIME = "<b>Epoque : </b>";
        private const string LOCO_SPEED = "<b>Vitesse max : </b>";
        private const string LOCO_MFG = "<b>Constructeur : </b>";
        private const string LOCO_OWNER = "<b>Propriétaire : </b>";
        private const string AUTHOR = "<b>Auteur : </b>";
        private const string COMMENT = "<b>Commentaire : </b>";
        private const string IMAGE = "<b>Image : </b>";
        private const string CREATION_DATE = "<b>Date de création : </b>";
        private const string DECODER_TITLE = "<font size=5><b>Décodeur et CV : </b></font><br>";
        private const string DECODER_PRODUCER = "<b>Fabricant décodeur : </b>";
        private const string DECODER_NAME = "<b>Référence décodeur : </b>";
        private const string DECODER_ADDRESS = "<b>Adresse décodeur : </b>";
        private const string CV_LIST = "<b>Valeurs des CV :</b>";
        private const string CV_SEP = " : ";
        private const string FILE_EXT = ".htm";

        /// <summary>
        /// default ctor
        /// </summary>
        public LocoFileHtmlExporter()
        { }

        /// <summary>
        /// Add the html header in given file list
        /// </summary>
        private void AddHtmlHeader(List<string> htmlFile)
        {
            htmlFile.Add("<html>");
            htmlFile.Add("<font face='Verdana' size=4>");
        }

        /// <summary>
        /// Add the html footer in given file list
        /// </summary>
        private void AddHtmlFooter(List<string> htmlFile)
        {
            htmlFile.Add("</font>");
            htmlFile.Add("</html>");
        }

        /// <summary>
        /// Encode the text as html and replace all \r\n by <!--br-->
        /// </summary>
        private string ConvertStringToHtml(string str)
        {
            return (WebUtility.HtmlEncode(str) ?? string.Empty).Replace("\r\n", "<!--br--> ");
        }

        /// <summary>
        /// Encode a plain text value for html output
        /// </summary>
        private static string Html(string str)
        {
            return WebUtility.HtmlEncode(str);
        }

        /// <summary>
        /// Export a locofile to a specific location
        /// File name is the locofile name
        /// </summary>
        public void ExportLocoFile(LocoFile locoFile, string folderPath)
        {
            List<string> fileHtml = new List<string>();

            AddHtmlHeader(fileHtml);

            //Loco part
            fileHtml.Add(NAME_BEGIN + Html(locoFile.Name) + NAME_END + "<br>");
            fileHtml.Add(LOCO_TYPE + Html(locoFile.LocomotiveType) + "<br>");
            fileHtml.Add(LOCO_TIME + Html(locoFile.LocomotiveTime) + "<br>");
            fileHtml.Add(LOCO_SPEED + Html(locoFile.LocomotiveMaxSpeed) + "<br>");
            fileHtml.Add(LOCO_MFG + Html(locoFile.LocomotiveManufacturer) + "<br>");
            fileHtml.Add(LOCO_OWNER + Html(locoFile.LocomotiveOwner) + "<br>");
            fileHtml.Add(AUTHOR + Html(locoFile.Author) + "<br>");
            fileHtml.Add(COMMENT + ConvertStringToHtml(locoFile.Comment) + "<br>");
            fileHtml.Add(IMAGE + Html(locoFile.ImageFileName) + "<br>");
            fileHtml.Add(CREATION_DATE + Html(locoFile.CreationDate) + "<br>");

            //Decoder part
            fileHtml.Add("<br>");
            fileHtml.Add(DECODER_TITLE);
            fileHtml.Add(DECODER_PRODUCER + Html(locoFile.DccDecoderManufacturer) + "<br>");
            fileHtml.Add(DECODER_NAME + Html(locoFile.DccDecoderFamilyName) + "<br>");
            // The address is computed from the CV actions and is not read from a stored field.
            fileHtml.Add(DECODER_ADDRESS + locoFile.CalculateIdFromCV() + "<br>");

            //Cv part
            fileHtml.Add(CV_LIST + "<br>");

            foreach (DccAction dccAction in locoFile.DccActionsList)
            {
                fileHtml.Add(string.Format("{0}{2}{1}<br>",Html(dccAction.CvAddressFull),
                    dccAction.CvValue,CV_SEP));
            }

            AddHtmlFooter(fileHtml);

            //Transfert to array to export
            string[] fileArray = new string[fileHtml.Count];
            fileHtml.CopyTo(fileArray);

            // The .htm name is kept apart from the loco's FileFileName. RemoveLocoFile and
            // SaveLocoFile both rely on that field.
            string htmlFileName
                = DALJmriLocoFile.CreateLocoFileFileName(locoFile) + FILE_EXT;
            string strFilePath = folderPath + @"\" + htmlFileName;

            //Export to file
            try
            {
                // A missing target folder is created. Any failure is rethrown as a plain Exception
                // with the path.
                if (!Directory.Exists(Path.GetDirectoryName(strFilePath)))
                    Directory.CreateDirectory(Path.GetDirectoryName(strFilePath));
                File.WriteAllLines(strFilePath, fileArray, Encoding.UTF8);
            }
            catch (UnauthorizedAccessException)
            {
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
