/*
 * Builds an HTML page for a loco file as a list of lines: header, one labelled line per field, a
 * decoder section, one line per CV, and a footer. The page is written as UTF-8 into the given
 * folder, which is created if needed. Every field value goes through HtmlEncode, so markup
 * characters in the data show as text. Unlike the CSV exporter, it also stores the generated file
 * name in locoFile.FileFileName. Write failures are rethrown with a French message naming the
 * path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using LibDccDomain;

namespace DccCenter
{
  /// <summary>
  /// LocoFile exporter to HTML format
  /// </summary>
  public class LocoFileHtmlExporter : ILocoFileExporter
  {
    const string NAME_BEGIN = "<font size=7><b>";
    const string NAME_END = "</b></font>";
    const string LOCO_TYPE = "<b>Type locomotive : </b>";
    const string LOCO_TIME = "<b>Epoque : </b>";
    const string LOCO_SPEED = "<b>Vitesse max : </b>";
    const string LOCO_MFG = "<b>Constructeur : </b>";
    const string LOCO_OWNER = "<b>Propriétaire : </b>";
    const string AUTHOR = "<b>Auteur : </b>";
    const string COMMENT = "<b>Commentaire : </b>";
    const string IMAGE = "<b>Image : </b>";
    const string CREATION_DATE = "<b>Date de création : </b>";
    const string DECODER_TITLE = "<font size=5><b>Décodeur et CV : </b></font><br>";
    const string DECODER_PRODUCER = "<b>Fabricant décodeur : </b>";
    const string DECODER_NAME = "<b>Référence décodeur : </b>";
    const string DECODER_ADDRESS = "<b>Adresse décodeur : </b>";
    const string CV_LIST = "<b>Valeurs des CV :</b>";
    const string CV_SEP = " : ";
    const string FILE_EXT = ".htm";

    /// <summary>
    /// Opens the document and a font element that the footer closes, so both must be called around
    /// the body lines.
    /// </summary>
    private void AddHtmlHeader(List<string> htmlFile)
    {
      htmlFile.Add("<html>");
      htmlFile.Add("<font face='Verdana' size=4>");
    }
    private void AddHtmlFooter(List<string> htmlFile)
    {
      htmlFile.Add("</font>");
      htmlFile.Add("</html>");
    }
    /// <summary>
    /// Called on text that is already encoded, so the inserted HTML comment is not escaped. Only
    /// CRLF is replaced, and a lone CR or LF stays as it is. The browser renders the comment as
    /// nothing, so the lines appear joined by a space.
    /// </summary>
    private string ConvertStringToHtml(string str)
    {
      return str.Replace("\r\n", "<!--br--> ");
    }
    /// <summary>
    /// Convert.ToString turns null into an empty string, so a missing field gives an empty value
    /// instead of an exception.
    /// </summary>
    private string Html(object value)
    {
      return WebUtility.HtmlEncode(Convert.ToString(value));
    }
    /// <summary>
    /// Export the LocoFile in HTML file format.
    /// Create the folder if needed.
    /// </summary>
    /// <param name="locoFile"></param>
    /// <param name="folderPath"></param>
    public void ExportLocoFile(LocoFile locoFile, string folderPath)
    {
      List<string> htmlFile = new List<string>();
      AddHtmlHeader(htmlFile);
      htmlFile.Add(NAME_BEGIN + Html(locoFile.Name) + NAME_END + "<br>");
      htmlFile.Add(LOCO_TYPE + Html(locoFile.LocomotiveType) + "<br>");
      htmlFile.Add(LOCO_TIME + Html(locoFile.LocomotiveTime) + "<br>");
      htmlFile.Add(LOCO_SPEED + Html(locoFile.LocomotiveMaxSpeed) + "<br>");
      htmlFile.Add(LOCO_MFG + Html(locoFile.LocomotiveManufacturer) + "<br>");
      htmlFile.Add(LOCO_OWNER + Html(locoFile.LocomotiveOwner) + "<br>");
      htmlFile.Add(AUTHOR + Html(locoFile.Author) + "<br>");
      htmlFile.Add(COMMENT + ConvertStringToHtml(Html(locoFile.Comment)) + "<br>");
      htmlFile.Add(IMAGE + Html(locoFile.ImageFileName) + "<br>");
      htmlFile.Add(CREATION_DATE + Html(locoFile.CreationDate) + "<br>");
      htmlFile.Add("<br>");
      htmlFile.Add(DECODER_TITLE);
      htmlFile.Add(DECODER_PRODUCER + Html(locoFile.DccDecoderManufacturer) + "<br>");
      htmlFile.Add(DECODER_NAME + Html(locoFile.DccDecoderFamilyName) + "<br>");
      htmlFile.Add(DECODER_ADDRESS + Html(locoFile.CalculatedStringIdFromCvList) + "<br>");
      htmlFile.Add(CV_LIST + "<br>");
      foreach (DccAction action in locoFile.DccActionsList)
      {
        // Placeholders are in the order {0}{2}{1}, meaning address, separator, value; for example
        // "29 : 6<br>".
        htmlFile.Add(String.Format("{0}{2}{1}<br>", Html(action.CvAddressFull), Html(action.CvValue), CV_SEP));
      }
      AddHtmlFooter(htmlFile);

      string[] contentArray = new string[htmlFile.Count];
      htmlFile.CopyTo(contentArray);
      // Sets FileFileName on the caller's loco file before writing, so the name is changed even if
      // the write then fails.
      locoFile.FileFileName = DALJmriLocoFile.CreateLocoFileFileName(locoFile) + FILE_EXT;
      // The path is joined with a Windows backslash, in the same way as the CSV exporter.
      string lieu = folderPath + @"\" + locoFile.FileFileName;
      try
      {
        string directory = Path.GetDirectoryName(lieu);
        if (!Directory.Exists(directory)) Directory.CreateDirectory(directory);
        File.WriteAllLines(lieu, contentArray, Encoding.UTF8);
      }
      catch (UnauthorizedAccessException)
      {
        // Access denial is caught first. The general catch below takes every other failure and
        // drops the original exception.
        throw new Exception("Vous n'êtes pas autorisé à modifier ce fichier : " + lieu);
      }
      catch (Exception)
      {
        throw new Exception("Impossible de créer le fichier : " + lieu);
      }
    }

    /// <summary>
    /// Dialog filter that matches FILE_EXT.
    /// </summary>
    public string SaveFileDialogFilter { get { return "HTML|*.htm"; } }
  }
}
