/*
 * Specializes the speed curve with three fixed sliders (zero, middle and max) and exposes their
 * positions as integer speeds. SetBasicSliders hands an ordered list of them to the base
 * SetSliders, leaving the middle slider out when it is not wanted. StepMaxNumber only relabels the
 * middle and max sliders.
 */
using System.Collections.Generic;

namespace DccCenter.UI.Controls
{
    public class BasicDccSpeedCurve : DccSpeedCurve
    {
        private int _stepMaxNumber;
        private DccSpeedSlider _sliderZero;
        private DccSpeedSlider _sliderAvgSpeed;
        private DccSpeedSlider _sliderMaxSpeed;


        public BasicDccSpeedCurve()
        {
            _sliderZero = new DccSpeedSlider("0");
            _sliderAvgSpeed = new DccSpeedSlider("mid");
            _sliderMaxSpeed = new DccSpeedSlider("max");
        }

        public void SetBasicSliders(bool avgSpeedEnabled)
        {
            List<DccSpeedSlider> listSliders = new List<DccSpeedSlider>();
            listSliders.Add(_sliderZero);
            // The zero slider is disabled, so the user cannot move the first point of the curve.
            _sliderZero.IsEnabled = false;

            if (avgSpeedEnabled)
                listSliders.Add(_sliderAvgSpeed);

            listSliders.Add(_sliderMaxSpeed);
            SetSliders(listSliders);
        }


        public int StepMaxNumber
        {
            get { return _stepMaxNumber; }
            set
            {
                _stepMaxNumber = value;
                // Integer division, so a StepMaxNumber of 127 labels the middle slider "63".
                _sliderAvgSpeed.Caption = $"{value/2}";
                _sliderMaxSpeed.Caption = value.ToString();
            }
        }

        public int SpeedMax
        {
            // Slider values are doubles from 0 to 100; the cast truncates, so 42.9 reads as 42.
            get { return (int)_sliderMaxSpeed.Value; }
            set { _sliderMaxSpeed.Value = value; }
        }

        public int SpeedAverage
        {
            get { return (int)_sliderAvgSpeed.Value; }
            set { _sliderAvgSpeed.Value = value; }
        }
    }
}
