/*
 * A WinForms user control that shows progress as an inner picture box whose width is scaled from
 * the current value within a minimum–maximum range, filling from the left. The control's own
 * background image switches between an enabled image and a disabled image whenever Enabled or
 * either image is set. Clicks on the inner bar are forwarded as clicks on the control. The bar
 * width is computed only when Value is assigned, so the limits need to be in place before Value is
 * set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ElviMex.Utils;

namespace ElviMex.MyControls
{
    public partial class ProgressBar : UserControl,
        IProgressBar
    {
        private int m_iMinValue;
        private int m_iMaxValue;
        /// <summary>
        /// Pixel width last given to the bar, derived from Value, the range and the control's
        /// width.
        /// </summary>
        private int m_iCurrWidth;
        /// <summary>
        /// Raw value as assigned, kept even when it falls outside the range.
        /// </summary>
        private int m_iCurrValue;

        private Image m_imgBg;
        private Image m_imgBgDisable;

        public ProgressBar()
        {
            InitializeComponent();

            // Limits come first so the initial Value uses the 0 to 100 range, which gives a
            // zero-width bar.
            MinimumValue = 0;
            MaximumValue = 100;
            Value = 0;

            picBxBar.BackgroundImageLayout = ImageLayout.Stretch;
            this.BackgroundImageLayout = ImageLayout.Stretch;

            // Both image fields are still null at this point, so either branch leaves the
            // background empty.
            if (Enabled == true)
                this.BackgroundImage = m_imgBg;
            else
                this.BackgroundImage = m_imgBgDisable;
        }


        #region Events

        private void picBxBar_Click(object sender, EventArgs e)
        {
            // Raises the control's own Click, so clicking the bar acts like clicking anywhere on
            // the control.
            OnClick(e);
        }

        #endregion


        #region Properties

        /// <summary>
        /// Color of picturebox when no image is shown
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        [Description("Bar color (if no image used)")]
        public Color BarColor
        {
            get { return picBxBar.BackColor; }
            set { picBxBar.BackColor = value; }
        }

        /// <summary>
        /// Picturebox image
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        [Description("Image used for bar")]
        public Image ImageBar
        {
            get { return picBxBar.BackgroundImage; }
            set { picBxBar.BackgroundImage = value; }
        }

        /// <summary>
        /// Background image if control enable
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        [Description("Background image if control enable")]
        public Image ImageBackground
        {
            get { return m_imgBg; }
            set 
            {
                m_imgBg = value;
                // The image is shown only if it matches the current state; otherwise it is kept
                // for the next Enabled change.
                if (Enabled == true)
                    this.BackgroundImage = m_imgBg;
            }
        }

        /// <summary>
        /// Background image if control disable
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        [Description("Background image if control disable")]
        public Image ImageBackDisable
        {
            get { return m_imgBgDisable; }
            set 
            {
                m_imgBgDisable = value;
                if (Enabled == false)
                    this.BackgroundImage = m_imgBgDisable;
            }
        }

        /// <summary>
        /// Control proprty Enabled
        /// </summary>
        [Category("Behavior")]
        [Browsable(true)]
        [Description("Enable or disable control")]
        [RefreshProperties(RefreshProperties.All)]
        public new Boolean Enabled
        {
            get { return base.Enabled; }
            set 
            { 
                // Because this property hides the base one with new, the image swap runs only when
                // Enabled is set through this type, not through a Control reference.
                base.Enabled = value;
                if (value == true)
                    this.BackgroundImage = m_imgBg;
                else
                    this.BackgroundImage = m_imgBgDisable;
            }
        }

        /// <summary>
        /// Value of progress bar between mamimum and minimum value
        /// </summary>
        [Category("Data")]
        [Browsable(true)]
        [Description("Set progress bar value")]
        [RefreshProperties(RefreshProperties.All)]        
        public int Value
        {
            get
            {
                return m_iCurrValue;
            }
            set
            {
                m_iCurrValue = value;
                // For example, with Width 177, range 0 to 100 and value 50, the width is 177 / 100
                // * 50 = 88.5, truncated to 88.
                if (value <= m_iMaxValue && value >= m_iMinValue)
                {
                    m_iCurrWidth = (int)(((1.0 * Width) / (1.0 * m_iMaxValue - m_iMinValue)) * (value - m_iMinValue));
                }
                else if (value > m_iMaxValue)
                {
                    // Values above the maximum fill the full width, and values below the minimum
                    // empty the bar.
                    m_iCurrWidth = Width;
                }
                else if (value < m_iMinValue)
                {
                    m_iCurrWidth = 0;
                }
                picBxBar.Width = m_iCurrWidth;
            }
        }

        /// <summary>
        /// Maximum picture bar value
        /// </summary>
        [Category("Data")]
        [Browsable(true)]
        [Description("Set maximum progress bar value")]
        public int MaximumValue
        {
            get { return m_iMaxValue; }
            // Changing a limit does not resize the bar; the new range applies at the next Value
            // assignment.
            set { m_iMaxValue = value; }
        }

        /// <summary>
        /// Minimum picture bar value
        /// </summary>
        [Category("Data")]
        [Browsable(true)]
        [Description("Set minimum progress bar value")]
        public int MinimumValue
        {
            get { return m_iMinValue; }
            set { m_iMinValue = value; }
        }

        #endregion
    }
}
