/*
 * Task that switches test bench track power on or off from a single bool parameter, default false
 * (OFF). It then pauses one second before reporting the device status as its result.
 */
using System;
using System.Threading;
using System.Windows.Media;

namespace DccCenter
{ 
  [Serializable]
  public class SetTrackPowerValidTask : ValidTask
  {
    public SetTrackPowerValidTask()
    {
      _strTaskName = App.Tr("validTaskParamSetTrackPower");
      _listTaskParams.Add(false);    // ON or OFF
    }

    private string ConvertBoolToOnOff(bool bValue)
    {
      return bValue ? "ON" : "OFF";
    }

    public override string TaskName
    {
      get
      {
        return base.TaskName + " " + ConvertBoolToOnOff(ParamPowerState);
      }
    }

    public override ImageSource TaskImage
    {
      get
      {
        // The same icon is used for both states.
        return CreateImageWithResource("Icons/btnPowerOn.png");
      }
    }

    public override PerformTaskReturn PerformTask(IPerformTaskContext context)
    {
      long lReturn = context.SprogDeviceUsed.SetTestBenchTrackPower(ParamPowerState);
      // Blocks the sequence for 1000 ms after the command; the status code it returns was captured
      // before the pause.
      Thread.Sleep(1000);
      
      return PerformTaskReturn.CreateFromSprogTask(context.SprogDeviceUsed, lReturn);
    }


    public bool ParamPowerState
    {
      get
      {
        return (bool)_listTaskParams[0];
      }
      set
      {
        _listTaskParams[0] = value;
      }
    }
  }
}
