namespace DccCenter
{
    partial class DccPanelMapFunction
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
            this.flowLayoutPanelHeader = new System.Windows.Forms.FlowLayoutPanel();
            this.cbBxModelSelection = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblOutputName = new ElviMex.MyControls.DoubleBackColorLabel();
            this.lbModelSelected = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // flowLayoutPanelHeader
            // 
            this.flowLayoutPanelHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanelHeader.Location = new System.Drawing.Point(156, 27);
            this.flowLayoutPanelHeader.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanelHeader.Name = "flowLayoutPanelHeader";
            this.flowLayoutPanelHeader.Size = new System.Drawing.Size(363, 26);
            this.flowLayoutPanelHeader.TabIndex = 2;
            // 
            // cbBxModelSelection
            // 
            this.cbBxModelSelection.DropDownHeight = 300;
            this.cbBxModelSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBxModelSelection.DropDownWidth = 200;
            this.cbBxModelSelection.Font = new System.Drawing.Font("Verdana", 9F);
            this.cbBxModelSelection.FormattingEnabled = true;
            this.cbBxModelSelection.IntegralHeight = false;
            this.cbBxModelSelection.Location = new System.Drawing.Point(3, 27);
            this.cbBxModelSelection.Name = "cbBxModelSelection";
            this.cbBxModelSelection.Size = new System.Drawing.Size(150, 26);
            this.cbBxModelSelection.TabIndex = 3;
            this.cbBxModelSelection.SelectedIndexChanged += new System.EventHandler(this.cbBxModelSelection_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 23);
            this.label1.TabIndex = 4;
            this.label1.Text = "Choix modèle :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(139, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(145, 23);
            this.label2.TabIndex = 5;
            this.label2.Text = "Sortie physique :";
            // 
            // lblOutputName
            // 
            this.lblOutputName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOutputName.BackColor = System.Drawing.Color.Transparent;
            this.lblOutputName.BackColorLeft = System.Drawing.Color.Transparent;
            this.lblOutputName.BackColorRight = System.Drawing.Color.Transparent;
            this.lblOutputName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOutputName.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.lblOutputName.Location = new System.Drawing.Point(271, 3);
            this.lblOutputName.Name = "lblOutputName";
            this.lblOutputName.Size = new System.Drawing.Size(248, 22);
            this.lblOutputName.TabIndex = 6;
            this.lblOutputName.Text = "-";
            this.lblOutputName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbModelSelected
            // 
            this.lbModelSelected.BackColor = System.Drawing.Color.White;
            this.lbModelSelected.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbModelSelected.Font = new System.Drawing.Font("Verdana", 9F);
            this.lbModelSelected.Location = new System.Drawing.Point(3, 27);
            this.lbModelSelected.Name = "lbModelSelected";
            this.lbModelSelected.Size = new System.Drawing.Size(136, 24);
            this.lbModelSelected.TabIndex = 7;
            this.lbModelSelected.Text = "-";
            this.lbModelSelected.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DccPanelMapFunction
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblOutputName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbBxModelSelection);
            this.Controls.Add(this.lbModelSelected);
            this.Controls.Add(this.flowLayoutPanelHeader);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Verdana", 9F);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "DccPanelMapFunction";
            this.Size = new System.Drawing.Size(525, 431);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelHeader;
        private System.Windows.Forms.ComboBox cbBxModelSelection;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private ElviMex.MyControls.DoubleBackColorLabel lblOutputName;
        private System.Windows.Forms.Label lbModelSelected;

    }
}
