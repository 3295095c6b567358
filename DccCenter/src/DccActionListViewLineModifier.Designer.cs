using System.ComponentModel;
using System.Windows.Forms;

namespace DccCenter
{
    partial class DccActionListViewLineModifier
    {
        #region MEMBERS
        private System.ComponentModel.IContainer components = null;
        private DccNumericTextBox numBxCV;
        private DccNumericTextBox numBxValue;
        #endregion

        #region DISPOSE
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region DESIGNER CODE
        private void InitializeComponent()
        {
            this.numBxValue = new DccNumericTextBox();
            this.numBxCV = new DccNumericTextBox();
            this.SuspendLayout();
            // 
            // numBxValue
            // 
            this.numBxValue.BackColor = System.Drawing.SystemColors.Window;
            this.numBxValue.ErrorBackgroundColor = System.Drawing.Color.OrangeRed;
            this.numBxValue.Font = new System.Drawing.Font("Trebuchet MS", 8F, System.Drawing.FontStyle.Bold);
            this.numBxValue.Location = new System.Drawing.Point(87, 3);
            this.numBxValue.MaximumValue = 99999999;
            this.numBxValue.MinimumValue = 0;
            this.numBxValue.Name = "numBxValue";
            this.numBxValue.Size = new System.Drawing.Size(81, 23);
            this.numBxValue.TabIndex = 41;
            this.numBxValue.Text = "0";
            this.numBxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numBxValue.UseMinMaxChecking = true;
            this.numBxValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numBx_KeyDown);
            // 
            // numBxCV
            // 
            this.numBxCV.BackColor = System.Drawing.SystemColors.Window;
            this.numBxCV.ErrorBackgroundColor = System.Drawing.Color.OrangeRed;
            this.numBxCV.Font = new System.Drawing.Font("Trebuchet MS", 8F, System.Drawing.FontStyle.Bold);
            this.numBxCV.Location = new System.Drawing.Point(3, 3);
            this.numBxCV.MaximumValue = 99999999;
            this.numBxCV.MinimumValue = 0;
            this.numBxCV.Name = "numBxCV";
            this.numBxCV.Size = new System.Drawing.Size(81, 23);
            this.numBxCV.TabIndex = 40;
            this.numBxCV.Text = "0";
            this.numBxCV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numBxCV.UseMinMaxChecking = true;
            this.numBxCV.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numBx_KeyDown);
            // 
            // DccActionListViewLineModifier
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.BackgroundImage = global::DccCenter.Properties.Resources.backgroundLineWorkingLight;
            this.Controls.Add(this.numBxCV);
            this.Controls.Add(this.numBxValue);
            this.Name = "DccActionListViewLineModifier";
            this.Size = new System.Drawing.Size(172, 29);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DccActionListViewLineModifier_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
