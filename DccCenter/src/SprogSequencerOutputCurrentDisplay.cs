/*
 * Shows an output current in mA. The value label starts as "-" and is only updated by callers
 * through OutputCurrentValueLabel, since nothing here writes it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ElviMex.MyControls;

namespace DccCenter
{
    public class SprogSequencerOutputCurrentDisplay : UserControl
    {
        private IContainer components;

        private AutoBackColorValueLabel lblOutputCurrentValue;
        private Label label1;

        public SprogSequencerOutputCurrentDisplay()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Exposes the label itself, so callers set its text and colours directly.
        /// </summary>
        public AutoBackColorValueLabel OutputCurrentValueLabel
        {
            get { return lblOutputCurrentValue; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.lblOutputCurrentValue = new ElviMex.MyControls.AutoBackColorValueLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblOutputCurrentValue
            // 
            this.lblOutputCurrentValue.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblOutputCurrentValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOutputCurrentValue.DefaultBackColor = System.Drawing.Color.WhiteSmoke;
            this.lblOutputCurrentValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOutputCurrentValue.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold);
            this.lblOutputCurrentValue.Location = new System.Drawing.Point(0, 0);
            this.lblOutputCurrentValue.Margin = new System.Windows.Forms.Padding(4, 1, 4, 0);
            this.lblOutputCurrentValue.Name = "lblOutputCurrentValue";
            this.lblOutputCurrentValue.Size = new System.Drawing.Size(88, 32);
            this.lblOutputCurrentValue.TabIndex = 64;
            this.lblOutputCurrentValue.Text = "-";
            this.lblOutputCurrentValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Right;
            this.label1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(88, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.MinimumSize = new System.Drawing.Size(41, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.label1.Size = new System.Drawing.Size(41, 32);
            this.label1.TabIndex = 65;
            this.label1.Text = "mA";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SprogSequencerOutputCurrentDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblOutputCurrentValue);
            this.Controls.Add(this.label1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(75, 0);
            this.Name = "SprogSequencerOutputCurrentDisplay";
            this.Size = new System.Drawing.Size(129, 32);
            this.ResumeLayout(false);

        }
    }
}
