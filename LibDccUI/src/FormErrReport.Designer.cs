using LibDccUI.Properties;
namespace LibDccUI
{
	partial class FormErrReport
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.treeViewError = new System.Windows.Forms.TreeView();
            this.panErrorMessage = new System.Windows.Forms.Panel();
            this.lblMessageError = new System.Windows.Forms.Label();
            this.picBoxMessage = new System.Windows.Forms.PictureBox();
            this.btnClose = new ElviMex.MyControls.ButtonCylinder();
            this.btnExport = new ElviMex.MyControls.ButtonCylinder();
            this.btnExpandAll = new ElviMex.MyControls.ButtonCylinder();
            this.panErrorMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMessage)).BeginInit();
            this.SuspendLayout();
            // 
            // treeViewError
            // 
            this.treeViewError.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewError.Location = new System.Drawing.Point(12, 12);
            this.treeViewError.Name = "treeViewError";
            this.treeViewError.Size = new System.Drawing.Size(481, 314);
            this.treeViewError.TabIndex = 9;
            // 
            // panErrorMessage
            // 
            this.panErrorMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panErrorMessage.Controls.Add(this.lblMessageError);
            this.panErrorMessage.Controls.Add(this.picBoxMessage);
            this.panErrorMessage.Location = new System.Drawing.Point(12, 259);
            this.panErrorMessage.Name = "panErrorMessage";
            this.panErrorMessage.Size = new System.Drawing.Size(481, 67);
            this.panErrorMessage.TabIndex = 11;
            // 
            // lblMessageError
            // 
            this.lblMessageError.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessageError.BackColor = System.Drawing.SystemColors.Info;
            this.lblMessageError.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMessageError.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessageError.ForeColor = System.Drawing.Color.Red;
            this.lblMessageError.Location = new System.Drawing.Point(40, 3);
            this.lblMessageError.Name = "lblMessageError";
            this.lblMessageError.Size = new System.Drawing.Size(437, 60);
            this.lblMessageError.TabIndex = 14;
            this.lblMessageError.Text = "-";
            this.lblMessageError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picBoxMessage
            // 
            this.picBoxMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.picBoxMessage.Location = new System.Drawing.Point(4, 19);
            this.picBoxMessage.Name = "picBoxMessage";
            this.picBoxMessage.Size = new System.Drawing.Size(32, 32);
            this.picBoxMessage.TabIndex = 13;
            this.picBoxMessage.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.ColorDown = System.Drawing.Color.Black;
            this.btnClose.ColorMiddle = System.Drawing.Color.White;
            this.btnClose.ColorUp = System.Drawing.Color.Gray;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.HeightRatio = 25;
            this.btnClose.Image = global::LibDccUI.Properties.Resources.imgCancel;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(406, 334);
            this.btnClose.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnClose.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnClose.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnClose.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnClose.MouseDownHeightRatio = 50;
            this.btnClose.MouseDownTransparentLvlDown = 75;
            this.btnClose.MouseDownTransparentLvlMiddle = 75;
            this.btnClose.MouseDownTransparentLvlUp = 75;
            this.btnClose.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnClose.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnClose.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnClose.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnClose.MouseOverHeightRatio = 25;
            this.btnClose.MouseOverTransparentLvlDown = 75;
            this.btnClose.MouseOverTransparentLvlMiddle = 75;
            this.btnClose.MouseOverTransparentLvlUp = 75;
            this.btnClose.Name = "btnClose";
            this.btnClose.Pushed = false;
            this.btnClose.PushedColorDown = System.Drawing.Color.Gray;
            this.btnClose.PushedColorMiddle = System.Drawing.Color.White;
            this.btnClose.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnClose.PushedForeColor = System.Drawing.Color.Black;
            this.btnClose.PushedHeightRatio = 50;
            this.btnClose.PushedTransparentLvlDown = 75;
            this.btnClose.PushedTransparentLvlMiddle = 75;
            this.btnClose.PushedTransparentLvlUp = 75;
            this.btnClose.Size = new System.Drawing.Size(87, 28);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Fermer";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.TransparentLvlDown = 75;
            this.btnClose.TransparentLvlMiddle = 75;
            this.btnClose.TransparentLvlUp = 75;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExport.BackColor = System.Drawing.Color.White;
            this.btnExport.ColorDown = System.Drawing.Color.Black;
            this.btnExport.ColorMiddle = System.Drawing.Color.White;
            this.btnExport.ColorUp = System.Drawing.Color.Gray;
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExport.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.btnExport.ForeColor = System.Drawing.Color.Black;
            this.btnExport.HeightRatio = 25;
            this.btnExport.Image = global::LibDccUI.Properties.Resources.imgExportReport;
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExport.Location = new System.Drawing.Point(12, 334);
            this.btnExport.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnExport.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnExport.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnExport.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnExport.MouseDownHeightRatio = 50;
            this.btnExport.MouseDownTransparentLvlDown = 75;
            this.btnExport.MouseDownTransparentLvlMiddle = 75;
            this.btnExport.MouseDownTransparentLvlUp = 75;
            this.btnExport.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnExport.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnExport.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnExport.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnExport.MouseOverHeightRatio = 25;
            this.btnExport.MouseOverTransparentLvlDown = 75;
            this.btnExport.MouseOverTransparentLvlMiddle = 75;
            this.btnExport.MouseOverTransparentLvlUp = 75;
            this.btnExport.Name = "btnExport";
            this.btnExport.Pushed = false;
            this.btnExport.PushedColorDown = System.Drawing.Color.Gray;
            this.btnExport.PushedColorMiddle = System.Drawing.Color.White;
            this.btnExport.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnExport.PushedForeColor = System.Drawing.Color.Black;
            this.btnExport.PushedHeightRatio = 50;
            this.btnExport.PushedTransparentLvlDown = 75;
            this.btnExport.PushedTransparentLvlMiddle = 75;
            this.btnExport.PushedTransparentLvlUp = 75;
            this.btnExport.Size = new System.Drawing.Size(268, 28);
            this.btnExport.TabIndex = 12;
            this.btnExport.Text = "Enregistrer le rapport sur le bureau";
            this.btnExport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExport.TransparentLvlDown = 75;
            this.btnExport.TransparentLvlMiddle = 75;
            this.btnExport.TransparentLvlUp = 75;
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnExpandAll
            // 
            this.btnExpandAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExpandAll.BackColor = System.Drawing.Color.White;
            this.btnExpandAll.ColorDown = System.Drawing.Color.Black;
            this.btnExpandAll.ColorMiddle = System.Drawing.Color.White;
            this.btnExpandAll.ColorUp = System.Drawing.Color.Gray;
            this.btnExpandAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExpandAll.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.btnExpandAll.ForeColor = System.Drawing.Color.Black;
            this.btnExpandAll.HeightRatio = 25;
            this.btnExpandAll.Image = global::LibDccUI.Properties.Resources.imgDccFileListViewDetails16;
            this.btnExpandAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExpandAll.Location = new System.Drawing.Point(286, 334);
            this.btnExpandAll.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnExpandAll.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnExpandAll.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnExpandAll.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnExpandAll.MouseDownHeightRatio = 50;
            this.btnExpandAll.MouseDownTransparentLvlDown = 75;
            this.btnExpandAll.MouseDownTransparentLvlMiddle = 75;
            this.btnExpandAll.MouseDownTransparentLvlUp = 75;
            this.btnExpandAll.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnExpandAll.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnExpandAll.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnExpandAll.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnExpandAll.MouseOverHeightRatio = 25;
            this.btnExpandAll.MouseOverTransparentLvlDown = 75;
            this.btnExpandAll.MouseOverTransparentLvlMiddle = 75;
            this.btnExpandAll.MouseOverTransparentLvlUp = 75;
            this.btnExpandAll.Name = "btnExpandAll";
            this.btnExpandAll.Pushed = false;
            this.btnExpandAll.PushedColorDown = System.Drawing.Color.Gray;
            this.btnExpandAll.PushedColorMiddle = System.Drawing.Color.White;
            this.btnExpandAll.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnExpandAll.PushedForeColor = System.Drawing.Color.Black;
            this.btnExpandAll.PushedHeightRatio = 50;
            this.btnExpandAll.PushedTransparentLvlDown = 75;
            this.btnExpandAll.PushedTransparentLvlMiddle = 75;
            this.btnExpandAll.PushedTransparentLvlUp = 75;
            this.btnExpandAll.Size = new System.Drawing.Size(114, 28);
            this.btnExpandAll.TabIndex = 13;
            this.btnExpandAll.Text = "Tout déplier";
            this.btnExpandAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExpandAll.TransparentLvlDown = 75;
            this.btnExpandAll.TransparentLvlMiddle = 75;
            this.btnExpandAll.TransparentLvlUp = 75;
            this.btnExpandAll.UseVisualStyleBackColor = false;
            this.btnExpandAll.Click += new System.EventHandler(this.btnExpandAll_Click);
            // 
            // FormErrReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::LibDccUI.Properties.Resources.BackgroundMain;
            this.ClientSize = new System.Drawing.Size(505, 374);
            this.Controls.Add(this.btnExpandAll);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.panErrorMessage);
            this.Controls.Add(this.treeViewError);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MinimumSize = new System.Drawing.Size(513, 400);
            this.Name = "FormErrReport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Erreurs de chargement des fichiers";
            this.panErrorMessage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMessage)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

        private ElviMex.MyControls.ButtonCylinder btnClose;
        private System.Windows.Forms.TreeView treeViewError;
        private System.Windows.Forms.Panel panErrorMessage;
        private System.Windows.Forms.Label lblMessageError;
        private System.Windows.Forms.PictureBox picBoxMessage;
        private ElviMex.MyControls.ButtonCylinder btnExport;
        private ElviMex.MyControls.ButtonCylinder btnExpandAll;
    }
}
