using System.Drawing;

namespace ElviMex.MyControls
{
    /// <summary>
    /// One look of a ButtonCylinder: the three gradient stops (top, middle, bottom) with their
    /// alpha levels, the height ratio of the middle stop in percent and the text colour.
    /// </summary>
    public class ButtonCylinderSkin
    {
        public ButtonCylinderSkin(Color color01, Color color02, Color color03, Color foreColor, int iMiddleRatio)
        {
            Color01 = color01;
            Color02 = color02;
            Color03 = color03;
            ForeColor = foreColor;
            MiddleRatio = iMiddleRatio;
            // Opaque until a caller sets the levels.
            TransLvl01 = 255;
            TransLvl02 = 255;
            TransLvl03 = 255;
        }

        public Color Color01 { get; set; }
        public Color Color02 { get; set; }
        public Color Color03 { get; set; }
        public Color ForeColor { get; set; }
        public int TransLvl01 { get; set; }
        public int TransLvl02 { get; set; }
        public int TransLvl03 { get; set; }
        public int MiddleRatio { get; set; }

        public ButtonCylinderSkin Clone()
        {
            return (ButtonCylinderSkin)MemberwiseClone();
        }
    }
}
