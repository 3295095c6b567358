/*
 * Six fixed labels are built once in InitializeComponent and have no behaviour of their own. The
 * title column stretches with the control's width, the four right-hand titles follow its right
 * edge, and the CV title keeps the default top-left anchor.
 */
using System.Windows.Forms;

namespace JmriDecoderBuilder
{
    /// <summary>
    /// Column titles shown above the JmriVarCtrlBuilder rows. Each title sits at the position and
    /// with the anchors of the row's column under it, so both follow the same resize.
    /// </summary>
    public class JmriVarCtrlBuilderHeader : System.Windows.Forms.UserControl
    {
        private Label lblAddress;
        private Label lblLabel;
        private Label lblBits;
        private Label lblValMin;
        private Label lblValMax;
        private Label lblValDef;

        public JmriVarCtrlBuilderHeader()
        {
            InitializeComponent();
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblLabel = new System.Windows.Forms.Label();
            this.lblBits = new System.Windows.Forms.Label();
            this.lblValMin = new System.Windows.Forms.Label();
            this.lblValMax = new System.Windows.Forms.Label();
            this.lblValDef = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(6, 3);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(50, 23);
            this.lblAddress.TabIndex = 0;
            this.lblAddress.Text = "CV";
            this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLabel
            // 
            this.lblLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLabel.Location = new System.Drawing.Point(62, 3);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(252, 23);
            this.lblLabel.TabIndex = 1;
            this.lblLabel.Text = "Intitulé";
            this.lblLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBits
            // 
            this.lblBits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBits.Location = new System.Drawing.Point(320, 3);
            this.lblBits.Name = "lblBits";
            this.lblBits.Size = new System.Drawing.Size(134, 23);
            this.lblBits.TabIndex = 2;
            this.lblBits.Text = "Bits";
            this.lblBits.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblValMin
            // 
            this.lblValMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblValMin.Location = new System.Drawing.Point(460, 3);
            this.lblValMin.Name = "lblValMin";
            this.lblValMin.Size = new System.Drawing.Size(50, 23);
            this.lblValMin.TabIndex = 3;
            this.lblValMin.Text = "Min";
            this.lblValMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblValMax
            // 
            this.lblValMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblValMax.Location = new System.Drawing.Point(516, 3);
            this.lblValMax.Name = "lblValMax";
            this.lblValMax.Size = new System.Drawing.Size(50, 23);
            this.lblValMax.TabIndex = 4;
            this.lblValMax.Text = "Max";
            this.lblValMax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblValDef
            // 
            this.lblValDef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblValDef.Location = new System.Drawing.Point(572, 3);
            this.lblValDef.Name = "lblValDef";
            this.lblValDef.Size = new System.Drawing.Size(50, 23);
            this.lblValDef.TabIndex = 5;
            this.lblValDef.Text = "Défaut";
            this.lblValDef.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // JmriVarCtrlBuilderHeader
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.lblValDef);
            this.Controls.Add(this.lblValMax);
            this.Controls.Add(this.lblValMin);
            this.Controls.Add(this.lblBits);
            this.Controls.Add(this.lblLabel);
            this.Controls.Add(this.lblAddress);
            this.Font = new System.Drawing.Font("Trebuchet MS", 9.75F);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "JmriVarCtrlBuilderHeader";
            this.Size = new System.Drawing.Size(628, 29);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
