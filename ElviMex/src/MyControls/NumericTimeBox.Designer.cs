namespace ElviMex.MyControls
{
    partial class NumericTimeBox
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.txtBxHours = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtBxMin = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBxSec = new System.Windows.Forms.TextBox();
            this.tableLayoutPan = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPan.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtBxHours
            // 
            this.txtBxHours.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBxHours.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBxHours.Location = new System.Drawing.Point(3, 3);
            this.txtBxHours.Name = "txtBxHours";
            this.txtBxHours.Size = new System.Drawing.Size(48, 13);
            this.txtBxHours.TabIndex = 0;
            this.txtBxHours.Text = "00";
            this.txtBxHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBxHours.TextChanged += new System.EventHandler(this.txtBx_ValueChanged);
            this.txtBxHours.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtBx_PreviewKeyDown);
            this.txtBxHours.Validated += new System.EventHandler(this.txtBx_ValueChanged);
            this.txtBxHours.Click += new System.EventHandler(this.txtBx_Click);
            this.txtBxHours.Leave += new System.EventHandler(this.txtBx_ValueChanged);
            this.txtBxHours.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBx_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(54, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = ":";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtBxMin
            // 
            this.txtBxMin.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBxMin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBxMin.Location = new System.Drawing.Point(67, 3);
            this.txtBxMin.Name = "txtBxMin";
            this.txtBxMin.Size = new System.Drawing.Size(49, 13);
            this.txtBxMin.TabIndex = 2;
            this.txtBxMin.Text = "00";
            this.txtBxMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBxMin.TextChanged += new System.EventHandler(this.txtBx_ValueChanged);
            this.txtBxMin.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtBx_PreviewKeyDown);
            this.txtBxMin.Validated += new System.EventHandler(this.txtBx_ValueChanged);
            this.txtBxMin.Click += new System.EventHandler(this.txtBx_Click);
            this.txtBxMin.Leave += new System.EventHandler(this.txtBx_ValueChanged);
            this.txtBxMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBx_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(119, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = ":";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtBxSec
            // 
            this.txtBxSec.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBxSec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBxSec.Location = new System.Drawing.Point(132, 3);
            this.txtBxSec.Name = "txtBxSec";
            this.txtBxSec.Size = new System.Drawing.Size(50, 13);
            this.txtBxSec.TabIndex = 4;
            this.txtBxSec.Text = "00";
            this.txtBxSec.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBxSec.TextChanged += new System.EventHandler(this.txtBx_ValueChanged);
            this.txtBxSec.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtBx_PreviewKeyDown);
            this.txtBxSec.Validated += new System.EventHandler(this.txtBx_ValueChanged);
            this.txtBxSec.Click += new System.EventHandler(this.txtBx_Click);
            this.txtBxSec.Leave += new System.EventHandler(this.txtBx_ValueChanged);
            this.txtBxSec.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBx_KeyPress);
            // 
            // tableLayoutPan
            // 
            this.tableLayoutPan.ColumnCount = 5;
            this.tableLayoutPan.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPan.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPan.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPan.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPan.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPan.Controls.Add(this.txtBxHours, 0, 0);
            this.tableLayoutPan.Controls.Add(this.label2, 3, 0);
            this.tableLayoutPan.Controls.Add(this.txtBxSec, 4, 0);
            this.tableLayoutPan.Controls.Add(this.label1, 1, 0);
            this.tableLayoutPan.Controls.Add(this.txtBxMin, 2, 0);
            this.tableLayoutPan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPan.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPan.Name = "tableLayoutPan";
            this.tableLayoutPan.RowCount = 1;
            this.tableLayoutPan.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPan.Size = new System.Drawing.Size(185, 20);
            this.tableLayoutPan.TabIndex = 5;
            // 
            // NumericTimeBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPan);
            this.Name = "NumericTimeBox";
            this.Size = new System.Drawing.Size(185, 20);
            this.tableLayoutPan.ResumeLayout(false);
            this.tableLayoutPan.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TextBox txtBxHours;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtBxMin;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtBxSec;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPan;
    }
}
