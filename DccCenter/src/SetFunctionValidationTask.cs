/*
 * Turns a numbered function on or off using the sequence address held by the context rather than a
 * stored address. The list holds the function number and then the status, and ParamFunction wraps
 * them in a FunctionParamTask.
 */
namespace DccCenter
{
    public class SetFunctionValidationTask : ValidationTask
    {
        public SetFunctionValidationTask()
            : base()
        {
            _strTaskName = @" fonction ";
            // The defaults are function 0 and off, in the order the getter casts them.
            _listTaskParams.Add(0);
            _listTaskParams.Add(false);
        }

        private string ConvertBoolToLabel(bool bValue)
        {
            return (bValue == false) ? @"Désactiver" : @"Activer";
        }

        private string ConvertFunctioNumberToLabel(int iFctNum)
        {
            return (iFctNum == 0) ? @"Phares" : string.Format(@"n°{0}", iFctNum);
        }

        public override string TaskName
        {
            get
            {
                // The name puts the action first, then the base name, then the function label.
                // Function 0 is shown as Phares, and any other as n° followed by the number, so 3
                // reads n°3.
                return ConvertBoolToLabel(ParamFunction.FunctionStatus) + base.TaskName +
                    ConvertFunctioNumberToLabel(ParamFunction.FunctionNumber);
            }
        }

        public override PerformTaskReturn PerformTask(IPerformTaskContext context)
        {
            // Unlike the accessory task, the address comes from the context. The same task
            // therefore drives whichever decoder the sequence targets.
            long lReturn = context.SprogDeviceUsed.SetTestBenchFunction(
                context.SequenceSprogAddress, ParamFunction.FunctionNumber, ParamFunction.FunctionStatus);

            return PerformTaskReturn.CreateFromSprogTask(context.SprogDeviceUsed, lReturn);
        }

        public FunctionParamTask ParamFunction
        {
            get
            {
                return new FunctionParamTask(
                    (int)_listTaskParams[0], (bool)_listTaskParams[1]);
            }
            set
            {
                _listTaskParams[0] = value.FunctionNumber;
                _listTaskParams[1] = value.FunctionStatus;
            }
        }
    }
}
