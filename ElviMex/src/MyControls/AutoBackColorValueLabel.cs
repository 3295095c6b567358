using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ElviMex.MyControls
{
    /// <summary>
    /// Label showing a number whose back colour follows its value: the colour of the highest
    /// threshold at or below the value, or DefaultBackColor when the text is no number or lies
    /// below every threshold.
    /// </summary>
    public class AutoBackColorValueLabel : Label
    {
        private SortedList<double, Color> _thresholds;

        public AutoBackColorValueLabel()
        {
            _thresholds = new SortedList<double, Color>();
            DefaultBackColor = BackColor;
        }

        public new Color DefaultBackColor { get; set; }

        /// <summary>
        /// A second threshold at the same value replaces the first one's colour.
        /// </summary>
        public void AddValueThreshold(double dValue, Color color)
        {
            _thresholds[dValue] = color;
            ApplyBackColor();
        }

        public void ResetAllValueThreasholds()
        {
            _thresholds.Clear();
            ApplyBackColor();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ApplyBackColor();
        }

        private void ApplyBackColor()
        {
            Color color = DefaultBackColor;
            double dValue;
            if (Double.TryParse(Text, out dValue))
            {
                foreach (KeyValuePair<double, Color> threshold in _thresholds)
                {
                    if (dValue >= threshold.Key)
                        color = threshold.Value;
                }
            }
            BackColor = color;
        }
    }
}
