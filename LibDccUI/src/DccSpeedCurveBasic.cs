using System.ComponentModel;

namespace LibDccUI
{
    /// <summary>
    /// Déclaration d'un objet permettant l'affichage d'une courbe de vitesse. Un ou deux points représentant la vitesse sont affichés.
    /// </summary>
    public class DccSpeedCurveBasic : DccSpeedCurve
    {
        /// <summary>
        /// Cached values: the getters refresh speeds from the sliders because the user can move
        /// them.
        /// </summary>
        private int _iNumMaxStep;
        private int _iSpeedMax;
        private int _iSpeedAvg;
        private bool _bEnableAvg;

        private System.ComponentModel.IContainer components;

        public DccSpeedCurveBasic()
        {
            this._bEnableAvg = false;

            this.InitializeComponent();
        }

        /// <summary>
        /// Construction des labels de la courbe en fonction du nombre de pas maximal.
        /// </summary>
        protected override void BuildSliders()
        {
            // Comportement du "parent"
            base.BuildSliders();
            
            // Slider 0 is fixed at speed 0 and cannot be moved; slider 1 or 2 holds the maximum
            // depending on whether the average is shown.
            base.GetSliderControl(0).Enabled = false;
            this.SetSliderValue(0, 0);

            if (this._bEnableAvg)
            {
                // The middle slider sits at half the step count, for example step 14 when the
                // maximum is 28.
                base.SetSliderLabelTitle(1, string.Format("{0}", this._iNumMaxStep / 2));
                // The average uses slider 1 only when enabled; otherwise slider 1 is the maximum.
                base.SetSliderValue(1, this._iSpeedAvg);
                base.SetSliderLabelTitle(2, this._iNumMaxStep.ToString());
                base.SetSliderValue(2, this._iSpeedMax);
            }
            else
            {
                base.SetSliderLabelTitle(1, this._iNumMaxStep.ToString());
                base.SetSliderValue(1, this._iSpeedMax);
            }
        }

        /// <summary>
        /// Définit ou récupère le nombre maximal de pas de la courbe de vitesse (débute à 0).
        /// </summary>
        public int StepMaxNumber
        {
            get
            {
                return this._iNumMaxStep;
            }
            set
            {
                this._iNumMaxStep = value;
                this.BuildSliders();
            }
        }

        /// <summary>
        /// Définit ou récupère la vitesse maximale, en déclenchant la reconstruction de toutes les barres.
        /// </summary>
        public int SpeedMax
        {
            get
            {
                if (this._bEnableAvg)
                {
                    this._iSpeedMax = base.GetSliderValue(2);
                }
                else
                {
                    this._iSpeedMax = base.GetSliderValue(1);
                }
                return this._iSpeedMax;
            }
            set
            {
                this._iSpeedMax = value;
                this.BuildSliders();
            }
        }

        /// <summary>
        /// Définit ou récupère la vitesse moyenne, en déclenchant la reconstruction de toutes les barres.
        /// </summary>
        public int SpeedAverage
        {
            get
            {
                if (this._bEnableAvg)
                {
                    this._iSpeedAvg = base.GetSliderValue(1);
                }
                return this._iSpeedAvg;
            }
            set
            {
                this._iSpeedAvg = value;
                // With the average hidden the value is only stored and appears when the average is
                // next enabled.
                if (this._bEnableAvg)
                {
                    this.BuildSliders();
                }
            }
        }

        /// <summary>
        /// Active ou désactive l'affichage de la vitesse moyenne, ceci déclenche la reconstruction de toutes les barres.
        /// </summary>
        public bool EnableSpeedAverage
        {
            get
            {
                return this._bEnableAvg;
            }
            set
            {
                this._bEnableAvg = value;
                if (this._bEnableAvg) // Activé
                {
                    // Only the slider count changes here; the labels and values depend on the base
                    // class rebuilding the sliders.
                    base.NumberOfSlider = 3;
                }
                else // Désactivé
                {
                    base.NumberOfSlider = 2;
                }
            }
        }

        /// <summary>
        /// Initialise la courbe de vitesse avec les paramètres.
        /// </summary>
        /// <param name="iStepMaxNumber">Nombre maximal de pas de la courbe de vitesse (débute à 0)</param>
        /// <param name="iSpeedMax">Vitesse maximale</param>
        /// <param name="iSpeedAverage">Vitesse moyenne</param>
        public void InitializeCurve(int iStepMaxNumber, int iSpeedMax, int iSpeedAverage)
        {
            // The order matters: the step count sets the labels first, and the maximum is applied
            // last so the final rebuild shows all three values.
            this.StepMaxNumber = iStepMaxNumber;
            this.SpeedAverage = iSpeedAverage;
            this.SpeedMax = iSpeedMax;
        }

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Formaular Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DccSpeedCurveBasic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "DccSpeedCurveBasic";
            this.NumberOfSlider = 2;
            this.Size = new System.Drawing.Size(300, 197);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
