/*
 * Draws a speed curve as a row of vertical sliders joined by line segments on an overlay grid.
 * SetSliders puts the first slider in column 0 and the last in column 2 of gridMain, places the
 * rest in gridCenterSliders, creates one line per adjacent pair and subscribes to every slider's
 * ValueChanged. A slider change, a resize or the Loaded event recomputes the segment endpoints
 * from the sliders' on-screen positions. Unless AllowDecreasingCurve is set, a change also pushes
 * the immediate neighbours so the values do not fall from left to right.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace DccCenter.UI.Controls
{
    /// <summary>
    /// Interaction logic for DccSpeedCurve.xaml
    /// </summary>
    public partial class DccSpeedCurve : UserControl
    {
        /// <summary>
        /// Ordered left to right and null until SetSliders runs, which the resize and Loaded
        /// handlers check before drawing.
        /// </summary>
        private List<DccSpeedSlider> _sliders;
        private List<Line> _lines;
        /// <summary>
        /// The first and last sliders live in gridMain rather than gridCenterSliders, so they are
        /// kept here to be removed individually on the next SetSliders.
        /// </summary>
        private DccSpeedSlider _sliderFirst;
        private DccSpeedSlider _sliderLast;

        public DccSpeedCurve()
        {
            InitializeComponent();
            _lines = new List<Line>();
        }

        /***************************************************************/
        private void ClearAllLines()
        {
            // Removes only the lines this control added, leaving any other children of the layer
            // in place.
            foreach (Line line in _lines)
                gridLinesLayer.Children.Remove(line);
            _lines.Clear();
        }

        /***************************************************************/
        private void InitializeLines(int numberOfSliders)
        {
            ClearAllLines();

            // N sliders need N-1 segments; line i joins slider i to slider i+1.
            for (int i = 0; i < numberOfSliders-1; i++)
            {
                var line = new Line
                {
                    Stroke = this.FindResource("brushAppMain") as SolidColorBrush,
                    StrokeThickness = 4,
                };

                _lines.Add(line);
                gridLinesLayer.Children.Add(line);
            }
        }

        /***************************************************************/
        private void ConnectDisconnectEventOnSliders(bool connect)
        {
            // The same handler is attached or detached, so detaching must run on the list that was
            // subscribed, before _sliders is replaced.
            foreach (DccSpeedSlider slider in _sliders)
            {
                if (connect)
                    slider.ValueChanged += Slider_ValueChanged;
                else
                    slider.ValueChanged -= Slider_ValueChanged;
            }
        }

        /***************************************************************/
        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            // A resize can arrive before SetSliders, when there is nothing to draw.
            if (_sliders == null)
                return;

            UpdateLinesUI();
        }

        /***************************************************************/
        protected void UpdateLinesUI()
        {
            List<Point> listPoints = new List<Point>();

            foreach (DccSpeedSlider slider in _sliders)
            {
                //Get the slider center X coord
                var ptAbsolutePos = slider.TranslatePoint(new System.Windows.Point(0, 0), this);

                // Horizontal center of the slider, in this control's coordinates.
                double x1 = ptAbsolutePos.X + slider.ActualWidth / 2;
                double y1 = ptAbsolutePos.Y + slider.InnerMarginTop;
                double height = slider.ActualHeight - slider.InnerMarginTop - slider.InnerMarginBottom;
                // The track runs from below the value text to above the legend; 100 maps to its
                // top and 0 to its bottom. Example: y1 = 30, height 200, value 25 gives y = 30 +
                // 75 * 200 / 100 = 180.
                double y = y1 + (100 - slider.Value) * height / 100;

                listPoints.Add(new Point(x1, y));
            }

            //Now update UI
            for (int i = 0; i < listPoints.Count - 1; i++)
            {
                // Relies on _lines holding Count-1 entries, built by InitializeLines for this same
                // slider list.
                _lines[i].X1 = listPoints[i].X;
                _lines[i].Y1 = listPoints[i].Y;
                _lines[i].X2 = listPoints[i + 1].X;
                _lines[i].Y2 = listPoints[i + 1].Y;
            }
        }

        /***************************************************************/
        private void Slider_ValueChanged(object sender, double e)
        {
            // Redraws first, so the moved point shows whether or not decreasing is allowed.
            UpdateLinesUI();
            if (AllowDecreasingCurve)
                return;

            //Ensure the DCC Speed Curve is not decreasing
            DccSpeedSlider slider = sender as DccSpeedSlider;
            int index = _sliders.IndexOf(slider);

            // Raises the right neighbour to at least this value and lowers the left neighbour to
            // at most it; dragging slider 1 to 60 while slider 2 is at 40 sets slider 2 to 60.
            // Only direct neighbours are adjusted here.
            if (index < _sliders.Count -1)
            {
                if (_sliders[index + 1].Value < slider.Value)
                    _sliders[index + 1].Value = slider.Value;
            }

            if (index > 0)
            {
                if (_sliders[index - 1].Value > slider.Value)
                    _sliders[index - 1].Value = slider.Value;
            }
        }

        /***************************************************************/
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire before SetSliders has supplied any sliders.
            if (_lines == null || _sliders == null)
                return;

            UpdateLinesUI();
        }


        #region PUBLIC METHODS
        /***************************************************************/
        /// <summary>
        /// Set ordered list of sliders
        /// </summary>
        public void SetSliders(List<DccSpeedSlider> sliders)
        {
            //Clear existing sliders
            if (_sliderFirst != null)
            {
                gridMain.Children.Remove(_sliderFirst);
                gridMain.Children.Remove(_sliderLast);
                // Detached before _sliders is replaced; otherwise the old sliders would keep
                // redrawing this curve.
                ConnectDisconnectEventOnSliders(false);
            }
            gridCenterSliders.Children.Clear();
            gridCenterSliders.ColumnDefinitions.Clear();
            // The middle grid is rebuilt from scratch, starting with one star column so the first
            // middle slider has spacing on its left.
            gridCenterSliders.ColumnDefinitions.Add(new ColumnDefinition());

            _sliders = sliders;
            InitializeLines(_sliders.Count);
            ConnectDisconnectEventOnSliders(true);
            // A single slider would be both first and last, so at least two are required.
            if (sliders.Count < 2)
                throw new Exception("DccSpeedCurve ERROR : minimum number of sliders : 2");

            _sliderFirst = sliders.First();
            _sliderLast = sliders.Last();

            gridMain.Children.Add(_sliderFirst);
            gridMain.Children.Add(_sliderLast);

            Grid.SetColumn(_sliderFirst, 0);
            Grid.SetColumn(_sliderLast, 2);

            //Remove first and last items, and add center items
            for (int i = 1; i < sliders.Count - 1; i++)
            {
                DccSpeedSlider item = sliders[i];

                var col1 = new ColumnDefinition();
                col1.Width = new GridLength(1, GridUnitType.Auto);
                gridCenterSliders.ColumnDefinitions.Add(col1);
                // Each middle slider gets an auto column followed by a star column; with three
                // middle sliders the columns are star, auto, star, auto, star, auto, star.
                gridCenterSliders.ColumnDefinitions.Add(new ColumnDefinition());

                gridCenterSliders.Children.Add(item);
                // Count-2 is the auto column just added, which gives columns 1, 3 and 5 in the
                // example above.
                Grid.SetColumn(item, gridCenterSliders.ColumnDefinitions.Count - 2);
                item.HorizontalAlignment = HorizontalAlignment.Center;
            }
        }
        /***************************************************************/
        public double GetSliderValue(int index)
        {
            // An index past the end yields -1, which is below the 0 to 100 range of real values.
            if (index >= _sliders.Count)
                return -1;

            return _sliders[index].Value;
        }

        /***************************************************************/
        public void SetSliderValue(int index, double value)
        {
            // An index past the end is ignored without error.
            if (index >= _sliders.Count)
                return;

            _sliders[index].Value = value;
        }

        /***************************************************************/
        public bool AllowDecreasingCurve { get; set; }

        /***************************************************************/
        public int NumberOfSliders
        {
            // Reports 0 before SetSliders has been called.
            get { return _sliders != null ? _sliders.Count : 0; }
        }
        #endregion
    }
}
