namespace DccCenter {
    partial class ValidationTaskControl {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValidationTaskControl));
            this.lblTaskName = new System.Windows.Forms.Label();
            this.lblTaskNumber = new System.Windows.Forms.Label();
            this.btnTaskRemove = new ElviMex.MyControls.ButtonCylinder();
            this.ledTaskStatus = new ElviMex.MyControls.Led();
            this.btnTaskEdit = new ElviMex.MyControls.ButtonCylinder();
            this.progBarTask = new ElviMex.MyControls.ProgressBar();
            this.SuspendLayout();
            // 
            // lblTaskName
            // 
            this.lblTaskName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTaskName.AutoEllipsis = true;
            this.lblTaskName.BackColor = System.Drawing.Color.Transparent;
            this.lblTaskName.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblTaskName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTaskName.Location = new System.Drawing.Point(92, 5);
            this.lblTaskName.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.lblTaskName.Name = "lblTaskName";
            this.lblTaskName.Size = new System.Drawing.Size(501, 25);
            this.lblTaskName.TabIndex = 50;
            this.lblTaskName.Text = "< Name >";
            this.lblTaskName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTaskName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ValidationTaskControl_MouseDown);
            // 
            // lblTaskNumber
            // 
            this.lblTaskNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTaskNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblTaskNumber.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaskNumber.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTaskNumber.Location = new System.Drawing.Point(39, 5);
            this.lblTaskNumber.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.lblTaskNumber.Name = "lblTaskNumber";
            this.lblTaskNumber.Size = new System.Drawing.Size(55, 25);
            this.lblTaskNumber.TabIndex = 49;
            this.lblTaskNumber.Text = "000";
            this.lblTaskNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTaskNumber.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ValidationTaskControl_MouseDown);
            // 
            // btnTaskRemove
            // 
            this.btnTaskRemove.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnTaskRemove.BackColor = System.Drawing.Color.White;
            this.btnTaskRemove.ColorDown = System.Drawing.Color.Black;
            this.btnTaskRemove.ColorMiddle = System.Drawing.Color.White;
            this.btnTaskRemove.ColorUp = System.Drawing.Color.Gray;
            this.btnTaskRemove.DisableOnPushed = true;
            this.btnTaskRemove.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnTaskRemove.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.btnTaskRemove.ForeColor = System.Drawing.Color.Black;
            this.btnTaskRemove.HeightRatio = 25;
            this.btnTaskRemove.Image = global::DccCenter.Properties.Resources.imgCvClearGrey;
            this.btnTaskRemove.Location = new System.Drawing.Point(648, 2);
            this.btnTaskRemove.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnTaskRemove.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnTaskRemove.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnTaskRemove.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnTaskRemove.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnTaskRemove.MouseDownHeightRatio = 50;
            this.btnTaskRemove.MouseDownTransparentLvlDown = 75;
            this.btnTaskRemove.MouseDownTransparentLvlMiddle = 75;
            this.btnTaskRemove.MouseDownTransparentLvlUp = 75;
            this.btnTaskRemove.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnTaskRemove.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnTaskRemove.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnTaskRemove.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnTaskRemove.MouseOverHeightRatio = 25;
            this.btnTaskRemove.MouseOverTransparentLvlDown = 75;
            this.btnTaskRemove.MouseOverTransparentLvlMiddle = 75;
            this.btnTaskRemove.MouseOverTransparentLvlUp = 75;
            this.btnTaskRemove.Name = "btnTaskRemove";
            this.btnTaskRemove.Pushed = false;
            this.btnTaskRemove.PushedColorDown = System.Drawing.Color.Gray;
            this.btnTaskRemove.PushedColorMiddle = System.Drawing.Color.White;
            this.btnTaskRemove.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnTaskRemove.PushedForeColor = System.Drawing.Color.Black;
            this.btnTaskRemove.PushedHeightRatio = 50;
            this.btnTaskRemove.PushedTransparentLvlDown = 75;
            this.btnTaskRemove.PushedTransparentLvlMiddle = 75;
            this.btnTaskRemove.PushedTransparentLvlUp = 75;
            this.btnTaskRemove.Size = new System.Drawing.Size(39, 32);
            this.btnTaskRemove.TabIndex = 51;
            this.btnTaskRemove.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTaskRemove.TransparentLvlDown = 75;
            this.btnTaskRemove.TransparentLvlMiddle = 75;
            this.btnTaskRemove.TransparentLvlUp = 75;
            this.btnTaskRemove.UseVisualStyleBackColor = false;
            this.btnTaskRemove.Click += new System.EventHandler(this.btnTaskRemove_Click);
            // 
            // ledTaskStatus
            // 
            this.ledTaskStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ledTaskStatus.BackColor = System.Drawing.Color.Transparent;
            this.ledTaskStatus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ledTaskStatus.BackgroundImage")));
            this.ledTaskStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ledTaskStatus.LedColor = ElviMex.MyControls.Led.LedColors.Disable;
            this.ledTaskStatus.LedSize = ElviMex.MyControls.Led.LightLedSize.Middle;
            this.ledTaskStatus.Location = new System.Drawing.Point(0, 0);
            this.ledTaskStatus.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.ledTaskStatus.Name = "ledTaskStatus";
            this.ledTaskStatus.Size = new System.Drawing.Size(40, 37);
            this.ledTaskStatus.TabIndex = 52;
            this.ledTaskStatus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ValidationTaskControl_MouseDown);
            // 
            // btnTaskEdit
            // 
            this.btnTaskEdit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnTaskEdit.BackColor = System.Drawing.Color.White;
            this.btnTaskEdit.ColorDown = System.Drawing.Color.Black;
            this.btnTaskEdit.ColorMiddle = System.Drawing.Color.White;
            this.btnTaskEdit.ColorUp = System.Drawing.Color.Gray;
            this.btnTaskEdit.DisableOnPushed = true;
            this.btnTaskEdit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnTaskEdit.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.btnTaskEdit.ForeColor = System.Drawing.Color.Black;
            this.btnTaskEdit.HeightRatio = 25;
            this.btnTaskEdit.Image = global::DccCenter.Properties.Resources.imgCvEdit;
            this.btnTaskEdit.Location = new System.Drawing.Point(604, 2);
            this.btnTaskEdit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnTaskEdit.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnTaskEdit.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnTaskEdit.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnTaskEdit.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnTaskEdit.MouseDownHeightRatio = 50;
            this.btnTaskEdit.MouseDownTransparentLvlDown = 75;
            this.btnTaskEdit.MouseDownTransparentLvlMiddle = 75;
            this.btnTaskEdit.MouseDownTransparentLvlUp = 75;
            this.btnTaskEdit.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnTaskEdit.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnTaskEdit.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnTaskEdit.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnTaskEdit.MouseOverHeightRatio = 25;
            this.btnTaskEdit.MouseOverTransparentLvlDown = 75;
            this.btnTaskEdit.MouseOverTransparentLvlMiddle = 75;
            this.btnTaskEdit.MouseOverTransparentLvlUp = 75;
            this.btnTaskEdit.Name = "btnTaskEdit";
            this.btnTaskEdit.Pushed = false;
            this.btnTaskEdit.PushedColorDown = System.Drawing.Color.Gray;
            this.btnTaskEdit.PushedColorMiddle = System.Drawing.Color.White;
            this.btnTaskEdit.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnTaskEdit.PushedForeColor = System.Drawing.Color.Black;
            this.btnTaskEdit.PushedHeightRatio = 50;
            this.btnTaskEdit.PushedTransparentLvlDown = 75;
            this.btnTaskEdit.PushedTransparentLvlMiddle = 75;
            this.btnTaskEdit.PushedTransparentLvlUp = 75;
            this.btnTaskEdit.Size = new System.Drawing.Size(39, 32);
            this.btnTaskEdit.TabIndex = 53;
            this.btnTaskEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTaskEdit.TransparentLvlDown = 75;
            this.btnTaskEdit.TransparentLvlMiddle = 75;
            this.btnTaskEdit.TransparentLvlUp = 75;
            this.btnTaskEdit.UseVisualStyleBackColor = false;
            this.btnTaskEdit.Click += new System.EventHandler(this.btnTaskEdit_Click);
            // 
            // progBarTask
            // 
            this.progBarTask.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.progBarTask.BackColor = System.Drawing.Color.Black;
            this.progBarTask.BackgroundImage = global::DccCenter.Properties.Resources.imgProgressBarBack;
            this.progBarTask.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.progBarTask.BarColor = System.Drawing.Color.Gray;
            this.progBarTask.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.progBarTask.ImageBackDisable = global::DccCenter.Properties.Resources.imgProgressBarBackDisable;
            this.progBarTask.ImageBackground = global::DccCenter.Properties.Resources.imgProgressBarBack;
            this.progBarTask.ImageBar = global::DccCenter.Properties.Resources.imgProgressBar_Green;
            this.progBarTask.Location = new System.Drawing.Point(516, 2);
            this.progBarTask.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.progBarTask.MaximumValue = 100;
            this.progBarTask.MinimumValue = 0;
            this.progBarTask.Name = "progBarTask";
            this.progBarTask.Size = new System.Drawing.Size(83, 32);
            this.progBarTask.TabIndex = 54;
            this.progBarTask.Value = 0;
            // 
            // ValidationTaskControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.progBarTask);
            this.Controls.Add(this.btnTaskEdit);
            this.Controls.Add(this.ledTaskStatus);
            this.Controls.Add(this.btnTaskRemove);
            this.Controls.Add(this.lblTaskName);
            this.Controls.Add(this.lblTaskNumber);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "ValidationTaskControl";
            this.Size = new System.Drawing.Size(691, 37);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ValidationTaskControl_MouseDown);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label lblTaskName;
        private System.Windows.Forms.Label lblTaskNumber;
        private ElviMex.MyControls.ButtonCylinder btnTaskRemove;
        private ElviMex.MyControls.Led ledTaskStatus;
        private ElviMex.MyControls.ButtonCylinder btnTaskEdit;
        private ElviMex.MyControls.ProgressBar progBarTask;
    }
}
