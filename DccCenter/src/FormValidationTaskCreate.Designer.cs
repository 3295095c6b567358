using System;
using System.Drawing;
using System.Windows.Forms;
using LibDccUI;
using LibDccDomain;
using LibDccDomain.BLL;
using ElviMex.MyControls;

namespace DccCenter
{
    public class FormValidationTaskCreate : FormValidationTask
    {
        private System.Collections.Generic.Dictionary<Button, ValidationTask> _dicButtonValidationTask;
        private global::System.ComponentModel.IContainer components = null;
        protected SwitchBtnCylinderPanel flowLayoutTaskPan;
        protected ButtonCylinder btnTaskSetPowerTrack;
        protected ButtonCylinder btnTaskSetSpeed;
        protected ButtonCylinder btnTaskFunction;
        protected ButtonCylinder btnTaskWait;
        protected ButtonCylinder btnTaskGoTo;
        protected Label lblTitleTask;
        protected ButtonCylinder btnTaskAccessory;

        public FormValidationTaskCreate()
        {
            InitializeComponent();

            _dicButtonValidationTask = new System.Collections.Generic.Dictionary<Button, ValidationTask>();
            _dicButtonValidationTask.Add(btnTaskSetPowerTrack, new SetTrackPowerValidationTask());
            _dicButtonValidationTask.Add(btnTaskSetSpeed, new SetSpeedValidationTask());
            _dicButtonValidationTask.Add(btnTaskFunction, new SetFunctionValidationTask());
            _dicButtonValidationTask.Add(btnTaskAccessory, new SetAccessoryValidationTask());
            _dicButtonValidationTask.Add(btnTaskWait, new WaitValidationTask());
            _dicButtonValidationTask.Add(btnTaskGoTo, new GoToValidationTask());

            DccButtonCylinderSkinApplier.Instance.SetSkinsOnControl(flowLayoutTaskPan);
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            if(_validationTask == null)
            {
                return;
            }

            base.btnOK_Click(sender, e);
        }

        void flowLayoutTaskPan_ClickOnButton(object sender, EventArgs e)
        {
            _validationTask = _dicButtonValidationTask[sender as Button];
            this.SetParamControl(CreateParamControlFor(_validationTask));
        }

        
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
            this.flowLayoutTaskPan = new ElviMex.MyControls.SwitchBtnCylinderPanel();
            this.btnTaskSetPowerTrack = new ElviMex.MyControls.ButtonCylinder();
            this.btnTaskSetSpeed = new ElviMex.MyControls.ButtonCylinder();
            this.btnTaskFunction = new ElviMex.MyControls.ButtonCylinder();
            this.btnTaskAccessory = new ElviMex.MyControls.ButtonCylinder();
            this.btnTaskWait = new ElviMex.MyControls.ButtonCylinder();
            this.btnTaskGoTo = new ElviMex.MyControls.ButtonCylinder();
            this.lblTitleTask = new System.Windows.Forms.Label();
            this.flowLayoutTaskPan.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblParamTitle
            // 
            this.lblParamTitle.Location = new System.Drawing.Point(215, 9);
            this.lblParamTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(260, 246);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(351, 246);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            // 
            // panParamTask
            // 
            this.panParamTask.Location = new System.Drawing.Point(189, 34);
            this.panParamTask.Margin = new System.Windows.Forms.Padding(4);
            // 
            // flowLayoutTaskPan
            // 
            this.flowLayoutTaskPan.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutTaskPan.Controls.Add(this.btnTaskSetPowerTrack);
            this.flowLayoutTaskPan.Controls.Add(this.btnTaskSetSpeed);
            this.flowLayoutTaskPan.Controls.Add(this.btnTaskFunction);
            this.flowLayoutTaskPan.Controls.Add(this.btnTaskAccessory);
            this.flowLayoutTaskPan.Controls.Add(this.btnTaskWait);
            this.flowLayoutTaskPan.Controls.Add(this.btnTaskGoTo);
            this.flowLayoutTaskPan.FocusedControlAfterClick = this.panParamTask;
            this.flowLayoutTaskPan.Location = new System.Drawing.Point(10, 34);
            this.flowLayoutTaskPan.Name = "flowLayoutTaskPan";
            this.flowLayoutTaskPan.SelectedButton = null;
            this.flowLayoutTaskPan.Size = new System.Drawing.Size(172, 217);
            this.flowLayoutTaskPan.TabIndex = 25;
            this.flowLayoutTaskPan.ClickOnButton += new System.EventHandler(this.flowLayoutTaskPan_ClickOnButton);
            // 
            // btnTaskSetPowerTrack
            // 
            this.btnTaskSetPowerTrack.BackColor = System.Drawing.Color.White;
            this.btnTaskSetPowerTrack.ColorDown = System.Drawing.Color.Black;
            this.btnTaskSetPowerTrack.ColorMiddle = System.Drawing.Color.White;
            this.btnTaskSetPowerTrack.ColorUp = System.Drawing.Color.Gray;
            this.btnTaskSetPowerTrack.DisableOnPushed = true;
            this.btnTaskSetPowerTrack.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnTaskSetPowerTrack.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.btnTaskSetPowerTrack.ForeColor = System.Drawing.Color.Black;
            this.btnTaskSetPowerTrack.HeightRatio = 25;
            this.btnTaskSetPowerTrack.Location = new System.Drawing.Point(3, 3);
            this.btnTaskSetPowerTrack.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnTaskSetPowerTrack.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnTaskSetPowerTrack.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnTaskSetPowerTrack.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnTaskSetPowerTrack.MouseDownHeightRatio = 50;
            this.btnTaskSetPowerTrack.MouseDownTransparentLvlDown = 75;
            this.btnTaskSetPowerTrack.MouseDownTransparentLvlMiddle = 75;
            this.btnTaskSetPowerTrack.MouseDownTransparentLvlUp = 75;
            this.btnTaskSetPowerTrack.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnTaskSetPowerTrack.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnTaskSetPowerTrack.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnTaskSetPowerTrack.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnTaskSetPowerTrack.MouseOverHeightRatio = 25;
            this.btnTaskSetPowerTrack.MouseOverTransparentLvlDown = 75;
            this.btnTaskSetPowerTrack.MouseOverTransparentLvlMiddle = 75;
            this.btnTaskSetPowerTrack.MouseOverTransparentLvlUp = 75;
            this.btnTaskSetPowerTrack.Name = "btnTaskSetPowerTrack";
            this.btnTaskSetPowerTrack.Pushed = false;
            this.btnTaskSetPowerTrack.PushedColorDown = System.Drawing.Color.Gray;
            this.btnTaskSetPowerTrack.PushedColorMiddle = System.Drawing.Color.White;
            this.btnTaskSetPowerTrack.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnTaskSetPowerTrack.PushedForeColor = System.Drawing.Color.Black;
            this.btnTaskSetPowerTrack.PushedHeightRatio = 50;
            this.btnTaskSetPowerTrack.PushedTransparentLvlDown = 75;
            this.btnTaskSetPowerTrack.PushedTransparentLvlMiddle = 75;
            this.btnTaskSetPowerTrack.PushedTransparentLvlUp = 75;
            this.btnTaskSetPowerTrack.Size = new System.Drawing.Size(165, 29);
            this.btnTaskSetPowerTrack.TabIndex = 14;
            this.btnTaskSetPowerTrack.Text = "Alimentation ON OFF";
            this.btnTaskSetPowerTrack.TransparentLvlDown = 75;
            this.btnTaskSetPowerTrack.TransparentLvlMiddle = 75;
            this.btnTaskSetPowerTrack.TransparentLvlUp = 75;
            this.btnTaskSetPowerTrack.UseVisualStyleBackColor = false;
            // 
            // btnTaskSetSpeed
            // 
            this.btnTaskSetSpeed.BackColor = System.Drawing.Color.White;
            this.btnTaskSetSpeed.ColorDown = System.Drawing.Color.Black;
            this.btnTaskSetSpeed.ColorMiddle = System.Drawing.Color.White;
            this.btnTaskSetSpeed.ColorUp = System.Drawing.Color.Gray;
            this.btnTaskSetSpeed.DisableOnPushed = true;
            this.btnTaskSetSpeed.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnTaskSetSpeed.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.btnTaskSetSpeed.ForeColor = System.Drawing.Color.Black;
            this.btnTaskSetSpeed.HeightRatio = 25;
            this.btnTaskSetSpeed.Location = new System.Drawing.Point(3, 38);
            this.btnTaskSetSpeed.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnTaskSetSpeed.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnTaskSetSpeed.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnTaskSetSpeed.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnTaskSetSpeed.MouseDownHeightRatio = 50;
            this.btnTaskSetSpeed.MouseDownTransparentLvlDown = 75;
            this.btnTaskSetSpeed.MouseDownTransparentLvlMiddle = 75;
            this.btnTaskSetSpeed.MouseDownTransparentLvlUp = 75;
            this.btnTaskSetSpeed.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnTaskSetSpeed.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnTaskSetSpeed.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnTaskSetSpeed.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnTaskSetSpeed.MouseOverHeightRatio = 25;
            this.btnTaskSetSpeed.MouseOverTransparentLvlDown = 75;
            this.btnTaskSetSpeed.MouseOverTransparentLvlMiddle = 75;
            this.btnTaskSetSpeed.MouseOverTransparentLvlUp = 75;
            this.btnTaskSetSpeed.Name = "btnTaskSetSpeed";
            this.btnTaskSetSpeed.Pushed = false;
            this.btnTaskSetSpeed.PushedColorDown = System.Drawing.Color.Gray;
            this.btnTaskSetSpeed.PushedColorMiddle = System.Drawing.Color.White;
            this.btnTaskSetSpeed.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnTaskSetSpeed.PushedForeColor = System.Drawing.Color.Black;
            this.btnTaskSetSpeed.PushedHeightRatio = 50;
            this.btnTaskSetSpeed.PushedTransparentLvlDown = 75;
            this.btnTaskSetSpeed.PushedTransparentLvlMiddle = 75;
            this.btnTaskSetSpeed.PushedTransparentLvlUp = 75;
            this.btnTaskSetSpeed.Size = new System.Drawing.Size(165, 29);
            this.btnTaskSetSpeed.TabIndex = 13;
            this.btnTaskSetSpeed.Text = "Vitesse locomotive";
            this.btnTaskSetSpeed.TransparentLvlDown = 75;
            this.btnTaskSetSpeed.TransparentLvlMiddle = 75;
            this.btnTaskSetSpeed.TransparentLvlUp = 75;
            this.btnTaskSetSpeed.UseVisualStyleBackColor = false;
            // 
            // btnTaskFunction
            // 
            this.btnTaskFunction.BackColor = System.Drawing.Color.White;
            this.btnTaskFunction.ColorDown = System.Drawing.Color.Black;
            this.btnTaskFunction.ColorMiddle = System.Drawing.Color.White;
            this.btnTaskFunction.ColorUp = System.Drawing.Color.Gray;
            this.btnTaskFunction.DisableOnPushed = true;
            this.btnTaskFunction.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnTaskFunction.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.btnTaskFunction.ForeColor = System.Drawing.Color.Black;
            this.btnTaskFunction.HeightRatio = 25;
            this.btnTaskFunction.Location = new System.Drawing.Point(3, 73);
            this.btnTaskFunction.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnTaskFunction.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnTaskFunction.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnTaskFunction.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnTaskFunction.MouseDownHeightRatio = 50;
            this.btnTaskFunction.MouseDownTransparentLvlDown = 75;
            this.btnTaskFunction.MouseDownTransparentLvlMiddle = 75;
            this.btnTaskFunction.MouseDownTransparentLvlUp = 75;
            this.btnTaskFunction.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnTaskFunction.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnTaskFunction.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnTaskFunction.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnTaskFunction.MouseOverHeightRatio = 25;
            this.btnTaskFunction.MouseOverTransparentLvlDown = 75;
            this.btnTaskFunction.MouseOverTransparentLvlMiddle = 75;
            this.btnTaskFunction.MouseOverTransparentLvlUp = 75;
            this.btnTaskFunction.Name = "btnTaskFunction";
            this.btnTaskFunction.Pushed = false;
            this.btnTaskFunction.PushedColorDown = System.Drawing.Color.Gray;
            this.btnTaskFunction.PushedColorMiddle = System.Drawing.Color.White;
            this.btnTaskFunction.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnTaskFunction.PushedForeColor = System.Drawing.Color.Black;
            this.btnTaskFunction.PushedHeightRatio = 50;
            this.btnTaskFunction.PushedTransparentLvlDown = 75;
            this.btnTaskFunction.PushedTransparentLvlMiddle = 75;
            this.btnTaskFunction.PushedTransparentLvlUp = 75;
            this.btnTaskFunction.Size = new System.Drawing.Size(165, 29);
            this.btnTaskFunction.TabIndex = 16;
            this.btnTaskFunction.Text = "Fonctions locomotive";
            this.btnTaskFunction.TransparentLvlDown = 75;
            this.btnTaskFunction.TransparentLvlMiddle = 75;
            this.btnTaskFunction.TransparentLvlUp = 75;
            this.btnTaskFunction.UseVisualStyleBackColor = false;
            // 
            // btnTaskAccessory
            // 
            this.btnTaskAccessory.BackColor = System.Drawing.Color.White;
            this.btnTaskAccessory.ColorDown = System.Drawing.Color.Black;
            this.btnTaskAccessory.ColorMiddle = System.Drawing.Color.White;
            this.btnTaskAccessory.ColorUp = System.Drawing.Color.Gray;
            this.btnTaskAccessory.DisableOnPushed = true;
            this.btnTaskAccessory.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnTaskAccessory.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.btnTaskAccessory.ForeColor = System.Drawing.Color.Black;
            this.btnTaskAccessory.HeightRatio = 25;
            this.btnTaskAccessory.Location = new System.Drawing.Point(3, 108);
            this.btnTaskAccessory.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnTaskAccessory.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnTaskAccessory.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnTaskAccessory.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnTaskAccessory.MouseDownHeightRatio = 50;
            this.btnTaskAccessory.MouseDownTransparentLvlDown = 75;
            this.btnTaskAccessory.MouseDownTransparentLvlMiddle = 75;
            this.btnTaskAccessory.MouseDownTransparentLvlUp = 75;
            this.btnTaskAccessory.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnTaskAccessory.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnTaskAccessory.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnTaskAccessory.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnTaskAccessory.MouseOverHeightRatio = 25;
            this.btnTaskAccessory.MouseOverTransparentLvlDown = 75;
            this.btnTaskAccessory.MouseOverTransparentLvlMiddle = 75;
            this.btnTaskAccessory.MouseOverTransparentLvlUp = 75;
            this.btnTaskAccessory.Name = "btnTaskAccessory";
            this.btnTaskAccessory.Pushed = false;
            this.btnTaskAccessory.PushedColorDown = System.Drawing.Color.Gray;
            this.btnTaskAccessory.PushedColorMiddle = System.Drawing.Color.White;
            this.btnTaskAccessory.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnTaskAccessory.PushedForeColor = System.Drawing.Color.Black;
            this.btnTaskAccessory.PushedHeightRatio = 50;
            this.btnTaskAccessory.PushedTransparentLvlDown = 75;
            this.btnTaskAccessory.PushedTransparentLvlMiddle = 75;
            this.btnTaskAccessory.PushedTransparentLvlUp = 75;
            this.btnTaskAccessory.Size = new System.Drawing.Size(165, 29);
            this.btnTaskAccessory.TabIndex = 18;
            this.btnTaskAccessory.Text = "Fonctions accessoire";
            this.btnTaskAccessory.TransparentLvlDown = 75;
            this.btnTaskAccessory.TransparentLvlMiddle = 75;
            this.btnTaskAccessory.TransparentLvlUp = 75;
            this.btnTaskAccessory.UseVisualStyleBackColor = false;
            // 
            // btnTaskWait
            // 
            this.btnTaskWait.BackColor = System.Drawing.Color.White;
            this.btnTaskWait.ColorDown = System.Drawing.Color.Black;
            this.btnTaskWait.ColorMiddle = System.Drawing.Color.White;
            this.btnTaskWait.ColorUp = System.Drawing.Color.Gray;
            this.btnTaskWait.DisableOnPushed = true;
            this.btnTaskWait.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnTaskWait.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.btnTaskWait.ForeColor = System.Drawing.Color.Black;
            this.btnTaskWait.HeightRatio = 25;
            this.btnTaskWait.Location = new System.Drawing.Point(3, 143);
            this.btnTaskWait.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnTaskWait.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnTaskWait.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnTaskWait.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnTaskWait.MouseDownHeightRatio = 50;
            this.btnTaskWait.MouseDownTransparentLvlDown = 75;
            this.btnTaskWait.MouseDownTransparentLvlMiddle = 75;
            this.btnTaskWait.MouseDownTransparentLvlUp = 75;
            this.btnTaskWait.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnTaskWait.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnTaskWait.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnTaskWait.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnTaskWait.MouseOverHeightRatio = 25;
            this.btnTaskWait.MouseOverTransparentLvlDown = 75;
            this.btnTaskWait.MouseOverTransparentLvlMiddle = 75;
            this.btnTaskWait.MouseOverTransparentLvlUp = 75;
            this.btnTaskWait.Name = "btnTaskWait";
            this.btnTaskWait.Pushed = false;
            this.btnTaskWait.PushedColorDown = System.Drawing.Color.Gray;
            this.btnTaskWait.PushedColorMiddle = System.Drawing.Color.White;
            this.btnTaskWait.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnTaskWait.PushedForeColor = System.Drawing.Color.Black;
            this.btnTaskWait.PushedHeightRatio = 50;
            this.btnTaskWait.PushedTransparentLvlDown = 75;
            this.btnTaskWait.PushedTransparentLvlMiddle = 75;
            this.btnTaskWait.PushedTransparentLvlUp = 75;
            this.btnTaskWait.Size = new System.Drawing.Size(165, 29);
            this.btnTaskWait.TabIndex = 15;
            this.btnTaskWait.Text = "Temporiser";
            this.btnTaskWait.TransparentLvlDown = 75;
            this.btnTaskWait.TransparentLvlMiddle = 75;
            this.btnTaskWait.TransparentLvlUp = 75;
            this.btnTaskWait.UseVisualStyleBackColor = false;
            // 
            // btnTaskGoTo
            // 
            this.btnTaskGoTo.BackColor = System.Drawing.Color.White;
            this.btnTaskGoTo.ColorDown = System.Drawing.Color.Black;
            this.btnTaskGoTo.ColorMiddle = System.Drawing.Color.White;
            this.btnTaskGoTo.ColorUp = System.Drawing.Color.Gray;
            this.btnTaskGoTo.DisableOnPushed = true;
            this.btnTaskGoTo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnTaskGoTo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.btnTaskGoTo.ForeColor = System.Drawing.Color.Black;
            this.btnTaskGoTo.HeightRatio = 25;
            this.btnTaskGoTo.Location = new System.Drawing.Point(3, 178);
            this.btnTaskGoTo.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnTaskGoTo.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnTaskGoTo.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnTaskGoTo.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnTaskGoTo.MouseDownHeightRatio = 50;
            this.btnTaskGoTo.MouseDownTransparentLvlDown = 75;
            this.btnTaskGoTo.MouseDownTransparentLvlMiddle = 75;
            this.btnTaskGoTo.MouseDownTransparentLvlUp = 75;
            this.btnTaskGoTo.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnTaskGoTo.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnTaskGoTo.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnTaskGoTo.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnTaskGoTo.MouseOverHeightRatio = 25;
            this.btnTaskGoTo.MouseOverTransparentLvlDown = 75;
            this.btnTaskGoTo.MouseOverTransparentLvlMiddle = 75;
            this.btnTaskGoTo.MouseOverTransparentLvlUp = 75;
            this.btnTaskGoTo.Name = "btnTaskGoTo";
            this.btnTaskGoTo.Pushed = false;
            this.btnTaskGoTo.PushedColorDown = System.Drawing.Color.Gray;
            this.btnTaskGoTo.PushedColorMiddle = System.Drawing.Color.White;
            this.btnTaskGoTo.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnTaskGoTo.PushedForeColor = System.Drawing.Color.Black;
            this.btnTaskGoTo.PushedHeightRatio = 50;
            this.btnTaskGoTo.PushedTransparentLvlDown = 75;
            this.btnTaskGoTo.PushedTransparentLvlMiddle = 75;
            this.btnTaskGoTo.PushedTransparentLvlUp = 75;
            this.btnTaskGoTo.Size = new System.Drawing.Size(165, 29);
            this.btnTaskGoTo.TabIndex = 17;
            this.btnTaskGoTo.Text = "Boucler";
            this.btnTaskGoTo.TransparentLvlDown = 75;
            this.btnTaskGoTo.TransparentLvlMiddle = 75;
            this.btnTaskGoTo.TransparentLvlUp = 75;
            this.btnTaskGoTo.UseVisualStyleBackColor = false;
            // 
            // lblTitleTask
            // 
            this.lblTitleTask.BackColor = System.Drawing.Color.Transparent;
            this.lblTitleTask.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitleTask.Location = new System.Drawing.Point(10, 9);
            this.lblTitleTask.Name = "lblTitleTask";
            this.lblTitleTask.Size = new System.Drawing.Size(172, 26);
            this.lblTitleTask.TabIndex = 24;
            this.lblTitleTask.Text = "Tâche à effectuer";
            this.lblTitleTask.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormValidationTaskCreate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(449, 284);
            this.Controls.Add(this.flowLayoutTaskPan);
            this.Controls.Add(this.lblTitleTask);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormValidationTaskCreate";
            this.Controls.SetChildIndex(this.lblParamTitle, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.panParamTask, 0);
            this.Controls.SetChildIndex(this.lblTitleTask, 0);
            this.Controls.SetChildIndex(this.flowLayoutTaskPan, 0);
            this.flowLayoutTaskPan.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
