namespace ElviMex.MyControls
{
    partial class ProgressBar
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.picBxBar = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picBxBar)).BeginInit();
            this.SuspendLayout();
            // 
            // picBxBar
            // 
            this.picBxBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.picBxBar.BackColor = System.Drawing.Color.Gray;
            this.picBxBar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picBxBar.Location = new System.Drawing.Point(-1, -1);
            this.picBxBar.Name = "picBxBar";
            this.picBxBar.Size = new System.Drawing.Size(93, 32);
            this.picBxBar.TabIndex = 0;
            this.picBxBar.TabStop = false;
            this.picBxBar.Click += new System.EventHandler(this.picBxBar_Click);
            // 
            // ProgressBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.picBxBar);
            this.Name = "ProgressBar";
            this.Size = new System.Drawing.Size(177, 30);
            ((System.ComponentModel.ISupportInitialize)(this.picBxBar)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox picBxBar;
    }
}
