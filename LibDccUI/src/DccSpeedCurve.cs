/*
 * Shows a row of vertical DccSpeedSlider controls across a panel and draws a thick black line
 * through their knobs, so the sliders together form an editable curve. BuildSliders creates each
 * slider with a title label below it and a value label above it. It keeps the sliders in a list
 * and maps each one to its labels. Resizing or changing NumberOfSlider rebuilds every control, and
 * existing values are carried over by index. The value-changed handler updates the hovered value
 * label, can hold the curve non-decreasing by pushing neighbours along, and repaints the line.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace LibDccUI
{
	public class DccSpeedCurve : UserControl
	{
		/// <summary>
		/// Pixel margins shared by slider height, title label placement and horizontal spacing.
		/// </summary>
		private const int UI_SLIDER_MARGIN_TOP = 37;
		private const int UI_SLIDER_MARGIN_BOTTOM = 17;
		private const int UI_SLIDER_MARGIN_SIDE = 5;

		private bool _bIsAutoRefreshEnable;
		private bool _bIsDecreasingCurveAllowed;
		private int _iNumSlider;
		private int _iMinValForSlider;
		private int _iMaxValForSlider;
		private List<DccSpeedSlider> _listSlider;
		/// <summary>
		/// Each slider maps to the label shown above it while hovered. Each key is cleared and
		/// re-added on every rebuild.
		/// </summary>
		private Dictionary <DccSpeedSlider, Label> _dicDccSpeedSliderLabelValue;
		private Dictionary <DccSpeedSlider, Label> _dicDccSpeedSliderLabelTitle;
		private System.ComponentModel.IContainer components;

		public DccSpeedCurve()
		{
			_bIsAutoRefreshEnable = true;
			_iNumSlider = 10;
			_iMinValForSlider = 0;
			_iMaxValForSlider = 100;
			_listSlider = new List<DccSpeedSlider>();
			_dicDccSpeedSliderLabelValue = new Dictionary<DccSpeedSlider, Label>();
			_dicDccSpeedSliderLabelTitle = new Dictionary<DccSpeedSlider, Label>();

			_bIsDecreasingCurveAllowed = true;

			InitializeComponent();
			// Set after InitializeComponent, replacing the designer's Font scaling so the fixed
			// pixel layout below is not rescaled.
			this.AutoScaleMode = AutoScaleMode.None;
		}

		protected void	SetSliderLabelTitle(int iSliderIndex, string strText)
		{
			// A slider that has no title label is ignored. An index past the slider list is not
			// checked here and throws from the list.
			if (_dicDccSpeedSliderLabelTitle.ContainsKey(_listSlider[iSliderIndex]) == false)
				return;

			_dicDccSpeedSliderLabelTitle[_listSlider[iSliderIndex]].Text = strText;
		}
		
		protected DccSpeedSlider	GetSliderControl(int iSliderIndex)
		{
			if (iSliderIndex < _listSlider.Count)
				return _listSlider[iSliderIndex];
			
			return null;
		}

		private int CalculateXPositionForControls(int iIndexControl, int iSliderWidth)
		{
			// Spreads the controls evenly, so that the first sits at the side margin and the last
			// ends near the right edge. For example, Width 300, slider width 24 and 10 sliders
			// give (300-15-24)/9 = 29 px per step, so index 3 sits at 87+5 = 92.
			return ((int)(iIndexControl * ((this.Width - 15 - iSliderWidth)/ (_iNumSlider - 1.0D)))) + UI_SLIDER_MARGIN_SIDE;
		}
		
		private DccSpeedSlider	BuildSlider(int iSliderIndex)
		{
			DccSpeedSlider	slider;

			slider = new DccSpeedSlider();
			slider.MinimumValue = _iMinValForSlider;
			slider.MaximumValue = _iMaxValForSlider;
			slider.Location = new Point(CalculateXPositionForControls(iSliderIndex, slider.Size.Width), UI_SLIDER_MARGIN_TOP);
			// Stretches the slider to fill the height between the top margin, which leaves room
			// for the value label, and the bottom margin, which leaves room for the title label.
			slider.Size = new Size(slider.Size.Width, this.Height - UI_SLIDER_MARGIN_TOP - UI_SLIDER_MARGIN_BOTTOM);

			return slider;
		}

		private Label BuildLabelTitleForSlider(int iSliderIndex, int iSliderWidth)
		{
			Label	label;

			label = new Label();
			label.BackColor = Color.Transparent;
			label.TextAlign = ContentAlignment.MiddleCenter;
			label.Font = new Font("Calibri", 7, FontStyle.Regular);
			label.Location = new Point(CalculateXPositionForControls(iSliderIndex, iSliderWidth), this.Height - UI_SLIDER_MARGIN_BOTTOM);
			label.Size = new Size(iSliderWidth + 2, 12);
			// The default title is the zero-based index, which SetSliderLabelTitle can replace.
			label.Text = iSliderIndex.ToString();

			return label;
		}

		private Label	BuildLabelValueForSlider(int iSliderIndex, int iSliderWidth)
		{
			Label	label;
			
			label = new Label();
			label.BackColor = Color.Transparent;
			label.Font = new Font("Verdana", 10, FontStyle.Bold);
			// Starts 15 px left of the slider so the 50 px wide label roughly centres over it. It
			// stays hidden until the mouse enters the slider.
			label.Location = new Point(CalculateXPositionForControls(iSliderIndex, iSliderWidth) - 15, 5);
			label.Size = new Size(50, 30);
			label.ImageAlign = ContentAlignment.MiddleCenter;
			label.Image = LibDccUI.Properties.Resources.imgSpeedCurveValueLabel;
			label.Visible = false;
			label.TextAlign = ContentAlignment.MiddleCenter;

			return label;
		}

		protected void	ClearSliders()
		{
			//for each created control, remove handler on event
			for (int i = 0; i < _listSlider.Count; i++)
			{
				// Handlers are detached before disposal so that these sliders no longer call back
				// into this control.
				_listSlider[i].ValueChanged -= new EventHandler (this.slider_ValueChanged);
				_listSlider[i].MouseEnter -= new EventHandler (this.slider_MouseEnter);
				_listSlider[i].MouseLeave -= new EventHandler (this.slider_MouseLeave);
			}
			
			//clear control list
			_listSlider.Clear();
			_dicDccSpeedSliderLabelValue.Clear();
			_dicDccSpeedSliderLabelTitle.Clear();

			//clear all controls
			for (int i = this.Controls.Count - 1; i >= 0; i--)
			{
				if (this.Controls[i] != null)
					this.Controls[i].Dispose();
			}
		}

		protected virtual void	BuildSliders()
		{
			DccSpeedSlider	slider;
			Label			sliderTitle;
			Label			sliderValue;
			List<int>		savePreviousValue;

			//save slider previous values is we can
			savePreviousValue = new List<int>();
			// Values are read before ClearSliders disposes the old sliders. After a rebuild,
			// slider i takes the old value i, and extra new sliders keep their default.
			for (int i = 0; i < _listSlider.Count; i++)
				savePreviousValue.Add(_listSlider[i].Value);

			//clear all previous controls
			ClearSliders();
			
			//build slider
			for (int i = 0; i < _iNumSlider; i++)
			{
				slider = BuildSlider(i);
				sliderValue = BuildLabelValueForSlider(i, slider.Width);
				sliderTitle = BuildLabelTitleForSlider(i, slider.Width);

				//add controls
				this.Controls.Add(slider);
				this.Controls.Add(sliderTitle);
				this.Controls.Add(sliderValue);

				//restore slideer previous value is we can and add slider
				if (savePreviousValue.Count > i)
				{
					// Restoring happens before the handlers are attached, so it neither repaints
					// nor applies the non-decreasing rule. The slider clamps the value to the
					// current minimum and maximum.
					slider.Value = savePreviousValue[i];
				}
				
				sliderValue.Text = slider.Value.ToString();

				//add handler on slider event
				slider.ValueChanged += new EventHandler (this.slider_ValueChanged);
				slider.MouseEnter += new EventHandler (this.slider_MouseEnter);
				slider.MouseLeave += new EventHandler (this.slider_MouseLeave);

				//save slider reference to calucalte line between sliders
				_listSlider.Add(slider);
				_dicDccSpeedSliderLabelValue.Add (slider, sliderValue);
				_dicDccSpeedSliderLabelTitle.Add (slider, sliderTitle);
			}
		}

		private void	FillBackground(Graphics g)
		{
			Rectangle		rect;
			LinearGradientBrush	brush;

			rect = new Rectangle(0, 0, this.Width, this.Height);

			//fill background
			brush = new LinearGradientBrush(rect, Color.White, Color.Gainsboro, LinearGradientMode.BackwardDiagonal);
			g.FillRectangle(brush, rect);
			brush.Dispose();
		}

		private void	DrawLinesBetweenSlider(Graphics g)
		{
			if (_listSlider.Count <= 1)
				return;

			//fill slider point in array
			Point[] listSliderPoint = new Point[_listSlider.Count];
			for (int i = 0; i < _listSlider.Count; i++)
				listSliderPoint[i] = new Point(_listSlider[i].Location.X + (_listSlider[i].Width / 2), _listSlider[i].Location.Y + _listSlider[i].SliderPosition);

			//draw all lines
			Pen		pen;

			pen = new Pen(Color.Black, 4);
			g.DrawLines(pen, listSliderPoint);
			pen.Dispose();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			// Positions and heights depend on Width and Height, so every resize disposes and
			// recreates all sliders and labels.
			BuildSliders();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			//improve rendering quality
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

			// The background is painted first so that the curve line is drawn on top of it.
			FillBackground(e.Graphics);
			DrawLinesBetweenSlider(e.Graphics);
		}

		private void	slider_ValueChanged (object sender, System.EventArgs e)
		{
			DccSpeedSlider	slider;
			
			slider = sender as DccSpeedSlider;
			if (_dicDccSpeedSliderLabelValue.ContainsKey(slider))
				_dicDccSpeedSliderLabelValue[slider].Text = slider.Value.ToString();

			//check if decreasing values are allowed
			if (_bIsDecreasingCurveAllowed == false)
			{
				int	index;

				// When decreasing is disallowed, each neighbour that breaks the order is set to
				// this slider's value. Setting it raises the neighbour's own ValueChanged, so the
				// change spreads along the row. For example, with 10, 20 and 30, raising slider 0
				// to 25 lifts slider 1 to 25, and slider 2 stays at 30.
				index = _listSlider.IndexOf(slider);

				//check over value
				if (index < _listSlider.Count - 1)
				{
					if (_listSlider[index + 1].Value < slider.Value)
						_listSlider[index + 1].Value = slider.Value;
				}
				
				//check under value
				if (index > 0)
				{
					if (_listSlider[index - 1].Value > slider.Value)
						_listSlider[index - 1].Value = slider.Value;
				}
			}
			
			// When auto refresh is off, value changes still update the labels but the curve line
			// is not redrawn.
			if (_bIsAutoRefreshEnable)
				this.Refresh();
		}

		private void	slider_MouseEnter(object sender, System.EventArgs e)
		{
			DccSpeedSlider	slider;
			
			slider = sender as DccSpeedSlider;
			if (_dicDccSpeedSliderLabelValue.ContainsKey(slider))
				_dicDccSpeedSliderLabelValue[slider].Visible = true;
		}
		
		private void	slider_MouseLeave(object sender, System.EventArgs e)
		{
			DccSpeedSlider	slider;
			
			slider = sender as DccSpeedSlider;
			if (_dicDccSpeedSliderLabelValue.ContainsKey(slider))
				_dicDccSpeedSliderLabelValue[slider].Visible = false;
		}
		
		[Category("DCC Speed Curve")]
		[Browsable(true)]
		public int NumberOfSlider
		{
			get { return _iNumSlider; }
			set
			{
				_iNumSlider = value;
				// The list is rebuilt right away, and existing values are kept for indexes that
				// still exist.
				BuildSliders();
			}
		}

		[Category("DCC Speed Curve")]
		[Browsable(true)]
		public int MinimumValueForSliders
		{
			get { return _iMinValForSlider; }
			// This is read only while sliders are built, so a change applies from the next
			// rebuild, for example on resize or when NumberOfSlider is set.
			set { _iMinValForSlider = value; }
		}

		[Category("DCC Speed Curve")]
		[Browsable(true)]
		public int MaximumValueForSliders
		{
			get { return _iMaxValForSlider; }
			set { _iMaxValForSlider = value; }
		}

		[Category("DCC Speed Curve")]
		[Browsable(true)]
		public bool EnableAutoRefresh
		{
			get { return _bIsAutoRefreshEnable; }
			set	
			{
				_bIsAutoRefreshEnable = value;

				//force refresh
				if (value)
					this.Refresh();
			}
		}

		[Category("DCC Speed Curve")]
		[Browsable(true)]
		public bool AllowDecreasingCurve
		{
			get { return _bIsDecreasingCurveAllowed; }
			set	{ _bIsDecreasingCurveAllowed = value; }
		}

		public int GetSliderValue(int iSliderIndex)
		{
			// Returns -1 for an index at or past the slider count.
			if (iSliderIndex >= _listSlider.Count)
				return -1;

			return _listSlider[iSliderIndex].Value;
		}

		public void	SetSliderValue(int iSliderIndex, int iValue)
		{
			if (iSliderIndex >= _listSlider.Count)
				return;

			// The slider clamps the value and raises ValueChanged, so labels, neighbour adjustment
			// and repaint follow as they do for a mouse edit.
			_listSlider[iSliderIndex].Value = iValue;
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur de composants

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// DccSpeedCurveAdvanced
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.DoubleBuffered = true;
			this.Name = "DccSpeedCurveAdvanced";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
