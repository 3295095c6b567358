/*
 * Sets the test bench speed to the single stored integer and turns the device's return code into a
 * task result.
 */
namespace DccCenter
{
    public class SetSpeedValidationTask : ValidationTask
    {
        public SetSpeedValidationTask()
            : base()
        {
            _strTaskName = @"Vitesse à ";
            // The only parameter is the speed, which defaults to 0.
            _listTaskParams.Add(0);
        }

        public override string TaskName
        {
            get
            {
                return base.TaskName + ParamSpeed;
            }
        }

        public override PerformTaskReturn PerformTask(IPerformTaskContext context)
        {
            return PerformTaskReturn.CreateFromSprogTask(context.SprogDeviceUsed,
                context.SprogDeviceUsed.SetTestBenchSpeed(ParamSpeed));
        }

        public int ParamSpeed
        {
            get
            {
                return (int)_listTaskParams[0];
            }
            set
            {
                _listTaskParams[0] = value;
            }
        }


    }
}
