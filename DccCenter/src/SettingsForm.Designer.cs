namespace DccCenter
{
    partial class SettingsForm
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

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
		    this.label2 = new System.Windows.Forms.Label();
            this.numBxDefaultValueCV29 = new System.Windows.Forms.NumericUpDown();
            this.btnCancel = new ElviMex.MyControls.ButtonCylinder();
            this.btnApply = new ElviMex.MyControls.ButtonCylinder();
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.label5 = new System.Windows.Forms.Label();
            this.txtBxDccFileFolder = new System.Windows.Forms.TextBox();
            this.btnBrowseDccFileFolder = new System.Windows.Forms.Button();
            this.lblTitleSettings = new System.Windows.Forms.Label();
            this.folderBrowserDlg = new System.Windows.Forms.FolderBrowserDialog();
            this.btnBrowseDccImageFolder = new System.Windows.Forms.Button();
            this.txtBxDccImageFolder = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.chkBxDccSpeedCurveAllowDecreasing = new System.Windows.Forms.CheckBox();
            this.cbBxSprogSerialPort = new System.Windows.Forms.ComboBox();
            this.lblSelectSprogSerialPort = new System.Windows.Forms.Label();
            this.panSettings = new System.Windows.Forms.Panel();
            this.chkBxDisplaySeepdPercent = new System.Windows.Forms.CheckBox();
            this.picBxInfoDccSpeedCurveWarning = new System.Windows.Forms.PictureBox();
            this.picBxInfoDefaultAddressForSPROG = new System.Windows.Forms.PictureBox();
            this.numBxDefaultAddressForSPROG = new System.Windows.Forms.NumericUpDown();
            this.chkBxApplyDefaultAddressForSPROG = new System.Windows.Forms.CheckBox();
            this.chkBxExportFileWithSubfolder = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chkBxUpdateCVListOnWriteInDccPanelDecoderExplorer = new System.Windows.Forms.CheckBox();
            this.chkBxIgnoreResetCV = new System.Windows.Forms.CheckBox();
            this.btnBrowseOutputReadingColors = new System.Windows.Forms.Button();
            this.lblBrowseOutputReadingColors = new System.Windows.Forms.Label();
            this.chkBxOpenEditPanelOnLoadLocoFile = new System.Windows.Forms.CheckBox();
            this.lblDefaultDecoder = new System.Windows.Forms.Label();
            this.btnBrowseDefaultDecoder = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cbBxLocoFileExportFormat = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.panSprogSettings = new System.Windows.Forms.Panel();
            this.btnTestSprog = new ElviMex.MyControls.ButtonCylinder();
            this.listViewSprogTest = new System.Windows.Forms.ListView();
            this.ledTestSprog = new ElviMex.MyControls.Led();
            this.chkBxUseSprog = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbBxRelayBordSerialPort = new System.Windows.Forms.ComboBox();
            this.lblRelayBoardSerialPort = new System.Windows.Forms.Label();
            this.numBxRelayIndex = new System.Windows.Forms.NumericUpDown();
            this.lblRelayIndex = new System.Windows.Forms.Label();
            this.cbBxRelayBoardType = new System.Windows.Forms.ComboBox();
            this.lblRelayBoardType = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.panDirectories = new System.Windows.Forms.Panel();
            this.picBoxExport = new System.Windows.Forms.PictureBox();
            this.picBxImage = new System.Windows.Forms.PictureBox();
            this.picBxLocoFile = new System.Windows.Forms.PictureBox();
            this.picBxDecoders = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtBxLocoFileExportFolder = new System.Windows.Forms.TextBox();
            this.btnBrowseLocoFileExportFolder = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.txtBxDccDecoderJmriFolder = new System.Windows.Forms.TextBox();
            this.btnBrowseDccDecoderJmriFolder = new System.Windows.Forms.Button();
            this.lblTitleExport = new System.Windows.Forms.Label();
            this.panExport = new System.Windows.Forms.Panel();
            this.numBxPdfNumColumn = new System.Windows.Forms.NumericUpDown();
            this.lblPdfNumColumn = new System.Windows.Forms.Label();
            this.btnAdvanced = new ElviMex.MyControls.ButtonCylinder();
            this.panSprogRelayBoard = new System.Windows.Forms.Panel();
            this.lblTitleSprogRelayBoard = new System.Windows.Forms.Label();
            this.tableLayoutPan = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.numBxDefaultValueCV29)).BeginInit();
            this.panSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBxInfoDccSpeedCurveWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBxInfoDefaultAddressForSPROG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBxDefaultAddressForSPROG)).BeginInit();
            this.panSprogSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBxRelayIndex)).BeginInit();
            this.panDirectories.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBxImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBxLocoFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBxDecoders)).BeginInit();
            this.panExport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBxPdfNumColumn)).BeginInit();
            this.panSprogRelayBoard.SuspendLayout();
            this.tableLayoutPan.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Verdana", 9F);
            this.label2.Location = new System.Drawing.Point(13, 107);
            this.label2.Margin = new System.Windows.Forms.Padding(11, 10, 11, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(209, 19);
            this.label2.TabIndex = 3;
            this.label2.Text = "Valeur par défaut du CV29 :";
            // 
            // numBxDefaultValueCV29
            // 
            this.numBxDefaultValueCV29.Font = new System.Drawing.Font("Verdana", 9F);
            this.numBxDefaultValueCV29.Location = new System.Drawing.Point(225, 105);
            this.numBxDefaultValueCV29.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numBxDefaultValueCV29.Name = "numBxDefaultValueCV29";
            this.numBxDefaultValueCV29.Size = new System.Drawing.Size(72, 22);
            this.numBxDefaultValueCV29.TabIndex = 5;
            this.numBxDefaultValueCV29.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.ColorDown = System.Drawing.Color.Black;
            this.btnCancel.ColorMiddle = System.Drawing.Color.White;
            this.btnCancel.ColorUp = System.Drawing.Color.Gray;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DisableOnPushed = true;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.HeightRatio = 25;
            this.btnCancel.Image = global::DccCenter.Properties.Resources.imgCancel;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(105, 556);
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
            this.btnCancel.Size = new System.Drawing.Size(96, 27);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Annuler";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.TransparentLvlDown = 75;
            this.btnCancel.TransparentLvlMiddle = 75;
            this.btnCancel.TransparentLvlUp = 75;
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnApply.BackColor = System.Drawing.Color.White;
            this.btnApply.ColorDown = System.Drawing.Color.Black;
            this.btnApply.ColorMiddle = System.Drawing.Color.White;
            this.btnApply.ColorUp = System.Drawing.Color.Gray;
            this.btnApply.DisableOnPushed = true;
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnApply.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.btnApply.ForeColor = System.Drawing.Color.Black;
            this.btnApply.HeightRatio = 25;
            this.btnApply.Image = global::DccCenter.Properties.Resources.imgOK16;
            this.btnApply.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnApply.Location = new System.Drawing.Point(3, 556);
            this.btnApply.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnApply.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnApply.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnApply.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnApply.MouseDownHeightRatio = 50;
            this.btnApply.MouseDownTransparentLvlDown = 75;
            this.btnApply.MouseDownTransparentLvlMiddle = 75;
            this.btnApply.MouseDownTransparentLvlUp = 75;
            this.btnApply.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnApply.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnApply.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnApply.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnApply.MouseOverHeightRatio = 25;
            this.btnApply.MouseOverTransparentLvlDown = 75;
            this.btnApply.MouseOverTransparentLvlMiddle = 75;
            this.btnApply.MouseOverTransparentLvlUp = 75;
            this.btnApply.Name = "btnApply";
            this.btnApply.Pushed = false;
            this.btnApply.PushedColorDown = System.Drawing.Color.Gray;
            this.btnApply.PushedColorMiddle = System.Drawing.Color.White;
            this.btnApply.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnApply.PushedForeColor = System.Drawing.Color.Black;
            this.btnApply.PushedHeightRatio = 50;
            this.btnApply.PushedTransparentLvlDown = 75;
            this.btnApply.PushedTransparentLvlMiddle = 75;
            this.btnApply.PushedTransparentLvlUp = 75;
            this.btnApply.Size = new System.Drawing.Size(96, 27);
            this.btnApply.TabIndex = 1;
            this.btnApply.Text = "OK    ";
            this.btnApply.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnApply.TransparentLvlDown = 75;
            this.btnApply.TransparentLvlMiddle = 75;
            this.btnApply.TransparentLvlUp = 75;
            this.btnApply.UseVisualStyleBackColor = false;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // openFileDlg
            // 
            this.openFileDlg.FileName = "Sélection du fichier";
            this.openFileDlg.Filter = "Liste de décodeurs|*.txt";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(10, 78);
            this.label5.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(288, 14);
            this.label5.TabIndex = 9;
            this.label5.Text = "Dossier contenant vos fiches locomotives :";
            // 
            // txtBxDccFileFolder
            // 
            this.txtBxDccFileFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBxDccFileFolder.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtBxDccFileFolder.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
            this.txtBxDccFileFolder.Location = new System.Drawing.Point(39, 95);
            this.txtBxDccFileFolder.Name = "txtBxDccFileFolder";
            this.txtBxDccFileFolder.Size = new System.Drawing.Size(503, 20);
            this.txtBxDccFileFolder.TabIndex = 10;
            // 
            // btnBrowseDccFileFolder
            // 
            this.btnBrowseDccFileFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseDccFileFolder.BackColor = System.Drawing.Color.Gainsboro;
            this.btnBrowseDccFileFolder.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBrowseDccFileFolder.Location = new System.Drawing.Point(550, 95);
            this.btnBrowseDccFileFolder.Name = "btnBrowseDccFileFolder";
            this.btnBrowseDccFileFolder.Size = new System.Drawing.Size(33, 19);
            this.btnBrowseDccFileFolder.TabIndex = 11;
            this.btnBrowseDccFileFolder.Text = "...";
            this.btnBrowseDccFileFolder.UseVisualStyleBackColor = false;
            this.btnBrowseDccFileFolder.Click += new System.EventHandler(this.btnBrowseDccFileFolder_Click);
            // 
            // lblTitleSettings
            // 
            this.lblTitleSettings.BackColor = System.Drawing.Color.DimGray;
            this.lblTitleSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitleSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitleSettings.Font = new System.Drawing.Font("Verdana", 13F, System.Drawing.FontStyle.Bold);
            this.lblTitleSettings.ForeColor = System.Drawing.Color.White;
            this.lblTitleSettings.Location = new System.Drawing.Point(0, 0);
            this.lblTitleSettings.Margin = new System.Windows.Forms.Padding(6);
            this.lblTitleSettings.Name = "lblTitleSettings";
            this.lblTitleSettings.Size = new System.Drawing.Size(595, 28);
            this.lblTitleSettings.TabIndex = 12;
            this.lblTitleSettings.Text = "Paramétrage";
            this.lblTitleSettings.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // folderBrowserDlg
            // 
            this.folderBrowserDlg.ShowNewFolderButton = false;
            // 
            // btnBrowseDccImageFolder
            // 
            this.btnBrowseDccImageFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseDccImageFolder.BackColor = System.Drawing.Color.Gainsboro;
            this.btnBrowseDccImageFolder.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBrowseDccImageFolder.Location = new System.Drawing.Point(550, 138);
            this.btnBrowseDccImageFolder.Name = "btnBrowseDccImageFolder";
            this.btnBrowseDccImageFolder.Size = new System.Drawing.Size(33, 19);
            this.btnBrowseDccImageFolder.TabIndex = 18;
            this.btnBrowseDccImageFolder.Text = "...";
            this.btnBrowseDccImageFolder.UseVisualStyleBackColor = false;
            this.btnBrowseDccImageFolder.Click += new System.EventHandler(this.btnBrowseDccImageFolder_Click);
            // 
            // txtBxDccImageFolder
            // 
            this.txtBxDccImageFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBxDccImageFolder.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtBxDccImageFolder.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
            this.txtBxDccImageFolder.Location = new System.Drawing.Point(39, 138);
            this.txtBxDccImageFolder.Name = "txtBxDccImageFolder";
            this.txtBxDccImageFolder.Size = new System.Drawing.Size(503, 20);
            this.txtBxDccImageFolder.TabIndex = 17;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.label8.Location = new System.Drawing.Point(10, 122);
            this.label8.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(396, 14);
            this.label8.TabIndex = 16;
            this.label8.Text = "Dossier contenant les images pour vos fiches locomotives :";
            // 
            // chkBxDccSpeedCurveAllowDecreasing
            // 
            this.chkBxDccSpeedCurveAllowDecreasing.BackColor = System.Drawing.Color.Transparent;
            this.chkBxDccSpeedCurveAllowDecreasing.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkBxDccSpeedCurveAllowDecreasing.Location = new System.Drawing.Point(13, 210);
            this.chkBxDccSpeedCurveAllowDecreasing.Name = "chkBxDccSpeedCurveAllowDecreasing";
            this.chkBxDccSpeedCurveAllowDecreasing.Size = new System.Drawing.Size(354, 22);
            this.chkBxDccSpeedCurveAllowDecreasing.TabIndex = 19;
            this.chkBxDccSpeedCurveAllowDecreasing.Text = "Autoriser courbes de vitesses décroissantes";
            this.chkBxDccSpeedCurveAllowDecreasing.UseVisualStyleBackColor = false;
            // 
            // cbBxSprogSerialPort
            // 
            this.cbBxSprogSerialPort.DropDownHeight = 150;
            this.cbBxSprogSerialPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBxSprogSerialPort.Font = new System.Drawing.Font("Verdana", 10F);
            this.cbBxSprogSerialPort.FormattingEnabled = true;
            this.cbBxSprogSerialPort.IntegralHeight = false;
            this.cbBxSprogSerialPort.Location = new System.Drawing.Point(137, 62);
            this.cbBxSprogSerialPort.Name = "cbBxSprogSerialPort";
            this.cbBxSprogSerialPort.Size = new System.Drawing.Size(114, 24);
            this.cbBxSprogSerialPort.TabIndex = 26;
            // 
            // lblSelectSprogSerialPort
            // 
            this.lblSelectSprogSerialPort.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectSprogSerialPort.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblSelectSprogSerialPort.Location = new System.Drawing.Point(8, 67);
            this.lblSelectSprogSerialPort.Name = "lblSelectSprogSerialPort";
            this.lblSelectSprogSerialPort.Size = new System.Drawing.Size(142, 19);
            this.lblSelectSprogSerialPort.TabIndex = 25;
            this.lblSelectSprogSerialPort.Text = "Port COM utilisé :";
            // 
            // panSettings
            // 
            this.panSettings.BackColor = System.Drawing.Color.Gainsboro;
            this.panSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPan.SetColumnSpan(this.panSettings, 3);
            this.panSettings.Controls.Add(this.chkBxDisplaySeepdPercent);
            this.panSettings.Controls.Add(this.picBxInfoDccSpeedCurveWarning);
            this.panSettings.Controls.Add(this.picBxInfoDefaultAddressForSPROG);
            this.panSettings.Controls.Add(this.numBxDefaultAddressForSPROG);
            this.panSettings.Controls.Add(this.chkBxApplyDefaultAddressForSPROG);
            this.panSettings.Controls.Add(this.chkBxExportFileWithSubfolder);
            this.panSettings.Controls.Add(this.label3);
            this.panSettings.Controls.Add(this.chkBxUpdateCVListOnWriteInDccPanelDecoderExplorer);
            this.panSettings.Controls.Add(this.chkBxIgnoreResetCV);
            this.panSettings.Controls.Add(this.btnBrowseOutputReadingColors);
            this.panSettings.Controls.Add(this.lblBrowseOutputReadingColors);
            this.panSettings.Controls.Add(this.lblTitleSettings);
            this.panSettings.Controls.Add(this.chkBxOpenEditPanelOnLoadLocoFile);
            this.panSettings.Controls.Add(this.lblDefaultDecoder);
            this.panSettings.Controls.Add(this.btnBrowseDefaultDecoder);
            this.panSettings.Controls.Add(this.label1);
            this.panSettings.Controls.Add(this.label2);
            this.panSettings.Controls.Add(this.numBxDefaultValueCV29);
            this.panSettings.Controls.Add(this.chkBxDccSpeedCurveAllowDecreasing);
            this.panSettings.Location = new System.Drawing.Point(3, 222);
            this.panSettings.Name = "panSettings";
            this.tableLayoutPan.SetRowSpan(this.panSettings, 2);
            this.panSettings.Size = new System.Drawing.Size(597, 315);
            this.panSettings.TabIndex = 27;
            // 
            // chkBxDisplaySeepdPercent
            // 
            this.chkBxDisplaySeepdPercent.BackColor = System.Drawing.Color.Transparent;
            this.chkBxDisplaySeepdPercent.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkBxDisplaySeepdPercent.Location = new System.Drawing.Point(13, 150);
            this.chkBxDisplaySeepdPercent.Name = "chkBxDisplaySeepdPercent";
            this.chkBxDisplaySeepdPercent.Size = new System.Drawing.Size(569, 20);
            this.chkBxDisplaySeepdPercent.TabIndex = 46;
            this.chkBxDisplaySeepdPercent.Text = "Dans l\'écran \"Banc de test\" : Afficher la vitesse demandée en pourcentage (%)";
            this.chkBxDisplaySeepdPercent.UseVisualStyleBackColor = false;
            // 
            // picBxInfoDccSpeedCurveWarning
            // 
            this.picBxInfoDccSpeedCurveWarning.Image = global::DccCenter.Properties.Resources.imgAbout22;
            this.picBxInfoDccSpeedCurveWarning.Location = new System.Drawing.Point(330, 211);
            this.picBxInfoDccSpeedCurveWarning.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
            this.picBxInfoDccSpeedCurveWarning.Name = "picBxInfoDccSpeedCurveWarning";
            this.picBxInfoDccSpeedCurveWarning.Size = new System.Drawing.Size(24, 24);
            this.picBxInfoDccSpeedCurveWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBxInfoDccSpeedCurveWarning.TabIndex = 45;
            this.picBxInfoDccSpeedCurveWarning.TabStop = false;
            // 
            // picBxInfoDefaultAddressForSPROG
            // 
            this.picBxInfoDefaultAddressForSPROG.Image = global::DccCenter.Properties.Resources.imgAbout22;
            this.picBxInfoDefaultAddressForSPROG.Location = new System.Drawing.Point(501, 126);
            this.picBxInfoDefaultAddressForSPROG.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
            this.picBxInfoDefaultAddressForSPROG.Name = "picBxInfoDefaultAddressForSPROG";
            this.picBxInfoDefaultAddressForSPROG.Size = new System.Drawing.Size(24, 24);
            this.picBxInfoDefaultAddressForSPROG.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBxInfoDefaultAddressForSPROG.TabIndex = 44;
            this.picBxInfoDefaultAddressForSPROG.TabStop = false;
            // 
            // numBxDefaultAddressForSPROG
            // 
            this.numBxDefaultAddressForSPROG.Font = new System.Drawing.Font("Verdana", 9F);
            this.numBxDefaultAddressForSPROG.Location = new System.Drawing.Point(414, 128);
            this.numBxDefaultAddressForSPROG.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numBxDefaultAddressForSPROG.Name = "numBxDefaultAddressForSPROG";
            this.numBxDefaultAddressForSPROG.Size = new System.Drawing.Size(72, 22);
            this.numBxDefaultAddressForSPROG.TabIndex = 43;
            this.numBxDefaultAddressForSPROG.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkBxApplyDefaultAddressForSPROG
            // 
            this.chkBxApplyDefaultAddressForSPROG.BackColor = System.Drawing.Color.Transparent;
            this.chkBxApplyDefaultAddressForSPROG.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkBxApplyDefaultAddressForSPROG.Location = new System.Drawing.Point(13, 130);
            this.chkBxApplyDefaultAddressForSPROG.Name = "chkBxApplyDefaultAddressForSPROG";
            this.chkBxApplyDefaultAddressForSPROG.Size = new System.Drawing.Size(394, 20);
            this.chkBxApplyDefaultAddressForSPROG.TabIndex = 41;
            this.chkBxApplyDefaultAddressForSPROG.Text = "Forcer une adresse par défaut à l\'initialisation du SPROG :";
            this.chkBxApplyDefaultAddressForSPROG.UseVisualStyleBackColor = false;
            this.chkBxApplyDefaultAddressForSPROG.CheckedChanged += new System.EventHandler(this.chkBxApplyDefaultAddressForSPROG_CheckedChanged);
            // 
            // chkBxExportFileWithSubfolder
            // 
            this.chkBxExportFileWithSubfolder.BackColor = System.Drawing.Color.Transparent;
            this.chkBxExportFileWithSubfolder.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkBxExportFileWithSubfolder.Location = new System.Drawing.Point(13, 190);
            this.chkBxExportFileWithSubfolder.Name = "chkBxExportFileWithSubfolder";
            this.chkBxExportFileWithSubfolder.Size = new System.Drawing.Size(569, 20);
            this.chkBxExportFileWithSubfolder.TabIndex = 40;
            this.chkBxExportFileWithSubfolder.Text = "Exporter les fiches locomotives dans un sous dossier au nom du propriétaire";
            this.chkBxExportFileWithSubfolder.UseVisualStyleBackColor = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(12, 233);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(230, 14);
            this.label3.TabIndex = 39;
            this.label3.Text = "Ecran \"Liste complètes des CVs\" :";
            // 
            // chkBxUpdateCVListOnWriteInDccPanelDecoderExplorer
            // 
            this.chkBxUpdateCVListOnWriteInDccPanelDecoderExplorer.BackColor = System.Drawing.Color.Transparent;
            this.chkBxUpdateCVListOnWriteInDccPanelDecoderExplorer.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkBxUpdateCVListOnWriteInDccPanelDecoderExplorer.Location = new System.Drawing.Point(31, 251);
            this.chkBxUpdateCVListOnWriteInDccPanelDecoderExplorer.Margin = new System.Windows.Forms.Padding(0);
            this.chkBxUpdateCVListOnWriteInDccPanelDecoderExplorer.Name = "chkBxUpdateCVListOnWriteInDccPanelDecoderExplorer";
            this.chkBxUpdateCVListOnWriteInDccPanelDecoderExplorer.Size = new System.Drawing.Size(559, 23);
            this.chkBxUpdateCVListOnWriteInDccPanelDecoderExplorer.TabIndex = 38;
            this.chkBxUpdateCVListOnWriteInDccPanelDecoderExplorer.Text = "Mettre à jour la liste des CVs lors de l\'écriture d\'un CV dans le décodeur.";
            this.chkBxUpdateCVListOnWriteInDccPanelDecoderExplorer.UseVisualStyleBackColor = false;
            // 
            // chkBxIgnoreResetCV
            // 
            this.chkBxIgnoreResetCV.BackColor = System.Drawing.Color.Transparent;
            this.chkBxIgnoreResetCV.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkBxIgnoreResetCV.Location = new System.Drawing.Point(31, 270);
            this.chkBxIgnoreResetCV.Name = "chkBxIgnoreResetCV";
            this.chkBxIgnoreResetCV.Size = new System.Drawing.Size(552, 30);
            this.chkBxIgnoreResetCV.TabIndex = 37;
            this.chkBxIgnoreResetCV.Text = "Lors de la lecture de tous les CVs, ignorer les CVs de reset décodeur (ex : CV8)";
            this.chkBxIgnoreResetCV.UseVisualStyleBackColor = false;
            // 
            // btnBrowseOutputReadingColors
            // 
            this.btnBrowseOutputReadingColors.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseOutputReadingColors.BackColor = System.Drawing.Color.Gainsboro;
            this.btnBrowseOutputReadingColors.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBrowseOutputReadingColors.Location = new System.Drawing.Point(549, 81);
            this.btnBrowseOutputReadingColors.Name = "btnBrowseOutputReadingColors";
            this.btnBrowseOutputReadingColors.Size = new System.Drawing.Size(33, 21);
            this.btnBrowseOutputReadingColors.TabIndex = 36;
            this.btnBrowseOutputReadingColors.Text = "...";
            this.btnBrowseOutputReadingColors.UseVisualStyleBackColor = false;
            this.btnBrowseOutputReadingColors.Click += new System.EventHandler(this.btnBrowseOutputReadingColors_Click);
            // 
            // lblBrowseOutputReadingColors
            // 
            this.lblBrowseOutputReadingColors.BackColor = System.Drawing.Color.Transparent;
            this.lblBrowseOutputReadingColors.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblBrowseOutputReadingColors.Location = new System.Drawing.Point(13, 84);
            this.lblBrowseOutputReadingColors.Name = "lblBrowseOutputReadingColors";
            this.lblBrowseOutputReadingColors.Size = new System.Drawing.Size(530, 14);
            this.lblBrowseOutputReadingColors.TabIndex = 35;
            this.lblBrowseOutputReadingColors.Text = "Jeu de couleurs utilisé pour l\'affichage de la consommation de courant :";
            // 
            // chkBxOpenEditPanelOnLoadLocoFile
            // 
            this.chkBxOpenEditPanelOnLoadLocoFile.BackColor = System.Drawing.Color.Transparent;
            this.chkBxOpenEditPanelOnLoadLocoFile.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkBxOpenEditPanelOnLoadLocoFile.Location = new System.Drawing.Point(13, 170);
            this.chkBxOpenEditPanelOnLoadLocoFile.Name = "chkBxOpenEditPanelOnLoadLocoFile";
            this.chkBxOpenEditPanelOnLoadLocoFile.Size = new System.Drawing.Size(569, 20);
            this.chkBxOpenEditPanelOnLoadLocoFile.TabIndex = 24;
            this.chkBxOpenEditPanelOnLoadLocoFile.Text = "Au chargement d\'une nouvelle fiche locomotive, ouvrir l\'écran d\'édition";
            this.chkBxOpenEditPanelOnLoadLocoFile.UseVisualStyleBackColor = false;
            // 
            // lblDefaultDecoder
            // 
            this.lblDefaultDecoder.AutoEllipsis = true;
            this.lblDefaultDecoder.BackColor = System.Drawing.Color.White;
            this.lblDefaultDecoder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDefaultDecoder.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblDefaultDecoder.Location = new System.Drawing.Point(16, 53);
            this.lblDefaultDecoder.Margin = new System.Windows.Forms.Padding(11, 10, 11, 10);
            this.lblDefaultDecoder.Name = "lblDefaultDecoder";
            this.lblDefaultDecoder.Size = new System.Drawing.Size(527, 21);
            this.lblDefaultDecoder.TabIndex = 23;
            this.lblDefaultDecoder.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnBrowseDefaultDecoder
            // 
            this.btnBrowseDefaultDecoder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseDefaultDecoder.BackColor = System.Drawing.Color.Gainsboro;
            this.btnBrowseDefaultDecoder.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBrowseDefaultDecoder.Location = new System.Drawing.Point(549, 53);
            this.btnBrowseDefaultDecoder.Name = "btnBrowseDefaultDecoder";
            this.btnBrowseDefaultDecoder.Size = new System.Drawing.Size(33, 21);
            this.btnBrowseDefaultDecoder.TabIndex = 22;
            this.btnBrowseDefaultDecoder.Text = "...";
            this.btnBrowseDefaultDecoder.UseVisualStyleBackColor = false;
            this.btnBrowseDefaultDecoder.Click += new System.EventHandler(this.btnBrowseDefaultDecoder_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Verdana", 9F);
            this.label1.Location = new System.Drawing.Point(13, 35);
            this.label1.Margin = new System.Windows.Forms.Padding(11, 10, 11, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(216, 14);
            this.label1.TabIndex = 21;
            this.label1.Text = "Décodeur chargé au démarrage :";
            // 
            // cbBxLocoFileExportFormat
            // 
            this.cbBxLocoFileExportFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBxLocoFileExportFormat.Font = new System.Drawing.Font("Verdana", 10F);
            this.cbBxLocoFileExportFormat.FormattingEnabled = true;
            this.cbBxLocoFileExportFormat.Location = new System.Drawing.Point(137, 40);
            this.cbBxLocoFileExportFormat.Name = "cbBxLocoFileExportFormat";
            this.cbBxLocoFileExportFormat.Size = new System.Drawing.Size(114, 24);
            this.cbBxLocoFileExportFormat.TabIndex = 38;
            this.cbBxLocoFileExportFormat.SelectedIndexChanged += new System.EventHandler(this.cbBxLocoFileExportFormat_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Verdana", 9F);
            this.label10.Location = new System.Drawing.Point(11, 42);
            this.label10.Margin = new System.Windows.Forms.Padding(11, 10, 11, 10);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(121, 14);
            this.label10.TabIndex = 37;
            this.label10.Text = "Format du fichier :";
            // 
            // panSprogSettings
            // 
            this.panSprogSettings.BackColor = System.Drawing.Color.Gainsboro;
            this.panSprogSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panSprogSettings.Controls.Add(this.btnTestSprog);
            this.panSprogSettings.Controls.Add(this.listViewSprogTest);
            this.panSprogSettings.Controls.Add(this.ledTestSprog);
            this.panSprogSettings.Controls.Add(this.chkBxUseSprog);
            this.panSprogSettings.Controls.Add(this.cbBxSprogSerialPort);
            this.panSprogSettings.Controls.Add(this.lblSelectSprogSerialPort);
            this.panSprogSettings.Controls.Add(this.label4);
            this.panSprogSettings.Location = new System.Drawing.Point(606, 3);
            this.panSprogSettings.Name = "panSprogSettings";
            this.panSprogSettings.Size = new System.Drawing.Size(264, 212);
            this.panSprogSettings.TabIndex = 28;
            // 
            // btnTestSprog
            // 
            this.btnTestSprog.BackColor = System.Drawing.Color.White;
            this.btnTestSprog.ColorDown = System.Drawing.Color.Black;
            this.btnTestSprog.ColorMiddle = System.Drawing.Color.White;
            this.btnTestSprog.ColorUp = System.Drawing.Color.Gray;
            this.btnTestSprog.DisableOnPushed = true;
            this.btnTestSprog.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnTestSprog.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.btnTestSprog.ForeColor = System.Drawing.Color.Black;
            this.btnTestSprog.HeightRatio = 25;
            this.btnTestSprog.Image = global::DccCenter.Properties.Resources.imgUsb20;
            this.btnTestSprog.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTestSprog.Location = new System.Drawing.Point(11, 94);
            this.btnTestSprog.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnTestSprog.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnTestSprog.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnTestSprog.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnTestSprog.MouseDownHeightRatio = 50;
            this.btnTestSprog.MouseDownTransparentLvlDown = 75;
            this.btnTestSprog.MouseDownTransparentLvlMiddle = 75;
            this.btnTestSprog.MouseDownTransparentLvlUp = 75;
            this.btnTestSprog.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnTestSprog.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnTestSprog.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnTestSprog.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnTestSprog.MouseOverHeightRatio = 25;
            this.btnTestSprog.MouseOverTransparentLvlDown = 75;
            this.btnTestSprog.MouseOverTransparentLvlMiddle = 75;
            this.btnTestSprog.MouseOverTransparentLvlUp = 75;
            this.btnTestSprog.Name = "btnTestSprog";
            this.btnTestSprog.Pushed = false;
            this.btnTestSprog.PushedColorDown = System.Drawing.Color.Gray;
            this.btnTestSprog.PushedColorMiddle = System.Drawing.Color.White;
            this.btnTestSprog.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnTestSprog.PushedForeColor = System.Drawing.Color.Black;
            this.btnTestSprog.PushedHeightRatio = 50;
            this.btnTestSprog.PushedTransparentLvlDown = 75;
            this.btnTestSprog.PushedTransparentLvlMiddle = 75;
            this.btnTestSprog.PushedTransparentLvlUp = 75;
            this.btnTestSprog.Size = new System.Drawing.Size(202, 27);
            this.btnTestSprog.TabIndex = 34;
            this.btnTestSprog.Text = "Tester la connexion";
            this.btnTestSprog.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTestSprog.TransparentLvlDown = 75;
            this.btnTestSprog.TransparentLvlMiddle = 75;
            this.btnTestSprog.TransparentLvlUp = 75;
            this.btnTestSprog.UseVisualStyleBackColor = false;
            this.btnTestSprog.Click += new System.EventHandler(this.btnTestSprog_Click);
            // 
            // listViewSprogTest
            // 
            this.listViewSprogTest.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewSprogTest.Location = new System.Drawing.Point(11, 129);
            this.listViewSprogTest.MultiSelect = false;
            this.listViewSprogTest.Name = "listViewSprogTest";
            this.listViewSprogTest.Size = new System.Drawing.Size(240, 72);
            this.listViewSprogTest.TabIndex = 32;
            this.listViewSprogTest.UseCompatibleStateImageBehavior = false;
            this.listViewSprogTest.View = System.Windows.Forms.View.Details;
            // 
            // ledTestSprog
            // 
            this.ledTestSprog.BackColor = System.Drawing.Color.Transparent;
            this.ledTestSprog.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ledTestSprog.BackgroundImage")));
            this.ledTestSprog.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ledTestSprog.LedColor = ElviMex.MyControls.Led.LedColors.Blue;
            this.ledTestSprog.LedSize = ElviMex.MyControls.Led.LightLedSize.Size30;
            this.ledTestSprog.Location = new System.Drawing.Point(218, 94);
            this.ledTestSprog.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.ledTestSprog.Name = "ledTestSprog";
            this.ledTestSprog.Size = new System.Drawing.Size(34, 29);
            this.ledTestSprog.TabIndex = 30;
            // 
            // chkBxUseSprog
            // 
            this.chkBxUseSprog.BackColor = System.Drawing.Color.Transparent;
            this.chkBxUseSprog.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkBxUseSprog.Location = new System.Drawing.Point(11, 33);
            this.chkBxUseSprog.Margin = new System.Windows.Forms.Padding(11, 10, 11, 10);
            this.chkBxUseSprog.Name = "chkBxUseSprog";
            this.chkBxUseSprog.Size = new System.Drawing.Size(250, 25);
            this.chkBxUseSprog.TabIndex = 27;
            this.chkBxUseSprog.Text = "Utiliser une interface SPROG";
            this.chkBxUseSprog.UseVisualStyleBackColor = false;
            this.chkBxUseSprog.CheckedChanged += new System.EventHandler(this.chkBxUseSprog_CheckedChanged);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.DimGray;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Font = new System.Drawing.Font("Verdana", 13F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Margin = new System.Windows.Forms.Padding(6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(262, 28);
            this.label4.TabIndex = 30;
            this.label4.Text = "Interface SPROG";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbBxRelayBordSerialPort
            // 
            this.cbBxRelayBordSerialPort.DropDownHeight = 150;
            this.cbBxRelayBordSerialPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBxRelayBordSerialPort.Font = new System.Drawing.Font("Verdana", 10F);
            this.cbBxRelayBordSerialPort.FormattingEnabled = true;
            this.cbBxRelayBordSerialPort.IntegralHeight = false;
            this.cbBxRelayBordSerialPort.Location = new System.Drawing.Point(137, 62);
            this.cbBxRelayBordSerialPort.Name = "cbBxRelayBordSerialPort";
            this.cbBxRelayBordSerialPort.Size = new System.Drawing.Size(114, 24);
            this.cbBxRelayBordSerialPort.TabIndex = 44;
            // 
            // lblRelayBoardSerialPort
            // 
            this.lblRelayBoardSerialPort.BackColor = System.Drawing.Color.Transparent;
            this.lblRelayBoardSerialPort.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblRelayBoardSerialPort.Location = new System.Drawing.Point(11, 66);
            this.lblRelayBoardSerialPort.Name = "lblRelayBoardSerialPort";
            this.lblRelayBoardSerialPort.Size = new System.Drawing.Size(117, 19);
            this.lblRelayBoardSerialPort.TabIndex = 43;
            this.lblRelayBoardSerialPort.Text = "Port COM utilisé :";
            // 
            // numBxRelayIndex
            // 
            this.numBxRelayIndex.Font = new System.Drawing.Font("Verdana", 9F);
            this.numBxRelayIndex.Location = new System.Drawing.Point(137, 91);
            this.numBxRelayIndex.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numBxRelayIndex.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numBxRelayIndex.Name = "numBxRelayIndex";
            this.numBxRelayIndex.Size = new System.Drawing.Size(115, 22);
            this.numBxRelayIndex.TabIndex = 42;
            this.numBxRelayIndex.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numBxRelayIndex.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblRelayIndex
            // 
            this.lblRelayIndex.AutoSize = true;
            this.lblRelayIndex.BackColor = System.Drawing.Color.Transparent;
            this.lblRelayIndex.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblRelayIndex.Location = new System.Drawing.Point(11, 94);
            this.lblRelayIndex.Margin = new System.Windows.Forms.Padding(11, 10, 11, 10);
            this.lblRelayIndex.Name = "lblRelayIndex";
            this.lblRelayIndex.Size = new System.Drawing.Size(123, 14);
            this.lblRelayIndex.TabIndex = 41;
            this.lblRelayIndex.Text = "Numéro du relais :";
            // 
            // cbBxRelayBoardType
            // 
            this.cbBxRelayBoardType.DropDownHeight = 150;
            this.cbBxRelayBoardType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBxRelayBoardType.Font = new System.Drawing.Font("Verdana", 10F);
            this.cbBxRelayBoardType.FormattingEnabled = true;
            this.cbBxRelayBoardType.IntegralHeight = false;
            this.cbBxRelayBoardType.Location = new System.Drawing.Point(137, 34);
            this.cbBxRelayBoardType.Name = "cbBxRelayBoardType";
            this.cbBxRelayBoardType.Size = new System.Drawing.Size(114, 24);
            this.cbBxRelayBoardType.TabIndex = 37;
            // 
            // lblRelayBoardType
            // 
            this.lblRelayBoardType.BackColor = System.Drawing.Color.Transparent;
            this.lblRelayBoardType.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblRelayBoardType.Location = new System.Drawing.Point(11, 38);
            this.lblRelayBoardType.Name = "lblRelayBoardType";
            this.lblRelayBoardType.Size = new System.Drawing.Size(117, 19);
            this.lblRelayBoardType.TabIndex = 36;
            this.lblRelayBoardType.Text = "Type de carte :";
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.DimGray;
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label11.Dock = System.Windows.Forms.DockStyle.Top;
            this.label11.Font = new System.Drawing.Font("Verdana", 13F, System.Drawing.FontStyle.Bold);
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(0, 0);
            this.label11.Margin = new System.Windows.Forms.Padding(6, 6, 3, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(595, 28);
            this.label11.TabIndex = 29;
            this.label11.Text = "Chemins d\'accès";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panDirectories
            // 
            this.panDirectories.BackColor = System.Drawing.Color.Gainsboro;
            this.panDirectories.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPan.SetColumnSpan(this.panDirectories, 3);
            this.panDirectories.Controls.Add(this.picBoxExport);
            this.panDirectories.Controls.Add(this.picBxImage);
            this.panDirectories.Controls.Add(this.picBxLocoFile);
            this.panDirectories.Controls.Add(this.picBxDecoders);
            this.panDirectories.Controls.Add(this.label9);
            this.panDirectories.Controls.Add(this.txtBxLocoFileExportFolder);
            this.panDirectories.Controls.Add(this.btnBrowseLocoFileExportFolder);
            this.panDirectories.Controls.Add(this.label11);
            this.panDirectories.Controls.Add(this.label7);
            this.panDirectories.Controls.Add(this.txtBxDccDecoderJmriFolder);
            this.panDirectories.Controls.Add(this.btnBrowseDccDecoderJmriFolder);
            this.panDirectories.Controls.Add(this.label5);
            this.panDirectories.Controls.Add(this.txtBxDccFileFolder);
            this.panDirectories.Controls.Add(this.btnBrowseDccFileFolder);
            this.panDirectories.Controls.Add(this.label8);
            this.panDirectories.Controls.Add(this.txtBxDccImageFolder);
            this.panDirectories.Controls.Add(this.btnBrowseDccImageFolder);
            this.panDirectories.Location = new System.Drawing.Point(3, 3);
            this.panDirectories.Name = "panDirectories";
            this.panDirectories.Size = new System.Drawing.Size(597, 213);
            this.panDirectories.TabIndex = 33;
            // 
            // picBoxExport
            // 
            this.picBoxExport.Image = global::DccCenter.Properties.Resources.imgPrint16;
            this.picBoxExport.Location = new System.Drawing.Point(14, 182);
            this.picBoxExport.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
            this.picBoxExport.Name = "picBoxExport";
            this.picBoxExport.Size = new System.Drawing.Size(24, 18);
            this.picBoxExport.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBoxExport.TabIndex = 41;
            this.picBoxExport.TabStop = false;
            // 
            // picBxImage
            // 
            this.picBxImage.Image = global::DccCenter.Properties.Resources.imgPhoto;
            this.picBxImage.Location = new System.Drawing.Point(14, 139);
            this.picBxImage.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
            this.picBxImage.Name = "picBxImage";
            this.picBxImage.Size = new System.Drawing.Size(24, 18);
            this.picBxImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBxImage.TabIndex = 40;
            this.picBxImage.TabStop = false;
            // 
            // picBxLocoFile
            // 
            this.picBxLocoFile.Image = global::DccCenter.Properties.Resources.imgDccFileListViewLargeIcon16;
            this.picBxLocoFile.Location = new System.Drawing.Point(14, 94);
            this.picBxLocoFile.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
            this.picBxLocoFile.Name = "picBxLocoFile";
            this.picBxLocoFile.Size = new System.Drawing.Size(24, 18);
            this.picBxLocoFile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBxLocoFile.TabIndex = 39;
            this.picBxLocoFile.TabStop = false;
            // 
            // picBxDecoders
            // 
            this.picBxDecoders.Image = global::DccCenter.Properties.Resources.imgChipWire16;
            this.picBxDecoders.Location = new System.Drawing.Point(14, 52);
            this.picBxDecoders.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
            this.picBxDecoders.Name = "picBxDecoders";
            this.picBxDecoders.Size = new System.Drawing.Size(24, 18);
            this.picBxDecoders.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBxDecoders.TabIndex = 38;
            this.picBxDecoders.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.label9.Location = new System.Drawing.Point(11, 165);
            this.label9.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(472, 14);
            this.label9.TabIndex = 22;
            this.label9.Text = "Dossier où sont exportées les fiches locomotives et la liste des fiches :";
            // 
            // txtBxLocoFileExportFolder
            // 
            this.txtBxLocoFileExportFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBxLocoFileExportFolder.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtBxLocoFileExportFolder.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
            this.txtBxLocoFileExportFolder.Location = new System.Drawing.Point(39, 182);
            this.txtBxLocoFileExportFolder.Name = "txtBxLocoFileExportFolder";
            this.txtBxLocoFileExportFolder.Size = new System.Drawing.Size(503, 20);
            this.txtBxLocoFileExportFolder.TabIndex = 23;
            // 
            // btnBrowseLocoFileExportFolder
            // 
            this.btnBrowseLocoFileExportFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseLocoFileExportFolder.BackColor = System.Drawing.Color.Gainsboro;
            this.btnBrowseLocoFileExportFolder.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBrowseLocoFileExportFolder.Location = new System.Drawing.Point(550, 182);
            this.btnBrowseLocoFileExportFolder.Name = "btnBrowseLocoFileExportFolder";
            this.btnBrowseLocoFileExportFolder.Size = new System.Drawing.Size(33, 19);
            this.btnBrowseLocoFileExportFolder.TabIndex = 24;
            this.btnBrowseLocoFileExportFolder.Text = "...";
            this.btnBrowseLocoFileExportFolder.UseVisualStyleBackColor = false;
            this.btnBrowseLocoFileExportFolder.Click += new System.EventHandler(this.btnBrowseLocoFileExportFolder_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(11, 35);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(449, 14);
            this.label7.TabIndex = 19;
            this.label7.Text = "Dossier contenant les fichiers de définitions des décodeurs (.xml) :";
            // 
            // txtBxDccDecoderJmriFolder
            // 
            this.txtBxDccDecoderJmriFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBxDccDecoderJmriFolder.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtBxDccDecoderJmriFolder.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
            this.txtBxDccDecoderJmriFolder.Location = new System.Drawing.Point(39, 52);
            this.txtBxDccDecoderJmriFolder.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.txtBxDccDecoderJmriFolder.Name = "txtBxDccDecoderJmriFolder";
            this.txtBxDccDecoderJmriFolder.Size = new System.Drawing.Size(503, 20);
            this.txtBxDccDecoderJmriFolder.TabIndex = 20;
            // 
            // btnBrowseDccDecoderJmriFolder
            // 
            this.btnBrowseDccDecoderJmriFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseDccDecoderJmriFolder.BackColor = System.Drawing.Color.Gainsboro;
            this.btnBrowseDccDecoderJmriFolder.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBrowseDccDecoderJmriFolder.Location = new System.Drawing.Point(550, 50);
            this.btnBrowseDccDecoderJmriFolder.Name = "btnBrowseDccDecoderJmriFolder";
            this.btnBrowseDccDecoderJmriFolder.Size = new System.Drawing.Size(33, 19);
            this.btnBrowseDccDecoderJmriFolder.TabIndex = 21;
            this.btnBrowseDccDecoderJmriFolder.Text = "...";
            this.btnBrowseDccDecoderJmriFolder.UseVisualStyleBackColor = false;
            this.btnBrowseDccDecoderJmriFolder.Click += new System.EventHandler(this.btnBrowseDccDecoderJmriFolder_Click);
            // 
            // lblTitleExport
            // 
            this.lblTitleExport.BackColor = System.Drawing.Color.DimGray;
            this.lblTitleExport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitleExport.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitleExport.Font = new System.Drawing.Font("Verdana", 13F, System.Drawing.FontStyle.Bold);
            this.lblTitleExport.ForeColor = System.Drawing.Color.White;
            this.lblTitleExport.Location = new System.Drawing.Point(0, 0);
            this.lblTitleExport.Margin = new System.Windows.Forms.Padding(6);
            this.lblTitleExport.Name = "lblTitleExport";
            this.lblTitleExport.Size = new System.Drawing.Size(262, 28);
            this.lblTitleExport.TabIndex = 34;
            this.lblTitleExport.Text = "Export Fiches Loco.";
            this.lblTitleExport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panExport
            // 
            this.panExport.BackColor = System.Drawing.Color.Gainsboro;
            this.panExport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panExport.Controls.Add(this.numBxPdfNumColumn);
            this.panExport.Controls.Add(this.lblPdfNumColumn);
            this.panExport.Controls.Add(this.cbBxLocoFileExportFormat);
            this.panExport.Controls.Add(this.lblTitleExport);
            this.panExport.Controls.Add(this.label10);
            this.panExport.Location = new System.Drawing.Point(606, 222);
            this.panExport.Name = "panExport";
            this.panExport.Size = new System.Drawing.Size(264, 100);
            this.panExport.TabIndex = 35;
            // 
            // numBxPdfNumColumn
            // 
            this.numBxPdfNumColumn.Font = new System.Drawing.Font("Verdana", 9F);
            this.numBxPdfNumColumn.Location = new System.Drawing.Point(137, 69);
            this.numBxPdfNumColumn.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numBxPdfNumColumn.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numBxPdfNumColumn.Name = "numBxPdfNumColumn";
            this.numBxPdfNumColumn.Size = new System.Drawing.Size(113, 22);
            this.numBxPdfNumColumn.TabIndex = 40;
            this.numBxPdfNumColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numBxPdfNumColumn.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblPdfNumColumn
            // 
            this.lblPdfNumColumn.AutoSize = true;
            this.lblPdfNumColumn.BackColor = System.Drawing.Color.Transparent;
            this.lblPdfNumColumn.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblPdfNumColumn.Location = new System.Drawing.Point(11, 70);
            this.lblPdfNumColumn.Margin = new System.Windows.Forms.Padding(11, 10, 11, 10);
            this.lblPdfNumColumn.Name = "lblPdfNumColumn";
            this.lblPdfNumColumn.Size = new System.Drawing.Size(125, 14);
            this.lblPdfNumColumn.TabIndex = 39;
            this.lblPdfNumColumn.Text = "Nombre colonnes :";
            // 
            // btnAdvanced
            // 
            this.btnAdvanced.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdvanced.BackColor = System.Drawing.Color.White;
            this.btnAdvanced.ColorDown = System.Drawing.Color.Black;
            this.btnAdvanced.ColorMiddle = System.Drawing.Color.White;
            this.btnAdvanced.ColorUp = System.Drawing.Color.Gray;
            this.btnAdvanced.DisableOnPushed = true;
            this.btnAdvanced.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAdvanced.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.btnAdvanced.ForeColor = System.Drawing.Color.Black;
            this.btnAdvanced.HeightRatio = 25;
            this.btnAdvanced.Image = global::DccCenter.Properties.Resources.imgDccFileListViewDetails16;
            this.btnAdvanced.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdvanced.Location = new System.Drawing.Point(608, 556);
            this.btnAdvanced.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnAdvanced.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnAdvanced.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnAdvanced.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnAdvanced.MouseDownHeightRatio = 50;
            this.btnAdvanced.MouseDownTransparentLvlDown = 75;
            this.btnAdvanced.MouseDownTransparentLvlMiddle = 75;
            this.btnAdvanced.MouseDownTransparentLvlUp = 75;
            this.btnAdvanced.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnAdvanced.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnAdvanced.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnAdvanced.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnAdvanced.MouseOverHeightRatio = 25;
            this.btnAdvanced.MouseOverTransparentLvlDown = 75;
            this.btnAdvanced.MouseOverTransparentLvlMiddle = 75;
            this.btnAdvanced.MouseOverTransparentLvlUp = 75;
            this.btnAdvanced.Name = "btnAdvanced";
            this.btnAdvanced.Pushed = false;
            this.btnAdvanced.PushedColorDown = System.Drawing.Color.Gray;
            this.btnAdvanced.PushedColorMiddle = System.Drawing.Color.White;
            this.btnAdvanced.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnAdvanced.PushedForeColor = System.Drawing.Color.Black;
            this.btnAdvanced.PushedHeightRatio = 50;
            this.btnAdvanced.PushedTransparentLvlDown = 75;
            this.btnAdvanced.PushedTransparentLvlMiddle = 75;
            this.btnAdvanced.PushedTransparentLvlUp = 75;
            this.btnAdvanced.Size = new System.Drawing.Size(264, 27);
            this.btnAdvanced.TabIndex = 38;
            this.btnAdvanced.Text = "-";
            this.btnAdvanced.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdvanced.TransparentLvlDown = 75;
            this.btnAdvanced.TransparentLvlMiddle = 75;
            this.btnAdvanced.TransparentLvlUp = 75;
            this.btnAdvanced.UseVisualStyleBackColor = false;
            this.btnAdvanced.Click += new System.EventHandler(this.btnAdvanced_Click);
            // 
            // panSprogRelayBoard
            // 
            this.panSprogRelayBoard.BackColor = System.Drawing.Color.Gainsboro;
            this.panSprogRelayBoard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panSprogRelayBoard.Controls.Add(this.lblTitleSprogRelayBoard);
            this.panSprogRelayBoard.Controls.Add(this.cbBxRelayBordSerialPort);
            this.panSprogRelayBoard.Controls.Add(this.lblRelayBoardSerialPort);
            this.panSprogRelayBoard.Controls.Add(this.lblRelayBoardType);
            this.panSprogRelayBoard.Controls.Add(this.numBxRelayIndex);
            this.panSprogRelayBoard.Controls.Add(this.cbBxRelayBoardType);
            this.panSprogRelayBoard.Controls.Add(this.lblRelayIndex);
            this.panSprogRelayBoard.Location = new System.Drawing.Point(606, 328);
            this.panSprogRelayBoard.Name = "panSprogRelayBoard";
            this.panSprogRelayBoard.Size = new System.Drawing.Size(264, 121);
            this.panSprogRelayBoard.TabIndex = 39;
            // 
            // lblTitleSprogRelayBoard
            // 
            this.lblTitleSprogRelayBoard.BackColor = System.Drawing.Color.DimGray;
            this.lblTitleSprogRelayBoard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitleSprogRelayBoard.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitleSprogRelayBoard.Font = new System.Drawing.Font("Verdana", 13F, System.Drawing.FontStyle.Bold);
            this.lblTitleSprogRelayBoard.ForeColor = System.Drawing.Color.White;
            this.lblTitleSprogRelayBoard.Location = new System.Drawing.Point(0, 0);
            this.lblTitleSprogRelayBoard.Margin = new System.Windows.Forms.Padding(6);
            this.lblTitleSprogRelayBoard.Name = "lblTitleSprogRelayBoard";
            this.lblTitleSprogRelayBoard.Size = new System.Drawing.Size(262, 28);
            this.lblTitleSprogRelayBoard.TabIndex = 40;
            this.lblTitleSprogRelayBoard.Text = "Carte relais SPROG";
            this.lblTitleSprogRelayBoard.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPan
            // 
            this.tableLayoutPan.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPan.ColumnCount = 4;
            this.tableLayoutPan.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPan.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPan.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPan.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 272F));
            this.tableLayoutPan.Controls.Add(this.panSprogSettings, 3, 0);
            this.tableLayoutPan.Controls.Add(this.btnAdvanced, 3, 3);
            this.tableLayoutPan.Controls.Add(this.panExport, 3, 1);
            this.tableLayoutPan.Controls.Add(this.panSprogRelayBoard, 3, 2);
            this.tableLayoutPan.Controls.Add(this.panDirectories, 0, 0);
            this.tableLayoutPan.Controls.Add(this.panSettings, 0, 1);
            this.tableLayoutPan.Controls.Add(this.btnApply, 0, 3);
            this.tableLayoutPan.Controls.Add(this.btnCancel, 1, 3);
            this.tableLayoutPan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPan.Location = new System.Drawing.Point(8, 8);
            this.tableLayoutPan.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPan.Name = "tableLayoutPan";
            this.tableLayoutPan.RowCount = 4;
            this.tableLayoutPan.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPan.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPan.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPan.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPan.Size = new System.Drawing.Size(875, 586);
            this.tableLayoutPan.TabIndex = 40;
            // 
            // SettingsForm
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(891, 602);
            this.Controls.Add(this.tableLayoutPan);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(899, 39);
            this.Name = "SettingsForm";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.SettingsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numBxDefaultValueCV29)).EndInit();
            this.panSettings.ResumeLayout(false);
            this.panSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBxInfoDccSpeedCurveWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBxInfoDefaultAddressForSPROG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBxDefaultAddressForSPROG)).EndInit();
            this.panSprogSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numBxRelayIndex)).EndInit();
            this.panDirectories.ResumeLayout(false);
            this.panDirectories.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBxImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBxLocoFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBxDecoders)).EndInit();
            this.panExport.ResumeLayout(false);
            this.panExport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBxPdfNumColumn)).EndInit();
            this.panSprogRelayBoard.ResumeLayout(false);
            this.panSprogRelayBoard.PerformLayout();
            this.tableLayoutPan.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ElviMex.MyControls.ButtonCylinder btnApply;
        private System.Windows.Forms.Button btnBrowseDccDecoderJmriFolder;
        private System.Windows.Forms.Button btnBrowseDccFileFolder;
        private System.Windows.Forms.Button btnBrowseDccImageFolder;
        private System.Windows.Forms.Button btnBrowseDefaultDecoder;
        private System.Windows.Forms.Button btnBrowseLocoFileExportFolder;
        private ElviMex.MyControls.ButtonCylinder btnCancel;
        private ElviMex.MyControls.ButtonCylinder btnTestSprog;
        private System.Windows.Forms.ComboBox cbBxSprogSerialPort;
        private System.Windows.Forms.CheckBox chkBxDccSpeedCurveAllowDecreasing;
        private System.Windows.Forms.CheckBox chkBxUseSprog;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDlg;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblTitleSettings;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblDefaultDecoder;
        private System.Windows.Forms.Label lblSelectSprogSerialPort;
        private ElviMex.MyControls.Led ledTestSprog;
        private System.Windows.Forms.ListView listViewSprogTest;
        private System.Windows.Forms.NumericUpDown numBxDefaultValueCV29;
        private System.Windows.Forms.OpenFileDialog openFileDlg;
        private System.Windows.Forms.Panel panSettings;
        private System.Windows.Forms.Panel panDirectories;
        private System.Windows.Forms.Panel panSprogSettings;
        private System.Windows.Forms.TextBox txtBxDccDecoderJmriFolder;
        private System.Windows.Forms.TextBox txtBxDccFileFolder;
        private System.Windows.Forms.TextBox txtBxDccImageFolder;
        private System.Windows.Forms.TextBox txtBxLocoFileExportFolder;
        private System.Windows.Forms.CheckBox chkBxOpenEditPanelOnLoadLocoFile;
        private System.Windows.Forms.Button btnBrowseOutputReadingColors;
        private System.Windows.Forms.Label lblBrowseOutputReadingColors;
        private System.Windows.Forms.ComboBox cbBxLocoFileExportFormat;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblTitleExport;
        private System.Windows.Forms.Panel panExport;
        private System.Windows.Forms.NumericUpDown numBxPdfNumColumn;
        private System.Windows.Forms.Label lblPdfNumColumn;
        private System.Windows.Forms.CheckBox chkBxIgnoreResetCV;
        private ElviMex.MyControls.ButtonCylinder btnAdvanced;
        private System.Windows.Forms.PictureBox picBoxExport;
        private System.Windows.Forms.PictureBox picBxImage;
        private System.Windows.Forms.PictureBox picBxLocoFile;
        private System.Windows.Forms.PictureBox picBxDecoders;
        private System.Windows.Forms.ComboBox cbBxRelayBoardType;
        private System.Windows.Forms.Label lblRelayBoardType;
        private System.Windows.Forms.ComboBox cbBxRelayBordSerialPort;
        private System.Windows.Forms.Label lblRelayBoardSerialPort;
        private System.Windows.Forms.NumericUpDown numBxRelayIndex;
        private System.Windows.Forms.Label lblRelayIndex;
        private System.Windows.Forms.Panel panSprogRelayBoard;
        private System.Windows.Forms.Label lblTitleSprogRelayBoard;
        private System.Windows.Forms.CheckBox chkBxUpdateCVListOnWriteInDccPanelDecoderExplorer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkBxExportFileWithSubfolder;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPan;
        private System.Windows.Forms.CheckBox chkBxApplyDefaultAddressForSPROG;
        private System.Windows.Forms.NumericUpDown numBxDefaultAddressForSPROG;
        private System.Windows.Forms.PictureBox picBxInfoDefaultAddressForSPROG;
        private System.Windows.Forms.PictureBox picBxInfoDccSpeedCurveWarning;
        private System.Windows.Forms.CheckBox chkBxDisplaySeepdPercent;
    }
}
