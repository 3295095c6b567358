/*
 * Writes a loco file as a two-column CSV: a header row, one row per descriptive field, then one
 * row per CV action holding its full address and value. The file is named from the loco file,
 * written as UTF-8 into the given folder, and the folder is created if it is absent. Any write
 * failure is rethrown as a plain Exception with a French message naming the full path, and the
 * original exception is not attached.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using LibDccDomain;

namespace DccCenter
{
  /// <summary>
  /// LocoFile exporter to CSV format
  /// </summary>
  public class LocoFileCsvExporter : ILocoFileExporter
  {
    const string FILE_EXT = ".csv";
    /// <summary>
    /// Separator between label and value. Values are written as they are, so a ';' inside a value
    /// adds an extra column.
    /// </summary>
    const string CSV_SEP = ";";

    /// <summary>
    /// Export the LocoFile in CSV file format.
    /// Create the folder if needed.
    /// </summary>
    /// <param name="locoFile"></param>
    /// <param name="folderPath"></param>
    public void ExportLocoFile(LocoFile locoFile, string folderPath)
    {
      List<string> csvLines = new List<string>();
      csvLines.Add("Donnée" + CSV_SEP + "Valeur");
      csvLines.Add("Nom" + CSV_SEP + locoFile.Name);
      csvLines.Add("Type" + CSV_SEP + locoFile.LocomotiveType);
      csvLines.Add("Epoque" + CSV_SEP + locoFile.LocomotiveTime);
      csvLines.Add("Vitesse max" + CSV_SEP + locoFile.LocomotiveMaxSpeed);
      csvLines.Add("Constructeur" + CSV_SEP + locoFile.LocomotiveManufacturer);
      csvLines.Add("Propriétaire" + CSV_SEP + locoFile.LocomotiveOwner);
      csvLines.Add("Auteur fiche" + CSV_SEP + locoFile.Author);
      // Each line break in the comment (CRLF, CR or LF) becomes a space so the comment stays in a single row.
      csvLines.Add("Commentaire" + CSV_SEP + locoFile.Comment.Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' '));
      csvLines.Add("Image" + CSV_SEP + locoFile.ImageFileName);
      csvLines.Add("Date création" + CSV_SEP + locoFile.CreationDate);
      csvLines.Add("Fabricant décodeur" + CSV_SEP + locoFile.DccDecoderManufacturer);
      csvLines.Add("Famille décodeur" + CSV_SEP + locoFile.DccDecoderFamilyName);
      csvLines.Add("Adresse décodeur" + CSV_SEP + locoFile.CalculatedStringIdFromCvList);

      foreach (DccAction action in locoFile.DccActionsList)
      {
        // CV rows put ';' directly in the format string instead of using CSV_SEP; for example
        // address "29" with value 6 gives "29;6".
        csvLines.Add(String.Format("{0};{1}", action.CvAddressFull, action.CvValue));
      }
      string fileName = DALJmriLocoFile.CreateLocoFileFileName(locoFile) + FILE_EXT;
      // The path is joined with a Windows backslash rather than Path.Combine.
      string lieu = folderPath + @"\" + fileName;
      try
      {
        string directory = Path.GetDirectoryName(lieu);
        if (!Directory.Exists(directory)) Directory.CreateDirectory(directory);

        File.WriteAllLines(lieu, csvLines.ToArray(), Encoding.UTF8);
      }
      catch (UnauthorizedAccessException)
      {
        // Access denial gets its own message. This catch must stay before the general one, which
        // would otherwise take it.
        throw new Exception("Vous n'êtes pas autorisé à modifier ce fichier : " + lieu);
      }
      catch (Exception)
      {
        throw new Exception("Impossible de créer le fichier : " + lieu);
      }
    }

    public string SaveFileDialogFilter { get { return "CSV|*.csv"; } }
  }
}
