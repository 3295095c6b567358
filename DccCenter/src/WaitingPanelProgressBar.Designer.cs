namespace DccCenter
{
    partial class WaitingPanelProgressBar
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaitingPanelProgressBar));
            this.label1 = new System.Windows.Forms.Label();
            this.led1 = new ElviMex.MyControls.Led();
            this.led2 = new ElviMex.MyControls.Led();
            this.led3 = new ElviMex.MyControls.Led();
            this.led4 = new ElviMex.MyControls.Led();
            this.led5 = new ElviMex.MyControls.Led();
            this.led6 = new ElviMex.MyControls.Led();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Verdana", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(180, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Initialisation...";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // led1
            // 
            this.led1.BackColor = System.Drawing.Color.Transparent;
            this.led1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("led1.BackgroundImage")));
            this.led1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.led1.LedColor = ElviMex.MyControls.Led.LedColors.Off;
            this.led1.LedSize = ElviMex.MyControls.Led.LightLedSize.Size30;
            this.led1.Location = new System.Drawing.Point(0, 20);
            this.led1.Margin = new System.Windows.Forms.Padding(0);
            this.led1.Name = "led1";
            this.led1.Size = new System.Drawing.Size(30, 30);
            this.led1.TabIndex = 1;
            // 
            // led2
            // 
            this.led2.BackColor = System.Drawing.Color.Transparent;
            this.led2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("led2.BackgroundImage")));
            this.led2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.led2.LedColor = ElviMex.MyControls.Led.LedColors.Off;
            this.led2.LedSize = ElviMex.MyControls.Led.LightLedSize.Size30;
            this.led2.Location = new System.Drawing.Point(30, 20);
            this.led2.Margin = new System.Windows.Forms.Padding(0);
            this.led2.Name = "led2";
            this.led2.Size = new System.Drawing.Size(30, 30);
            this.led2.TabIndex = 2;
            // 
            // led3
            // 
            this.led3.BackColor = System.Drawing.Color.Transparent;
            this.led3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("led3.BackgroundImage")));
            this.led3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.led3.LedColor = ElviMex.MyControls.Led.LedColors.Off;
            this.led3.LedSize = ElviMex.MyControls.Led.LightLedSize.Size30;
            this.led3.Location = new System.Drawing.Point(60, 20);
            this.led3.Margin = new System.Windows.Forms.Padding(0);
            this.led3.Name = "led3";
            this.led3.Size = new System.Drawing.Size(30, 30);
            this.led3.TabIndex = 3;
            // 
            // led4
            // 
            this.led4.BackColor = System.Drawing.Color.Transparent;
            this.led4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("led4.BackgroundImage")));
            this.led4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.led4.LedColor = ElviMex.MyControls.Led.LedColors.Off;
            this.led4.LedSize = ElviMex.MyControls.Led.LightLedSize.Size30;
            this.led4.Location = new System.Drawing.Point(90, 20);
            this.led4.Margin = new System.Windows.Forms.Padding(0);
            this.led4.Name = "led4";
            this.led4.Size = new System.Drawing.Size(30, 30);
            this.led4.TabIndex = 4;
            // 
            // led5
            // 
            this.led5.BackColor = System.Drawing.Color.Transparent;
            this.led5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("led5.BackgroundImage")));
            this.led5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.led5.LedColor = ElviMex.MyControls.Led.LedColors.Off;
            this.led5.LedSize = ElviMex.MyControls.Led.LightLedSize.Size30;
            this.led5.Location = new System.Drawing.Point(120, 20);
            this.led5.Margin = new System.Windows.Forms.Padding(0);
            this.led5.Name = "led5";
            this.led5.Size = new System.Drawing.Size(30, 30);
            this.led5.TabIndex = 5;
            // 
            // led6
            // 
            this.led6.BackColor = System.Drawing.Color.Transparent;
            this.led6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("led6.BackgroundImage")));
            this.led6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.led6.LedColor = ElviMex.MyControls.Led.LedColors.Off;
            this.led6.LedSize = ElviMex.MyControls.Led.LightLedSize.Size30;
            this.led6.Location = new System.Drawing.Point(150, 20);
            this.led6.Margin = new System.Windows.Forms.Padding(0);
            this.led6.Name = "led6";
            this.led6.Size = new System.Drawing.Size(30, 30);
            this.led6.TabIndex = 6;
            // 
            // WaitingPanelProgressBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.Controls.Add(this.led6);
            this.Controls.Add(this.led5);
            this.Controls.Add(this.led4);
            this.Controls.Add(this.led3);
            this.Controls.Add(this.led2);
            this.Controls.Add(this.led1);
            this.Controls.Add(this.label1);
            this.Name = "WaitingPanelProgressBar";
            this.Size = new System.Drawing.Size(180, 50);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private ElviMex.MyControls.Led led1;
        private ElviMex.MyControls.Led led2;
        private ElviMex.MyControls.Led led3;
        private ElviMex.MyControls.Led led4;
        private ElviMex.MyControls.Led led5;
        private ElviMex.MyControls.Led led6;
    }
}
