using System.Drawing;
using System.Windows.Forms;

namespace LibDccUI
{
    partial class BitArrayCheckBoxes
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
            if (disposing && (components != null)) {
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
            this.chkBxBit7 = new System.Windows.Forms.CheckBox();
            this.chkBxBit6 = new System.Windows.Forms.CheckBox();
            this.chkBxBit5 = new System.Windows.Forms.CheckBox();
            this.chkBxBit4 = new System.Windows.Forms.CheckBox();
            this.chkBxBit3 = new System.Windows.Forms.CheckBox();
            this.chkBxBit2 = new System.Windows.Forms.CheckBox();
            this.chkBxBit1 = new System.Windows.Forms.CheckBox();
            this.chkBxBit0 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // chkBxBit7
            // 
            this.chkBxBit7.AutoSize = true;
            this.chkBxBit7.Location = new System.Drawing.Point(2, 0);
            this.chkBxBit7.Margin = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.chkBxBit7.Name = "chkBxBit7";
            this.chkBxBit7.Size = new System.Drawing.Size(15, 14);
            this.chkBxBit7.TabIndex = 0;
            this.chkBxBit7.UseVisualStyleBackColor = true;
            // 
            // chkBxBit6
            // 
            this.chkBxBit6.AutoSize = true;
            this.chkBxBit6.Location = new System.Drawing.Point(18, 0);
            this.chkBxBit6.Margin = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.chkBxBit6.Name = "chkBxBit6";
            this.chkBxBit6.Size = new System.Drawing.Size(15, 14);
            this.chkBxBit6.TabIndex = 1;
            this.chkBxBit6.UseVisualStyleBackColor = true;
            // 
            // chkBxBit5
            // 
            this.chkBxBit5.AutoSize = true;
            this.chkBxBit5.Location = new System.Drawing.Point(34, 0);
            this.chkBxBit5.Margin = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.chkBxBit5.Name = "chkBxBit5";
            this.chkBxBit5.Size = new System.Drawing.Size(15, 14);
            this.chkBxBit5.TabIndex = 2;
            this.chkBxBit5.UseVisualStyleBackColor = true;
            // 
            // chkBxBit4
            // 
            this.chkBxBit4.AutoSize = true;
            this.chkBxBit4.Location = new System.Drawing.Point(50, 0);
            this.chkBxBit4.Margin = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.chkBxBit4.Name = "chkBxBit4";
            this.chkBxBit4.Size = new System.Drawing.Size(15, 14);
            this.chkBxBit4.TabIndex = 3;
            this.chkBxBit4.UseVisualStyleBackColor = true;
            // 
            // chkBxBit3
            // 
            this.chkBxBit3.AutoSize = true;
            this.chkBxBit3.Location = new System.Drawing.Point(66, 0);
            this.chkBxBit3.Margin = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.chkBxBit3.Name = "chkBxBit3";
            this.chkBxBit3.Size = new System.Drawing.Size(15, 14);
            this.chkBxBit3.TabIndex = 4;
            this.chkBxBit3.UseVisualStyleBackColor = true;
            // 
            // chkBxBit2
            // 
            this.chkBxBit2.AutoSize = true;
            this.chkBxBit2.Location = new System.Drawing.Point(82, 0);
            this.chkBxBit2.Margin = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.chkBxBit2.Name = "chkBxBit2";
            this.chkBxBit2.Size = new System.Drawing.Size(15, 14);
            this.chkBxBit2.TabIndex = 5;
            this.chkBxBit2.UseVisualStyleBackColor = true;
            // 
            // chkBxBit1
            // 
            this.chkBxBit1.AutoSize = true;
            this.chkBxBit1.Location = new System.Drawing.Point(98, 0);
            this.chkBxBit1.Margin = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.chkBxBit1.Name = "chkBxBit1";
            this.chkBxBit1.Size = new System.Drawing.Size(15, 14);
            this.chkBxBit1.TabIndex = 6;
            this.chkBxBit1.UseVisualStyleBackColor = true;
            // 
            // chkBxBit0
            // 
            this.chkBxBit0.AutoSize = true;
            this.chkBxBit0.Location = new System.Drawing.Point(114, 0);
            this.chkBxBit0.Margin = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.chkBxBit0.Name = "chkBxBit0";
            this.chkBxBit0.Size = new System.Drawing.Size(15, 14);
            this.chkBxBit0.TabIndex = 7;
            this.chkBxBit0.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 8F);
            this.label1.Location = new System.Drawing.Point(3, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 16);
            this.label1.TabIndex = 8;
            this.label1.Text = "7";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Trebuchet MS", 8F);
            this.label2.Location = new System.Drawing.Point(116, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 16);
            this.label2.TabIndex = 9;
            this.label2.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Trebuchet MS", 8F);
            this.label3.Location = new System.Drawing.Point(27, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 16);
            this.label3.TabIndex = 10;
            this.label3.Text = "valeur en bits";
            // 
            // BitArrayCheckBoxes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.chkBxBit0);
            this.Controls.Add(this.chkBxBit1);
            this.Controls.Add(this.chkBxBit2);
            this.Controls.Add(this.chkBxBit3);
            this.Controls.Add(this.chkBxBit4);
            this.Controls.Add(this.chkBxBit5);
            this.Controls.Add(this.chkBxBit6);
            this.Controls.Add(this.chkBxBit7);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Name = "BitArrayCheckBoxes";
            this.Size = new System.Drawing.Size(130, 28);
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        #endregion

        private CheckBox chkBxBit7;
        private CheckBox chkBxBit6;
        private CheckBox chkBxBit5;
        private CheckBox chkBxBit4;
        private CheckBox chkBxBit3;
        private CheckBox chkBxBit2;
        private CheckBox chkBxBit1;
        private CheckBox chkBxBit0;
        private Label label1;
        private Label label2;
        private Label label3;




    }
}
