/*
 * Combines two ChangeLightLabel controls into one. The main label fills the control, and a
 * transparent title label is laid over its top edge, shifted to the right of any main image. The
 * title label is added before the main label, so it sits above it in z-order. Properties and
 * methods forward to one label or the other, except BackColorOnLight, which is written to both.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElviMex.MyControls;

namespace DccCenter
{
	public class DoubleChangeLightLabel : System.Windows.Forms.UserControl
	{
	private ElviMex.MyControls.ChangeLightLabel lblMain;
	private ElviMex.MyControls.ChangeLightLabel lblUpTitle;

	
	public DoubleChangeLightLabel()
	{
		InitializeComponent();
	}
	
   /// <summary>
   /// Recomputes the title position on every resize. The indent is 2 px when there is no image,
   /// otherwise the image width plus 5, and the title spans the main width minus the indent minus
   /// 2. With a 48 px image and a 319 px main label, the indent is 53 and the width is 264. Setting
   /// ImageMain does not move the title until the next resize.
   /// </summary>
   protected override void OnResize(System.EventArgs e)
   {
      base.OnResize(e);
      
      int iIndentImg;
      if(lblMain.Image == null)
         iIndentImg = 2;
      else
         iIndentImg = lblMain.Image.Width + 5;
      
      lblUpTitle.Location = new System.Drawing.Point(iIndentImg, 2);
      lblUpTitle.Size = new System.Drawing.Size(lblMain.Width-iIndentImg-2, lblUpTitle.Height);
   }

   #region PublicMethod
   
   public void ChangeTextMainWithLight(string text, bool bLight)
   {
      lblMain.ChangeTextWithLight(text, bLight);
   }
   
   public void ChangeTextUpTitleWithLight(string text, bool bLight)
   {
      lblUpTitle.ChangeTextWithLight(text, bLight);
   }
   
   #endregion PublicMethod
   
   #region PublicProperties
   // wrapper properties
   public string TextMain {get { return lblMain.Text; } set { lblMain.Text = value; } }
   public string TextUpTitle { get { return lblUpTitle.Text; } set { lblUpTitle.Text = value; } }
   
   public Font FontMain { get { return lblMain.Font; } set { lblMain.Font = value; } }
   public Font FontUpTitle { get { return lblUpTitle.Font; } set { lblUpTitle.Font = value; } }
   
   public int UpTitleHeight { get { return lblUpTitle.Height; } set { lblUpTitle.Height = value; }} 
   
   public Color BackColorOnLight
   {
      get
      {
         return lblMain.BackColorOnLight;
      }
      set 
      { 
         lblMain.BackColorOnLight = value; 
         lblUpTitle.BackColorOnLight = value; 
      }
   }
   
   public Image ImageMain { get { return lblMain.Image; } set { lblMain.Image = value; } }
   
   [Browsable(false)]
   public Control LabelMain { get { return lblMain; } }

   [Browsable(false)]
   public Control LabelUpTitle { get { return lblUpTitle; } }
   
   #endregion PublicProperties
	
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
		this.lblMain = new ElviMex.MyControls.ChangeLightLabel();
		this.lblUpTitle = new ElviMex.MyControls.ChangeLightLabel();
		this.SuspendLayout();
		// 
		// lblMain
		// 
		this.lblMain.BackColorOnLight = System.Drawing.SystemColors.Control;
		this.lblMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.lblMain.Dock = System.Windows.Forms.DockStyle.Fill;
		this.lblMain.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.lblMain.Location = new System.Drawing.Point(0, 0);
		this.lblMain.Name = "lblMain";
		this.lblMain.Size = new System.Drawing.Size(319, 100);
		this.lblMain.TabIndex = 0;
		this.lblMain.Text = "-";
		this.lblMain.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		// 
		// lblUpTitle
		// 
		this.lblUpTitle.AutoEllipsis = true;
		this.lblUpTitle.BackColor = System.Drawing.Color.Transparent;
		this.lblUpTitle.BackColorOnLight = System.Drawing.SystemColors.Control;
		this.lblUpTitle.Location = new System.Drawing.Point(60, 2);
		this.lblUpTitle.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
		this.lblUpTitle.Name = "lblUpTitle";
		this.lblUpTitle.Size = new System.Drawing.Size(257, 35);
		this.lblUpTitle.TabIndex = 1;
		this.lblUpTitle.Text = "-";
		this.lblUpTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		// 
		// DoubleChangeLightLabel
		// 
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.BackColor = System.Drawing.Color.Transparent;
		this.Controls.Add(this.lblUpTitle);
		this.Controls.Add(this.lblMain);
		this.Name = "DoubleChangeLightLabel";
		this.Size = new System.Drawing.Size(319, 100);
		this.ResumeLayout(false);
	}
	
}
}
