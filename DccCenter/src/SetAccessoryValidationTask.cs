/*
 * Switches one accessory function on or off through the device in the context. The base task's
 * list keeps three parameters in a fixed order: address, function number, status. ParamFunction
 * packs them into an AccessoryParamTask and unpacks them again, and both the name and PerformTask
 * read them through it.
 */
namespace DccCenter
{
    public class SetAccessoryValidationTask : ValidationTask
    {
        public SetAccessoryValidationTask()
            : base()
        {
            _strTaskName = @"Accessoire ";

            // The defaults are address 1, function 0 and ON. The getter casts by position, so this
            // order must match it.
            _listTaskParams.Add(1);
            _listTaskParams.Add(0);
            _listTaskParams.Add(true);
        }

        private string ConvertBoolToLabel(bool bValue)
        {
            return bValue ? @"ON" : @"OFF";
        }

        public override string TaskName
        {
            get
            {
                return base.TaskName + ParamFunction.Address + " Fonction " + ParamFunction.FunctionNumber + " : " +
                    ConvertBoolToLabel(ParamFunction.FunctionStatus);
            }
        }

        public override PerformTaskReturn PerformTask(IPerformTaskContext context)
        {
            long lReturn = context.SprogDeviceUsed.SetTestBenchFunctionAccessory(
                ParamFunction.Address, ParamFunction.FunctionNumber, ParamFunction.FunctionStatus);

            return PerformTaskReturn.CreateFromSprogTask(context.SprogDeviceUsed, lReturn);
        }

        public AccessoryParamTask ParamFunction
        {
            get
            {
                // A new object is built on each read, so editing the returned value does not
                // change the task. Assign ParamFunction to store changes.
                return new AccessoryParamTask(
                    (int)_listTaskParams[0], (int)_listTaskParams[1], (bool)_listTaskParams[2]);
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
