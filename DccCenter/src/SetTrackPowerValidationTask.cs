/*
 * Switches track power on or off through the device in the context, with the wanted state stored
 * as the only parameter. The class is marked serializable.
 */
using System;

namespace DccCenter
{
    [Serializable()]
    public class SetTrackPowerValidationTask : ValidationTask
    {
        public SetTrackPowerValidationTask()
            : base()
        {
            _strTaskName = @"Alimentation voies : ";

            // Power defaults to off.
            _listTaskParams.Add(false);
        }

        private string ConvertBoolToOnOff(bool bValue)
        {
            return (bValue == false) ? @"OFF" : @"ON";
        }

        public override string TaskName
        {
            get
            {
                return base.TaskName + ConvertBoolToOnOff(ParamPowerState);
            }
        }

        public override PerformTaskReturn PerformTask(IPerformTaskContext context)
        {
            long lReturn = context.SprogDeviceUsed.SetTestBenchTrackPower(
                ParamPowerState);
            // Blocks the calling thread for one second after the power command, before the
            // device's return code is turned into a result.
            System.Threading.Thread.Sleep(1000);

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
