using System.Windows.Forms;
using ElviMex.Properties;

namespace ElviMex.MyControls
{
    /// <summary>
    /// Round light drawn with the images of ResLightLed. LedSize picks the image size only; the
    /// control keeps the size its container gives it and centres the image when asked to.
    /// </summary>
    public class Led : UserControl
    {
        /// <summary>
        /// ResLightLed holds no blue image and no disabled one: Blue and Disable show the Off image.
        /// </summary>
        public enum LedColors
        {
            OFF,
            Off = OFF,
            Disable,
            Green,
            Orange,
            Red,
            Blue
        }

        /// <summary>
        /// Size16 shows the 16 pixel images; Middle and Size30 show the 24 pixel ones, the largest
        /// that fit a 30 pixel box.
        /// </summary>
        public enum LightLedSize
        {
            Size16,
            Middle,
            Size30
        }

        private LedColors _eColor;
        private LightLedSize _eSize;

        public Led()
        {
            SetImage();
        }

        private void SetImage()
        {
            bool bSmall = (_eSize == LightLedSize.Size16);
            switch (_eColor)
            {
                case LedColors.Green:
                    BackgroundImage = bSmall ? ResLightLed.LedGreen16 : ResLightLed.LedGreen24;
                    break;
                case LedColors.Orange:
                    BackgroundImage = bSmall ? ResLightLed.LedOrange16 : ResLightLed.LedOrange24;
                    break;
                case LedColors.Red:
                    BackgroundImage = bSmall ? ResLightLed.LedRed16 : ResLightLed.LedRed24;
                    break;
                default:
                    BackgroundImage = bSmall ? ResLightLed.LedOff16 : ResLightLed.LedOff24;
                    break;
            }
        }

        [System.ComponentModel.Category("LED appearance")]
        public LedColors LedColor
        {
            get { return _eColor; }
            set { _eColor = value; SetImage(); }
        }

        [System.ComponentModel.Category("LED appearance")]
        public LightLedSize LedSize
        {
            get { return _eSize; }
            set { _eSize = value; SetImage(); }
        }
    }
}
