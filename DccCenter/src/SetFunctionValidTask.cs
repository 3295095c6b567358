/*
 * Task that turns a decoder function on or off for the address held in the context's
 * SequenceSprogAddress, not an address of its own. FunctionParamTask pairs the function number
 * (parameter 0, default 0) with its state (parameter 1, default false). The device status code
 * becomes the result through PerformTaskReturn.CreateFromSprogTask.
 */
using System;
using System.Windows.Media;

namespace DccCenter
{
  public struct FunctionParamTask
  {
    public int FunctionNumber;
    public bool FunctionStatus;

    public FunctionParamTask(int fctNum, bool fctStatus)
    {
      FunctionNumber = fctNum;
      FunctionStatus = fctStatus;
    }
  }

  public class SetFunctionValidTask : ValidTask
  {
    public SetFunctionValidTask()
    {
      _strTaskName = App.Tr("function");
      _listTaskParams.Add(0);      // Function Number
      _listTaskParams.Add(false);  // Function Status
    }

    private string ConvertBoolToLabel(bool bValue)
    {
      return bValue ? "ON" : "OFF";
    }

    private string ConvertFunctioNumberToLabel(int iFctNum)
    {
      // Function 0 is shown with the translated "lights" label, so 0 and true read "... lights :
      // ON", while 5 and false read "... 5 : OFF".
      if (iFctNum == 0)
        return App.Tr("lights");
      return String.Format("{0}", iFctNum);
    }
    public override string TaskName
    {
      get
      {
        return base.TaskName + " " + ConvertFunctioNumberToLabel(ParamFunction.FunctionNumber) + " : " + ConvertBoolToLabel(ParamFunction.FunctionStatus);
      }
    }

    public override ImageSource TaskImage
    {
      get
      {
        return CreateImageWithResource("Icons/imgLoco.png");
      }
    }

    public override PerformTaskReturn PerformTask(IPerformTaskContext context)
    {
      long lReturn = context.SprogDeviceUsed.SetTestBenchFunction(context.SequenceSprogAddress, ParamFunction.FunctionNumber, ParamFunction.FunctionStatus);
      return PerformTaskReturn.CreateFromSprogTask(context.SprogDeviceUsed, lReturn);
    }

    public FunctionParamTask ParamFunction
    {
      get
      {
        // Builds a new copy on each read, so set the whole struct to change the stored values.
        return new FunctionParamTask((int)_listTaskParams[0], (bool)_listTaskParams[1]);
      } 
      set
      {
        _listTaskParams[0] = value.FunctionNumber;
        _listTaskParams[1] = value.FunctionStatus;
      }
    }
  }
}
