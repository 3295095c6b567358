namespace JmriDecoderBuilder {
	partial class FormAssignOutputs {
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
			this.listViewJmriVariable = new System.Windows.Forms.ListView();
			this.colNumber = new System.Windows.Forms.ColumnHeader();
			this.colLabel = new System.Windows.Forms.ColumnHeader();
			this.colBit = new System.Windows.Forms.ColumnHeader();
			this.colOutput = new System.Windows.Forms.ColumnHeader();
			this.btnApply = new ElviMex.MyControls.ButtonCylinder();
			this.txtBxEditOutput = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F);
			this.label2.Location = new System.Drawing.Point(12, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(312, 23);
			this.label2.TabIndex = 7;
			this.label2.Text = "Affecter une sortie aux CVs concernés :";
			// 
			// listViewJmriVariable
			// 
			this.listViewJmriVariable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.listViewJmriVariable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNumber,
            this.colLabel,
            this.colBit,
            this.colOutput});
			this.listViewJmriVariable.FullRowSelect = true;
			this.listViewJmriVariable.GridLines = true;
			this.listViewJmriVariable.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewJmriVariable.HideSelection = false;
			this.listViewJmriVariable.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.listViewJmriVariable.LabelEdit = true;
			this.listViewJmriVariable.Location = new System.Drawing.Point(16, 69);
			this.listViewJmriVariable.MultiSelect = false;
			this.listViewJmriVariable.Name = "listViewJmriVariable";
			this.listViewJmriVariable.Size = new System.Drawing.Size(571, 348);
			this.listViewJmriVariable.TabIndex = 8;
			this.listViewJmriVariable.UseCompatibleStateImageBehavior = false;
			this.listViewJmriVariable.View = System.Windows.Forms.View.Details;
			this.listViewJmriVariable.SelectedIndexChanged += new System.EventHandler(this.listViewJmriVariable_SelectedIndexChanged);
			// 
			// colNumber
			// 
			this.colNumber.Text = "Adresse";
			// 
			// colLabel
			// 
			this.colLabel.Text = "Intitulé";
			this.colLabel.Width = 380;
			// 
			// colBit
			// 
			this.colBit.Text = "Bit";
			this.colBit.Width = 40;
			// 
			// colOutput
			// 
			this.colOutput.Text = "Sortie";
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
			this.btnApply.Image = global::JmriDecoderBuilder.Properties.Resources.imgOK16;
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
			this.btnApply.Size = new System.Drawing.Size(571, 30);
			this.btnApply.TabIndex = 9;
			this.btnApply.Text = "Enregistrer et fermer la fenêtre";
			this.btnApply.TransparentLvlDown = 75;
			this.btnApply.TransparentLvlMiddle = 75;
			this.btnApply.TransparentLvlUp = 75;
			this.btnApply.UseVisualStyleBackColor = false;
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// txtBxEditOutput
			// 
			this.txtBxEditOutput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtBxEditOutput.Location = new System.Drawing.Point(160, 37);
			this.txtBxEditOutput.Name = "txtBxEditOutput";
			this.txtBxEditOutput.Size = new System.Drawing.Size(68, 26);
			this.txtBxEditOutput.TabIndex = 10;
			this.txtBxEditOutput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBxEditOutput_KeyDown);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Trebuchet MS", 8F);
			this.label3.Location = new System.Drawing.Point(13, 42);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(141, 18);
			this.label3.TabIndex = 11;
			this.label3.Text = "Numéro de la sortie :";
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Trebuchet MS", 8F, System.Drawing.FontStyle.Italic);
			this.label1.Location = new System.Drawing.Point(234, 42);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(358, 18);
			this.label1.TabIndex = 12;
			this.label1.Text = "Utiliser les flèches \"HAUT\" et \"BAS\" pour vous déplacer";
			// 
			// FormAssignOutputs
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(599, 465);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtBxEditOutput);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.listViewJmriVariable);
			this.Controls.Add(this.label2);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "FormAssignOutputs";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Affecter les sorties";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ListView listViewJmriVariable;
		private System.Windows.Forms.ColumnHeader colNumber;
		private System.Windows.Forms.ColumnHeader colLabel;
		private ElviMex.MyControls.ButtonCylinder btnApply;
		private System.Windows.Forms.TextBox txtBxEditOutput;
		private System.Windows.Forms.ColumnHeader colBit;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ColumnHeader colOutput;
		private System.Windows.Forms.Label label1;
	}
}
