/*
 * A modal dialog that edits two optional CV numbers, one for the primary index and one for the
 * secondary index. The caller sets the properties, shows the form and reads them back when the
 * result is OK. OK sets that result and closes the form. The designer links Enter to OK and Escape
 * to the cancel button, which returns Cancel.
 */
using System;
using System.Windows.Forms;

namespace DccCenter
{
    public class FormPiSiEditor : Form
    {
        #region MEMBERS

        private System.ComponentModel.IContainer components;        
        private Button btnClose;
        private Button btnOK;
        private Label label1;
        private Label label2;
        private ElviMex.MyControls.NumericTextBox numBxPiCV;
        private ElviMex.MyControls.NumericTextBox numBxSiCV;

        #endregion

        public FormPiSiEditor()
        {            
            InitializeComponent();
            BackgroundImageLayout = ImageLayout.None;            
            BackgroundImage = DccCenter.Properties.Resources.BackgroundMain;            
        }
        #region EVENTS

        void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion
        
        public int? CvPrimaryIndex
        {
            get { return numBxPiCV.Value; }
            // null is written as empty text; the getter returns whatever the box parses.
            set { numBxPiCV.Text = value == null ? "" : value.Value.ToString(); }
        }
        public int? CvSecondaryIndex
        {
            get { return numBxSiCV.Value; }
            set { numBxSiCV.Text = value == null ? "" : value.Value.ToString(); }
        }
        /// <summary>
        /// Lets the caller lock either index box so only one of them can be edited.
        /// </summary>
        public bool EnablePrimaryIndex
        {
            get { return numBxPiCV.Enabled;}
            set { numBxPiCV.Enabled = value; }
        }
        public bool EnableSecondaryIndex
        {
            get { return numBxSiCV.Enabled; }
            set { numBxSiCV.Enabled = value; }
        }

        #region WIN FORM DESIGNER GENERATED CODE
        #region DISPOSE
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion
        #region COMPONENT INITIALIZATION
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.numBxSiCV = new ElviMex.MyControls.NumericTextBox();
            this.numBxPiCV = new ElviMex.MyControls.NumericTextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Margin = new System.Windows.Forms.Padding(3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(225, 18);
            this.label1.TabIndex = 22;
            this.label1.Text = "CV pour le Primary Index :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(12, 40);
            this.label2.Margin = new System.Windows.Forms.Padding(3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(246, 18);
            this.label2.TabIndex = 23;
            this.label2.Text = "CV pour le Secondary Index :";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Gainsboro;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Image = global::DccCenter.Properties.Resources.imgCancel;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnClose.Location = new System.Drawing.Point(248, 73);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(94, 26);
            this.btnClose.TabIndex = 26;
            this.btnClose.Text = "Annuler ";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.Gainsboro;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Image = global::DccCenter.Properties.Resources.imgOK16;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnOK.Location = new System.Drawing.Point(148, 73);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(94, 26);
            this.btnOK.TabIndex = 27;
            this.btnOK.Text = "OK      ";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // numBxSiCV
            // 
            this.numBxSiCV.BackColor = System.Drawing.Color.OrangeRed;
            this.numBxSiCV.ErrorBackgroundColor = System.Drawing.Color.OrangeRed;
            this.numBxSiCV.Font = new System.Drawing.Font("Verdana", 9F);
            this.numBxSiCV.Location = new System.Drawing.Point(275, 37);            
            this.numBxSiCV.MaximumValue = 100;
            this.numBxSiCV.MinimumValue = 0;
            this.numBxSiCV.Name = "numBxSiCV";
            this.numBxSiCV.Size = new System.Drawing.Size(67, 26);
            this.numBxSiCV.TabIndex = 28;
            this.numBxSiCV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numBxSiCV.UseMinMaxChecking = false;
            // 
            // numBxPiCV
            // 
            this.numBxPiCV.BackColor = System.Drawing.Color.OrangeRed;
            this.numBxPiCV.ErrorBackgroundColor = System.Drawing.Color.OrangeRed;
            this.numBxPiCV.Font = new System.Drawing.Font("Verdana", 9F);
            this.numBxPiCV.Location = new System.Drawing.Point(275, 12);            
            this.numBxPiCV.MaximumValue = 100;
            this.numBxPiCV.MinimumValue = 0;
            this.numBxPiCV.Name = "numBxPiCV";
            this.numBxPiCV.Size = new System.Drawing.Size(67, 26);
            this.numBxPiCV.TabIndex = 29;
            this.numBxPiCV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numBxPiCV.UseMinMaxChecking = false;
            // 
            // FormPiSiEditor
            // 
            this.AcceptButton = this.btnOK;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(354, 111);
            this.ControlBox = false;
            this.Controls.Add(this.numBxPiCV);
            this.Controls.Add(this.numBxSiCV);            
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPiSiEditor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Indices de CV";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion
    }
}
