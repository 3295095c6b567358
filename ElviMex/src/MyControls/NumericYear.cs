/*
 * A year entry built on NumericLeftRight, where any value below MinimumYear counts as "no year".
 * Such values are stored as MinimumYear - 1, and a label showing UndefinedLabel is made visible,
 * so the nullable Year property reads null. The value-changed handler and the Year setter both
 * apply this rule, which keeps Value and the label's visibility in step. Clicks on that label are
 * passed on through ClickUndefinedLabel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElviMex.MyControls
{
    /// <summary>
    /// NumericUpDown spécialisé pour les dates en années
    /// - Bornes min/max personnalisables
    /// - Valeur nulle spécifiée par un libellé
    /// - Vide possible en autorisant la valeur min-1 (bornes absolues 0-10000)
    /// </summary>
    public class NumericYear: NumericLeftRight
    {
        /// <summary>
        /// Threshold for valid years, set to 1900 by the constructor; the "no year" sentinel is
        /// this value minus one.
        /// </summary>
        private int _iMinYear;

        private System.ComponentModel.IContainer components;
        private Label lblUndefined;

        /// <summary>
        /// Constructeur
        /// </summary>
        public NumericYear()
        {
            // bornes absolues : ne peuvent être dépassées (posent problème sinon avec DataBinding)
            this.Minimum = 0;
            this.Maximum = 10000;
            
            InitializeComponent();

            _iMinYear = 1900;
            UndefinedLabel = "N/A";

            this.Minimum = 0;
            this.Maximum = 10000;
        }


        #region Private functions
        private bool IsUndefined(Int32 iValue)
        {
            // The comparison is strict: with MinimumYear 1900, 1899 is undefined and 1900 is a
            // real year.
            return (iValue < _iMinYear);
        }


        private void SetNullYear()
        {
            // Stores the sentinel and shows the label, so the user sees UndefinedLabel instead of
            // the number.
            Value = _iMinYear - 1;
            lblUndefined.Visible = true;
        }
        #endregion


        #region Events
        protected override void innerNumBox_ValueChanged(object sender, EventArgs e)
        {
            // Any entry below the threshold collapses to the single sentinel. For example, typing
            // 1500 with MinimumYear 1900 leaves Value at 1899, so Year and the label agree.
            if (IsUndefined((Int32)Value))
            {
                Value = _iMinYear - 1;
                lblUndefined.Visible = true;
            }
            else lblUndefined.Visible = false;

            // The base handler runs only after the value is normalized and the label updated.
            base.innerNumBox_ValueChanged(sender, e);
        }


        private void lblUndefined_Click(object sender, EventArgs e)
        {
            // Raised with this control as sender, not the label; nothing happens when no handler
            // is attached.
            if (ClickUndefinedLabel != null) ClickUndefinedLabel(this, e);
        }
        #endregion


        #region Public properties
        /// <summary>
        /// Année minimale pour les valeurs "valables" (hors valeur "libre" nulle)
        /// </summary>
        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.Browsable(true)]
        public int MinimumYear
        {
            get { return _iMinYear; }
            // Only stores the threshold. The current Value and the label's visibility are checked
            // again on the next value change or Year assignment.
            set { _iMinYear = value; }
        }


        /// <summary>
        /// Libellé correspondant à la valeur nulle
        /// </summary>
        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.Browsable(true)]
        public string UndefinedLabel
        {
            get { return lblUndefined.Text; }
            set { lblUndefined.Text = value; }
        }


        /// <summary>
        /// Accesseur sur la valeur (année)
        /// </summary>
        /// <remarks>
        /// Les dépassements de bornes provoquent des erreurs non gérées, la gestion des 
        /// valeurs invalides a été reportée à l'IHM
        /// </remarks>
        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.Browsable(true)]
        public int? Year
        {
            get 
            {
                // Values at or above MinimumYear are returned unchanged.
                if (IsUndefined((Int32)Value)) return null;
                else return (Int32?)Value;
            }
            set
            {
                if (!value.HasValue)
                    SetNullYear();
                else
                {
                    // Non-null years under the threshold are treated like null, so assigning 1200
                    // reads back as null.
                    if (IsUndefined((Int32)value))
                        SetNullYear();
                    else
                    {
                        Value = value.Value;
                        lblUndefined.Visible = false;
                    }
                }
            }
        }
        #endregion


        #region Public elements
        /// <summary>
        /// Evénement de clic sur le libellé
        /// </summary>
        public event EventHandler ClickUndefinedLabel;
        #endregion


        #region Hide parent attributes
        /// <summary>
        /// These redefinitions pass through to the base members and only hide them from the
        /// designer's property grid. The constructor still sets the 0-10000 bounds through them.
        /// </summary>
        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.Browsable(false)]
        public new decimal Maximum
        {
            get { return base.Maximum; }
            set { base.Maximum = value; }
        }


        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.Browsable(false)]
        public new decimal Minimum
        {
            get { return base.Minimum; }
            set { base.Minimum = value; }
        }


        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.Browsable(false)]
        public new decimal Value
        {
            get { return base.Value; }
            set { base.Value = value; }
        }
        #endregion


        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Creates the label at the top-left, hidden, and brought to the front of the z-order
        /// through child index 0. It also wires Click to lblUndefined_Click; the constructor then
        /// replaces the "-" text through UndefinedLabel.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblUndefined = new Label();
            this.SuspendLayout();
            // 
            // lblUndefined
            // 
            this.lblUndefined.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lblUndefined.BackColor = SystemColors.Window;
            this.lblUndefined.Location = new Point(1, 1);
            this.lblUndefined.Name = "lblUndefined";
            this.lblUndefined.Size = new Size(60, 18);
            this.lblUndefined.TabIndex = 3;
            this.lblUndefined.Text = "-";
            this.lblUndefined.TextAlign = ContentAlignment.TopCenter;
            this.lblUndefined.Visible = false;
            this.lblUndefined.Click += new EventHandler(this.lblUndefined_Click);
            // 
            // NumericYear
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.lblUndefined);
            this.Name = "NumericYear";
            this.Controls.SetChildIndex(this.lblUndefined, 0);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
