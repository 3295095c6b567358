using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace ElviMex.MyControls
{
    /// <summary>
    /// Hand-drawn horizontal slider. A bar runs between 10 px side margins, and a point image sits
    /// at Value within MinimumValue..MaximumValue.
    /// </summary>
    public class SliderMetalH : UserControl
    {
        private const int UI_SLIDER_BAR_WIDTH = 5;      // Taille en px du bandeau du slider
        private const int UI_SLIDER_BAR_MARGIN_X = 10;  // Marge en px des bords latéraux du slider

        private int _iValue;        // Valeur courante du slider
        private int _iMin;          // Valeur minimale du slider
        private int _iMax;          // Valeur maximale du slider
        private bool _bMouseOverPoint; // point de controle
        private bool _bMouseDown;   // booléen - la souris a été enfoncée dans le composant
        private Image _imgCurrentPointImage;  // image liée au sclider

        /// <summary>
        /// Constructeur
        /// </summary>
        public SliderMetalH()
        {
            InitializeComponent();
            _iValue = 50;
            _iMin = 0;
            _iMax = 100;
            _bMouseDown = false;
            _imgCurrentPointImage = null;
        }

        /// <summary>
        /// Méthode qui défini la valeur du slider
        /// </summary>
        private void SetValue(int iValue)
        {
            // Clamps into range. If MinimumValue is greater than MaximumValue, the second check
            // wins and the value ends at the maximum.
            if (iValue < _iMin)
            {
                iValue = _iMin;
            }
            if (iValue > _iMax)
            {
                iValue = _iMax;
            }
            // The event and the repaint happen only on a real change. Setting the current value,
            // or a value that clamps to it, raises nothing.
            if (_iValue != iValue)
            {
                _iValue = iValue;

                if (ValueChanged!= null)
                {
                    ValueChanged(this, EventArgs.Empty);
                }

                this.Invalidate();
            }
        }

        /// <summary>
        /// Calcul la position de la barre du sldier
        /// </summary>
        private int CalculateSliderPointX()
        {
            // An empty range would divide by zero below, so the point is placed at x 0 instead.
            if (_iMax - _iMin == 0)
            {
                return 0;
            }

            // Pixels per unit over the usable width. Example: Width 200 and range 0..100 give (200
            // - 20) / 100 = 1.8.
            double dScale = (double)(Width - UI_SLIDER_BAR_MARGIN_X * 2) / (double)(_iMax - _iMin);

            // Same as (value - min) * scale + margin. Example: value 50 with scale 1.8 gives 50 *
            // 1.8 + 10 = 100, the centre of a 200 px control.
            return (int)(_iValue * dScale + UI_SLIDER_BAR_MARGIN_X - _iMin * dScale);
        }

        /// <summary>
        /// Calcul de la valeur du curseur en relation avec la position du pointeur
        /// </summary>
        private int CalculateValueFromCursorPosition()
        {
            // With an empty range this returns 0, and SetValue then clamps it into the range.
            if (_iMax - _iMin == 0)
            {
                return 0;
            }

            // Reads the live screen cursor and converts it to client coordinates, rather than
            // using event arguments.
            int iCurrentCursorPosition = this.PointToClient(Cursor.Position).X;

            double dScale = (double)(Width - UI_SLIDER_BAR_MARGIN_X * 2) / (double)(_iMax - _iMin);

            // Inverse of CalculateSliderPointX, with the cast truncating toward zero. Example:
            // cursor x 64 with scale 1.8 gives (64 - 10) / 1.8 = 30. Positions outside the margins
            // give out-of-range values that SetValue clamps.
            return (int)((iCurrentCursorPosition - UI_SLIDER_BAR_MARGIN_X) / dScale + _iMin);
        }
        /// <summary>
        /// Retourne la position à laquelle la picture box associé au slider doit etre dessinée
        /// </summary>
        /// <returns></returns>
        private Point CalculateSliderPointImagePoint()
        {
            // No image is chosen until the first paint, so the origin is returned until then.
            if (_imgCurrentPointImage == null)
            {
                return new Point(0, 0);
            }
            // Centres the image horizontally on the slider point and vertically in the control.
            int x = CalculateSliderPointX() - _imgCurrentPointImage.Width / 2;
            int y = this.Height / 2 - _imgCurrentPointImage.Height / 2;
            return new Point(x, y);
        }

        /// <summary>
        /// Dessine le point du slider
        /// </summary>
        private void DrawSliderPoint(Graphics g, bool bMouseOverPoint)
        {
            if (bMouseOverPoint == false)
            {
                // The image is chosen at paint time. Hit testing uses the size of the image from
                // the last paint.
                _imgCurrentPointImage = Properties.ResSliders.SliderPointNormal;
            }
            else
            {
                _imgCurrentPointImage = Properties.ResSliders.SliderPointOverYellow;
            }
            g.DrawImage(_imgCurrentPointImage, CalculateSliderPointImagePoint());
        }

        /// <summary>
        /// Méthode qui dessine le fond de selecteur
        /// </summary>
        private void DrawSliderBar(Graphics g)
        {
            Point pStart = new Point(UI_SLIDER_BAR_MARGIN_X, Height / 2);
            Point pEnd = new Point(this.Width - UI_SLIDER_BAR_MARGIN_X, Height / 2);
            // The gradient spans 10 px around the bar's centre line, going from black at the top
            // to white at the bottom.
            LinearGradientBrush lgBrush = new LinearGradientBrush(new Point(pStart.X, pStart.Y - UI_SLIDER_BAR_WIDTH), new Point(pStart.X, pStart.Y + UI_SLIDER_BAR_WIDTH), Color.Black, Color.White);
            Pen pen = new Pen(lgBrush);
            pen.Width = UI_SLIDER_BAR_WIDTH;
            pen.StartCap = LineCap.Round;
            pen.EndCap = LineCap.Round;
            g.DrawLine(pen, pStart, pEnd);
            lgBrush.Dispose();
            pen.Dispose();
        }

        
        /// <summary>
        /// Méthode de vérification des coordonnées du point du selecteur
        /// </summary>
        private bool IsMouseOverSliderPoint()
        {
            // Always false before the first paint.
            if (_imgCurrentPointImage == null)
            {
                return false;
            }
            Point pointSliderPoint = CalculateSliderPointImagePoint();
            Rectangle rSliderPoint = new Rectangle(pointSliderPoint, new Size(_imgCurrentPointImage.Width,_imgCurrentPointImage.Height));
            return rSliderPoint.Contains(this.PointToClient(Cursor.Position));
        }

        /// <summary>
        /// Evenement souris en dehors du composant
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // Leaving the control ends any drag, so re-entering with the button up does not move
            // the value.
            _bMouseOverPoint = false;
            _bMouseDown = false;
            this.Refresh();
        }
        /// <summary>
        /// Evenement souris en mouvement dans le composant
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Ajustement du point de controle
            bool bIsMouseOverSlider = IsMouseOverSliderPoint();
            // Repaints only when the hover state flips, not on every move.
            if (_bMouseOverPoint != bIsMouseOverSlider)
            {
                _bMouseOverPoint = bIsMouseOverSlider;
                this.Refresh();
            }

            // Ajustement de la valeur du slider
            if (_bMouseDown)
            {
                // While the button is held, the value follows the pointer and SetValue clamps it.
                Value = CalculateValueFromCursorPosition();
                this.Refresh();
            }
        }

        /// <summary>
        /// Evenement quand la souris à été enfoncée dans le composant
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            _bMouseDown = true;
            // A press anywhere on the control jumps the value to the pointer, not only a press on
            // the point.
            Value = CalculateValueFromCursorPosition();
            this.Refresh();
        }
        /// <summary>
        /// Evenement à la fin de l'appui sur la souris
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _bMouseDown = false;
        }

        /// <summary>
        /// Dessine le composant
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The bar is drawn first so the point image lands on top of it.
            DrawSliderBar(e.Graphics);

            DrawSliderPoint(e.Graphics, _bMouseOverPoint);
        }

        /// <summary>
        /// Valeur courante
        /// </summary>
        public int Value
        {
            get { return _iValue; }
            set
            {
                SetValue(value);
            }
        }

        /// <summary>
        /// Valeur minimale
        /// </summary>
        public int MinimumValue
        {
            get { return _iMin; }
            set
            {
                // The current value is re-clamped against the new bound, which can raise
                // ValueChanged.
                _iMin = value;
                SetValue(_iValue);
                this.Invalidate();
            }
        }
        /// <summary>
        /// Valeur maximale
        /// </summary>
        public int MaximumValue
        {
            get { return _iMax; }
            set
            {
                _iMax = value;
                SetValue(_iValue);
                this.Invalidate();
            }
        }

        /// <summary>
        /// Position du point de controle sur le bandeau
        /// </summary>
        public int SliderPosition
        {
            // Client x of the point's centre, derived from Value on every read.
            get { return CalculateSliderPointX(); }
        }

        public event EventHandler ValueChanged;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Méthode de la designer de composant
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SliderMetalH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.DoubleBuffered = true;
            this.Name = "SliderMetalH";
            this.Size = new System.Drawing.Size(200, 20);
            this.ResumeLayout(false);

        }

        private IContainer components = null;
    }

}
