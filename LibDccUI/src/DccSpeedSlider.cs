/*
 * Draws a single vertical slider with a knob image whose height represents an integer value, and
 * lets the user drag the knob with the mouse. The mouse handlers track hover and press state. A
 * press or a drag while pressed converts the cursor height into a value and sends it through the
 * Value setter. That setter clamps the value, raises ValueChanged and invalidates the control. The
 * knob image is chosen during painting and reused for hit testing, and SliderPosition exposes the
 * knob's height so a container can draw across several sliders.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using LibDccUI.Properties;

namespace LibDccUI
{
	[Browsable(false)]
	public class DccSpeedSlider : UserControl
	{
		private const int UI_SLIDER_BAR_WIDTH = 5;
		/// <summary>
		/// The bar and the knob travel are inset by this many pixels at the top and the bottom.
		/// </summary>
		private const int UI_SLIDER_BAR_MARGIN_Y = 10;
		
		private int _iValue;
		private int _iMin;
		private int _iMax;
		private bool _bMouseOver;
		private bool _bMouseOverPoint;
		private bool _bMouseDown;
		/// <summary>
		/// Set only during painting, and stays null until the first paint. While it is null, hit
		/// testing reports no hover.
		/// </summary>
		private Image _imgCurrentPointImage;
		private System.ComponentModel.IContainer components;

		public DccSpeedSlider()
		{
			InitializeComponent();
			this.AutoScaleMode = AutoScaleMode.None;

			_iValue = 50;
			_iMin = 0;
			_iMax = 100;
			_bMouseOver = false;
			_bMouseDown = false;
			_imgCurrentPointImage = null;
		}

		private void SetValue(int iValue)
		{
			_iValue = iValue;

			if (_iValue < _iMin)
				_iValue = _iMin;

			if (_iValue > _iMax)
				_iValue = _iMax;

			//raise event
			if (ValueChanged != null)
				ValueChanged(this, EventArgs.Empty);

			this.Invalidate();
		}

		private int	CalculateSliderPointY()
		{
			// Maps the value onto the inset bar on a fixed 0 to 100 scale that does not use the
			// minimum and maximum, with 0 at the bottom. For example, Height 123 and value 50 give
			// 113 - 5150/100 = 113 - 51 = 62.
			return (this.Height - UI_SLIDER_BAR_MARGIN_Y) - (_iValue * (this.Height - (2 * UI_SLIDER_BAR_MARGIN_Y)) / 100);
		}

		private int	CalculateValueFromCursorPosition()
		{
			Point	cursor;
			
			cursor = this.PointToClient(Cursor.Position);

			// This is the inverse of CalculateSliderPointY, truncated to an int. For example,
			// Height 123 and cursor Y 62 give 51 / 1.03 = 49.5, which becomes 49. A cursor outside
			// the bar gives a value below 0 or above 100, which SetValue then clamps.
			return ((int)(((this.Height - cursor.Y - UI_SLIDER_BAR_MARGIN_Y)) / ((this.Height - (2 * UI_SLIDER_BAR_MARGIN_Y)) / 100.0D)));
		}

		private Point	CalculateSliderPointImagePoint()
		{
			if (_imgCurrentPointImage == null)
				return new Point(0, 0);

			return new Point((this.Width / 2) - (_imgCurrentPointImage.Width / 2), CalculateSliderPointY() - (_imgCurrentPointImage.Height / 2));
		}
		
		private void DrawSliderPoint(Graphics g, bool bMouseOverPoint)
		{
			//fill background
			if (bMouseOverPoint == false)
				_imgCurrentPointImage = LibDccUI.Properties.Resources.imgSliderPointNormal;
			else
				_imgCurrentPointImage = LibDccUI.Properties.Resources.imgSliderPointOver;

			// Hovering the knob swaps it to the highlighted image. The chosen image is kept
			// because its size defines the hit area.
			g.DrawImage(_imgCurrentPointImage, CalculateSliderPointImagePoint());
		}

		private void DrawSliderBar(Graphics g, bool bDraw)
		{
			// The bar is drawn only while the mouse is over the control, and the knob is drawn
			// alone otherwise.
			if (bDraw == false)
				return;

			Point	p1;
			Point	p2;
			Brush	barBrush;
			Pen		pen;

			//initialize vars needed to draw
			p1 = new Point(this.Width / 2, this.Height - UI_SLIDER_BAR_MARGIN_Y);
			p2 = new Point(this.Width / 2, UI_SLIDER_BAR_MARGIN_Y);
			barBrush = new LinearGradientBrush (new Point(p1.X - (UI_SLIDER_BAR_WIDTH), p1.Y), new Point(p1.X + (UI_SLIDER_BAR_WIDTH), p1.Y), Color.Black, Color.White);

			//fill background
			pen = new Pen(barBrush);
			pen.Width = UI_SLIDER_BAR_WIDTH;
			pen.StartCap = LineCap.Round;
			pen.EndCap = LineCap.Round;
			g.DrawLine(pen, p1, p2);
			barBrush.Dispose();
			pen.Dispose();
		}

		private bool	IsMouseOverSliderPoint()
		{
			if (_imgCurrentPointImage == null)
				return false;

			//compute image region
			Point		imgPoint;
			Rectangle	rect;

			imgPoint = CalculateSliderPointImagePoint();
			
			rect = new Rectangle(imgPoint, new Size(_imgCurrentPointImage.Width, _imgCurrentPointImage.Height));

			//test if cursor is in this region
			return rect.Contains(this.PointToClient(Cursor.Position));
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			_bMouseOver = true;
			this.Refresh ();
		}
		
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			_bMouseOver = false;
			_bMouseOverPoint = false;
			// Leaving the control also ends any drag, so the knob stops following the cursor
			// outside it.
			_bMouseDown = false;
			this.Refresh ();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			//is mouse over slider point ?
			bool	bIsMouseOverSlider = IsMouseOverSliderPoint();
			// Repaints only when hover over the knob changes, so plain moves without a drag do not
			// redraw.
			if (_bMouseOverPoint != bIsMouseOverSlider)
			{
				_bMouseOverPoint = bIsMouseOverSlider;
				this.Refresh ();
			}
			
			if (_bMouseDown)
			{
				this.Value = CalculateValueFromCursorPosition();
				this.Refresh ();
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			_bMouseDown = true;

			// A press anywhere on the control jumps the value to the cursor height, not only a
			// press on the knob.
			this.Value = CalculateValueFromCursorPosition();

			this.Refresh ();
		}
		
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);

			_bMouseDown = false;
		}
		
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			
			DrawSliderBar(e.Graphics, _bMouseOver);
			DrawSliderPoint(e.Graphics, _bMouseOverPoint);
		}
		
		public int Value
		{
			get { return _iValue; }
			set { SetValue(value); }
		}

		public int MinimumValue
		{
			get { return _iMin; }
			set { _iMin = value; }
		}
		
		public int MaximumValue
		{
			get { return _iMax; }
			set { _iMax = value; }
		}
		
		public int SliderPosition
		{
			// This is in this control's own coordinates, so a container adds Location.Y to place
			// the knob.
			get { return CalculateSliderPointY(); }
		}

		public event EventHandler ValueChanged;

		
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
			// DccSpeedSlider
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.DoubleBuffered = true;
			this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.Name = "DccSpeedSlider";
			this.Size = new System.Drawing.Size(24, 123);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
