/*
 * Shows a square LED picture chosen from the ResLightWrapLed resources by two settings, a pixel
 * size and an off/OK/KO state. Both public properties funnel into SetImage, which picks the
 * picture from the stored size and the requested state, so changing either one redraws while the
 * other is kept.
 */
using System.Drawing;
using System.Windows.Forms;
using ElviMex.Properties;

namespace ElviMex.MyControls
{
    public partial class WrapLed : UserControl
    {
        /// <summary>
        /// Each member's value is the side length in pixels that SetSize gives the control, e.g.
        /// Size24 makes it 24 × 24.
        /// </summary>
        public enum WrapLedSize
        {
            Size16 = 16,
            Size24 = 24,
            Size32 = 32,
            Size94 = 94
        }

        public enum WrapLedState
        {
            OFF,
            OK,
            KO
        }

        private WrapLedSize m_eSize;
        /// <summary>
        /// Starts at OFF, the enum's zero value, until SetImage stores another state.
        /// </summary>
        private WrapLedState m_eState;

        /// <summary>
        /// Before SetSize runs, m_eState already holds OFF, so the first SetImage shows the
        /// 94-pixel off picture; the explicit OFF call then repeats it.
        /// </summary>
        public WrapLed()
        {
            InitializeComponent();
            SetSize(WrapLedSize.Size94);
            SetImage(WrapLedState.OFF);
        }

        private void SetSize(WrapLedSize eSize)
        {
            Size = new Size((int)eSize, (int)eSize);
            // m_eSize must be stored before SetImage runs, because SetImage chooses the picture
            // set by the stored size, not by this argument.
            this.m_eSize = eSize;
            SetImage(m_eState); // update image depending on the new size
        }
        private void SetImage(WrapLedState eState)
        {
            // The state is stored even when no branch below matches it, so LedState reports it
            // while the previous picture stays.
            m_eState = eState;

            switch (m_eSize)
            {
                case WrapLedSize.Size94:
                    if (eState == WrapLedState.OFF)
                    {
                        BackgroundImage = ResLightWrapLed.LedWrapOff94;
                    }
                    else if (eState == WrapLedState.OK)
                    {
                        BackgroundImage = ResLightWrapLed.LedWrapGreen94;
                    }
                    else if (eState == WrapLedState.KO)
                    {
                        BackgroundImage = ResLightWrapLed.LedWrapRed94;
                    }
                    break;

                case WrapLedSize.Size32:
                    if (eState == WrapLedState.OFF)
                    {
                        BackgroundImage = ResLightWrapLed.LedWrapOff32;
                    }
                    else if (eState == WrapLedState.OK)
                    {
                        BackgroundImage = ResLightWrapLed.LedWrapGreen32;
                    }
                    else if (eState == WrapLedState.KO)
                    {
                        BackgroundImage = ResLightWrapLed.LedWrapRed32;
                    }
                    break;

                case WrapLedSize.Size24:
                    if (eState == WrapLedState.OFF)
                    {
                        BackgroundImage = ResLightWrapLed.LedWrapOff24;
                    }
                    else if (eState == WrapLedState.OK)
                    {
                        BackgroundImage = ResLightWrapLed.LedWrapGreen24;
                    }
                    else if (eState == WrapLedState.KO)
                    {
                        BackgroundImage = ResLightWrapLed.LedWrapRed24;
                    }
                    break;

                case WrapLedSize.Size16:
                    if (eState == WrapLedState.OFF)
                    {
                        BackgroundImage = ResLightWrapLed.LedWrapOff16;
                    }
                    else if (eState == WrapLedState.OK)
                    {
                        BackgroundImage = ResLightWrapLed.LedWrapGreen16;
                    }
                    else if (eState == WrapLedState.KO)
                    {
                        BackgroundImage = ResLightWrapLed.LedWrapRed16;
                    }
                    break;

                default:
                    // Reached for a size cast from a number outside the four members, e.g.
                    // (WrapLedSize)48, which still resizes the control to 48 × 48; nothing here
                    // resets BackColor when a listed size is set later.
                    BackColor = Color.Red; // back color to show the error
                    break;
            }
        }

        [System.ComponentModel.Category("LED appearance")]
        public WrapLed.WrapLedSize LedSize
        {
            get { return m_eSize; }
            set { SetSize(value); }
        }
        [System.ComponentModel.Category("LED appearance")]
        public WrapLedState LedState
        {
            get { return m_eState; }
            set { SetImage(value); }
        }
    }
}
