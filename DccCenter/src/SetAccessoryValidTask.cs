/*
 * Task that switches a function of an accessory decoder on or off. AccessoryParamTask bundles the
 * three values, which sit in the parameter list as address (index 0), function number (index 1)
 * and state (index 2). PerformTask sends them through SprogDeviceUsed and converts the status code
 * with PerformTaskReturn.CreateFromSprogTask.
 */
using System.Windows.Media;

namespace DccCenter
{
  public struct AccessoryParamTask
  {
    public int Address;
    public int FunctionNumber;
    public bool FunctionStatus;

    public AccessoryParamTask(int address, int fctNum, bool fctStatus)
    {
      Address = address;
      FunctionNumber = fctNum;
      FunctionStatus = fctStatus;
    }
  }

  public class SetAccessoryValidTask : ValidTask
  {
    public SetAccessoryValidTask()
    {
      _strTaskName = App.Tr("accessory");
      _listTaskParams.Add(1);       // Address
      _listTaskParams.Add(0);       // Function Number
      _listTaskParams.Add(true);    // Function Status
    }

    private string ConvertBoolToLabel(bool bValue)
    {
      return bValue ? "ON" : "OFF";
    }

    public override string TaskName
    {
      get
      {
        // Address 12, function 0 and true give the base name, then " 12 ", the translated
        // "function", and " 0 : ON".
        return base.TaskName + " " + ParamFunction.Address.ToString() + " " + App.Tr("function") + " " + ParamFunction.FunctionNumber.ToString() + " : " + ConvertBoolToLabel(ParamFunction.FunctionStatus);
      }
    }

    public override ImageSource TaskImage
    {
      get
      {
        return CreateImageWithResource("Icons/imgSwitchSmall.png");
      }
    }

    public override PerformTaskReturn PerformTask(IPerformTaskContext context)
    {
      long lReturn = context.SprogDeviceUsed.SetTestBenchFunctionAccessory(ParamFunction.Address, ParamFunction.FunctionNumber, ParamFunction.FunctionStatus);
      return PerformTaskReturn.CreateFromSprogTask(context.SprogDeviceUsed, lReturn);
    }

    public AccessoryParamTask ParamFunction
    {
      get
      {
        // Returns a fresh copy, so changing a field of the returned struct does not reach the
        // list; assign the whole struct to store a change.
        return new AccessoryParamTask((int)_listTaskParams[0],(int)_listTaskParams[1],(bool)_listTaskParams[2]);
      } 
      set
      {
        _listTaskParams[0] = value.Address;
        _listTaskParams[1] = value.FunctionNumber;
        _listTaskParams[2] = value.FunctionStatus;
      }
    }
  }
}
