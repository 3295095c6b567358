using System.Drawing;
using System.Windows.Forms;

namespace ElviMex.MyControls
{
    /// <summary>
    /// Label that can be lit: lit, it shows BackColorOnLight; put out, it gets back the colour it
    /// had before.
    /// </summary>
    public class ChangeLightLabel : Label
    {
        private Color _colorBackOff;
        private bool _bLight;

        public Color BackColorOnLight { get; set; }

        public void ChangeTextWithLight(string text, bool bLight)
        {
            Text = text;
            if (bLight && !_bLight)
            {
                _colorBackOff = BackColor;
                BackColor = BackColorOnLight;
            }
            else if (!bLight && _bLight)
            {
                BackColor = _colorBackOff;
            }
            _bLight = bLight;
        }
    }
}
