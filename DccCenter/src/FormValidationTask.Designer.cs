namespace DccCenter
{
  partial class FormValidationTask
  {
    /// <summary>
    /// Variable nécessaire au concepteur.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Nettoyage des ressources utilisées.
    /// </summary>
    /// <param name="disposing">true si les ressources managées doivent être supprimées ; otherwise, false.</param>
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
    /// Méthode required pour la prise en charge du concepteur - ne modifiez pas
    /// le contenu de cette méthode avec l'éditeur de code.
    /// </summary>
    private void InitializeComponent()
    {
      this.lblParamTitle = new System.Windows.Forms.Label();
      this.btnOK = new ElviMex.MyControls.ButtonCylinder();
      this.btnCancel = new ElviMex.MyControls.ButtonCylinder();
      this.panParamTask = new System.Windows.Forms.Panel();
      this.SuspendLayout();
      // 
      // lblParamTitle
      // 
      this.lblParamTitle.AutoSize = true;
      this.lblParamTitle.BackColor = System.Drawing.Color.Transparent;
      this.lblParamTitle.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold);
      this.lblParamTitle.Location = new System.Drawing.Point(38, 8);
      this.lblParamTitle.Name = "lblParamTitle";
      this.lblParamTitle.Size = new System.Drawing.Size(195, 22);
      this.lblParamTitle.TabIndex = 4;
      this.lblParamTitle.Text = "Paramétrage de la tâche";
      // 
      // btnOK
      // 
      this.btnOK.ColorDown = System.Drawing.Color.Black;
      this.btnOK.ColorMiddle = System.Drawing.Color.White;
      this.btnOK.ColorUp = System.Drawing.Color.Gray;
      this.btnOK.HeightRatio = 25;
      this.btnOK.MouseDownColorDown = System.Drawing.Color.Gray;
      this.btnOK.MouseDownColorMiddle = System.Drawing.Color.White;
      this.btnOK.MouseDownColorUp = System.Drawing.Color.DarkGray;
      this.btnOK.MouseDownForeColor = System.Drawing.Color.Black;
      this.btnOK.MouseDownHeightRatio = 50;
      this.btnOK.MouseDownTransparentLvlDown = 75;
      this.btnOK.MouseDownTransparentLvlMiddle = 75;
      this.btnOK.MouseDownTransparentLvlUp = 75;
      this.btnOK.MouseOverColorDown = System.Drawing.Color.Gray;
      this.btnOK.MouseOverColorMiddle = System.Drawing.Color.White;
      this.btnOK.MouseOverColorUp = System.Drawing.Color.Gainsboro;
      this.btnOK.MouseOverForeColor = System.Drawing.Color.DarkGray;
      this.btnOK.MouseOverHeightRatio = 25;
      this.btnOK.MouseOverTransparentLvlDown = 75;
      this.btnOK.MouseOverTransparentLvlMiddle = 75;
      this.btnOK.MouseOverTransparentLvlUp = 75;
      this.btnOK.Pushed = false;
      this.btnOK.PushedColorDown = System.Drawing.Color.Gray;
      this.btnOK.PushedColorMiddle = System.Drawing.Color.White;
      this.btnOK.PushedColorUp = System.Drawing.Color.DarkGray;
      this.btnOK.PushedForeColor = System.Drawing.Color.Black;
      this.btnOK.PushedHeightRatio = 50;
      this.btnOK.PushedTransparentLvlDown = 75;
      this.btnOK.PushedTransparentLvlMiddle = 75;
      this.btnOK.PushedTransparentLvlUp = 75;
      this.btnOK.TransparentLvlDown = 75;
      this.btnOK.TransparentLvlMiddle = 75;
      this.btnOK.TransparentLvlUp = 75;
      this.btnOK.BackColor = System.Drawing.Color.White;
      this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnOK.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
      this.btnOK.ForeColor = System.Drawing.Color.Black;
      this.btnOK.Image = global::DccCenter.Properties.Resources.imgOK16;
      this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnOK.Location = new System.Drawing.Point(83, 245);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(85, 24);
      this.btnOK.TabIndex = 21;
      this.btnOK.Text = "OK    ";
      this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnOK.UseVisualStyleBackColor = false;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.ColorDown = System.Drawing.Color.Black;
      this.btnCancel.ColorMiddle = System.Drawing.Color.White;
      this.btnCancel.ColorUp = System.Drawing.Color.Gray;
      this.btnCancel.HeightRatio = 25;
      this.btnCancel.MouseDownColorDown = System.Drawing.Color.Gray;
      this.btnCancel.MouseDownColorMiddle = System.Drawing.Color.White;
      this.btnCancel.MouseDownColorUp = System.Drawing.Color.DarkGray;
      this.btnCancel.MouseDownForeColor = System.Drawing.Color.Black;
      this.btnCancel.MouseDownHeightRatio = 50;
      this.btnCancel.MouseDownTransparentLvlDown = 75;
      this.btnCancel.MouseDownTransparentLvlMiddle = 75;
      this.btnCancel.MouseDownTransparentLvlUp = 75;
      this.btnCancel.MouseOverColorDown = System.Drawing.Color.Gray;
      this.btnCancel.MouseOverColorMiddle = System.Drawing.Color.White;
      this.btnCancel.MouseOverColorUp = System.Drawing.Color.Gainsboro;
      this.btnCancel.MouseOverForeColor = System.Drawing.Color.DarkGray;
      this.btnCancel.MouseOverHeightRatio = 25;
      this.btnCancel.MouseOverTransparentLvlDown = 75;
      this.btnCancel.MouseOverTransparentLvlMiddle = 75;
      this.btnCancel.MouseOverTransparentLvlUp = 75;
      this.btnCancel.Pushed = false;
      this.btnCancel.PushedColorDown = System.Drawing.Color.Gray;
      this.btnCancel.PushedColorMiddle = System.Drawing.Color.White;
      this.btnCancel.PushedColorUp = System.Drawing.Color.DarkGray;
      this.btnCancel.PushedForeColor = System.Drawing.Color.Black;
      this.btnCancel.PushedHeightRatio = 50;
      this.btnCancel.PushedTransparentLvlDown = 75;
      this.btnCancel.PushedTransparentLvlMiddle = 75;
      this.btnCancel.PushedTransparentLvlUp = 75;
      this.btnCancel.TransparentLvlDown = 75;
      this.btnCancel.TransparentLvlMiddle = 75;
      this.btnCancel.TransparentLvlUp = 75;
      this.btnCancel.BackColor = System.Drawing.Color.White;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnCancel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
      this.btnCancel.ForeColor = System.Drawing.Color.Black;
      this.btnCancel.Image = global::DccCenter.Properties.Resources.imgCancel;
      this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnCancel.Location = new System.Drawing.Point(174, 245);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(85, 24);
      this.btnCancel.TabIndex = 20;
      this.btnCancel.Text = "Annuler";
      this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnCancel.UseVisualStyleBackColor = false;
      // 
      // panParamTask
      // 
      this.panParamTask.BackColor = System.Drawing.SystemColors.Control;
      this.panParamTask.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panParamTask.Location = new System.Drawing.Point(12, 33);
      this.panParamTask.Name = "panParamTask";
      this.panParamTask.Size = new System.Drawing.Size(247, 200);
      this.panParamTask.TabIndex = 23;
      // 
      // FormValidationTask
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(271, 283);
      this.Controls.Add(this.panParamTask);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.lblParamTitle);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormValidationTask";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Modifier une tâche";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    protected System.Windows.Forms.Label lblParamTitle;
    protected ElviMex.MyControls.ButtonCylinder btnOK;
    protected ElviMex.MyControls.ButtonCylinder btnCancel;
    protected System.Windows.Forms.Panel panParamTask;

  }
}
