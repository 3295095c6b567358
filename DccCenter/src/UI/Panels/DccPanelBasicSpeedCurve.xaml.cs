/*
 * A WPF panel that edits acceleration and braking step intervals and a basic speed curve (start
 * voltage, mid and max speed), converting them to and from DccActions through a DccTranslator.
 * OpenPanel must run first, since it creates the translator that the calculation and init methods
 * use. Each interval appears both as a slider and as a total-time box. Two handlers keep them in
 * step, and each one unsubscribes the other while it writes, so an update does not bounce back.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Documents;
using LibDccDomain;
using DccCenter.UI.Controls;
using LibWPF.Controls;

namespace DccCenter.UI.Panels
{
    /// <summary>
    /// Interaction logic for DccPanelBasicSpeedCurve.xaml
    /// </summary>
    public partial class DccPanelBasicSpeedCurve : UserControl, IPanelDcc
    {
        private IMainWindow _uiMainWindow;
        /// <summary>
        /// Built in OpenPanel from the current decoder type and null before that.
        /// </summary>
        private DccTranslator _dccTranslator;
        public DccPanelBasicSpeedCurve(IMainWindow mainWindow)
        {
            InitializeComponent();
            _uiMainWindow = mainWindow;
        }

        /// <summary>
        /// Turns a slider value into a time: the translator maps it to the raw range of the
        /// decoder's CV3 or CV4 variable, and that value is scaled by the step coefficient; for
        /// example, 10 with a coefficient of 0.9 gives 9. Callers check that the coefficient box
        /// has a value.
        /// </summary>
        private double ConvertStepIntervalToTotalTime(int iPer, int iCV)
        {
            return (this._dccTranslator.ConvertPerToCvRange(iPer, this._uiMainWindow.CurrentDecoderType.ListVariablesCV.Find(JmriVariable.ByCvNumber(iCV))) * this.numBxStepCoef.Value.Value);
        }

        private int ConvertTotalTimeToStepInterval(double dTotalTime, int iCV)
        {
            // The reverse conversion truncates: 10 / 0.9 = 11.1 becomes 11 before the translator
            // maps it back.
            int iCvRangeTime = (int)(dTotalTime / this.numBxStepCoef.Value.Value);
            return this._dccTranslator.ConvertCvRangeToPer(iCvRangeTime, this._uiMainWindow.CurrentDecoderType.ListVariablesCV.Find(JmriVariable.ByCvNumber(iCV)));
        }

        private void EnableStartVoltage(bool bEnable)
        {
            this.lblStartVoltageTitle.IsEnabled = bEnable;
            this.lblStartVoltageUnit.IsEnabled = bEnable;
            this.numBxMinVoltage.IsEnabled = bEnable;
        }

        public void OpenPanel()
        {
            RegEditDccCenter regEdit = new RegEditDccCenter();
            double defaultStepCoef;
            // The default step coefficient and the decreasing-curve permission come from the
            // registry.
            regEdit.GetKeyValue<double>(RegKey.DefValStepCoef, out defaultStepCoef);
            bool bAllowDecreasingSpeed;
            regEdit.GetKeyValue<bool>(RegKey.AllowDecreasingSpeedCurves, out bAllowDecreasingSpeed);

            this._dccTranslator = new DccTranslator(this._uiMainWindow.CurrentDecoderType);
            this.numBxStepCoef.Text = defaultStepCoef.ToString();
            sliderAccelerationStepInterval.Value = 50;
            sliderBreakingStepInterval.Value = 15;
            this.numBxMinVoltage.Text = "2";
            dccSpeedCurve.AllowDecreasingCurve = bAllowDecreasingSpeed;
            // The basic sliders depend on whether the decoder defines CV6 (intermediate speed).
            dccSpeedCurve.SetBasicSliders(this._uiMainWindow.CurrentDecoderType.ContainsCV(6));
            dccSpeedCurve.SpeedAverage = 25;
            dccSpeedCurve.SpeedMax = 50;
            // The start voltage controls are enabled only when the decoder defines CV2.
            EnableStartVoltage(this._uiMainWindow.CurrentDecoderType.ContainsCV(2));
        }

        public void ClosePanel()
        {
        }

        public List<DccAction> CalculateAndGetListDccActions()
        {
            List<DccAction> listDccActions = new List<DccAction>();
            // With an empty minimum voltage box no action is produced at all, even for the step
            // intervals; the voltage value is used even when its controls are disabled.
            if (numBxMinVoltage.Value.HasValue)
            {
                listDccActions.Add(this._dccTranslator.TranslateAccelerationStepInterval((int)sliderAccelerationStepInterval.Value));
                listDccActions.Add(this._dccTranslator.TranslateBreakingStepInterval((int)sliderBreakingStepInterval.Value));
                listDccActions.AddRange(this._dccTranslator.TranslateBasicSpeedCurve(numBxMinVoltage.Value.Value, dccSpeedCurve.SpeedMax, dccSpeedCurve.SpeedAverage));
            }
            return listDccActions;
        }

        public List<DccAction> GetListDccActionsImpacted()
        {
            // CV3 to CV5 are always listed, while CV2 and CV6 are listed only when the decoder
            // defines them.
            List<DccAction> listDccActionsImpacted = new List<DccAction>();
            if (this._uiMainWindow.CurrentDecoderType.ContainsCV(2)) // Start Voltage
            {
                listDccActionsImpacted.Add(new DccAction(2, 0));
            }
            for (int i = 3; i <= 5; i++) // Acceleration Break / High Voltage
            {
                listDccActionsImpacted.Add(new DccAction(i, 0));
            }
            if (this._uiMainWindow.CurrentDecoderType.ContainsCV(6)) // V1 intermediate speed
            {
                listDccActionsImpacted.Add(new DccAction(6, 0));
            }

            return listDccActionsImpacted;
        }

        public void InitDccPanelWithDccActions(List<DccAction> listDccActions)
        {
            /// Acceleration Step Interval
            int iAccelStepInterval;
            // Each slider moves only when the translator finds the matching action.
            if (_dccTranslator.InvertAccelerationStepInterval(listDccActions, out iAccelStepInterval))
            {
                sliderAccelerationStepInterval.Value = iAccelStepInterval;
            }

            /// Breaking Step Interval
            int iBreakingStepInterval;
            if (_dccTranslator.InvertBreakingStepInterval(listDccActions, out iBreakingStepInterval))
            {
                sliderBreakingStepInterval.Value = iBreakingStepInterval;
            }

            /// Basic speed curve
            int iMinVoltage;
            int iMaxVoltage;
            int iAvgVoltage;
            this._dccTranslator.InvertBasicSpeedCurve(listDccActions, out iMinVoltage, out iMaxVoltage, out iAvgVoltage);
            // A value of -1 means the translator found no action for that point, so the control
            // keeps its current value.
            if (iMinVoltage != -1)
            {
                numBxMinVoltage.Text = iMinVoltage.ToString();
            }
            if (iAvgVoltage != -1)
            {
                dccSpeedCurve.SpeedAverage = iAvgVoltage;
            }
            if (iMaxVoltage != -1)
            {
                dccSpeedCurve.SpeedMax = iMaxVoltage;
            }

            /// Step 14/28
            DccAction dccActionCV29 = listDccActions.Find(DccAction.ByCvAddress(DccTools.CV_NUMBER_29));
            if (dccActionCV29 != null)
            {
                bool[] bits = this._dccTranslator.InvertTranslationCvOptionByte(dccActionCV29.CvValue);
                // Bit 1 of CV29 selects the speed step mode: clear gives 14 steps and set gives
                // 28.
                this.dccSpeedCurve.StepMaxNumber = (bits[1] == false ? 14 : 28);
            }
        }

        public bool MustHaveDecoderLoaded
        {
            get
            {
                return true;
            }
        }

        private void BtnHelpStepCoef_Click(object sender, RoutedEventArgs e)
        {
            _uiMainWindow.DisplayPopupMessage(PopupMessageType.Info, App.Tr("panelSpeedCurveSpeedStepsCoef"));
        }

        private void SliderStepInterval_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Without a step coefficient no time can be computed, so the boxes keep their values.
            if (!this.numBxStepCoef.Value.HasValue)
            {
                return;
            }
            // Detaches the time-box handler so writing the text does not push rounded values back
            // into the sliders.
            this.numBxTotalAccelerationTime.ValidValueChanged -= new EventHandler(this.NumBxTotalTime_ValidValueChanged);
            this.numBxTotalBreakingTime.ValidValueChanged -= new EventHandler(this.NumBxTotalTime_ValidValueChanged);
            // CV3 holds the acceleration rate and CV4 the braking rate; the {0:0} format rounds
            // the time to a whole number.
            this.numBxTotalAccelerationTime.Text = string.Format("{0:0}", this.ConvertStepIntervalToTotalTime((int)this.sliderAccelerationStepInterval.Value, 3));
            this.numBxTotalBreakingTime.Text = string.Format("{0:0}", this.ConvertStepIntervalToTotalTime((int)this.sliderBreakingStepInterval.Value, 4));
            this.numBxTotalAccelerationTime.ValidValueChanged += new EventHandler(this.NumBxTotalTime_ValidValueChanged);
            this.numBxTotalBreakingTime.ValidValueChanged += new EventHandler(this.NumBxTotalTime_ValidValueChanged);
        }

        private void NumBxTotalTime_ValidValueChanged(object sender, EventArgs e)
        {
            if (!this.numBxStepCoef.Value.HasValue)
            {
                return;
            }
            // Detaches the slider handler so moving the sliders does not rewrite the boxes being
            // edited.
            this.sliderAccelerationStepInterval.ValueChanged -= new RoutedPropertyChangedEventHandler<double>(this.SliderStepInterval_ValueChanged);
            this.sliderBreakingStepInterval.ValueChanged -= new RoutedPropertyChangedEventHandler<double>(this.SliderStepInterval_ValueChanged);
            // An empty time box counts as 0.
            this.sliderAccelerationStepInterval.Value = (double)this.ConvertTotalTimeToStepInterval(this.numBxTotalAccelerationTime.Value ?? 0 , 3);
            this.sliderBreakingStepInterval.Value = (double)this.ConvertTotalTimeToStepInterval(this.numBxTotalBreakingTime.Value ?? 0, 4);
            this.sliderAccelerationStepInterval.ValueChanged += new RoutedPropertyChangedEventHandler<double>(this.SliderStepInterval_ValueChanged);
            this.sliderBreakingStepInterval.ValueChanged += new RoutedPropertyChangedEventHandler<double>(this.SliderStepInterval_ValueChanged);
        }
    }
}
