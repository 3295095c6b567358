using System;
using System.Windows.Forms;

namespace DccCenter
{
    public partial class WaitingPanelProgressBar : UserControl, ElviMex.Utils.IProgressBar
    {
        private delegate void DisplayValueHandler(int iPosition);

        private DisplayValueHandler _displayValueDelegate;

        private int _iValue;
        private int _iValueMax;
        private int _iValueMin;
        private int _iCurrentPosition;

        #region Constructeur
        /// <summary>
        /// Constructeur du controle
        /// </summary>
        public WaitingPanelProgressBar()
        {
            InitializeComponent();

            _iValue = 0;
            _iValueMin = 0;
            _iValueMax = 100;
            _iCurrentPosition = 0;
            // Created once and reused for every Invoke call.
            _displayValueDelegate = new DisplayValueHandler(DisplayValue);
            
        }
        #endregion

        /// <summary>
        /// Affiche les différents états possibles des LEDs
        /// </summary>
        /// <param name="iPosition"></param>
        private void DisplayValue(int iPosition)
        {
            _iCurrentPosition = iPosition;
            // Positions 1 to 5 each light only their own lamp, and lamps lit earlier keep their
            // colour. Position 6 turns all six red. Any other value, including 0, switches off
            // every Led child; the type test skips the label.
            switch (iPosition)
            {
                case 1:
                    led1.LedColor = ElviMex.MyControls.Led.LedColors.Green;
                    break;
                case 2:
                    led2.LedColor = ElviMex.MyControls.Led.LedColors.Green;
                    break;
                case 3:
                    led3.LedColor = ElviMex.MyControls.Led.LedColors.Green;
                    break;
                case 4:
                    led4.LedColor = ElviMex.MyControls.Led.LedColors.Green;
                    break;
                case 5:
                    led5.LedColor = ElviMex.MyControls.Led.LedColors.Green;
                    break;
                case 6:
                    led1.LedColor = ElviMex.MyControls.Led.LedColors.Red;
                    led2.LedColor = ElviMex.MyControls.Led.LedColors.Red;
                    led3.LedColor = ElviMex.MyControls.Led.LedColors.Red;
                    led4.LedColor = ElviMex.MyControls.Led.LedColors.Red;
                    led5.LedColor = ElviMex.MyControls.Led.LedColors.Red;
                    led6.LedColor = ElviMex.MyControls.Led.LedColors.Red;
                    break;
                default:
                     foreach (Control ctrl in this.Controls)
                     {
                         if (ctrl is ElviMex.MyControls.Led)
                         {
                             ((ctrl as ElviMex.MyControls.Led)).LedColor = ElviMex.MyControls.Led.LedColors.Off;
                         }
                     }
                    break;

            }
        }

        /// <summary>
        /// Exécute les actions pour mettre à jour le contrôle
        /// <remarks>
        /// Elle vérifie ue la valeur passée en paramètre soit
        /// comprise dans les valeurs limites du composant.
        /// Elle appelle le délégué de mise à jour du contrôle.</remarks>
        /// </summary>
        /// <param name="value"></param>
        private void SetValue(int value)
        {
            if (value < _iValueMin)
            {
                _iValue = _iValueMin;
            }
            else if (value > _iValueMax)
            {
                _iValue = _iValueMax;
            }
            else
            {
                _iValue = value;
            }

            // Maps the clamped value onto six lamp positions, rounding up. With range 0..100:
            // value 0 gives 0, 1 gives 1, 40 gives 3 (2.4 rounded up), and 100 gives 6. Max must
            // differ from min, since their difference is the divisor.
            int iNewPosition = (int)Math.Ceiling(6.0 / (_iValueMax - _iValueMin) * (_iValue - _iValueMin));

            if (iNewPosition != _iCurrentPosition)
            {
                // Invoke runs DisplayValue on the thread that owns the control and waits for it to
                // finish, so the window handle must already exist. The call is skipped when the
                // position has not changed, so most value updates cost no UI call.
                Invoke(_displayValueDelegate, new object[] { iNewPosition });
            }
        }

        #region IProgressBar Members

        /// <summary>
        /// Propriété de paramétrage de la valeur courante du contrôle
        /// <remarks>Si la valeur passée lors d'un accesseur "set" est inférieure 
        /// à celle de la valeur minimale, la valeur courante prendra la 
        /// valeur minimale.
        /// De même si la valeur passée est supérieure à la valeur maximale,
        /// la valeur courante prendra cette valeur maximale.</remarks>
        /// </summary>
        public int Value
        {
            get
            {
                return _iValue;
            }
            set
            {
                SetValue(value);
            }
        }

        /// <summary>
        /// Retourne ou spécifie la valeur maximale de la plage de valeurs allouées
        /// à la progression 
        /// </summary>
        public int MaximumValue
        {
            get
            {
                return this._iValueMax;
            }
            set
            {
                this._iValueMax = value;
                // Re-clamps the current value into the new range and refreshes the lamps.
                SetValue(_iValue);
            }
        }

        /// <summary>
        /// Retourne ou spécifie la valeur minimale de la plage de valeurs allouées
        /// à la progression 
        /// </summary>
        public int MinimumValue
        {
            get
            {
                return this._iValueMin;
            }
            set
            {
                this._iValueMin = value;
                SetValue(_iValue);
            }
        }
        #endregion
    }
}
