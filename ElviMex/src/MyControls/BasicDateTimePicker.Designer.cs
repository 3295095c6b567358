namespace ElviMex.MyControls {
    partial class BasicDateTimePicker {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing) {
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
        private void InitializeComponent() {
            this.cbBox = new System.Windows.Forms.ComboBox();
            this.numBxYear = new ElviMex.MyControls.NumericYear();
            this.SuspendLayout();
            // 
            // cbBox
            // 
            this.cbBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBox.FormattingEnabled = true;
            this.cbBox.Location = new System.Drawing.Point(91, 0);
            this.cbBox.MaxDropDownItems = 13;
            this.cbBox.Name = "cbBox";
            this.cbBox.Size = new System.Drawing.Size(56, 21);
            this.cbBox.TabIndex = 1;
            // 
            // numBxYear
            // 
            this.numBxYear.DecimalPlaces = ((byte)(0));
            this.numBxYear.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numBxYear.Location = new System.Drawing.Point(0, 0);
            this.numBxYear.Name = "numLeftRight";
            this.numBxYear.Size = new System.Drawing.Size(80, 20);
            this.numBxYear.TabIndex = 0;
            this.numBxYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numBxYear.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // BasicDateTimePicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.cbBox);
            this.Controls.Add(this.numBxYear);
            this.Name = "BasicDateTimePicker";
            this.Size = new System.Drawing.Size(153, 21);
            this.Resize += new System.EventHandler(this.BasicDateTimePicker_Resize);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ComboBox cbBox;
        private NumericYear numBxYear;
    }
}
