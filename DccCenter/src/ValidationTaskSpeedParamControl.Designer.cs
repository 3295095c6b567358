namespace DccCenter
{
    partial class ValidationTaskSpeedParamControl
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
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblCurrentSpeed = new System.Windows.Forms.Label();
            this.sliderSpeed = new ElviMex.MyControls.SliderMetalH();
            this.label5 = new System.Windows.Forms.Label();
            this.btnSpeedIncrease = new ElviMex.MyControls.ButtonCylinder();
            this.btnSpeedDecrease = new ElviMex.MyControls.ButtonCylinder();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(2, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(162, 22);
            this.label3.TabIndex = 5;
            this.label3.Text = "Consigne de vitesse :";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.label7.Location = new System.Drawing.Point(12, 78);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(42, 18);
            this.label7.TabIndex = 52;
            this.label7.Text = "- Max";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.label6.Location = new System.Drawing.Point(176, 78);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(44, 18);
            this.label6.TabIndex = 51;
            this.label6.Text = "+ Max";
            // 
            // lblCurrentSpeed
            // 
            this.lblCurrentSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCurrentSpeed.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblCurrentSpeed.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCurrentSpeed.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold);
            this.lblCurrentSpeed.Location = new System.Drawing.Point(177, 4);
            this.lblCurrentSpeed.Name = "lblCurrentSpeed";
            this.lblCurrentSpeed.Size = new System.Drawing.Size(45, 28);
            this.lblCurrentSpeed.TabIndex = 49;
            this.lblCurrentSpeed.Text = "-";
            this.lblCurrentSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sliderSpeed
            // 
            this.sliderSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sliderSpeed.BackColor = System.Drawing.Color.Transparent;
            this.sliderSpeed.Location = new System.Drawing.Point(5, 51);
            this.sliderSpeed.MaximumValue = 127;
            this.sliderSpeed.MinimumValue = -127;
            this.sliderSpeed.Name = "sliderSpeed";
            this.sliderSpeed.Size = new System.Drawing.Size(219, 30);
            this.sliderSpeed.TabIndex = 48;
            this.sliderSpeed.Value = 0;
            this.sliderSpeed.ValueChanged += new System.EventHandler(this.sliderSpeed_ValueChanged);
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.label5.Location = new System.Drawing.Point(107, 78);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(15, 18);
            this.label5.TabIndex = 50;
            this.label5.Text = "0";
            // 
            // btnSpeedIncrease
            // 
            this.btnSpeedIncrease.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSpeedIncrease.BackColor = System.Drawing.Color.White;
            this.btnSpeedIncrease.ColorDown = System.Drawing.Color.Black;
            this.btnSpeedIncrease.ColorMiddle = System.Drawing.Color.White;
            this.btnSpeedIncrease.ColorUp = System.Drawing.Color.Gray;
            this.btnSpeedIncrease.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSpeedIncrease.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.btnSpeedIncrease.ForeColor = System.Drawing.Color.Black;
            this.btnSpeedIncrease.HeightRatio = 25;
            this.btnSpeedIncrease.Image = global::DccCenter.Properties.Resources.imgCvAdd;
            this.btnSpeedIncrease.Location = new System.Drawing.Point(117, 115);
            this.btnSpeedIncrease.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnSpeedIncrease.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnSpeedIncrease.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnSpeedIncrease.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnSpeedIncrease.MouseDownHeightRatio = 50;
            this.btnSpeedIncrease.MouseDownTransparentLvlDown = 75;
            this.btnSpeedIncrease.MouseDownTransparentLvlMiddle = 75;
            this.btnSpeedIncrease.MouseDownTransparentLvlUp = 75;
            this.btnSpeedIncrease.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnSpeedIncrease.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnSpeedIncrease.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnSpeedIncrease.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnSpeedIncrease.MouseOverHeightRatio = 25;
            this.btnSpeedIncrease.MouseOverTransparentLvlDown = 75;
            this.btnSpeedIncrease.MouseOverTransparentLvlMiddle = 75;
            this.btnSpeedIncrease.MouseOverTransparentLvlUp = 75;
            this.btnSpeedIncrease.Name = "btnSpeedIncrease";
            this.btnSpeedIncrease.Pushed = false;
            this.btnSpeedIncrease.PushedColorDown = System.Drawing.Color.Gray;
            this.btnSpeedIncrease.PushedColorMiddle = System.Drawing.Color.White;
            this.btnSpeedIncrease.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnSpeedIncrease.PushedForeColor = System.Drawing.Color.Black;
            this.btnSpeedIncrease.PushedHeightRatio = 50;
            this.btnSpeedIncrease.PushedTransparentLvlDown = 75;
            this.btnSpeedIncrease.PushedTransparentLvlMiddle = 75;
            this.btnSpeedIncrease.PushedTransparentLvlUp = 75;
            this.btnSpeedIncrease.Size = new System.Drawing.Size(50, 26);
            this.btnSpeedIncrease.TabIndex = 16;
            this.btnSpeedIncrease.TransparentLvlDown = 75;
            this.btnSpeedIncrease.TransparentLvlMiddle = 75;
            this.btnSpeedIncrease.TransparentLvlUp = 75;
            this.btnSpeedIncrease.UseVisualStyleBackColor = false;
            this.btnSpeedIncrease.Click += new System.EventHandler(this.btnSpeedIncrease_Click);
            // 
            // btnSpeedDecrease
            // 
            this.btnSpeedDecrease.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSpeedDecrease.BackColor = System.Drawing.Color.White;
            this.btnSpeedDecrease.ColorDown = System.Drawing.Color.Black;
            this.btnSpeedDecrease.ColorMiddle = System.Drawing.Color.White;
            this.btnSpeedDecrease.ColorUp = System.Drawing.Color.Gray;
            this.btnSpeedDecrease.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSpeedDecrease.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.btnSpeedDecrease.ForeColor = System.Drawing.Color.Black;
            this.btnSpeedDecrease.HeightRatio = 25;
            this.btnSpeedDecrease.Image = global::DccCenter.Properties.Resources.imgCvRemove;
            this.btnSpeedDecrease.Location = new System.Drawing.Point(61, 115);
            this.btnSpeedDecrease.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnSpeedDecrease.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnSpeedDecrease.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnSpeedDecrease.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnSpeedDecrease.MouseDownHeightRatio = 50;
            this.btnSpeedDecrease.MouseDownTransparentLvlDown = 75;
            this.btnSpeedDecrease.MouseDownTransparentLvlMiddle = 75;
            this.btnSpeedDecrease.MouseDownTransparentLvlUp = 75;
            this.btnSpeedDecrease.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnSpeedDecrease.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnSpeedDecrease.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnSpeedDecrease.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnSpeedDecrease.MouseOverHeightRatio = 25;
            this.btnSpeedDecrease.MouseOverTransparentLvlDown = 75;
            this.btnSpeedDecrease.MouseOverTransparentLvlMiddle = 75;
            this.btnSpeedDecrease.MouseOverTransparentLvlUp = 75;
            this.btnSpeedDecrease.Name = "btnSpeedDecrease";
            this.btnSpeedDecrease.Pushed = false;
            this.btnSpeedDecrease.PushedColorDown = System.Drawing.Color.Gray;
            this.btnSpeedDecrease.PushedColorMiddle = System.Drawing.Color.White;
            this.btnSpeedDecrease.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnSpeedDecrease.PushedForeColor = System.Drawing.Color.Black;
            this.btnSpeedDecrease.PushedHeightRatio = 50;
            this.btnSpeedDecrease.PushedTransparentLvlDown = 75;
            this.btnSpeedDecrease.PushedTransparentLvlMiddle = 75;
            this.btnSpeedDecrease.PushedTransparentLvlUp = 75;
            this.btnSpeedDecrease.Size = new System.Drawing.Size(50, 26);
            this.btnSpeedDecrease.TabIndex = 17;
            this.btnSpeedDecrease.TransparentLvlDown = 75;
            this.btnSpeedDecrease.TransparentLvlMiddle = 75;
            this.btnSpeedDecrease.TransparentLvlUp = 75;
            this.btnSpeedDecrease.UseVisualStyleBackColor = false;
            this.btnSpeedDecrease.Click += new System.EventHandler(this.btnSpeedDecrease_Click);
            // 
            // ValidationTaskSpeedParamControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnSpeedDecrease);
            this.Controls.Add(this.btnSpeedIncrease);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblCurrentSpeed);
            this.Controls.Add(this.sliderSpeed);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Name = "ValidationTaskSpeedParamControl";
            this.Size = new System.Drawing.Size(229, 147);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblCurrentSpeed;
        private ElviMex.MyControls.SliderMetalH sliderSpeed;
        private System.Windows.Forms.Label label5;
        private ElviMex.MyControls.ButtonCylinder btnSpeedIncrease;
        private ElviMex.MyControls.ButtonCylinder btnSpeedDecrease;
    }
}
