namespace DccCenter {
  partial class PanelLocoFileEditor {

    private System.ComponentModel.IContainer components = null;


    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


    private void InitializeComponent() {
      this.txtBxComment = new System.Windows.Forms.TextBox();
      this.label5 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.cbBxLocomotiveType = new System.Windows.Forms.ComboBox();
      this.label2 = new System.Windows.Forms.Label();
      this.txtBxAuthor = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.txtBxLocoFileName = new System.Windows.Forms.TextBox();
      this.lblFileNameFileFileName = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.btnImportCvJmri = new ElviMex.MyControls.ButtonCylinder();
      this.btnExportCvJmri = new ElviMex.MyControls.ButtonCylinder();
      this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
      this.saveFileDlg = new System.Windows.Forms.SaveFileDialog();
      this.txtBxLocoManufacturer = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.label7 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.cbBxLocomotiveTime = new System.Windows.Forms.ComboBox();
      this.label9 = new System.Windows.Forms.Label();
      this.cbBxLocoOwner = new System.Windows.Forms.ComboBox();
      this.btnCreateNewFile = new ElviMex.MyControls.ButtonCylinder();
      this.label10 = new System.Windows.Forms.Label();
      this.txtBxLocoMaxSpeed = new System.Windows.Forms.TextBox();
      this.picBxImage = new LibDccUI.PictureBoxLocoFile();
      ((System.ComponentModel.ISupportInitialize)(this.picBxImage)).BeginInit();
      this.SuspendLayout();
      // 
      // txtBxComment
      // 
      this.txtBxComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtBxComment.Font = new System.Drawing.Font("Verdana", 9F);
      this.txtBxComment.Location = new System.Drawing.Point(6, 183);
      this.txtBxComment.Margin = new System.Windows.Forms.Padding(5);
      this.txtBxComment.Multiline = true;
      this.txtBxComment.Name = "txtBxComment";
      this.txtBxComment.Size = new System.Drawing.Size(300, 101);
      this.txtBxComment.TabIndex = 7;
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
      this.label5.Location = new System.Drawing.Point(2, 164);
      this.label5.Margin = new System.Windows.Forms.Padding(5);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(95, 14);
      this.label5.TabIndex = 27;
      this.label5.Text = "Commentaire";
      // 
      // label4
      // 
      this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.label4.AutoSize = true;
      this.label4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
      this.label4.Location = new System.Drawing.Point(310, 164);
      this.label4.Margin = new System.Windows.Forms.Padding(5);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(49, 14);
      this.label4.TabIndex = 25;
      this.label4.Text = "Image";
      // 
      // cbBxLocomotiveType
      // 
      this.cbBxLocomotiveType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.cbBxLocomotiveType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbBxLocomotiveType.Font = new System.Drawing.Font("Verdana", 9F);
      this.cbBxLocomotiveType.FormattingEnabled = true;
      this.cbBxLocomotiveType.Items.AddRange(new object[] {
            " ",
            "Vapeur",
            "Diesel",
            "Electrique",
            "Wagon",
            "Voiture",
            "Autre"});
      this.cbBxLocomotiveType.Location = new System.Drawing.Point(380, 133);
      this.cbBxLocomotiveType.Margin = new System.Windows.Forms.Padding(5);
      this.cbBxLocomotiveType.Name = "cbBxLocomotiveType";
      this.cbBxLocomotiveType.Size = new System.Drawing.Size(133, 22);
      this.cbBxLocomotiveType.TabIndex = 5;
      // 
      // label2
      // 
      this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.label2.AutoSize = true;
      this.label2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
      this.label2.Location = new System.Drawing.Point(326, 136);
      this.label2.Margin = new System.Windows.Forms.Padding(5);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(39, 14);
      this.label2.TabIndex = 22;
      this.label2.Text = "Type";
      // 
      // txtBxAuthor
      // 
      this.txtBxAuthor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtBxAuthor.Font = new System.Drawing.Font("Verdana", 9F);
      this.txtBxAuthor.Location = new System.Drawing.Point(133, 101);
      this.txtBxAuthor.Margin = new System.Windows.Forms.Padding(5);
      this.txtBxAuthor.Name = "txtBxAuthor";
      this.txtBxAuthor.Size = new System.Drawing.Size(133, 22);
      this.txtBxAuthor.TabIndex = 4;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
      this.label1.Location = new System.Drawing.Point(22, 104);
      this.label1.Margin = new System.Windows.Forms.Padding(5);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(87, 14);
      this.label1.TabIndex = 20;
      this.label1.Text = "Auteur fiche";
      // 
      // txtBxLocoFileName
      // 
      this.txtBxLocoFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtBxLocoFileName.Font = new System.Drawing.Font("Verdana", 9F);
      this.txtBxLocoFileName.Location = new System.Drawing.Point(133, 37);
      this.txtBxLocoFileName.Margin = new System.Windows.Forms.Padding(5);
      this.txtBxLocoFileName.Name = "txtBxLocoFileName";
      this.txtBxLocoFileName.Size = new System.Drawing.Size(380, 22);
      this.txtBxLocoFileName.TabIndex = 1;
      // 
      // lblFileNameFileFileName
      // 
      this.lblFileNameFileFileName.AutoSize = true;
      this.lblFileNameFileFileName.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
      this.lblFileNameFileFileName.Location = new System.Drawing.Point(2, 42);
      this.lblFileNameFileFileName.Margin = new System.Windows.Forms.Padding(5);
      this.lblFileNameFileFileName.Name = "lblFileNameFileFileName";
      this.lblFileNameFileFileName.Size = new System.Drawing.Size(108, 13);
      this.lblFileNameFileFileName.TabIndex = 18;
      this.lblFileNameFileFileName.Text = "Nom de la fiche";
      // 
      // label8
      // 
      this.label8.BackColor = System.Drawing.Color.Transparent;
      this.label8.Dock = System.Windows.Forms.DockStyle.Top;
      this.label8.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
      this.label8.Location = new System.Drawing.Point(0, 0);
      this.label8.Name = "label8";
      this.label8.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
      this.label8.Size = new System.Drawing.Size(522, 34);
      this.label8.TabIndex = 32;
      this.label8.Text = "Description détaillée de la Fiche Locomotive :";
      this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // btnImportCvJmri
      // 
      this.btnImportCvJmri.BackColor = System.Drawing.Color.White;
      this.btnImportCvJmri.ColorDown = System.Drawing.Color.Black;
      this.btnImportCvJmri.ColorMiddle = System.Drawing.Color.White;
      this.btnImportCvJmri.ColorUp = System.Drawing.Color.Gray;
      this.btnImportCvJmri.DisableOnPushed = true;
      this.btnImportCvJmri.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnImportCvJmri.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
      this.btnImportCvJmri.ForeColor = System.Drawing.Color.Black;
      this.btnImportCvJmri.HeightRatio = 25;
      this.btnImportCvJmri.Image = global::DccCenter.Properties.Resources.imgImport;
      this.btnImportCvJmri.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnImportCvJmri.Location = new System.Drawing.Point(276, 312);
      this.btnImportCvJmri.MouseDownColorDown = System.Drawing.Color.Gray;
      this.btnImportCvJmri.MouseDownColorMiddle = System.Drawing.Color.White;
      this.btnImportCvJmri.MouseDownColorUp = System.Drawing.Color.DarkGray;
      this.btnImportCvJmri.MouseDownForeColor = System.Drawing.Color.Black;
      this.btnImportCvJmri.MouseDownHeightRatio = 50;
      this.btnImportCvJmri.MouseDownTransparentLvlDown = 75;
      this.btnImportCvJmri.MouseDownTransparentLvlMiddle = 75;
      this.btnImportCvJmri.MouseDownTransparentLvlUp = 75;
      this.btnImportCvJmri.MouseOverColorDown = System.Drawing.Color.Gray;
      this.btnImportCvJmri.MouseOverColorMiddle = System.Drawing.Color.White;
      this.btnImportCvJmri.MouseOverColorUp = System.Drawing.Color.Gainsboro;
      this.btnImportCvJmri.MouseOverForeColor = System.Drawing.Color.DarkGray;
      this.btnImportCvJmri.MouseOverHeightRatio = 25;
      this.btnImportCvJmri.MouseOverTransparentLvlDown = 75;
      this.btnImportCvJmri.MouseOverTransparentLvlMiddle = 75;
      this.btnImportCvJmri.MouseOverTransparentLvlUp = 75;
      this.btnImportCvJmri.Name = "btnImportCvJmri";
      this.btnImportCvJmri.Pushed = false;
      this.btnImportCvJmri.PushedColorDown = System.Drawing.Color.Gray;
      this.btnImportCvJmri.PushedColorMiddle = System.Drawing.Color.White;
      this.btnImportCvJmri.PushedColorUp = System.Drawing.Color.DarkGray;
      this.btnImportCvJmri.PushedForeColor = System.Drawing.Color.Black;
      this.btnImportCvJmri.PushedHeightRatio = 50;
      this.btnImportCvJmri.PushedTransparentLvlDown = 75;
      this.btnImportCvJmri.PushedTransparentLvlMiddle = 75;
      this.btnImportCvJmri.PushedTransparentLvlUp = 75;
      this.btnImportCvJmri.Size = new System.Drawing.Size(238, 26);
      this.btnImportCvJmri.TabIndex = 9;
      this.btnImportCvJmri.Text = "Importer la liste des CVs";
      this.btnImportCvJmri.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnImportCvJmri.TransparentLvlDown = 75;
      this.btnImportCvJmri.TransparentLvlMiddle = 75;
      this.btnImportCvJmri.TransparentLvlUp = 75;
      this.btnImportCvJmri.UseVisualStyleBackColor = false;
      this.btnImportCvJmri.Click += new System.EventHandler(this.btnImportCvJmri_Click);
      // 
      // btnExportCvJmri
      // 
      this.btnExportCvJmri.BackColor = System.Drawing.Color.White;
      this.btnExportCvJmri.ColorDown = System.Drawing.Color.Black;
      this.btnExportCvJmri.ColorMiddle = System.Drawing.Color.White;
      this.btnExportCvJmri.ColorUp = System.Drawing.Color.Gray;
      this.btnExportCvJmri.DisableOnPushed = true;
      this.btnExportCvJmri.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnExportCvJmri.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
      this.btnExportCvJmri.ForeColor = System.Drawing.Color.Black;
      this.btnExportCvJmri.HeightRatio = 25;
      this.btnExportCvJmri.Image = global::DccCenter.Properties.Resources.imgExport;
      this.btnExportCvJmri.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnExportCvJmri.Location = new System.Drawing.Point(276, 344);
      this.btnExportCvJmri.MouseDownColorDown = System.Drawing.Color.Gray;
      this.btnExportCvJmri.MouseDownColorMiddle = System.Drawing.Color.White;
      this.btnExportCvJmri.MouseDownColorUp = System.Drawing.Color.DarkGray;
      this.btnExportCvJmri.MouseDownForeColor = System.Drawing.Color.Black;
      this.btnExportCvJmri.MouseDownHeightRatio = 50;
      this.btnExportCvJmri.MouseDownTransparentLvlDown = 75;
      this.btnExportCvJmri.MouseDownTransparentLvlMiddle = 75;
      this.btnExportCvJmri.MouseDownTransparentLvlUp = 75;
      this.btnExportCvJmri.MouseOverColorDown = System.Drawing.Color.Gray;
      this.btnExportCvJmri.MouseOverColorMiddle = System.Drawing.Color.White;
      this.btnExportCvJmri.MouseOverColorUp = System.Drawing.Color.Gainsboro;
      this.btnExportCvJmri.MouseOverForeColor = System.Drawing.Color.DarkGray;
      this.btnExportCvJmri.MouseOverHeightRatio = 25;
      this.btnExportCvJmri.MouseOverTransparentLvlDown = 75;
      this.btnExportCvJmri.MouseOverTransparentLvlMiddle = 75;
      this.btnExportCvJmri.MouseOverTransparentLvlUp = 75;
      this.btnExportCvJmri.Name = "btnExportCvJmri";
      this.btnExportCvJmri.Pushed = false;
      this.btnExportCvJmri.PushedColorDown = System.Drawing.Color.Gray;
      this.btnExportCvJmri.PushedColorMiddle = System.Drawing.Color.White;
      this.btnExportCvJmri.PushedColorUp = System.Drawing.Color.DarkGray;
      this.btnExportCvJmri.PushedForeColor = System.Drawing.Color.Black;
      this.btnExportCvJmri.PushedHeightRatio = 50;
      this.btnExportCvJmri.PushedTransparentLvlDown = 75;
      this.btnExportCvJmri.PushedTransparentLvlMiddle = 75;
      this.btnExportCvJmri.PushedTransparentLvlUp = 75;
      this.btnExportCvJmri.Size = new System.Drawing.Size(238, 26);
      this.btnExportCvJmri.TabIndex = 10;
      this.btnExportCvJmri.Text = "Exporter la liste des CVs";
      this.btnExportCvJmri.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnExportCvJmri.TransparentLvlDown = 75;
      this.btnExportCvJmri.TransparentLvlMiddle = 75;
      this.btnExportCvJmri.TransparentLvlUp = 75;
      this.btnExportCvJmri.UseVisualStyleBackColor = false;
      this.btnExportCvJmri.Click += new System.EventHandler(this.btnExportCvJmri_Click);
      // 
      // openFileDlg
      // 
      this.openFileDlg.FileName = "Fichiers JMRI";
      this.openFileDlg.Filter = "Tous les fichiers|*.*";
      // 
      // saveFileDlg
      // 
      this.saveFileDlg.Filter = "Tous les fichiers|*.*";
      // 
      // txtBxLocoManufacturer
      // 
      this.txtBxLocoManufacturer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtBxLocoManufacturer.Font = new System.Drawing.Font("Verdana", 9F);
      this.txtBxLocoManufacturer.Location = new System.Drawing.Point(133, 69);
      this.txtBxLocoManufacturer.Margin = new System.Windows.Forms.Padding(5);
      this.txtBxLocoManufacturer.Name = "txtBxLocoManufacturer";
      this.txtBxLocoManufacturer.Size = new System.Drawing.Size(133, 22);
      this.txtBxLocoManufacturer.TabIndex = 2;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
      this.label3.Location = new System.Drawing.Point(15, 72);
      this.label3.Margin = new System.Windows.Forms.Padding(5);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(92, 14);
      this.label3.TabIndex = 37;
      this.label3.Text = "Constructeur";
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
      this.label7.Location = new System.Drawing.Point(24, 136);
      this.label7.Margin = new System.Windows.Forms.Padding(5);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(87, 14);
      this.label7.TabIndex = 38;
      this.label7.Text = "Propriétaire";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Font = new System.Drawing.Font("Trebuchet MS", 8F, System.Drawing.FontStyle.Italic);
      this.label6.Location = new System.Drawing.Point(369, 165);
      this.label6.Margin = new System.Windows.Forms.Padding(5);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(116, 16);
      this.label6.TabIndex = 39;
      this.label6.Text = "Cliquer pour modifier";
      // 
      // cbBxLocomotiveTime
      // 
      this.cbBxLocomotiveTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.cbBxLocomotiveTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbBxLocomotiveTime.Font = new System.Drawing.Font("Verdana", 9F);
      this.cbBxLocomotiveTime.FormattingEnabled = true;
      this.cbBxLocomotiveTime.Items.AddRange(new object[] {
            " ",
            "I",
            "II",
            "III",
            "IV",
            "V",
            "VI"});
      this.cbBxLocomotiveTime.Location = new System.Drawing.Point(427, 69);
      this.cbBxLocomotiveTime.Margin = new System.Windows.Forms.Padding(5);
      this.cbBxLocomotiveTime.Name = "cbBxLocomotiveTime";
      this.cbBxLocomotiveTime.Size = new System.Drawing.Size(86, 22);
      this.cbBxLocomotiveTime.TabIndex = 3;
      // 
      // label9
      // 
      this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.label9.AutoSize = true;
      this.label9.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
      this.label9.Location = new System.Drawing.Point(362, 72);
      this.label9.Margin = new System.Windows.Forms.Padding(5);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(55, 14);
      this.label9.TabIndex = 41;
      this.label9.Text = "Epoque";
      // 
      // cbBxLocoOwner
      // 
      this.cbBxLocoOwner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.cbBxLocoOwner.Font = new System.Drawing.Font("Verdana", 9F);
      this.cbBxLocoOwner.FormattingEnabled = true;
      this.cbBxLocoOwner.Location = new System.Drawing.Point(133, 133);
      this.cbBxLocoOwner.Margin = new System.Windows.Forms.Padding(5);
      this.cbBxLocoOwner.Name = "cbBxLocoOwner";
      this.cbBxLocoOwner.Size = new System.Drawing.Size(133, 22);
      this.cbBxLocoOwner.TabIndex = 6;
      // 
      // btnCreateNewFile
      // 
      this.btnCreateNewFile.BackColor = System.Drawing.Color.White;
      this.btnCreateNewFile.ColorDown = System.Drawing.Color.Black;
      this.btnCreateNewFile.ColorMiddle = System.Drawing.Color.White;
      this.btnCreateNewFile.ColorUp = System.Drawing.Color.Gray;
      this.btnCreateNewFile.DisableOnPushed = true;
      this.btnCreateNewFile.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnCreateNewFile.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
      this.btnCreateNewFile.ForeColor = System.Drawing.Color.Black;
      this.btnCreateNewFile.HeightRatio = 25;
      this.btnCreateNewFile.Image = global::DccCenter.Properties.Resources.imgDccFileListViewLargeIcon16;
      this.btnCreateNewFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnCreateNewFile.Location = new System.Drawing.Point(8, 344);
      this.btnCreateNewFile.MouseDownColorDown = System.Drawing.Color.Gray;
      this.btnCreateNewFile.MouseDownColorMiddle = System.Drawing.Color.White;
      this.btnCreateNewFile.MouseDownColorUp = System.Drawing.Color.DarkGray;
      this.btnCreateNewFile.MouseDownForeColor = System.Drawing.Color.Black;
      this.btnCreateNewFile.MouseDownHeightRatio = 50;
      this.btnCreateNewFile.MouseDownTransparentLvlDown = 75;
      this.btnCreateNewFile.MouseDownTransparentLvlMiddle = 75;
      this.btnCreateNewFile.MouseDownTransparentLvlUp = 75;
      this.btnCreateNewFile.MouseOverColorDown = System.Drawing.Color.Gray;
      this.btnCreateNewFile.MouseOverColorMiddle = System.Drawing.Color.White;
      this.btnCreateNewFile.MouseOverColorUp = System.Drawing.Color.Gainsboro;
      this.btnCreateNewFile.MouseOverForeColor = System.Drawing.Color.DarkGray;
      this.btnCreateNewFile.MouseOverHeightRatio = 25;
      this.btnCreateNewFile.MouseOverTransparentLvlDown = 75;
      this.btnCreateNewFile.MouseOverTransparentLvlMiddle = 75;
      this.btnCreateNewFile.MouseOverTransparentLvlUp = 75;
      this.btnCreateNewFile.Name = "btnCreateNewFile";
      this.btnCreateNewFile.Pushed = false;
      this.btnCreateNewFile.PushedColorDown = System.Drawing.Color.Gray;
      this.btnCreateNewFile.PushedColorMiddle = System.Drawing.Color.White;
      this.btnCreateNewFile.PushedColorUp = System.Drawing.Color.DarkGray;
      this.btnCreateNewFile.PushedForeColor = System.Drawing.Color.Black;
      this.btnCreateNewFile.PushedHeightRatio = 50;
      this.btnCreateNewFile.PushedTransparentLvlDown = 75;
      this.btnCreateNewFile.PushedTransparentLvlMiddle = 75;
      this.btnCreateNewFile.PushedTransparentLvlUp = 75;
      this.btnCreateNewFile.Size = new System.Drawing.Size(231, 26);
      this.btnCreateNewFile.TabIndex = 42;
      this.btnCreateNewFile.Text = "Créer une nouvelle fiche";
      this.btnCreateNewFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnCreateNewFile.TransparentLvlDown = 75;
      this.btnCreateNewFile.TransparentLvlMiddle = 75;
      this.btnCreateNewFile.TransparentLvlUp = 75;
      this.btnCreateNewFile.UseVisualStyleBackColor = false;
      this.btnCreateNewFile.Click += new System.EventHandler(this.btnCreateNewFile_Click);
      // 
      // label10
      // 
      this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.label10.AutoSize = true;
      this.label10.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
      this.label10.Location = new System.Drawing.Point(326, 104);
      this.label10.Margin = new System.Windows.Forms.Padding(5);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(91, 14);
      this.label10.TabIndex = 43;
      this.label10.Text = "Vitesse max.";
      // 
      // txtBxLocoMaxSpeed
      // 
      this.txtBxLocoMaxSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtBxLocoMaxSpeed.Font = new System.Drawing.Font("Verdana", 9F);
      this.txtBxLocoMaxSpeed.Location = new System.Drawing.Point(427, 101);
      this.txtBxLocoMaxSpeed.Margin = new System.Windows.Forms.Padding(5);
      this.txtBxLocoMaxSpeed.Name = "txtBxLocoMaxSpeed";
      this.txtBxLocoMaxSpeed.Size = new System.Drawing.Size(86, 22);
      this.txtBxLocoMaxSpeed.TabIndex = 44;
      // 
      // picBxImage
      // 
      this.picBxImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.picBxImage.BackColor = System.Drawing.Color.White;
      this.picBxImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.picBxImage.Location = new System.Drawing.Point(314, 183);
      this.picBxImage.Name = "picBxImage";
      this.picBxImage.ReadOnly = false;
      this.picBxImage.Size = new System.Drawing.Size(200, 101);
      this.picBxImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.picBxImage.TabIndex = 26;
      this.picBxImage.TabStop = false;
      // 
      // PanelLocoFileEditor
      // 
      this.BackColor = System.Drawing.Color.Transparent;
      this.Controls.Add(this.txtBxLocoMaxSpeed);
      this.Controls.Add(this.label10);
      this.Controls.Add(this.btnCreateNewFile);
      this.Controls.Add(this.cbBxLocoOwner);
      this.Controls.Add(this.cbBxLocomotiveTime);
      this.Controls.Add(this.label9);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.label7);
      this.Controls.Add(this.txtBxLocoManufacturer);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.btnExportCvJmri);
      this.Controls.Add(this.btnImportCvJmri);
      this.Controls.Add(this.label8);
      this.Controls.Add(this.txtBxComment);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.picBxImage);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.cbBxLocomotiveType);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.txtBxAuthor);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.txtBxLocoFileName);
      this.Controls.Add(this.lblFileNameFileFileName);
      this.DoubleBuffered = true;
      this.Name = "PanelLocoFileEditor";
      this.Size = new System.Drawing.Size(522, 373);
      ((System.ComponentModel.ISupportInitialize)(this.picBxImage)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }


    private ElviMex.MyControls.ButtonCylinder btnExportCvJmri;
    private ElviMex.MyControls.ButtonCylinder btnImportCvJmri;
    private System.Windows.Forms.ComboBox cbBxLocomotiveType;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label lblFileNameFileFileName;
    private System.Windows.Forms.OpenFileDialog openFileDlg;
    private LibDccUI.PictureBoxLocoFile picBxImage;
    private System.Windows.Forms.SaveFileDialog saveFileDlg;
    private System.Windows.Forms.TextBox txtBxAuthor;
    private System.Windows.Forms.TextBox txtBxComment;
    private System.Windows.Forms.TextBox txtBxLocoFileName;
    private System.Windows.Forms.TextBox txtBxLocoManufacturer;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.ComboBox cbBxLocomotiveTime;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.ComboBox cbBxLocoOwner;
    private ElviMex.MyControls.ButtonCylinder btnCreateNewFile;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.TextBox txtBxLocoMaxSpeed;
  }
}
