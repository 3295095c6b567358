/*
 * Lets the user type a locomotive address and commit it. The box accepts 1 to 9999, as set in
 * InitializeComponent. Both the apply button click and the Return key go through
 * btnApplyAddres_Click. That handler copies the box value into _iAddress and raises AddressChanged
 * only when the box reports a valid value. Setting Address from code updates the field and the box
 * text without raising the event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ElviMex.MyControls;
using ElviMex.Utils;

using LibDccUI;

namespace DccCenter
{
    public class SprogSequencerAddressModifier : UserControl
    {
        private int _iAddress;

        private IContainer components;

        private Label label1;
        private NumericTextBox numBxAddress;
        private ButtonCylinder btnApplyAddres;
        private Panel panNumBox;

        public event EventHandler AddressChanged;

        public SprogSequencerAddressModifier()
        {
            InitializeComponent();

            Singleton<DccButtonCylinderSkinApplier>.Instance.SetSkinsOnButton(btnApplyAddres);
        }

        private void btnApplyAddres_Click(object sender, EventArgs e)
        {
            // On invalid input _iAddress keeps its previous value and no event fires.
            if (!numBxAddress.ValueValid)
                return;

            _iAddress = numBxAddress.Value.Value;

            if (AddressChanged != null)
                AddressChanged(this, EventArgs.Empty);
        }

        private void numBxAddress_KeyDown(object sender, KeyEventArgs e)
        {
            // Return reuses the click handler, so both paths share the same validation and event.
            if (e.KeyCode == Keys.Return)
                btnApplyAddres_Click(btnApplyAddres, EventArgs.Empty);
        }

        public NumericTextBox AddressNumericTextBox
        {
            get { return this.numBxAddress; }
        }

        public int Address
        {
            get { return _iAddress; }
            // Writes the text directly, so a value outside 1–9999 reaches the box unchecked by
            // this setter.
            set
            {
                _iAddress = value;
                numBxAddress.Text = _iAddress.ToString();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.numBxAddress = new ElviMex.MyControls.NumericTextBox();
            this.btnApplyAddres = new ElviMex.MyControls.ButtonCylinder();
            this.panNumBox = new System.Windows.Forms.Panel();
            this.panNumBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 26);
            this.label1.TabIndex = 0;
            this.label1.Text = "Adr. loco. :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numBxAddress
            // 
            this.numBxAddress.BackColor = System.Drawing.Color.OrangeRed;
            this.numBxAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numBxAddress.ErrorBackgroundColor = System.Drawing.Color.OrangeRed;
            this.numBxAddress.Font = new System.Drawing.Font("Verdana", 9F);
            this.numBxAddress.Location = new System.Drawing.Point(3, 2);
            this.numBxAddress.MaximumValue = 9999;
            this.numBxAddress.MinimumValue = 1;
            this.numBxAddress.Name = "numBxAddress";
            this.numBxAddress.Size = new System.Drawing.Size(73, 22);
            this.numBxAddress.TabIndex = 1;
            this.numBxAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numBxAddress.UseMinMaxChecking = true;
            this.numBxAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numBxAddress_KeyDown);
            // 
            // btnApplyAddres
            // 
            this.btnApplyAddres.BackColor = System.Drawing.Color.White;
            this.btnApplyAddres.ColorDown = System.Drawing.Color.Black;
            this.btnApplyAddres.ColorMiddle = System.Drawing.Color.White;
            this.btnApplyAddres.ColorUp = System.Drawing.Color.Gray;
            this.btnApplyAddres.DisableOnPushed = true;
            this.btnApplyAddres.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnApplyAddres.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnApplyAddres.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.btnApplyAddres.ForeColor = System.Drawing.Color.Black;
            this.btnApplyAddres.HeightRatio = 25;
            this.btnApplyAddres.Image = global::DccCenter.Properties.Resources.imgOK16;
            this.btnApplyAddres.Location = new System.Drawing.Point(152, 0);
            this.btnApplyAddres.Margin = new System.Windows.Forms.Padding(2);
            this.btnApplyAddres.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnApplyAddres.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnApplyAddres.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnApplyAddres.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnApplyAddres.MouseDownHeightRatio = 50;
            this.btnApplyAddres.MouseDownTransparentLvlDown = 75;
            this.btnApplyAddres.MouseDownTransparentLvlMiddle = 75;
            this.btnApplyAddres.MouseDownTransparentLvlUp = 75;
            this.btnApplyAddres.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnApplyAddres.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnApplyAddres.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnApplyAddres.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnApplyAddres.MouseOverHeightRatio = 25;
            this.btnApplyAddres.MouseOverTransparentLvlDown = 75;
            this.btnApplyAddres.MouseOverTransparentLvlMiddle = 75;
            this.btnApplyAddres.MouseOverTransparentLvlUp = 75;
            this.btnApplyAddres.Name = "btnApplyAddres";
            this.btnApplyAddres.Pushed = false;
            this.btnApplyAddres.PushedColorDown = System.Drawing.Color.Gray;
            this.btnApplyAddres.PushedColorMiddle = System.Drawing.Color.White;
            this.btnApplyAddres.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnApplyAddres.PushedForeColor = System.Drawing.Color.Black;
            this.btnApplyAddres.PushedHeightRatio = 50;
            this.btnApplyAddres.PushedTransparentLvlDown = 75;
            this.btnApplyAddres.PushedTransparentLvlMiddle = 75;
            this.btnApplyAddres.PushedTransparentLvlUp = 75;
            this.btnApplyAddres.Size = new System.Drawing.Size(27, 26);
            this.btnApplyAddres.TabIndex = 15;
            this.btnApplyAddres.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnApplyAddres.TransparentLvlDown = 75;
            this.btnApplyAddres.TransparentLvlMiddle = 75;
            this.btnApplyAddres.TransparentLvlUp = 75;
            this.btnApplyAddres.UseVisualStyleBackColor = false;
            this.btnApplyAddres.Click += new System.EventHandler(this.btnApplyAddres_Click);
            // 
            // panNumBox
            // 
            this.panNumBox.Controls.Add(this.numBxAddress);
            this.panNumBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panNumBox.Location = new System.Drawing.Point(73, 0);
            this.panNumBox.Name = "panNumBox";
            this.panNumBox.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panNumBox.Size = new System.Drawing.Size(79, 26);
            this.panNumBox.TabIndex = 16;
            // 
            // SprogSequencerAddressModifier
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panNumBox);
            this.Controls.Add(this.btnApplyAddres);
            this.Controls.Add(this.label1);
            this.Name = "SprogSequencerAddressModifier";
            this.Size = new System.Drawing.Size(179, 26);
            this.panNumBox.ResumeLayout(false);
            this.panNumBox.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
