/*
 * Wraps a 0 to 100 slider with a caption, a value text and a legend, and is its own data context,
 * so bindings in its markup resolve against its own properties. Value keeps its own backing field
 * and raises PropertyChanged. ValueChanged is re-raised from the inner slider's event, and this is
 * what DccSpeedCurve listens to. InnerMarginTop and InnerMarginBottom report how far the track is
 * inset, so the curve can map a value to a pixel height.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace DccCenter.UI.Controls
{
    /// <summary>
    /// Interaction logic for DccSpeedSlider.xaml
    /// </summary>
    public partial class DccSpeedSlider : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Half of this height is added to each text height when computing the track insets.
        /// </summary>
        const double THUMB_HEIGHT = 20;
        private double _value;

        public DccSpeedSlider()
        {
            InitializeComponent();
            this.DataContext = this;
            this.slider.Minimum = 0;
            this.slider.Maximum = 100;
        }

        public DccSpeedSlider(string caption)
            : this()
        {
            this.Caption = caption;
        }

        /***************************************************************/
        //NOTIFY EVENT
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        /***************************************************************/
        public void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Reports the inner slider's new value with this control as sender, not the inner
            // slider.
            if (ValueChanged != null)
                ValueChanged(this, e.NewValue);
        }

        /***************************************************************/
        public double Value
        {
            get { return _value; }
            set
            {
                // Equal or out-of-range assignments are dropped silently, so setting 150 keeps the
                // old value and raises nothing.
                if (_value == value)
                    return;
                if (value < slider.Minimum || value > slider.Maximum)
                    return;

                _value = value;
                OnPropertyChanged("Value");
            }
        }

        /***************************************************************/
        public event EventHandler<double> ValueChanged;

        /***************************************************************/
        public string Caption { get; set; }

        /***************************************************************/
        public double InnerMarginTop
        {
            // Value text height plus half the thumb.
            get { return this.txtBlkCurrentValue.ActualHeight + THUMB_HEIGHT / 2; }
        }

        /***************************************************************/
        public double InnerMarginBottom
        {
            get { return this.txtBlkLegend.ActualHeight + THUMB_HEIGHT / 2; }
        }
    }
}
