using ElviMex.MyControls;
using ElviMex.Utils;

namespace LibDccUI
{
    partial class DialogBox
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnOKWithCancel = new ElviMex.MyControls.ButtonCylinder();
            this.picBox = new System.Windows.Forms.PictureBox();
            this.btnCancel = new ElviMex.MyControls.ButtonCylinder();
            this.btnOK = new ElviMex.MyControls.ButtonCylinder();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(375, 40);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "-";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.lblMessage.Location = new System.Drawing.Point(89, 42);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(276, 101);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.Text = "-";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOKWithCancel
            // 
            this.btnOKWithCancel.BackColor = System.Drawing.Color.White;
            this.btnOKWithCancel.ColorDown = System.Drawing.Color.Black;
            this.btnOKWithCancel.ColorMiddle = System.Drawing.Color.White;
            this.btnOKWithCancel.ColorUp = System.Drawing.Color.Gray;
            this.btnOKWithCancel.DisableOnPushed = true;
            this.btnOKWithCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOKWithCancel.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOKWithCancel.ForeColor = System.Drawing.Color.Black;
            this.btnOKWithCancel.HeightRatio = 25;
            this.btnOKWithCancel.Location = new System.Drawing.Point(7, 158);
            this.btnOKWithCancel.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnOKWithCancel.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnOKWithCancel.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnOKWithCancel.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnOKWithCancel.MouseDownHeightRatio = 50;
            this.btnOKWithCancel.MouseDownTransparentLvlDown = 75;
            this.btnOKWithCancel.MouseDownTransparentLvlMiddle = 75;
            this.btnOKWithCancel.MouseDownTransparentLvlUp = 75;
            this.btnOKWithCancel.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnOKWithCancel.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnOKWithCancel.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnOKWithCancel.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnOKWithCancel.MouseOverHeightRatio = 25;
            this.btnOKWithCancel.MouseOverTransparentLvlDown = 75;
            this.btnOKWithCancel.MouseOverTransparentLvlMiddle = 75;
            this.btnOKWithCancel.MouseOverTransparentLvlUp = 75;
            this.btnOKWithCancel.Name = "btnOKWithCancel";
            this.btnOKWithCancel.Pushed = false;
            this.btnOKWithCancel.PushedColorDown = System.Drawing.Color.Gray;
            this.btnOKWithCancel.PushedColorMiddle = System.Drawing.Color.White;
            this.btnOKWithCancel.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnOKWithCancel.PushedForeColor = System.Drawing.Color.Black;
            this.btnOKWithCancel.PushedHeightRatio = 50;
            this.btnOKWithCancel.PushedTransparentLvlDown = 75;
            this.btnOKWithCancel.PushedTransparentLvlMiddle = 75;
            this.btnOKWithCancel.PushedTransparentLvlUp = 75;
            this.btnOKWithCancel.Size = new System.Drawing.Size(176, 36);
            this.btnOKWithCancel.TabIndex = 6;
            this.btnOKWithCancel.Text = "OK";
            this.btnOKWithCancel.TransparentLvlDown = 75;
            this.btnOKWithCancel.TransparentLvlMiddle = 75;
            this.btnOKWithCancel.TransparentLvlUp = 75;
            this.btnOKWithCancel.UseVisualStyleBackColor = false;
            this.btnOKWithCancel.Visible = false;
            this.btnOKWithCancel.Click += new System.EventHandler(this.btnOKWithCancel_Click);
            // 
            // picBox
            // 
            this.picBox.BackColor = System.Drawing.Color.Transparent;
            this.picBox.BackgroundImage = LibDccUI.Properties.Resources.backgroundPicBox;
            this.picBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picBox.Location = new System.Drawing.Point(11, 58);
            this.picBox.Name = "picBox";
            this.picBox.Size = new System.Drawing.Size(70, 70);
            this.picBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBox.TabIndex = 7;
            this.picBox.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.ColorDown = System.Drawing.Color.Black;
            this.btnCancel.ColorMiddle = System.Drawing.Color.White;
            this.btnCancel.ColorUp = System.Drawing.Color.Gray;
            this.btnCancel.DisableOnPushed = true;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.HeightRatio = 25;
            this.btnCancel.Location = new System.Drawing.Point(191, 158);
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
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Pushed = false;
            this.btnCancel.PushedColorDown = System.Drawing.Color.Gray;
            this.btnCancel.PushedColorMiddle = System.Drawing.Color.White;
            this.btnCancel.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnCancel.PushedForeColor = System.Drawing.Color.Black;
            this.btnCancel.PushedHeightRatio = 50;
            this.btnCancel.PushedTransparentLvlDown = 75;
            this.btnCancel.PushedTransparentLvlMiddle = 75;
            this.btnCancel.PushedTransparentLvlUp = 75;
            this.btnCancel.Size = new System.Drawing.Size(176, 36);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "-";
            this.btnCancel.TransparentLvlDown = 75;
            this.btnCancel.TransparentLvlMiddle = 75;
            this.btnCancel.TransparentLvlUp = 75;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.ColorDown = System.Drawing.Color.Black;
            this.btnOK.ColorMiddle = System.Drawing.Color.White;
            this.btnOK.ColorUp = System.Drawing.Color.Gray;
            this.btnOK.DisableOnPushed = true;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.HeightRatio = 25;
            this.btnOK.Location = new System.Drawing.Point(93, 158);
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
            this.btnOK.Name = "btnOK";
            this.btnOK.Pushed = false;
            this.btnOK.PushedColorDown = System.Drawing.Color.Gray;
            this.btnOK.PushedColorMiddle = System.Drawing.Color.White;
            this.btnOK.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnOK.PushedForeColor = System.Drawing.Color.Black;
            this.btnOK.PushedHeightRatio = 50;
            this.btnOK.PushedTransparentLvlDown = 75;
            this.btnOK.PushedTransparentLvlMiddle = 75;
            this.btnOK.PushedTransparentLvlUp = 75;
            this.btnOK.Size = new System.Drawing.Size(190, 36);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            this.btnOK.TransparentLvlDown = 75;
            this.btnOK.TransparentLvlMiddle = 75;
            this.btnOK.TransparentLvlUp = 75;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Visible = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // DialogBox
            // 
            this.AcceptButton = this.btnOKWithCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = LibDccUI.Properties.Resources.backgroundDialogBox;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(375, 203);
            this.ControlBox = false;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOKWithCancel);
            this.Controls.Add(this.picBox);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DialogBox";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(33)))));
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblMessage;
        private ButtonCylinder btnOKWithCancel;
        private System.Windows.Forms.PictureBox picBox;
        private ButtonCylinder btnCancel;
        private ButtonCylinder btnOK;
    }
}
