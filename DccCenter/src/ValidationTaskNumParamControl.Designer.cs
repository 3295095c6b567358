namespace DccCenter
{
    partial class ValidationTaskNumParamControl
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.numBxTime = new ElviMex.MyControls.NumericTextBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(3, 3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(56, 22);
            this.lblTitle.TabIndex = 7;
            this.lblTitle.Text = "<title>";
            // 
            // numBxTime
            // 
            this.numBxTime.BackColor = System.Drawing.Color.OrangeRed;
            this.numBxTime.ErrorBackgroundColor = System.Drawing.Color.OrangeRed;
            this.numBxTime.Font = new System.Drawing.Font("Trebuchet MS", 12F);
            this.numBxTime.Location = new System.Drawing.Point(67, 28);
            this.numBxTime.MaximumValue = 3600;
            this.numBxTime.MinimumValue = 1;
            this.numBxTime.Name = "numBxTime";
            this.numBxTime.Size = new System.Drawing.Size(84, 26);
            this.numBxTime.TabIndex = 8;
            this.numBxTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numBxTime.UseMinMaxChecking = true;
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnit.Location = new System.Drawing.Point(153, 30);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(53, 22);
            this.lblUnit.TabIndex = 9;
            this.lblUnit.Text = "<unit>";
            // 
            // ValidationTaskNumParamControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.numBxTime);
            this.Controls.Add(this.lblTitle);
            this.Name = "ValidationTaskNumParamControl";
            this.Size = new System.Drawing.Size(247, 84);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private ElviMex.MyControls.NumericTextBox numBxTime;
        private System.Windows.Forms.Label lblUnit;
    }
}
