/*
 * Builds a panel of buttons, one for each kind of valid task, and turns each click into a new task
 * object handed out through TaskButtonClicked. Each button carries its task's Type in its Tag. The
 * shared click handler creates an instance of that type and raises the event with it, so
 * subscribers get a new, independent task on every press.
 */
using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using DccCenter.Domain;

namespace DccCenter.UI.Controls.PanelsControls
{
    /// <summary>
    /// Panel contenant tous les boutons paramétrables de tâches valides regroupés en WrapPanel
    /// </summary>
    class ValidTaskButtonsWrapPanel : TabPanel
    {
        public ValidTaskButtonsWrapPanel() : base()
        {
            // Starts from an empty child list, so only the buttons added below are present.
            Children.Clear();
            FillWithTaskButtons();
        }


        #region EVENTS
        public event EventHandler<ValidTask> TaskButtonClicked;
        #endregion


        #region CONTROL_INITIALIZATION
        private void CreateAndAddButtonFor(string text, string imgResName, Type validTaskType)
        {
            // Image names are relative to the resources folder; for example,
            // "Icons/imgDelayWhite.png" gives
            // "/DccCenter;component/Resources/Images/Icons/imgDelayWhite.png".
            string strUri = string.Format("/DccCenter;component/Resources/Images/{0}", imgResName);

            // Image
            ValidTaskButtons btn = new ValidTaskButtons() {
                Tag = validTaskType,
                Text = text,
                ImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(strUri, UriKind.Relative)),
            };

            // Event
            btn.Click += BtnTask_Click;

            // ButtonParams
            btn.HorizontalContentAlignment = HorizontalAlignment.Center;
            btn.VerticalContentAlignment = VerticalAlignment.Center;
            btn.HorizontalAlignment = HorizontalAlignment.Center;
            btn.VerticalAlignment = VerticalAlignment.Center;
            btn.Margin = new Thickness(10);

            // Ajout du bouton
            Children.Add(btn);
        }
        #endregion // CONTROL_INITIALIZATION

        #region EVENTS

        /// <summary>
        /// Activator.CreateInstance needs a public parameterless constructor on each Tag type; with
        /// no subscriber, the new task is simply discarded.
        /// </summary>
        private void BtnTask_Click(object sender, EventArgs e)
        {
            // Instantiation d'une ValidTask
            ValidTask task = Activator.CreateInstance((sender as ValidTaskButtons).Tag as Type) as ValidTask;

            // Déclenchement de l'event TaskButtonClicked avec la task en paramètre
            if (TaskButtonClicked != null)
                TaskButtonClicked(this, task);
        }

        #endregion

        #region FUNCTIONS
        /// <summary>
        /// The call order sets the button order in the panel; a type added here but not handled in
        /// ValidTaskFrameGrid.SetControlForTask gets no parameter control there.
        /// </summary>
        private void FillWithTaskButtons()
        {
            CreateAndAddButtonFor(App.Tr("validTaskParamBtnTrackPower"), "Icons/btnPowerOnWhite.png", typeof(SetTrackPowerValidTask));
            CreateAndAddButtonFor(App.Tr("validTaskParamBtnSetSpeed"), "Controls/btnMainSpeedBaseWhite.png", typeof(SetSpeedValidTask));
            CreateAndAddButtonFor(App.Tr("validTaskParamBtnFunction"), "Icons/imgLocoWhite.png", typeof(SetFunctionValidTask));
            CreateAndAddButtonFor(App.Tr("validTaskParamBtnAccessory"), "Icons/imgSwitchSmallWhite.png", typeof(SetAccessoryValidTask));
            CreateAndAddButtonFor(App.Tr("validTaskParamBtnWait"), "Icons/imgDelayWhite.png", typeof(WaitValidTask));
            CreateAndAddButtonFor(App.Tr("validTaskParamBtnGoTo"), "Icons/btnValidTaskLoopWhite.png", typeof(GoToValidTask));
            CreateAndAddButtonFor(App.Tr("validTaskParamBtnAddress"), "Controls/btnMainAddressTagWhite.png", typeof(SetAddressValidTask));
        }

        #endregion
    }
}
