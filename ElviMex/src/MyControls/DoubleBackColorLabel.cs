using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ElviMex.MyControls
{
    /// <summary>
    /// Label whose background runs from BackColorLeft to BackColorRight, painted over BackColor.
    /// </summary>
    public class DoubleBackColorLabel : Label
    {
        public Color BackColorLeft { get; set; }
        public Color BackColorRight { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            // An angle of 0 degrees runs the gradient from left to right.
            using (LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle, this.BackColorLeft, this.BackColorRight, 0f))
            {
                e.Graphics.FillRectangle(brush, this.ClientRectangle);
            }
        }
    }
}
