/*
 * Saves and loads a list of validation tasks as XML with XmlSerializer, and reports failure
 * through a false return and a message instead of an exception. Both methods build the serializer
 * with the same array of extra task types, so the derived task objects in the list can be written
 * and read back. A task whose type is not in that array makes the call fail.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace DccCenter
{
  /// <summary>
  /// Data Access Layer to load and save the sequence to validate a locomotive printed with label.
  /// </summary>
  internal class DALValidationTaskSequence
  {
    /// <summary>
    /// Derived task types the serializer must know. Save and load both pass this same array, so a
    /// file written by one method can be read by the other.
    /// </summary>
    private Type[] _aExtraType;

    public DALValidationTaskSequence()
    {
      LastErrorMessage = "";
      _aExtraType = new Type[] {
        typeof(GoToValidTask),
        typeof(SetFunctionValidTask),
        typeof(SetAccessoryValidTask),
        typeof(SetSpeedValidTask),
        typeof(SetTrackPowerValidTask),
        typeof(WaitValidTask),
        typeof(SetAddressValidTask),
        typeof(PlayComputerSoundTask)
      };
    }

    /// <summary>
    /// Holds the message of the latest failed call. A later successful call does not clear it.
    /// </summary>
    public string LastErrorMessage { get; private set; }

    public bool SaveSequence(List<ValidTask> listValidationTasks, string strFilePath)
    {
      try
      {
        XmlSerializer writer = new XmlSerializer(typeof(List<ValidTask>), _aExtraType);
        StreamWriter file = new StreamWriter(strFilePath);
        writer.Serialize(file, listValidationTasks);
        file.Close();
        return true;
      }
      catch (Exception ex)
      {
        // The inner message is appended because XmlSerializer usually wraps the underlying cause
        // in an outer exception with a generic message.
        LastErrorMessage = ex.Message;
        if (ex.InnerException != null)
          LastErrorMessage += ". " + ex.InnerException.Message;
        return false;
      }
    }

    public bool LoadSequence(string strFilePath, out List<ValidTask> listValidationTasks)
    {
      try
      {
        XmlSerializer reader = new XmlSerializer(typeof(List<ValidTask>), _aExtraType);
        StreamReader file = new StreamReader(strFilePath);
        listValidationTasks = (List<ValidTask>)reader.Deserialize(file);
        file.Close();
        return true;
      }
      catch (Exception ex)
      {
        // On failure the out list is a new empty list, never null, so callers can iterate it
        // without a check.
        listValidationTasks = new List<ValidTask>();
        LastErrorMessage = ex.Message;
        if (ex.InnerException != null)
          LastErrorMessage += ". " + ex.InnerException.Message;
        return false;
      }
    }
  }
}
