/*
 * Shows the editor control that matches the type of the valid task being edited, and moves
 * parameters between the task and that control. Setting Task clears the grid, picks a control by
 * exact type, loads it with the task's TaskParams and adds it. Reading Task copies the control's
 * current TaskParams back into the task before returning it.
 */
using System.Windows;
using System.Windows.Controls;
using DccCenter.Domain;

namespace DccCenter.UI.Controls.PanelsControls
{
    /// <summary>
    /// Conteneur de la tâche valide que l'on édite
    /// </summary>
    public class ValidTaskFrameGrid : Grid
    {
        private ValidTask _task = null;
        private ITaskParamControl _taskParamCtrl = null;

        public ValidTaskFrameGrid() : base()
        {
            HorizontalAlignment = HorizontalAlignment.Center;
            VerticalAlignment = VerticalAlignment.Center;
        }
        

        /// <summary>
        /// Retourne le contrôle de paramètre d'une tâche valide
        /// </summary>
        private void SetControlForTask(ValidTask task)
        {
            // Reset first, so that an unhandled task type leaves no control from the previous task
            // behind.
            _taskParamCtrl = null;
            ClearFrame();
            // The comparison is by exact type, so a subclass of one of these task types falls
            // through to the empty case.
            System.Type type = task.GetType();
            UserControl newControl;

            // Selon le type
            if (type == typeof(SetTrackPowerValidTask))
            {
                newControl = new BooleanTaskParamControl(App.Tr("validTaskParamBtnTrackPower"), App.Tr("turnOn").ToUpper(), App.Tr("turnOff").ToUpper());
            }
            else if (type == typeof(WaitValidTask))
            {
                // Duration bounds are 1 to 3600 with the short seconds label; the go-to and
                // address cases pass no unit.
                newControl = new NumTaskParamControl(App.Tr("duration"), App.Tr("secondShort"), 1, 3600);
            }
            else if (type == typeof(GoToValidTask))
            {
                newControl = new NumTaskParamControl(App.Tr("validTaskParamGoToTask"), null, 1, int.MaxValue);
            }
            else if (type == typeof(SetAddressValidTask))
            {
                newControl = new NumTaskParamControl(App.Tr("validTaskParamBtnAddress"), null, 1, LibDccDomain.DccTranslator.MAX_ID);
            }
            else if (type == typeof(SetSpeedValidTask))
            {
                newControl = new SpeedTaskParamControl();
            }
            else if (type == typeof(SetFunctionValidTask))
            {
                newControl = new FunctionTaskParamControl();
            }
            else if (type == typeof(SetAccessoryValidTask))
            {
                newControl = new AccessoryTaskParamControl();
            }
            else
            {
                return;
            }

            // Every control created above must implement ITaskParamControl for the params to be
            // assigned on the next line.
            _taskParamCtrl = newControl as ITaskParamControl;
            _taskParamCtrl.TaskParams = task.TaskParams;
            Children.Add(newControl);
        }


        /// <summary>
        /// Supprime le contenu du cadre
        /// </summary>
        public void ClearFrame()
        {
            Children.Clear();
        }


        #region PROPRIETES

        public ValidTask Task
        {
            set
            {
                _task = value;
                SetControlForTask(_task);
            }
            // Reading requires an earlier set with a handled task type, since the params are taken
            // from the current control.
            get
            {
                _task.TaskParams = _taskParamCtrl.TaskParams;
                return _task;
            }
        }

        #endregion
    }
}
