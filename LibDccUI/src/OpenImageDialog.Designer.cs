using ElviMex.MyControls;
namespace LibDccUI
{
    partial class OpenImageDialog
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

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            flowLayoutPanImages = new System.Windows.Forms.FlowLayoutPanel();
            label3 = new System.Windows.Forms.Label();
            btnImportImage = new ButtonCylinder();
            btnCancel = new ButtonCylinder();
            lblErrorMsg = new System.Windows.Forms.Label();
            openFileDlg = new System.Windows.Forms.OpenFileDialog();
            lblImageName = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // flowLayoutPanImages
            // 
            flowLayoutPanImages.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            flowLayoutPanImages.AutoScroll = true;
            flowLayoutPanImages.BackColor = System.Drawing.Color.White;
            flowLayoutPanImages.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            flowLayoutPanImages.Location = new System.Drawing.Point(12, 33);
            flowLayoutPanImages.Name = "flowLayoutPanImages";
            flowLayoutPanImages.Size = new System.Drawing.Size(668, 347);
            flowLayoutPanImages.TabIndex = 0;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = System.Drawing.Color.Transparent;
            label3.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label3.Location = new System.Drawing.Point(8, 8);
            label3.Margin = new System.Windows.Forms.Padding(5);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(153, 22);
            label3.TabIndex = 6;
            label3.Text = "Images disponibles :";
            // 
            // btnImportImage
            // 
            btnImportImage.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnImportImage.BackColor = System.Drawing.Color.White;
            btnImportImage.ColorDown = System.Drawing.Color.Black;
            btnImportImage.ColorMiddle = System.Drawing.Color.White;
            btnImportImage.ColorUp = System.Drawing.Color.Gray;
            btnImportImage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnImportImage.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            btnImportImage.ForeColor = System.Drawing.Color.Black;
            btnImportImage.HeightRatio = 25;
            btnImportImage.Image = (System.Drawing.Image)LibDccUI.Properties.Resources.imgCvAdd;
            btnImportImage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnImportImage.Location = new System.Drawing.Point(12, 386);
            btnImportImage.MouseDownColorDown = System.Drawing.Color.Gray;
            btnImportImage.MouseDownColorMiddle = System.Drawing.Color.White;
            btnImportImage.MouseDownColorUp = System.Drawing.Color.DarkGray;
            btnImportImage.MouseDownForeColor = System.Drawing.Color.Black;
            btnImportImage.MouseDownHeightRatio = 50;
            btnImportImage.MouseDownTransparentLvlDown = 75;
            btnImportImage.MouseDownTransparentLvlMiddle = 75;
            btnImportImage.MouseDownTransparentLvlUp = 75;
            btnImportImage.MouseOverColorDown = System.Drawing.Color.Gray;
            btnImportImage.MouseOverColorMiddle = System.Drawing.Color.White;
            btnImportImage.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            btnImportImage.MouseOverForeColor = System.Drawing.Color.DarkGray;
            btnImportImage.MouseOverHeightRatio = 25;
            btnImportImage.MouseOverTransparentLvlDown = 75;
            btnImportImage.MouseOverTransparentLvlMiddle = 75;
            btnImportImage.MouseOverTransparentLvlUp = 75;
            btnImportImage.Name = "btnImportImage";
            btnImportImage.Pushed = false;
            btnImportImage.PushedColorDown = System.Drawing.Color.Gray;
            btnImportImage.PushedColorMiddle = System.Drawing.Color.White;
            btnImportImage.PushedColorUp = System.Drawing.Color.DarkGray;
            btnImportImage.PushedForeColor = System.Drawing.Color.Black;
            btnImportImage.PushedHeightRatio = 50;
            btnImportImage.PushedTransparentLvlDown = 75;
            btnImportImage.PushedTransparentLvlMiddle = 75;
            btnImportImage.PushedTransparentLvlUp = 75;
            btnImportImage.Size = new System.Drawing.Size(198, 28);
            btnImportImage.TabIndex = 13;
            btnImportImage.Text = "Importer des images";
            btnImportImage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnImportImage.TransparentLvlDown = 75;
            btnImportImage.TransparentLvlMiddle = 75;
            btnImportImage.TransparentLvlUp = 75;
            btnImportImage.UseVisualStyleBackColor = false;
            btnImportImage.Click += new System.EventHandler(btnImportImage_Click);
            // 
            // btnCancel
            // 
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnCancel.BackColor = System.Drawing.Color.White;
            btnCancel.ColorDown = System.Drawing.Color.Black;
            btnCancel.ColorMiddle = System.Drawing.Color.White;
            btnCancel.ColorUp = System.Drawing.Color.Gray;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnCancel.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            btnCancel.ForeColor = System.Drawing.Color.Black;
            btnCancel.HeightRatio = 25;
            btnCancel.Image = (System.Drawing.Image)LibDccUI.Properties.Resources.imgCancel;
            btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCancel.Location = new System.Drawing.Point(582, 386);
            btnCancel.MouseDownColorDown = System.Drawing.Color.Gray;
            btnCancel.MouseDownColorMiddle = System.Drawing.Color.White;
            btnCancel.MouseDownColorUp = System.Drawing.Color.DarkGray;
            btnCancel.MouseDownForeColor = System.Drawing.Color.Black;
            btnCancel.MouseDownHeightRatio = 50;
            btnCancel.MouseDownTransparentLvlDown = 75;
            btnCancel.MouseDownTransparentLvlMiddle = 75;
            btnCancel.MouseDownTransparentLvlUp = 75;
            btnCancel.MouseOverColorDown = System.Drawing.Color.Gray;
            btnCancel.MouseOverColorMiddle = System.Drawing.Color.White;
            btnCancel.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            btnCancel.MouseOverForeColor = System.Drawing.Color.DarkGray;
            btnCancel.MouseOverHeightRatio = 25;
            btnCancel.MouseOverTransparentLvlDown = 75;
            btnCancel.MouseOverTransparentLvlMiddle = 75;
            btnCancel.MouseOverTransparentLvlUp = 75;
            btnCancel.Name = "btnCancel";
            btnCancel.Pushed = false;
            btnCancel.PushedColorDown = System.Drawing.Color.Gray;
            btnCancel.PushedColorMiddle = System.Drawing.Color.White;
            btnCancel.PushedColorUp = System.Drawing.Color.DarkGray;
            btnCancel.PushedForeColor = System.Drawing.Color.Black;
            btnCancel.PushedHeightRatio = 50;
            btnCancel.PushedTransparentLvlDown = 75;
            btnCancel.PushedTransparentLvlMiddle = 75;
            btnCancel.PushedTransparentLvlUp = 75;
            btnCancel.Size = new System.Drawing.Size(98, 28);
            btnCancel.TabIndex = 14;
            btnCancel.Text = "Annuler";
            btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnCancel.TransparentLvlDown = 75;
            btnCancel.TransparentLvlMiddle = 75;
            btnCancel.TransparentLvlUp = 75;
            btnCancel.UseVisualStyleBackColor = false;
            // 
            // lblErrorMsg
            // 
            lblErrorMsg.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblErrorMsg.BackColor = System.Drawing.Color.Transparent;
            lblErrorMsg.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblErrorMsg.ForeColor = System.Drawing.Color.Red;
            lblErrorMsg.Location = new System.Drawing.Point(171, 8);
            lblErrorMsg.Margin = new System.Windows.Forms.Padding(5);
            lblErrorMsg.Name = "lblErrorMsg";
            lblErrorMsg.Size = new System.Drawing.Size(509, 22);
            lblErrorMsg.TabIndex = 15;
            lblErrorMsg.Text = "-";
            lblErrorMsg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // openFileDlg
            // 
            openFileDlg.Filter = "Tous les fichiers|*.*";
            openFileDlg.Multiselect = true;
            openFileDlg.Title = "Importer des images";
            // 
            // lblImageName
            // 
            lblImageName.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblImageName.BackColor = System.Drawing.Color.Gainsboro;
            lblImageName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblImageName.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblImageName.Location = new System.Drawing.Point(218, 387);
            lblImageName.Margin = new System.Windows.Forms.Padding(5);
            lblImageName.Name = "lblImageName";
            lblImageName.Size = new System.Drawing.Size(356, 28);
            lblImageName.TabIndex = 16;
            lblImageName.Text = "-";
            lblImageName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OpenImageDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(692, 426);
            Controls.Add(lblImageName);
            Controls.Add(lblErrorMsg);
            Controls.Add(btnCancel);
            Controls.Add(btnImportImage);
            Controls.Add(label3);
            Controls.Add(flowLayoutPanImages);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(700, 450);
            Name = "OpenImageDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Sélection d'une image";
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(OpenImageDialog_FormClosed);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanImages;
        private ButtonCylinder btnImportImage;
        private ButtonCylinder btnCancel;
        private System.Windows.Forms.Label lblErrorMsg;
        private System.Windows.Forms.OpenFileDialog openFileDlg;
        private System.Windows.Forms.Label lblImageName;
        private System.Windows.Forms.Label label3;
    }
}
