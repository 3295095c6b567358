namespace DccCenter {
		partial class ValidationTaskFunctionParamControl {
		/// <summary> 
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Nettoyage des ressources utilisées.
		/// </summary>
		/// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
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
			this.switchBtnCylinderPan = new ElviMex.MyControls.SwitchBtnCylinderPanel();
			this.btnPowerOn = new ElviMex.MyControls.ButtonCylinder();
			this.btnPowerOff = new ElviMex.MyControls.ButtonCylinder();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.dccFunctionPad = new LibDccUI.DccFunctionPad();
			this.switchBtnCylinderPan.SuspendLayout();
			this.SuspendLayout();
			// 
			// switchBtnCylinderPan
			// 
			this.switchBtnCylinderPan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.switchBtnCylinderPan.Controls.Add(this.btnPowerOn);
			this.switchBtnCylinderPan.Controls.Add(this.btnPowerOff);
			this.switchBtnCylinderPan.FocusedControlAfterClick = null;
			this.switchBtnCylinderPan.Location = new System.Drawing.Point(53, 129);
			this.switchBtnCylinderPan.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.switchBtnCylinderPan.Name = "switchBtnCylinderPan";
			this.switchBtnCylinderPan.SelectedButton = null;
			this.switchBtnCylinderPan.Size = new System.Drawing.Size(176, 28);
			this.switchBtnCylinderPan.TabIndex = 9;
			// 
			// btnPowerOn
			// 
			this.btnPowerOn.BackColor = System.Drawing.Color.White;
			this.btnPowerOn.ColorDown = System.Drawing.Color.Black;
			this.btnPowerOn.ColorMiddle = System.Drawing.Color.White;
			this.btnPowerOn.ColorUp = System.Drawing.Color.Gray;
			this.btnPowerOn.DisableOnPushed = true;
			this.btnPowerOn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPowerOn.Font = new System.Drawing.Font("Verdana", 9F);
			this.btnPowerOn.ForeColor = System.Drawing.Color.Black;
			this.btnPowerOn.HeightRatio = 25;
			this.btnPowerOn.Location = new System.Drawing.Point(0, 0);
			this.btnPowerOn.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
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
			this.btnPowerOn.Size = new System.Drawing.Size(85, 28);
			this.btnPowerOn.TabIndex = 16;
			this.btnPowerOn.Text = "Activée";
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
			this.btnPowerOff.DisableOnPushed = true;
			this.btnPowerOff.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPowerOff.Font = new System.Drawing.Font("Verdana", 9F);
			this.btnPowerOff.ForeColor = System.Drawing.Color.Black;
			this.btnPowerOff.HeightRatio = 25;
			this.btnPowerOff.Location = new System.Drawing.Point(91, 0);
			this.btnPowerOff.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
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
			this.btnPowerOff.Size = new System.Drawing.Size(85, 28);
			this.btnPowerOff.TabIndex = 17;
			this.btnPowerOff.Text = "Désactivée";
			this.btnPowerOff.TransparentLvlDown = 75;
			this.btnPowerOff.TransparentLvlMiddle = 75;
			this.btnPowerOff.TransparentLvlUp = 75;
			this.btnPowerOff.UseVisualStyleBackColor = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(1, 2);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(166, 22);
			this.label3.TabIndex = 8;
			this.label3.Text = "Choix de la fonction :";
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(3, 131);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(50, 22);
			this.label1.TabIndex = 11;
			this.label1.Text = "Etat :";
			// 
			// dccFunctionPad
			// 
			this.dccFunctionPad.ActivatedFunctionNumber = -1;
			this.dccFunctionPad.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dccFunctionPad.AutoScroll = true;
			this.dccFunctionPad.Font = new System.Drawing.Font("Verdana", 9F);
			this.dccFunctionPad.FunctionButtonMargin = new System.Windows.Forms.Padding(3, 1, 3, 2);
			this.dccFunctionPad.FunctionButtonSize = new System.Drawing.Size(65, 28);
			this.dccFunctionPad.FunctionsNumber = 21;
			this.dccFunctionPad.Location = new System.Drawing.Point(3, 27);
			this.dccFunctionPad.MultiActivation = false;
			this.dccFunctionPad.Name = "dccFunctionPad";
			this.dccFunctionPad.Size = new System.Drawing.Size(269, 96);
			this.dccFunctionPad.TabIndex = 10;
			// 
			// ValidationTaskFunctionParamControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.dccFunctionPad);
			this.Controls.Add(this.switchBtnCylinderPan);
			this.Controls.Add(this.label3);
			this.Name = "ValidationTaskFunctionParamControl";
			this.Size = new System.Drawing.Size(275, 162);
			this.switchBtnCylinderPan.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

			}

		#endregion

		private ElviMex.MyControls.SwitchBtnCylinderPanel switchBtnCylinderPan;
		private ElviMex.MyControls.ButtonCylinder btnPowerOn;
		private ElviMex.MyControls.ButtonCylinder btnPowerOff;
		private System.Windows.Forms.Label label3;
		private LibDccUI.DccFunctionPad dccFunctionPad;
		private System.Windows.Forms.Label label1;

	};

 }
