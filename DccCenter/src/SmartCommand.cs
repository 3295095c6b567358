using System;
using System.Linq;
using System.Xml.Linq;

using LibDccDomain;

namespace DccCenter
{
  /// <summary>
  /// A command from the remote app: a code, a parameter typed by that code, and an optional binary
  /// payload.
  /// </summary>
  public class SmartCommand
  {
    public SmartCommand(SmartCommandCode code, Object param)
    {
      Code = code;
      Param = param;
    }

    public SmartCommand(SmartCommandCode code, bool param)
      : this(code, (Object)param)
    {
    }

    public SmartCommand(SmartCommandCode code, int param)
      : this(code, (Object)param)
    {
    }

    public SmartCommandCode Code
    {
      get;
      set;
    }
   
    public Object Param
    {
      get;
      set;
    }

    public byte[] Data { get; set; }

    public static SmartCommand ParseXML(string xmlText)
    {
      // Prépare le parsing du XML
      XElement xmlRoot = XDocument.Parse(xmlText).Element("root");

      // Only the first element under smartCommand is read. A missing root or smartCommand throws
      // NullReferenceException; an empty smartCommand throws InvalidOperationException.
      XElement xmlCommand = xmlRoot.Element("smartCommand").Descendants().First();
      string commandName = xmlCommand.Name.LocalName;  // exemple : TestBenchSetSpeed
      string commandValue = xmlCommand.Value;

      // - Extrait la commande et le paramètre
      Object paramValue;
      SmartCommandCode code;
      // Enum.TryParse is case-sensitive and also accepts numeric text.
      if(Enum.TryParse(commandName, out code))
      {
        // Bool for speed steps and track power, int for speed, string for loco and address commands
        // and the file name of the file services, null for all others; bad text makes Convert
        // throw FormatException.
        if(code == SmartCommandCode.TestBenchSpeedSteps || code == SmartCommandCode.SprogProgOnMainToggleTrackPower)
          paramValue = Convert.ToBoolean(commandValue);
        else if(code == SmartCommandCode.TestBenchSpeed)
          paramValue = Convert.ToInt32(commandValue);
        else if(code == SmartCommandCode.LocoChange || code == SmartCommandCode.LocoDelete || code == SmartCommandCode.LocoSelect || code == SmartCommandCode.TestBenchAddress
          || code == SmartCommandCode.SERVICE_GET_LOCO_FILE || code == SmartCommandCode.SERVICE_GET_LOCO_FILE_IMAGE
          || code == SmartCommandCode.SERVICE_WRITE_LOCO_FILE || code == SmartCommandCode.SERVICE_WRITE_LOCO_FILE_IMAGE)
          paramValue = Convert.ToString(commandValue);
        else
          paramValue = null;
      }
      else    // commande inconnue ou non gérée
        throw new TcpSmartServerException(string.Format(App.Tr("tcpServerUnrecognizedCommand"), commandName));

      SmartCommand command = new SmartCommand(code, paramValue);

      // Extrait les données
      XElement xmlData = xmlRoot.Element("data");
      if(xmlData != null)
      {
        // The data element must hold Base64; anything else throws FormatException.
        command.Data = Convert.FromBase64String(xmlData.Value);
      }
      else
        command.Data = null;

      return command;
    }
  }
}
