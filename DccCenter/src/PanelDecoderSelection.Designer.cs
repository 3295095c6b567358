using ElviMex.MyControls;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DccCenter.Properties;

namespace DccCenter {
  partial class PanelDecoderSelection {
    private IContainer components = null;

    private ButtonCylinder btnSelectDecoder;
    private ButtonCylinder btnShowLoadingError;
    private CheckBox chkBxKeepCvList;
    private DccListBox dccListBoxDecoders;
    private DccListBox dccListBoxManufacturer;
    private Label lblLoadingSummary;
    private Label lblTitle;
    private Panel panBottom;
    private SplitContainer splitContainerDecoders;
    private SplitContainer splitContainerProducer;
    private ButtonCylinder btnOpenDecoderIdentification;
    private Label label1;
    private FlowLayoutPanel flowLayoutPanDecodersModels;
    private ButtonCylinder btnOpenJmriSite;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.lblTitle = new Label();
      this.splitContainerProducer = new SplitContainer();
      this.dccListBoxManufacturer = new DccListBox();
      this.splitContainerDecoders = new SplitContainer();
      this.dccListBoxDecoders = new DccListBox();
      this.flowLayoutPanDecodersModels = new FlowLayoutPanel();
      this.label1 = new Label();
      this.btnShowLoadingError = new ButtonCylinder();
      this.panBottom = new Panel();
      this.btnOpenJmriSite = new ButtonCylinder();
      this.btnOpenDecoderIdentification = new ButtonCylinder();
      this.chkBxKeepCvList = new CheckBox();
      this.btnSelectDecoder = new ButtonCylinder();
      this.lblLoadingSummary = new Label();
      this.splitContainerProducer.Panel1.SuspendLayout();
      this.splitContainerProducer.Panel2.SuspendLayout();
      this.splitContainerProducer.SuspendLayout();
      this.splitContainerDecoders.Panel1.SuspendLayout();
      this.splitContainerDecoders.Panel2.SuspendLayout();
      this.splitContainerDecoders.SuspendLayout();
      this.panBottom.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblTitle
      // 
      this.lblTitle.BackColor = Color.Transparent;
      this.lblTitle.Dock = DockStyle.Top;
      this.lblTitle.Font = new Font("Verdana", 9F, FontStyle.Bold);
      this.lblTitle.ForeColor = SystemColors.ControlText;
      this.lblTitle.Image = Resources.backgroundImportantPanelVeryLong;
      this.lblTitle.Location = new Point(0, 0);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Padding = new Padding(6, 0, 0, 0);
      this.lblTitle.Size = new Size(593, 26);
      this.lblTitle.TabIndex = 6;
      this.lblTitle.Text = "Sélectionnez le fabriquant puis la famille du décodeur désiré :";
      this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // splitContainerProducer
      // 
      this.splitContainerProducer.BackColor = Color.WhiteSmoke;
      this.splitContainerProducer.Dock = DockStyle.Fill;
      this.splitContainerProducer.Location = new Point(0, 26);
      this.splitContainerProducer.Name = "splitContainerProducer";
      this.splitContainerProducer.Panel1.Controls.Add(this.dccListBoxManufacturer);
      this.splitContainerProducer.Panel2.Controls.Add(this.splitContainerDecoders);
      this.splitContainerProducer.Size = new Size(593, 361);
      this.splitContainerProducer.SplitterDistance = 196;
      this.splitContainerProducer.TabIndex = 7;
      // 
      // dccListBoxManufacturer
      // 
      this.dccListBoxManufacturer.BackColor = Color.WhiteSmoke;
      this.dccListBoxManufacturer.Dock = DockStyle.Fill;
      this.dccListBoxManufacturer.DrawMode = DrawMode.OwnerDrawFixed;
      this.dccListBoxManufacturer.Font = new Font("Verdana", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.dccListBoxManufacturer.FormattingEnabled = true;
      this.dccListBoxManufacturer.IntegralHeight = false;
      this.dccListBoxManufacturer.ItemHeight = 16;
      this.dccListBoxManufacturer.Location = new Point(0, 0);
      this.dccListBoxManufacturer.Name = "dccListBoxManufacturer";
      this.dccListBoxManufacturer.Size = new Size(196, 361);
      this.dccListBoxManufacturer.Sorted = true;
      this.dccListBoxManufacturer.TabIndex = 0;
      this.dccListBoxManufacturer.SelectedIndexChanged += new System.EventHandler(this.dccListBoxManufacturer_SelectedIndexChanged);
      this.dccListBoxManufacturer.KeyDown += new KeyEventHandler(this.dccListBoxManufacturer_KeyDown);
      // 
      // splitContainerDecoders
      // 
      this.splitContainerDecoders.Dock = DockStyle.Fill;
      this.splitContainerDecoders.IsSplitterFixed = true;
      this.splitContainerDecoders.Location = new Point(0, 0);
      this.splitContainerDecoders.Name = "splitContainerDecoders";
      this.splitContainerDecoders.Panel1.Controls.Add(this.dccListBoxDecoders);
      this.splitContainerDecoders.Panel2.Controls.Add(this.flowLayoutPanDecodersModels);
      this.splitContainerDecoders.Panel2.Controls.Add(this.label1);
      this.splitContainerDecoders.Panel2.Padding = new Padding(0, 1, 0, 1);
      this.splitContainerDecoders.Size = new Size(393, 361);
      this.splitContainerDecoders.SplitterDistance = 184;
      this.splitContainerDecoders.TabIndex = 1;
      // 
      // dccListBoxDecoders
      // 
      this.dccListBoxDecoders.BackColor = Color.WhiteSmoke;
      this.dccListBoxDecoders.Dock = DockStyle.Fill;
      this.dccListBoxDecoders.DrawMode = DrawMode.OwnerDrawFixed;
      this.dccListBoxDecoders.Font = new Font("Verdana", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.dccListBoxDecoders.FormattingEnabled = true;
      this.dccListBoxDecoders.IntegralHeight = false;
      this.dccListBoxDecoders.ItemHeight = 16;
      this.dccListBoxDecoders.Location = new Point(0, 0);
      this.dccListBoxDecoders.Name = "dccListBoxDecoders";
      this.dccListBoxDecoders.Size = new Size(184, 361);
      this.dccListBoxDecoders.TabIndex = 0;
      this.dccListBoxDecoders.SelectedIndexChanged += new System.EventHandler(this.dccListBoxDecoders_SelectedIndexChanged);
      this.dccListBoxDecoders.DoubleClick += new System.EventHandler(this.dccListBoxDecoders_DoubleClick);
      this.dccListBoxDecoders.KeyDown += new KeyEventHandler(this.dccListBoxDecoders_KeyDown);
      // 
      // flowLayoutPanDecodersModels
      // 
      this.flowLayoutPanDecodersModels.AutoScroll = true;
      this.flowLayoutPanDecodersModels.Dock = DockStyle.Fill;
      this.flowLayoutPanDecodersModels.FlowDirection = FlowDirection.TopDown;
      this.flowLayoutPanDecodersModels.Font = new Font("Microsoft Sans Serif", 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.flowLayoutPanDecodersModels.Location = new Point(0, 24);
      this.flowLayoutPanDecodersModels.Name = "flowLayoutPanDecodersModels";
      this.flowLayoutPanDecodersModels.Size = new Size(205, 336);
      this.flowLayoutPanDecodersModels.TabIndex = 1;
      // 
      // label1
      // 
      this.label1.Dock = DockStyle.Top;
      this.label1.Font = new Font("Verdana", 8F, FontStyle.Bold);
      this.label1.Location = new Point(0, 1);
      this.label1.Name = "label1";
      this.label1.Size = new Size(205, 23);
      this.label1.TabIndex = 0;
      this.label1.Text = "Modèle(s) :";
      this.label1.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // btnShowLoadingError
      // 
      this.btnShowLoadingError.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.btnShowLoadingError.BackColor = Color.White;
      this.btnShowLoadingError.ColorDown = Color.Black;
      this.btnShowLoadingError.ColorMiddle = Color.White;
      this.btnShowLoadingError.ColorUp = Color.Gray;
      this.btnShowLoadingError.DisableOnPushed = true;
      this.btnShowLoadingError.FlatStyle = FlatStyle.Popup;
      this.btnShowLoadingError.Font = new Font("Verdana", 9F, FontStyle.Bold);
      this.btnShowLoadingError.ForeColor = Color.Black;
      this.btnShowLoadingError.HeightRatio = 25;
      this.btnShowLoadingError.Image = Resources.imgErrors16;
      this.btnShowLoadingError.Location = new Point(3, 40);
      this.btnShowLoadingError.MouseDownColorDown = Color.Gray;
      this.btnShowLoadingError.MouseDownColorMiddle = Color.White;
      this.btnShowLoadingError.MouseDownColorUp = Color.DarkGray;
      this.btnShowLoadingError.MouseDownForeColor = Color.Black;
      this.btnShowLoadingError.MouseDownHeightRatio = 50;
      this.btnShowLoadingError.MouseDownTransparentLvlDown = 75;
      this.btnShowLoadingError.MouseDownTransparentLvlMiddle = 75;
      this.btnShowLoadingError.MouseDownTransparentLvlUp = 75;
      this.btnShowLoadingError.MouseOverColorDown = Color.Gray;
      this.btnShowLoadingError.MouseOverColorMiddle = Color.White;
      this.btnShowLoadingError.MouseOverColorUp = Color.Gainsboro;
      this.btnShowLoadingError.MouseOverForeColor = Color.DarkGray;
      this.btnShowLoadingError.MouseOverHeightRatio = 25;
      this.btnShowLoadingError.MouseOverTransparentLvlDown = 75;
      this.btnShowLoadingError.MouseOverTransparentLvlMiddle = 75;
      this.btnShowLoadingError.MouseOverTransparentLvlUp = 75;
      this.btnShowLoadingError.Name = "btnShowLoadingError";
      this.btnShowLoadingError.Pushed = false;
      this.btnShowLoadingError.PushedColorDown = Color.Gray;
      this.btnShowLoadingError.PushedColorMiddle = Color.White;
      this.btnShowLoadingError.PushedColorUp = Color.DarkGray;
      this.btnShowLoadingError.PushedForeColor = Color.Black;
      this.btnShowLoadingError.PushedHeightRatio = 50;
      this.btnShowLoadingError.PushedTransparentLvlDown = 75;
      this.btnShowLoadingError.PushedTransparentLvlMiddle = 75;
      this.btnShowLoadingError.PushedTransparentLvlUp = 75;
      this.btnShowLoadingError.Size = new Size(37, 30);
      this.btnShowLoadingError.TabIndex = 8;
      this.btnShowLoadingError.TextAlign = ContentAlignment.MiddleRight;
      this.btnShowLoadingError.TransparentLvlDown = 75;
      this.btnShowLoadingError.TransparentLvlMiddle = 75;
      this.btnShowLoadingError.TransparentLvlUp = 75;
      this.btnShowLoadingError.UseVisualStyleBackColor = false;
      this.btnShowLoadingError.Click += new System.EventHandler(this.btnShowLoadingError_Click);
      // 
      // panBottom
      // 
      this.panBottom.BackColor = Color.Gainsboro;
      this.panBottom.Controls.Add(this.btnOpenJmriSite);
      this.panBottom.Controls.Add(this.btnOpenDecoderIdentification);
      this.panBottom.Controls.Add(this.chkBxKeepCvList);
      this.panBottom.Controls.Add(this.btnSelectDecoder);
      this.panBottom.Controls.Add(this.lblLoadingSummary);
      this.panBottom.Controls.Add(this.btnShowLoadingError);
      this.panBottom.Dock = DockStyle.Bottom;
      this.panBottom.Location = new Point(0, 387);
      this.panBottom.Name = "panBottom";
      this.panBottom.Size = new Size(593, 73);
      this.panBottom.TabIndex = 1;
      // 
      // btnOpenJmriSite
      // 
      this.btnOpenJmriSite.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.btnOpenJmriSite.BackColor = Color.White;
      this.btnOpenJmriSite.ColorDown = Color.Black;
      this.btnOpenJmriSite.ColorMiddle = Color.White;
      this.btnOpenJmriSite.ColorUp = Color.Gray;
      this.btnOpenJmriSite.DisableOnPushed = true;
      this.btnOpenJmriSite.FlatStyle = FlatStyle.Popup;
      this.btnOpenJmriSite.ForeColor = Color.Black;
      this.btnOpenJmriSite.HeightRatio = 25;
      this.btnOpenJmriSite.Image = Resources.btnJmri;
      this.btnOpenJmriSite.Location = new Point(315, 6);
      this.btnOpenJmriSite.MouseDownColorDown = Color.Gray;
      this.btnOpenJmriSite.MouseDownColorMiddle = Color.White;
      this.btnOpenJmriSite.MouseDownColorUp = Color.DarkGray;
      this.btnOpenJmriSite.MouseDownForeColor = Color.Black;
      this.btnOpenJmriSite.MouseDownHeightRatio = 50;
      this.btnOpenJmriSite.MouseDownTransparentLvlDown = 75;
      this.btnOpenJmriSite.MouseDownTransparentLvlMiddle = 75;
      this.btnOpenJmriSite.MouseDownTransparentLvlUp = 75;
      this.btnOpenJmriSite.MouseOverColorDown = Color.Gray;
      this.btnOpenJmriSite.MouseOverColorMiddle = Color.White;
      this.btnOpenJmriSite.MouseOverColorUp = Color.Gainsboro;
      this.btnOpenJmriSite.MouseOverForeColor = Color.DarkGray;
      this.btnOpenJmriSite.MouseOverHeightRatio = 25;
      this.btnOpenJmriSite.MouseOverTransparentLvlDown = 75;
      this.btnOpenJmriSite.MouseOverTransparentLvlMiddle = 75;
      this.btnOpenJmriSite.MouseOverTransparentLvlUp = 75;
      this.btnOpenJmriSite.Name = "btnOpenJmriSite";
      this.btnOpenJmriSite.Pushed = false;
      this.btnOpenJmriSite.PushedColorDown = Color.Gray;
      this.btnOpenJmriSite.PushedColorMiddle = Color.White;
      this.btnOpenJmriSite.PushedColorUp = Color.DarkGray;
      this.btnOpenJmriSite.PushedForeColor = Color.Black;
      this.btnOpenJmriSite.PushedHeightRatio = 50;
      this.btnOpenJmriSite.PushedTransparentLvlDown = 75;
      this.btnOpenJmriSite.PushedTransparentLvlMiddle = 75;
      this.btnOpenJmriSite.PushedTransparentLvlUp = 75;
      this.btnOpenJmriSite.Size = new Size(67, 64);
      this.btnOpenJmriSite.TabIndex = 13;
      this.btnOpenJmriSite.TransparentLvlDown = 75;
      this.btnOpenJmriSite.TransparentLvlMiddle = 75;
      this.btnOpenJmriSite.TransparentLvlUp = 75;
      this.btnOpenJmriSite.UseVisualStyleBackColor = false;
      this.btnOpenJmriSite.Click += new System.EventHandler(this.btnOpenJmriSite_Click);
      // 
      // btnOpenDecoderIdentification
      // 
      this.btnOpenDecoderIdentification.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btnOpenDecoderIdentification.BackColor = Color.White;
      this.btnOpenDecoderIdentification.ColorDown = Color.Black;
      this.btnOpenDecoderIdentification.ColorMiddle = Color.White;
      this.btnOpenDecoderIdentification.ColorUp = Color.Gray;
      this.btnOpenDecoderIdentification.DisableOnPushed = true;
      this.btnOpenDecoderIdentification.FlatStyle = FlatStyle.Popup;
      this.btnOpenDecoderIdentification.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this.btnOpenDecoderIdentification.ForeColor = Color.Black;
      this.btnOpenDecoderIdentification.HeightRatio = 25;
      this.btnOpenDecoderIdentification.Image = Resources.imgUpload16;
      this.btnOpenDecoderIdentification.ImageAlign = ContentAlignment.MiddleLeft;
      this.btnOpenDecoderIdentification.Location = new Point(388, 6);
      this.btnOpenDecoderIdentification.MouseDownColorDown = Color.Gray;
      this.btnOpenDecoderIdentification.MouseDownColorMiddle = Color.White;
      this.btnOpenDecoderIdentification.MouseDownColorUp = Color.DarkGray;
      this.btnOpenDecoderIdentification.MouseDownForeColor = Color.Black;
      this.btnOpenDecoderIdentification.MouseDownHeightRatio = 50;
      this.btnOpenDecoderIdentification.MouseDownTransparentLvlDown = 75;
      this.btnOpenDecoderIdentification.MouseDownTransparentLvlMiddle = 75;
      this.btnOpenDecoderIdentification.MouseDownTransparentLvlUp = 75;
      this.btnOpenDecoderIdentification.MouseOverColorDown = Color.Gray;
      this.btnOpenDecoderIdentification.MouseOverColorMiddle = Color.White;
      this.btnOpenDecoderIdentification.MouseOverColorUp = Color.Gainsboro;
      this.btnOpenDecoderIdentification.MouseOverForeColor = Color.DarkGray;
      this.btnOpenDecoderIdentification.MouseOverHeightRatio = 25;
      this.btnOpenDecoderIdentification.MouseOverTransparentLvlDown = 75;
      this.btnOpenDecoderIdentification.MouseOverTransparentLvlMiddle = 75;
      this.btnOpenDecoderIdentification.MouseOverTransparentLvlUp = 75;
      this.btnOpenDecoderIdentification.Name = "btnOpenDecoderIdentification";
      this.btnOpenDecoderIdentification.Pushed = false;
      this.btnOpenDecoderIdentification.PushedColorDown = Color.Gray;
      this.btnOpenDecoderIdentification.PushedColorMiddle = Color.White;
      this.btnOpenDecoderIdentification.PushedColorUp = Color.DarkGray;
      this.btnOpenDecoderIdentification.PushedForeColor = Color.Black;
      this.btnOpenDecoderIdentification.PushedHeightRatio = 50;
      this.btnOpenDecoderIdentification.PushedTransparentLvlDown = 75;
      this.btnOpenDecoderIdentification.PushedTransparentLvlMiddle = 75;
      this.btnOpenDecoderIdentification.PushedTransparentLvlUp = 75;
      this.btnOpenDecoderIdentification.Size = new Size(202, 30);
      this.btnOpenDecoderIdentification.TabIndex = 12;
      this.btnOpenDecoderIdentification.Text = "Interroger la locomotive";
      this.btnOpenDecoderIdentification.TextAlign = ContentAlignment.MiddleRight;
      this.btnOpenDecoderIdentification.TransparentLvlDown = 75;
      this.btnOpenDecoderIdentification.TransparentLvlMiddle = 75;
      this.btnOpenDecoderIdentification.TransparentLvlUp = 75;
      this.btnOpenDecoderIdentification.UseVisualStyleBackColor = false;
      this.btnOpenDecoderIdentification.Click += new System.EventHandler(this.btnGetDecoderIdentification_Click);
      // 
      // chkBxKeepCvList
      // 
      this.chkBxKeepCvList.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.chkBxKeepCvList.AutoSize = true;
      this.chkBxKeepCvList.Font = new Font("Verdana", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.chkBxKeepCvList.Location = new Point(5, 16);
      this.chkBxKeepCvList.Margin = new Padding(5);
      this.chkBxKeepCvList.Name = "chkBxKeepCvList";
      this.chkBxKeepCvList.Size = new Size(234, 17);
      this.chkBxKeepCvList.TabIndex = 11;
      this.chkBxKeepCvList.Text = "Conserver la liste des CVs existante";
      this.chkBxKeepCvList.UseVisualStyleBackColor = true;
      // 
      // btnSelectDecoder
      // 
      this.btnSelectDecoder.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btnSelectDecoder.BackColor = Color.White;
      this.btnSelectDecoder.ColorDown = Color.Black;
      this.btnSelectDecoder.ColorMiddle = Color.White;
      this.btnSelectDecoder.ColorUp = Color.Gray;
      this.btnSelectDecoder.DisableOnPushed = true;
      this.btnSelectDecoder.FlatStyle = FlatStyle.Popup;
      this.btnSelectDecoder.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this.btnSelectDecoder.ForeColor = Color.Black;
      this.btnSelectDecoder.HeightRatio = 25;
      this.btnSelectDecoder.Image = Resources.imgOK16;
      this.btnSelectDecoder.ImageAlign = ContentAlignment.MiddleLeft;
      this.btnSelectDecoder.Location = new Point(388, 40);
      this.btnSelectDecoder.MouseDownColorDown = Color.Gray;
      this.btnSelectDecoder.MouseDownColorMiddle = Color.White;
      this.btnSelectDecoder.MouseDownColorUp = Color.DarkGray;
      this.btnSelectDecoder.MouseDownForeColor = Color.Black;
      this.btnSelectDecoder.MouseDownHeightRatio = 50;
      this.btnSelectDecoder.MouseDownTransparentLvlDown = 75;
      this.btnSelectDecoder.MouseDownTransparentLvlMiddle = 75;
      this.btnSelectDecoder.MouseDownTransparentLvlUp = 75;
      this.btnSelectDecoder.MouseOverColorDown = Color.Gray;
      this.btnSelectDecoder.MouseOverColorMiddle = Color.White;
      this.btnSelectDecoder.MouseOverColorUp = Color.Gainsboro;
      this.btnSelectDecoder.MouseOverForeColor = Color.DarkGray;
      this.btnSelectDecoder.MouseOverHeightRatio = 25;
      this.btnSelectDecoder.MouseOverTransparentLvlDown = 75;
      this.btnSelectDecoder.MouseOverTransparentLvlMiddle = 75;
      this.btnSelectDecoder.MouseOverTransparentLvlUp = 75;
      this.btnSelectDecoder.Name = "btnSelectDecoder";
      this.btnSelectDecoder.Pushed = false;
      this.btnSelectDecoder.PushedColorDown = Color.Gray;
      this.btnSelectDecoder.PushedColorMiddle = Color.White;
      this.btnSelectDecoder.PushedColorUp = Color.DarkGray;
      this.btnSelectDecoder.PushedForeColor = Color.Black;
      this.btnSelectDecoder.PushedHeightRatio = 50;
      this.btnSelectDecoder.PushedTransparentLvlDown = 75;
      this.btnSelectDecoder.PushedTransparentLvlMiddle = 75;
      this.btnSelectDecoder.PushedTransparentLvlUp = 75;
      this.btnSelectDecoder.Size = new Size(202, 30);
      this.btnSelectDecoder.TabIndex = 10;
      this.btnSelectDecoder.Text = "Utiliser ce décodeur    ";
      this.btnSelectDecoder.TextAlign = ContentAlignment.MiddleRight;
      this.btnSelectDecoder.TransparentLvlDown = 75;
      this.btnSelectDecoder.TransparentLvlMiddle = 75;
      this.btnSelectDecoder.TransparentLvlUp = 75;
      this.btnSelectDecoder.UseVisualStyleBackColor = false;
      this.btnSelectDecoder.Click += new System.EventHandler(this.buttonApply_Click);
      // 
      // lblLoadingSummary
      // 
      this.lblLoadingSummary.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.lblLoadingSummary.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.lblLoadingSummary.Location = new Point(46, 47);
      this.lblLoadingSummary.Name = "lblLoadingSummary";
      this.lblLoadingSummary.Size = new Size(181, 18);
      this.lblLoadingSummary.TabIndex = 9;
      this.lblLoadingSummary.Text = "-";
      // 
      // PanelDecoderSelection
      // 
      this.Controls.Add(this.splitContainerProducer);
      this.Controls.Add(this.lblTitle);
      this.Controls.Add(this.panBottom);
      this.DoubleBuffered = true;
      this.Name = "PanelDecoderSelection";
      this.Size = new Size(593, 460);
      this.splitContainerProducer.Panel1.ResumeLayout(false);
      this.splitContainerProducer.Panel2.ResumeLayout(false);
      this.splitContainerProducer.ResumeLayout(false);
      this.splitContainerDecoders.Panel1.ResumeLayout(false);
      this.splitContainerDecoders.Panel2.ResumeLayout(false);
      this.splitContainerDecoders.ResumeLayout(false);
      this.panBottom.ResumeLayout(false);
      this.panBottom.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
