namespace JmriDecoderBuilder {
	partial class FormRemove {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose ( bool disposing ) {
			if ( disposing && ( components != null ) ) {
				components.Dispose ();
			}
			base.Dispose ( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent () {
			this.label2 = new System.Windows.Forms.Label();
			this.listBoxCV = new System.Windows.Forms.ListBox();
			this.btnApply = new ElviMex.MyControls.ButtonCylinder();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F);
			this.label2.Location = new System.Drawing.Point(12, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(250, 23);
			this.label2.TabIndex = 7;
			this.label2.Text = "Choisir les CVs à supprimer :";
			// 
			// listBoxCV
			// 
			this.listBoxCV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.listBoxCV.IntegralHeight = false;
			this.listBoxCV.Location = new System.Drawing.Point(16, 37);
			this.listBoxCV.Name = "listBoxCV";
			// A click selects or unselects one line, without Ctrl or Shift.
			this.listBoxCV.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.listBoxCV.Size = new System.Drawing.Size(250, 380);
			this.listBoxCV.TabIndex = 8;
			// 
			// btnApply
			// 
			this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.btnApply.BackColor = System.Drawing.Color.White;
			this.btnApply.ColorDown = System.Drawing.Color.Black;
			this.btnApply.ColorMiddle = System.Drawing.Color.White;
			this.btnApply.ColorUp = System.Drawing.Color.Gray;
			this.btnApply.DisableOnPushed = true;
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnApply.Font = new System.Drawing.Font("Trebuchet MS", 9.75F);
			this.btnApply.ForeColor = System.Drawing.Color.Black;
			this.btnApply.HeightRatio = 25;
			this.btnApply.Image = global::JmriDecoderBuilder.Properties.Resources.imgCvRemove;
			this.btnApply.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnApply.Location = new System.Drawing.Point(16, 423);
			this.btnApply.MouseDownColorDown = System.Drawing.Color.Gray;
			this.btnApply.MouseDownColorMiddle = System.Drawing.Color.White;
			this.btnApply.MouseDownColorUp = System.Drawing.Color.DarkGray;
			this.btnApply.MouseDownForeColor = System.Drawing.Color.Black;
			this.btnApply.MouseDownHeightRatio = 50;
			this.btnApply.MouseDownTransparentLvlDown = 75;
			this.btnApply.MouseDownTransparentLvlMiddle = 75;
			this.btnApply.MouseDownTransparentLvlUp = 75;
			this.btnApply.MouseOverColorDown = System.Drawing.Color.Gray;
			this.btnApply.MouseOverColorMiddle = System.Drawing.Color.White;
			this.btnApply.MouseOverColorUp = System.Drawing.Color.Gainsboro;
			this.btnApply.MouseOverForeColor = System.Drawing.Color.DarkGray;
			this.btnApply.MouseOverHeightRatio = 25;
			this.btnApply.MouseOverTransparentLvlDown = 75;
			this.btnApply.MouseOverTransparentLvlMiddle = 75;
			this.btnApply.MouseOverTransparentLvlUp = 75;
			this.btnApply.Name = "btnApply";
			this.btnApply.Pushed = false;
			this.btnApply.PushedColorDown = System.Drawing.Color.Gray;
			this.btnApply.PushedColorMiddle = System.Drawing.Color.White;
			this.btnApply.PushedColorUp = System.Drawing.Color.DarkGray;
			this.btnApply.PushedForeColor = System.Drawing.Color.Black;
			this.btnApply.PushedHeightRatio = 50;
			this.btnApply.PushedTransparentLvlDown = 75;
			this.btnApply.PushedTransparentLvlMiddle = 75;
			this.btnApply.PushedTransparentLvlUp = 75;
			this.btnApply.Size = new System.Drawing.Size(250, 30);
			this.btnApply.TabIndex = 9;
			this.btnApply.Text = "Supprimer et fermer la fenêtre";
			this.btnApply.TransparentLvlDown = 75;
			this.btnApply.TransparentLvlMiddle = 75;
			this.btnApply.TransparentLvlUp = 75;
			this.btnApply.UseVisualStyleBackColor = false;
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// FormRemove
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(282, 465);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.listBoxCV);
			this.Controls.Add(this.label2);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "FormRemove";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Supprimer des CVs";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ListBox listBoxCV;
		private ElviMex.MyControls.ButtonCylinder btnApply;
	}
}
