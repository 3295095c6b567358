/*
 * Keeps a SprogMode in step with the ZTC and BlueLine check boxes and the 14/28/128 speed-step
 * radio buttons. Init pushes a mode into the controls through SetMode, then reads it back through
 * GetMode and stores its hex value. Each read of the SprogMode property rebuilds the flags from
 * the current control states.
 */
using BrireNex.Sprog;
using System.Windows;
using System.Windows.Controls;

namespace DccCenter.UI.Controls
{
    /// <summary>
    /// Contrôle affichant les caractéristiques liées au matériel sélectionné.
    /// </summary>
    public partial class SprogSettings : UserControl
    {
        private SprogMode _sprogMode;
        private RegEditDccCenter _regAccess;
        private string _prevSprogMode;

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="SprogSettings"/>.
        /// </summary>
        public SprogSettings()
        {
            InitializeComponent();
            _sprogMode = new SprogMode();
            _regAccess = new RegEditDccCenter();
        }

        private SprogMode GetMode()
        {
            // Calculation error, RR mode, direction and long address are set to true on every
            // read, whatever the mode given to Init held, because no control exposes them.
            _sprogMode._03_CalcError = true;
            _sprogMode._04_RrMode = true;
            // IsChecked.Value throws InvalidOperationException if a check box or radio button is
            // left in its null, indeterminate state.
            _sprogMode._05_ZtcMode = chkBxCompatibilityZTC.IsChecked.Value;
            _sprogMode._06_BlueLine = chkBxCompatibilityBlueLine.IsChecked.Value;
            _sprogMode._08_Direction = true;
            _sprogMode._09_Sp14 = rdBtnSpeedStep14.IsChecked.Value;
            _sprogMode._10_Sp28 = rdBtnSpeedStep28.IsChecked.Value;
            _sprogMode._11_Sp128 = rdBtnSpeedStep128.IsChecked.Value;
            _sprogMode._12_LongAddress = true;
            return _sprogMode;
        }

        private void SetMode(SprogMode mode)
        {
            _sprogMode = mode;
            chkBxCompatibilityZTC.IsChecked = _sprogMode._05_ZtcMode;
            chkBxCompatibilityBlueLine.IsChecked = _sprogMode._06_BlueLine;
            rdBtnSpeedStep14.IsChecked = _sprogMode._09_Sp14;
            rdBtnSpeedStep28.IsChecked = _sprogMode._10_Sp28;
            rdBtnSpeedStep128.IsChecked = _sprogMode._11_Sp128;
        }

        /// <summary>
        /// Méthode d'initialisation du mode.
        /// </summary>
        /// <param name="sprogMode">mode en cours.</param>
        public void Init(SprogMode sprogMode)
        {
            SetMode(sprogMode);
            // The stored hex comes from the round-tripped mode, so it already includes the flags
            // that GetMode forces to true.
            _prevSprogMode = GetMode().CalculateHexValue();
        }

        /// <summary>
        /// Mode Sprog associé au contrôle.
        /// </summary>
        /// <value>The sprog mode.</value>
        public SprogMode SprogMode
        {
            get { return GetMode(); }
        }
    }
}
