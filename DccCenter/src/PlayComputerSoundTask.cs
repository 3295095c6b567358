/*
 * Task that plays a WAV file through SoundPlayer and blocks the sequence until playback ends. The
 * file path is its only parameter and defaults to empty; a missing file or any playback exception
 * becomes a failed result instead of propagating.
 */
using System;
using System.Timers;
using System.Windows.Media;
using System.Media;
using System.IO;

namespace DccCenter
{ 
  [Serializable()]
  public class PlayComputerSoundTask : ValidTask
  {
    public PlayComputerSoundTask()
    {
      _strTaskName = App.Tr("validTaskParamPlaySoundTask");
      _listTaskParams.Add("");    // File path
    }

    public override string TaskName
    {
      get
      {
        // The ?? guards a null path, and only the file name part is shown, so "C:\sounds\horn.wav"
        // gives "horn.wav".
        return base.TaskName + " " + Path.GetFileName(this.FilePath??"");
      }
      
    }

    public override ImageSource TaskImage
    {
      get
      {
        return CreateImageWithResource("Icons/btnValidTaskPlaySound.png");
      }
    }


    public override PerformTaskReturn PerformTask(IPerformTaskContext context)
    {
      // Checking first keeps an empty or missing path from reaching SoundPlayer, and the failure
      // message reports the path text.
      if (string.IsNullOrEmpty(FilePath) || !File.Exists(FilePath))
        return new PerformTaskReturn(false, App.TrFormat("sprogLogSequenceLastSequenceFileNotExistDetails", FilePath??""));

      try
      {
        using (SoundPlayer player = new SoundPlayer(FilePath))
        {
          player.PlaySync();
        }
      }
      catch (Exception e)
      {
        return new PerformTaskReturn(false, e.Message);
      }

      return new PerformTaskReturn(true, "");
    }


    // Accessor
    public string FilePath
    {
      get
      {
        return (string)_listTaskParams[0];
      }
      set
      {
        _listTaskParams[0] = value;
      }
    }
  }
}
