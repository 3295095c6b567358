/*
 * Task that sets the test bench speed. The parameter is a percentage, default 0, shown with " %".
 * It is converted to a speed step for the context's current speed-step mode before being sent to
 * the SPROG device, and the status code becomes the result.
 */
using System;
using System.Windows.Media;

using LibDccDomain;

namespace DccCenter
{ 
  [Serializable]
  public class SetSpeedValidTask : ValidTask
  {
        public SetSpeedValidTask()
        {
          _strTaskName = App.Tr("validTaskParamSetSpeed");
          _listTaskParams.Add(0);    // Speed
        }

	  public override string TaskName
	  {
		get 
		{ 
          return base.TaskName + " " + ParamSpeed.ToString() + " %";
		}
	  } 

     public override ImageSource TaskImage
     {
       get
       {
         return CreateImageWithResource("Controls/btnMainSpeedBase.png");
       }
     }

    public override PerformTaskReturn PerformTask(IPerformTaskContext context)
    {
      // The conversion happens at run time, so the task follows whatever speed-step setting the
      // context holds when it runs.
      int speed = Utils.CalculateSpeedStep(ParamSpeed, context.CurrentSpeedStepsUsed);
      long lReturn = context.SprogDeviceUsed.SetTestBenchSpeed(speed);
      return PerformTaskReturn.CreateFromSprogTask(context.SprogDeviceUsed, lReturn);
    }

    public int ParamSpeed
    {
      get
      {
        return (int)this._listTaskParams[0];
      }
      set
      {
        this._listTaskParams[0] = value;
      }
    }
  }
}
