using System;
using System.IO;
using System.Xml.Linq;
using System.Net.Sockets;

using ElviMex;
using ElviMex.Utils;

namespace DccCenter
{
  /// <summary>
  /// Manage file transferts between DccCenter and SmartRemote
  /// </summary>
  public class TcpFileTransferManager
  {
    // Constants
    private const string XML_DATA_FILES_LIST = "locoFiles";
    private const string XML_DATA_FILE = "locoFile";

    // Variables
    private string _folderLocoFiles;
    private string _folderImages;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="locoFilesFolder">Base directory where are store locomotive files</param>
    /// <param name="imagesFolder">>Base directory where are store image loco files</param>
    public TcpFileTransferManager(string locoFilesFolder, string imagesFolder)
    {
      _folderLocoFiles = locoFilesFolder;
      _folderImages = imagesFolder;
    }

    /// <summary>
    /// Get the list of locomotive which is present in locomotive files folder.
    /// </summary>
    public XElement GetLocoFilesList()
    {
      // Only top-level files; the list holds bare file names, never folder paths.
      string[] arrayLocoFiles = Directory.GetFiles(_folderLocoFiles, "*.xml");
      XElement xmlElementLocoFiles = new XElement(XML_DATA_FILES_LIST);
      foreach (string pathFile in arrayLocoFiles)
      {
        string fileName = Path.GetFileName(pathFile);
        xmlElementLocoFiles.Add(new XElement(XML_DATA_FILE, fileName));
      }

      return xmlElementLocoFiles;
    }

    /// <summary>
    /// Récupère le fichier qui était attendu
    /// </summary>
    public void CreateLocoFileFromBytes(string fileName, byte[] bytes)
    {
      string pathFile = BuildLocoFilePath(fileName);
      // An existing file with the same name is overwritten.
      File.WriteAllBytes(pathFile, bytes);
    }

    public void CreateImageFileFromBytes(string fileName, byte[] bytes)
    {
      string pathFile = BuildImageFilePath(fileName);
      File.WriteAllBytes(pathFile, bytes);
    }

    public string BuildLocoFilePath(string fileName)
    {
      return CombineInFolder(_folderLocoFiles, fileName);
    }

    public string BuildImageFilePath(string fileName)
    {
      return CombineInFolder(_folderImages, fileName);
    }

    /// <summary>
    /// Throws ArgumentException when fileName resolves outside the folder, such as "..\x.xml" or an
    /// absolute path. The returned path is the plain combination, not the normalised one.
    /// </summary>
    private static string CombineInFolder(string folder, string fileName)
    {
      string combined = Path.Combine(folder, fileName);
      // An empty folder is checked as the current directory.
      string basePath = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
      // The trailing separator keeps a sibling such as "Locos2" from passing a prefix test against
      // "Locos".
      if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
        basePath += Path.DirectorySeparatorChar;
      string fullPath = Path.GetFullPath(Path.Combine(basePath, fileName));
      // Case is ignored, as in Windows paths.
      if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
        throw new ArgumentException("File name must refer to a file inside the folder.", "fileName");
      return combined;
    }

  }
}
