namespace DccCenter
{
    partial class ValidationTaskBooleanParamControl
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.switchBtnCylinderPan = new ElviMex.MyControls.SwitchBtnCylinderPanel();
            this.btnPowerOn = new ElviMex.MyControls.ButtonCylinder();
            this.btnPowerOff = new ElviMex.MyControls.ButtonCylinder();
            this.switchBtnCylinderPan.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(3, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(183, 22);
            this.label3.TabIndex = 6;
            this.label3.Text = "Alimentation des voies :";
            // 
            // switchBtnCylinderPan
            // 
            this.switchBtnCylinderPan.Controls.Add(this.btnPowerOn);
            this.switchBtnCylinderPan.Controls.Add(this.btnPowerOff);
            this.switchBtnCylinderPan.FocusedControlAfterClick = null;
            this.switchBtnCylinderPan.Location = new System.Drawing.Point(46, 30);
            this.switchBtnCylinderPan.Name = "switchBtnCylinderPan";
            this.switchBtnCylinderPan.Size = new System.Drawing.Size(154, 37);
            this.switchBtnCylinderPan.TabIndex = 7;
            // 
            // btnPowerOn
            // 
            this.btnPowerOn.BackColor = System.Drawing.Color.White;
            this.btnPowerOn.ColorDown = System.Drawing.Color.Black;
            this.btnPowerOn.ColorMiddle = System.Drawing.Color.White;
            this.btnPowerOn.ColorUp = System.Drawing.Color.Gray;
            this.btnPowerOn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPowerOn.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.btnPowerOn.ForeColor = System.Drawing.Color.Black;
            this.btnPowerOn.HeightRatio = 25;
            this.btnPowerOn.Location = new System.Drawing.Point(3, 3);
            this.btnPowerOn.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnPowerOn.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnPowerOn.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnPowerOn.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnPowerOn.MouseDownHeightRatio = 50;
            this.btnPowerOn.MouseDownTransparentLvlDown = 75;
            this.btnPowerOn.MouseDownTransparentLvlMiddle = 75;
            this.btnPowerOn.MouseDownTransparentLvlUp = 75;
            this.btnPowerOn.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnPowerOn.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnPowerOn.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnPowerOn.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnPowerOn.MouseOverHeightRatio = 25;
            this.btnPowerOn.MouseOverTransparentLvlDown = 75;
            this.btnPowerOn.MouseOverTransparentLvlMiddle = 75;
            this.btnPowerOn.MouseOverTransparentLvlUp = 75;
            this.btnPowerOn.Name = "btnPowerOn";
            this.btnPowerOn.Pushed = false;
            this.btnPowerOn.PushedColorDown = System.Drawing.Color.Gray;
            this.btnPowerOn.PushedColorMiddle = System.Drawing.Color.White;
            this.btnPowerOn.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnPowerOn.PushedForeColor = System.Drawing.Color.Black;
            this.btnPowerOn.PushedHeightRatio = 50;
            this.btnPowerOn.PushedTransparentLvlDown = 75;
            this.btnPowerOn.PushedTransparentLvlMiddle = 75;
            this.btnPowerOn.PushedTransparentLvlUp = 75;
            this.btnPowerOn.Size = new System.Drawing.Size(70, 30);
            this.btnPowerOn.TabIndex = 16;
            this.btnPowerOn.Text = "Oui";
            this.btnPowerOn.TransparentLvlDown = 75;
            this.btnPowerOn.TransparentLvlMiddle = 75;
            this.btnPowerOn.TransparentLvlUp = 75;
            this.btnPowerOn.UseVisualStyleBackColor = false;
            // 
            // btnPowerOff
            // 
            this.btnPowerOff.BackColor = System.Drawing.Color.White;
            this.btnPowerOff.ColorDown = System.Drawing.Color.Black;
            this.btnPowerOff.ColorMiddle = System.Drawing.Color.White;
            this.btnPowerOff.ColorUp = System.Drawing.Color.Gray;
            this.btnPowerOff.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPowerOff.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.btnPowerOff.ForeColor = System.Drawing.Color.Black;
            this.btnPowerOff.HeightRatio = 25;
            this.btnPowerOff.Location = new System.Drawing.Point(79, 3);
            this.btnPowerOff.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnPowerOff.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnPowerOff.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnPowerOff.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnPowerOff.MouseDownHeightRatio = 50;
            this.btnPowerOff.MouseDownTransparentLvlDown = 75;
            this.btnPowerOff.MouseDownTransparentLvlMiddle = 75;
            this.btnPowerOff.MouseDownTransparentLvlUp = 75;
            this.btnPowerOff.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnPowerOff.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnPowerOff.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnPowerOff.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnPowerOff.MouseOverHeightRatio = 25;
            this.btnPowerOff.MouseOverTransparentLvlDown = 75;
            this.btnPowerOff.MouseOverTransparentLvlMiddle = 75;
            this.btnPowerOff.MouseOverTransparentLvlUp = 75;
            this.btnPowerOff.Name = "btnPowerOff";
            this.btnPowerOff.Pushed = false;
            this.btnPowerOff.PushedColorDown = System.Drawing.Color.Gray;
            this.btnPowerOff.PushedColorMiddle = System.Drawing.Color.White;
            this.btnPowerOff.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnPowerOff.PushedForeColor = System.Drawing.Color.Black;
            this.btnPowerOff.PushedHeightRatio = 50;
            this.btnPowerOff.PushedTransparentLvlDown = 75;
            this.btnPowerOff.PushedTransparentLvlMiddle = 75;
            this.btnPowerOff.PushedTransparentLvlUp = 75;
            this.btnPowerOff.Size = new System.Drawing.Size(70, 30);
            this.btnPowerOff.TabIndex = 17;
            this.btnPowerOff.Text = "Non";
            this.btnPowerOff.TransparentLvlDown = 75;
            this.btnPowerOff.TransparentLvlMiddle = 75;
            this.btnPowerOff.TransparentLvlUp = 75;
            this.btnPowerOff.UseVisualStyleBackColor = false;
            // 
            // ValidationTaskBooleanParamControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.switchBtnCylinderPan);
            this.Controls.Add(this.label3);
            this.Name = "ValidationTaskBooleanParamControl";
            this.Size = new System.Drawing.Size(247, 84);
            this.switchBtnCylinderPan.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private ElviMex.MyControls.SwitchBtnCylinderPanel switchBtnCylinderPan;
        private ElviMex.MyControls.ButtonCylinder btnPowerOn;
        private ElviMex.MyControls.ButtonCylinder btnPowerOff;
    }
}
