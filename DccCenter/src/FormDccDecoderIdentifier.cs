/*
 * Dialog that hosts a DccDecoderIdentifier control filling its client area and relays data both
 * ways: the decoder list grouped by manufacturer is passed in, and the chosen JmriDccDecoder is
 * read back out. On Load it sets the control's background, starts ReadIdentification, then
 * restores the default cursor. The control's close event ends the dialog with Cancel and its
 * select event ends it with OK. After OK, GetSelectedDecoder returns whatever the control reports
 * as selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LibDccDomain;
using DccCenter.Properties;

namespace DccCenter
{
	public class FormDccDecoderIdentifier : Form
	{
	private DccDecoderIdentifier dccDecoderIdentifier;
	
	public FormDccDecoderIdentifier()
	{
		InitializeComponent();
	}

   #region PrivateMethod
   private void FormDccDecoderIdentifier_Load(object sender, EventArgs e)
   {
      dccDecoderIdentifier.BackgroundImage = Resources.backgroundPanelLight;
      dccDecoderIdentifier.ReadIdentification();
      
      this.Cursor = Cursors.Default;
   }

   // User close
   void dccDecoderIdentifier_CloseClick(object sender, System.EventArgs e)
   {
      this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.Close();
   }

   // User select a decoder
   void dccDecoderIdentifier_SelectDecoderClick(object sender, System.EventArgs e)
   {
      this.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.Close();
   }
   #endregion
   
   #region PublicMethod
   public void SetDecoderListGroupedByManufacturer(Dictionary<string, List<JmriDccDecoder>> dicDccDecoderGrouped)
   {
      this.dccDecoderIdentifier.SetDecoderListGroupedByManufacturer(dicDccDecoderGrouped);
   }
   
   public JmriDccDecoder GetSelectedDecoder()
   {
      return this.dccDecoderIdentifier.GetSelectedDecoder();
   }
   #endregion
   private System.ComponentModel.IContainer components;
	
	//        Dispose
	// ======================
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (components != null)
				components.Dispose();
		}
		base.Dispose(disposing);
	}

	
	//            InitializeComponent
	// ===============================================
	private void InitializeComponent()
	{
		this.dccDecoderIdentifier = new DccDecoderIdentifier();
		this.SuspendLayout();
		// 
		// dccDecoderIdentifier
		// 
		this.dccDecoderIdentifier.BackColor = System.Drawing.Color.Gainsboro;
		this.dccDecoderIdentifier.Dock = System.Windows.Forms.DockStyle.Fill;
		this.dccDecoderIdentifier.Location = new System.Drawing.Point(0, 0);
		this.dccDecoderIdentifier.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
		this.dccDecoderIdentifier.Name = "dccDecoderIdentifier";
		this.dccDecoderIdentifier.Size = new System.Drawing.Size(599, 180);
		this.dccDecoderIdentifier.TabIndex = 0;
		this.dccDecoderIdentifier.CloseClick += new System.EventHandler(this.dccDecoderIdentifier_CloseClick);
		this.dccDecoderIdentifier.SelectDecoderClick += new System.EventHandler(this.dccDecoderIdentifier_SelectDecoderClick);
		// 
		// FormDccDecoderIdentifier
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.Gainsboro;
		this.ClientSize = new System.Drawing.Size(599, 180);
		this.Controls.Add(this.dccDecoderIdentifier);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FormDccDecoderIdentifier";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Identification du décodeur installé dans la locomotive";
		this.Load += new System.EventHandler(this.FormDccDecoderIdentifier_Load);
		this.ResumeLayout(false);
	}
	
}
}
