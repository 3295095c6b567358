using LibDccDomain;
using DccCenter.Tools;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DccCenter
{
  /// <summary>
  /// Class to manage a file of decoders. When the program is loaded
  /// we have to load all decoders. It's not necessary to load all of them
  /// in the fast load start window. Only the decoder assigned at loco file
  /// needs to be loaded fast.
  /// </summary>
  internal class DecodersFastLoad
  {
    private string _decodersListFilePath;

    public DecodersFastLoad()
    {
      _decodersListFilePath = Path.Combine(RegEditDccCenter.DataFolderPath,
        RegEditDccCenter.DEF_FAST_LOAD_DECODERS_LIST);      
    }

    public void SaveUsedDecodersList(IDALLocoFile locoFileMgr, List<JmriDccDecoder> fullDecodersList,
      JmriDccDecoder defaultDecoder)
    {
      // The decoder of every loco file is kept, plus the default one. A null decoder yields a null
      // path. Distinct then keeps one line per path, so decoders that share a file are written
      // once.
      IEnumerable<JmriDccDecoder> locoFileDecodersList = locoFileMgr
        .LoadAllLocoFiles() // load decoder of all loco file to keep them
        .Select(l => Tools.Tools.FindDecoderInList(fullDecodersList, l.DccDecoderManufacturer,
                                                            l.DccDecoderFamilyName, l.DccDecoderModel));

      // get distinct decoder
      IEnumerable<string> decodersList = locoFileDecodersList
        .Union(new[] { defaultDecoder })
        .Select(d => d?.FilePath)
        .Distinct();

      string dataFolder = Path.GetDirectoryName(_decodersListFilePath);
      // File.WriteAllLines does not create missing folders, so the data folder is created first.
      if (!Directory.Exists(dataFolder)) Directory.CreateDirectory(dataFolder);
      File.WriteAllLines(_decodersListFilePath, decodersList);
    }

    public bool LoadUsedDecodersList(out string[] decodersLoaded)
    {
      // decodersLoaded stays null whenever false is returned. A missing file and a read error both
      // give false.
      decodersLoaded = null;
      try
      {
        if (File.Exists(_decodersListFilePath) == false) return false;
        decodersLoaded = File.ReadAllLines(_decodersListFilePath);
        return true;
      }
      catch (System.Exception)
      {
        return false;
      }
    }

    public string DecodersListFilePath { get { return _decodersListFilePath; } }
  }
}
