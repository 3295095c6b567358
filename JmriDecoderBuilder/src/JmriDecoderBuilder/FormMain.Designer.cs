namespace JmriDecoderBuilder
{
    partial class FormMain
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Libérer les ressources utilisées.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.flowLayoutPan = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBxDecoderFamily = new System.Windows.Forms.TextBox();
            this.txtBxDecoderModel = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtBxDecoderMfg = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtBxAuthor = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.saveFileDlg = new System.Windows.Forms.SaveFileDialog();
            this.label9 = new System.Windows.Forms.Label();
            this.numBxFirstCvSpeedTable = new ElviMex.MyControls.NumericTextBox();
            this.numBxResetValue = new ElviMex.MyControls.NumericTextBox();
            this.numBxResetCV = new ElviMex.MyControls.NumericTextBox();
            this.numBxDecoderModelCode = new ElviMex.MyControls.NumericTextBox();
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.lblErrorWarning = new System.Windows.Forms.Label();
            this.panFlowAndMsg = new System.Windows.Forms.Panel();
            this.btnReadFile = new ElviMex.MyControls.ButtonCylinder();
            this.btnWriteFile = new ElviMex.MyControls.ButtonCylinder();
            this.btnRemoveJmriVar = new ElviMex.MyControls.ButtonCylinder();
            this.btnAddJmriVar = new ElviMex.MyControls.ButtonCylinder();
            this.btnDefineDecoderOutputs = new ElviMex.MyControls.ButtonCylinder();
            this.btnSetOutputsOnCV = new ElviMex.MyControls.ButtonCylinder();
            this.progBarLoading = new ElviMex.MyControls.ProgressBar();
            this.btnAbordLoading = new ElviMex.MyControls.ButtonCylinder();
            this.jmriVarCtrlBuilderHeader1 = new JmriVarCtrlBuilderHeader();
            this.panFlowAndMsg.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPan
            // 
            this.flowLayoutPan.AutoScroll = true;
            this.flowLayoutPan.BackColor = System.Drawing.Color.White;
            this.flowLayoutPan.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.flowLayoutPan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPan.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPan.Name = "flowLayoutPan";
            this.flowLayoutPan.Size = new System.Drawing.Size(911, 499);
            this.flowLayoutPan.TabIndex = 10;
            this.flowLayoutPan.Layout += new System.Windows.Forms.LayoutEventHandler(this.flowLayoutPan_Layout);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(11, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 18);
            this.label1.TabIndex = 4;
            this.label1.Text = "Famille :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(11, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 18);
            this.label2.TabIndex = 5;
            this.label2.Text = "Modèle :";
            // 
            // txtBxDecoderFamily
            // 
            this.txtBxDecoderFamily.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBxDecoderFamily.Location = new System.Drawing.Point(91, 44);
            this.txtBxDecoderFamily.Name = "txtBxDecoderFamily";
            this.txtBxDecoderFamily.Size = new System.Drawing.Size(56, 23);
            this.txtBxDecoderFamily.TabIndex = 0;
            // 
            // txtBxDecoderModel
            // 
            this.txtBxDecoderModel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBxDecoderModel.Location = new System.Drawing.Point(91, 72);
            this.txtBxDecoderModel.Name = "txtBxDecoderModel";
            this.txtBxDecoderModel.Size = new System.Drawing.Size(56, 23);
            this.txtBxDecoderModel.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(166, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 18);
            this.label3.TabIndex = 8;
            this.label3.Text = "Constructeur :";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.BackColor = System.Drawing.Color.Khaki;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(11, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(571, 29);
            this.label4.TabIndex = 9;
            this.label4.Text = "Décodeur";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.BackColor = System.Drawing.Color.Khaki;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(11, 112);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(650, 29);
            this.label5.TabIndex = 10;
            this.label5.Text = "Liste des CVs";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtBxDecoderMfg
            // 
            this.txtBxDecoderMfg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBxDecoderMfg.Location = new System.Drawing.Point(271, 44);
            this.txtBxDecoderMfg.Name = "txtBxDecoderMfg";
            this.txtBxDecoderMfg.Size = new System.Drawing.Size(116, 23);
            this.txtBxDecoderMfg.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(406, 75);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(128, 18);
            this.label6.TabIndex = 12;
            this.label6.Text = "Code modèle (CV7) :";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(166, 75);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(98, 18);
            this.label7.TabIndex = 14;
            this.label7.Text = "Auteur fichier :";
            // 
            // txtBxAuthor
            // 
            this.txtBxAuthor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBxAuthor.Location = new System.Drawing.Point(271, 72);
            this.txtBxAuthor.Name = "txtBxAuthor";
            this.txtBxAuthor.Size = new System.Drawing.Size(116, 23);
            this.txtBxAuthor.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(611, 47);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(84, 18);
            this.label8.TabIndex = 16;
            this.label8.Text = "CV de reset :";
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(416, 47);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(116, 18);
            this.label10.TabIndex = 19;
            this.label10.Text = "Valeur pour reset :";
            // 
            // saveFileDlg
            // 
            this.saveFileDlg.DefaultExt = "xml";
            this.saveFileDlg.FileName = "Decodeur";
            this.saveFileDlg.Filter = "Fichier XML|*.xml";
            this.saveFileDlg.Title = "Enregistrer le fichier décodeur";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(611, 68);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(84, 32);
            this.label9.TabIndex = 22;
            this.label9.Text = "Premier CV\r\ntable vitesses :";
            // 
            // numBxFirstCvSpeedTable
            // 
            this.numBxFirstCvSpeedTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numBxFirstCvSpeedTable.BackColor = System.Drawing.SystemColors.Window;
            this.numBxFirstCvSpeedTable.ErrorBackgroundColor = System.Drawing.Color.Gainsboro;
            this.numBxFirstCvSpeedTable.Location = new System.Drawing.Point(704, 72);
            this.numBxFirstCvSpeedTable.MaximumValue = 100;
            this.numBxFirstCvSpeedTable.MinimumValue = 0;
            this.numBxFirstCvSpeedTable.Name = "numBxFirstCvSpeedTable";
            this.numBxFirstCvSpeedTable.Size = new System.Drawing.Size(44, 23);
            this.numBxFirstCvSpeedTable.TabIndex = 7;
            this.numBxFirstCvSpeedTable.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numBxFirstCvSpeedTable.UseMinMaxChecking = false;
            // 
            // numBxResetValue
            // 
            this.numBxResetValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numBxResetValue.BackColor = System.Drawing.Color.Gainsboro;
            this.numBxResetValue.ErrorBackgroundColor = System.Drawing.Color.Gainsboro;
            this.numBxResetValue.Location = new System.Drawing.Point(543, 44);
            this.numBxResetValue.MaximumValue = 100;
            this.numBxResetValue.MinimumValue = 0;
            this.numBxResetValue.Name = "numBxResetValue";
            this.numBxResetValue.Size = new System.Drawing.Size(44, 23);
            this.numBxResetValue.TabIndex = 4;
            this.numBxResetValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numBxResetValue.UseMinMaxChecking = false;
            // 
            // numBxResetCV
            // 
            this.numBxResetCV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numBxResetCV.BackColor = System.Drawing.SystemColors.Window;
            this.numBxResetCV.ErrorBackgroundColor = System.Drawing.Color.Gainsboro;
            this.numBxResetCV.Location = new System.Drawing.Point(704, 44);
            this.numBxResetCV.MaximumValue = 100;
            this.numBxResetCV.MinimumValue = 0;
            this.numBxResetCV.Name = "numBxResetCV";
            this.numBxResetCV.Size = new System.Drawing.Size(44, 23);
            this.numBxResetCV.TabIndex = 5;
            this.numBxResetCV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numBxResetCV.UseMinMaxChecking = false;
            // 
            // numBxDecoderModelCode
            // 
            this.numBxDecoderModelCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numBxDecoderModelCode.BackColor = System.Drawing.Color.Gainsboro;
            this.numBxDecoderModelCode.ErrorBackgroundColor = System.Drawing.Color.Gainsboro;
            this.numBxDecoderModelCode.Location = new System.Drawing.Point(543, 72);
            this.numBxDecoderModelCode.MaximumValue = 100;
            this.numBxDecoderModelCode.MinimumValue = 0;
            this.numBxDecoderModelCode.Name = "numBxDecoderModelCode";
            this.numBxDecoderModelCode.Size = new System.Drawing.Size(44, 23);
            this.numBxDecoderModelCode.TabIndex = 6;
            this.numBxDecoderModelCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numBxDecoderModelCode.UseMinMaxChecking = false;
            // 
            // openFileDlg
            // 
            this.openFileDlg.Filter = "Fichier XML|*.xml|Ficher liste CV|*.txt";
            this.openFileDlg.Title = "Ouvrir un fichier décodeur";
            // 
            // lblErrorWarning
            // 
            this.lblErrorWarning.AutoEllipsis = true;
            this.lblErrorWarning.BackColor = System.Drawing.Color.OrangeRed;
            this.lblErrorWarning.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblErrorWarning.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblErrorWarning.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Bold);
            this.lblErrorWarning.ForeColor = System.Drawing.Color.White;
            this.lblErrorWarning.Location = new System.Drawing.Point(0, 499);
            this.lblErrorWarning.Name = "lblErrorWarning";
            this.lblErrorWarning.Size = new System.Drawing.Size(911, 20);
            this.lblErrorWarning.TabIndex = 25;
            this.lblErrorWarning.Text = "Blabla";
            // 
            // panFlowAndMsg
            // 
            this.panFlowAndMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panFlowAndMsg.Controls.Add(this.flowLayoutPan);
            this.panFlowAndMsg.Controls.Add(this.lblErrorWarning);
            this.panFlowAndMsg.Location = new System.Drawing.Point(11, 183);
            this.panFlowAndMsg.Margin = new System.Windows.Forms.Padding(0);
            this.panFlowAndMsg.Name = "panFlowAndMsg";
            this.panFlowAndMsg.Size = new System.Drawing.Size(911, 519);
            this.panFlowAndMsg.TabIndex = 26;
            // 
            // btnReadFile
            // 
            this.btnReadFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReadFile.BackColor = System.Drawing.Color.White;
            this.btnReadFile.ColorDown = System.Drawing.Color.Black;
            this.btnReadFile.ColorMiddle = System.Drawing.Color.White;
            this.btnReadFile.ColorUp = System.Drawing.Color.Gray;
            this.btnReadFile.DisableOnPushed = true;
            this.btnReadFile.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnReadFile.ForeColor = System.Drawing.Color.Black;
            this.btnReadFile.HeightRatio = 25;
            this.btnReadFile.Image = global::JmriDecoderBuilder.Properties.Resources.imgImport;
            this.btnReadFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReadFile.Location = new System.Drawing.Point(589, 6);
            this.btnReadFile.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnReadFile.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnReadFile.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnReadFile.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnReadFile.MouseDownHeightRatio = 50;
            this.btnReadFile.MouseDownTransparentLvlDown = 75;
            this.btnReadFile.MouseDownTransparentLvlMiddle = 75;
            this.btnReadFile.MouseDownTransparentLvlUp = 75;
            this.btnReadFile.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnReadFile.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnReadFile.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnReadFile.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnReadFile.MouseOverHeightRatio = 25;
            this.btnReadFile.MouseOverTransparentLvlDown = 75;
            this.btnReadFile.MouseOverTransparentLvlMiddle = 75;
            this.btnReadFile.MouseOverTransparentLvlUp = 75;
            this.btnReadFile.Name = "btnReadFile";
            this.btnReadFile.Pushed = false;
            this.btnReadFile.PushedColorDown = System.Drawing.Color.Gray;
            this.btnReadFile.PushedColorMiddle = System.Drawing.Color.White;
            this.btnReadFile.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnReadFile.PushedForeColor = System.Drawing.Color.Black;
            this.btnReadFile.PushedHeightRatio = 50;
            this.btnReadFile.PushedTransparentLvlDown = 75;
            this.btnReadFile.PushedTransparentLvlMiddle = 75;
            this.btnReadFile.PushedTransparentLvlUp = 75;
            this.btnReadFile.Size = new System.Drawing.Size(168, 29);
            this.btnReadFile.TabIndex = 24;
            this.btnReadFile.Text = "Ouvrir un fichier .xml";
            this.btnReadFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnReadFile.TransparentLvlDown = 75;
            this.btnReadFile.TransparentLvlMiddle = 75;
            this.btnReadFile.TransparentLvlUp = 75;
            this.btnReadFile.UseVisualStyleBackColor = false;
            this.btnReadFile.Click += new System.EventHandler(this.btnReadFile_Click);
            // 
            // btnWriteFile
            // 
            this.btnWriteFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWriteFile.BackColor = System.Drawing.Color.White;
            this.btnWriteFile.ColorDown = System.Drawing.Color.Black;
            this.btnWriteFile.ColorMiddle = System.Drawing.Color.White;
            this.btnWriteFile.ColorUp = System.Drawing.Color.Gray;
            this.btnWriteFile.DisableOnPushed = true;
            this.btnWriteFile.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnWriteFile.ForeColor = System.Drawing.Color.Black;
            this.btnWriteFile.HeightRatio = 25;
            this.btnWriteFile.Image = global::JmriDecoderBuilder.Properties.Resources.imgSave16;
            this.btnWriteFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnWriteFile.Location = new System.Drawing.Point(763, 6);
            this.btnWriteFile.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnWriteFile.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnWriteFile.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnWriteFile.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnWriteFile.MouseDownHeightRatio = 50;
            this.btnWriteFile.MouseDownTransparentLvlDown = 75;
            this.btnWriteFile.MouseDownTransparentLvlMiddle = 75;
            this.btnWriteFile.MouseDownTransparentLvlUp = 75;
            this.btnWriteFile.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnWriteFile.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnWriteFile.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnWriteFile.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnWriteFile.MouseOverHeightRatio = 25;
            this.btnWriteFile.MouseOverTransparentLvlDown = 75;
            this.btnWriteFile.MouseOverTransparentLvlMiddle = 75;
            this.btnWriteFile.MouseOverTransparentLvlUp = 75;
            this.btnWriteFile.Name = "btnWriteFile";
            this.btnWriteFile.Pushed = false;
            this.btnWriteFile.PushedColorDown = System.Drawing.Color.Gray;
            this.btnWriteFile.PushedColorMiddle = System.Drawing.Color.White;
            this.btnWriteFile.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnWriteFile.PushedForeColor = System.Drawing.Color.Black;
            this.btnWriteFile.PushedHeightRatio = 50;
            this.btnWriteFile.PushedTransparentLvlDown = 75;
            this.btnWriteFile.PushedTransparentLvlMiddle = 75;
            this.btnWriteFile.PushedTransparentLvlUp = 75;
            this.btnWriteFile.Size = new System.Drawing.Size(159, 29);
            this.btnWriteFile.TabIndex = 11;
            this.btnWriteFile.Text = "Créer le fichier .xml";
            this.btnWriteFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnWriteFile.TransparentLvlDown = 75;
            this.btnWriteFile.TransparentLvlMiddle = 75;
            this.btnWriteFile.TransparentLvlUp = 75;
            this.btnWriteFile.UseVisualStyleBackColor = false;
            this.btnWriteFile.Click += new System.EventHandler(this.btnWriteFile_Click);
            // 
            // btnRemoveJmriVar
            // 
            this.btnRemoveJmriVar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemoveJmriVar.BackColor = System.Drawing.Color.White;
            this.btnRemoveJmriVar.ColorDown = System.Drawing.Color.Black;
            this.btnRemoveJmriVar.ColorMiddle = System.Drawing.Color.White;
            this.btnRemoveJmriVar.ColorUp = System.Drawing.Color.Gray;
            this.btnRemoveJmriVar.DisableOnPushed = true;
            this.btnRemoveJmriVar.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRemoveJmriVar.ForeColor = System.Drawing.Color.Black;
            this.btnRemoveJmriVar.HeightRatio = 25;
            this.btnRemoveJmriVar.Image = global::JmriDecoderBuilder.Properties.Resources.imgCvRemove;
            this.btnRemoveJmriVar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRemoveJmriVar.Location = new System.Drawing.Point(790, 112);
            this.btnRemoveJmriVar.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnRemoveJmriVar.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnRemoveJmriVar.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnRemoveJmriVar.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnRemoveJmriVar.MouseDownHeightRatio = 50;
            this.btnRemoveJmriVar.MouseDownTransparentLvlDown = 75;
            this.btnRemoveJmriVar.MouseDownTransparentLvlMiddle = 75;
            this.btnRemoveJmriVar.MouseDownTransparentLvlUp = 75;
            this.btnRemoveJmriVar.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnRemoveJmriVar.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnRemoveJmriVar.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnRemoveJmriVar.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnRemoveJmriVar.MouseOverHeightRatio = 25;
            this.btnRemoveJmriVar.MouseOverTransparentLvlDown = 75;
            this.btnRemoveJmriVar.MouseOverTransparentLvlMiddle = 75;
            this.btnRemoveJmriVar.MouseOverTransparentLvlUp = 75;
            this.btnRemoveJmriVar.Name = "btnRemoveJmriVar";
            this.btnRemoveJmriVar.Pushed = false;
            this.btnRemoveJmriVar.PushedColorDown = System.Drawing.Color.Gray;
            this.btnRemoveJmriVar.PushedColorMiddle = System.Drawing.Color.White;
            this.btnRemoveJmriVar.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnRemoveJmriVar.PushedForeColor = System.Drawing.Color.Black;
            this.btnRemoveJmriVar.PushedHeightRatio = 50;
            this.btnRemoveJmriVar.PushedTransparentLvlDown = 75;
            this.btnRemoveJmriVar.PushedTransparentLvlMiddle = 75;
            this.btnRemoveJmriVar.PushedTransparentLvlUp = 75;
            this.btnRemoveJmriVar.Size = new System.Drawing.Size(132, 29);
            this.btnRemoveJmriVar.TabIndex = 9;
            this.btnRemoveJmriVar.Text = "Supprimer un CV";
            this.btnRemoveJmriVar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRemoveJmriVar.TransparentLvlDown = 75;
            this.btnRemoveJmriVar.TransparentLvlMiddle = 75;
            this.btnRemoveJmriVar.TransparentLvlUp = 75;
            this.btnRemoveJmriVar.UseVisualStyleBackColor = false;
            this.btnRemoveJmriVar.Click += new System.EventHandler(this.btnRemoveJmriVar_Click);
            // 
            // btnAddJmriVar
            // 
            this.btnAddJmriVar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddJmriVar.BackColor = System.Drawing.Color.White;
            this.btnAddJmriVar.ColorDown = System.Drawing.Color.Black;
            this.btnAddJmriVar.ColorMiddle = System.Drawing.Color.White;
            this.btnAddJmriVar.ColorUp = System.Drawing.Color.Gray;
            this.btnAddJmriVar.DisableOnPushed = true;
            this.btnAddJmriVar.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAddJmriVar.ForeColor = System.Drawing.Color.Black;
            this.btnAddJmriVar.HeightRatio = 25;
            this.btnAddJmriVar.Image = global::JmriDecoderBuilder.Properties.Resources.imgCvAdd;
            this.btnAddJmriVar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddJmriVar.Location = new System.Drawing.Point(668, 112);
            this.btnAddJmriVar.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnAddJmriVar.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnAddJmriVar.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnAddJmriVar.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnAddJmriVar.MouseDownHeightRatio = 50;
            this.btnAddJmriVar.MouseDownTransparentLvlDown = 75;
            this.btnAddJmriVar.MouseDownTransparentLvlMiddle = 75;
            this.btnAddJmriVar.MouseDownTransparentLvlUp = 75;
            this.btnAddJmriVar.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnAddJmriVar.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnAddJmriVar.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnAddJmriVar.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnAddJmriVar.MouseOverHeightRatio = 25;
            this.btnAddJmriVar.MouseOverTransparentLvlDown = 75;
            this.btnAddJmriVar.MouseOverTransparentLvlMiddle = 75;
            this.btnAddJmriVar.MouseOverTransparentLvlUp = 75;
            this.btnAddJmriVar.Name = "btnAddJmriVar";
            this.btnAddJmriVar.Pushed = false;
            this.btnAddJmriVar.PushedColorDown = System.Drawing.Color.Gray;
            this.btnAddJmriVar.PushedColorMiddle = System.Drawing.Color.White;
            this.btnAddJmriVar.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnAddJmriVar.PushedForeColor = System.Drawing.Color.Black;
            this.btnAddJmriVar.PushedHeightRatio = 50;
            this.btnAddJmriVar.PushedTransparentLvlDown = 75;
            this.btnAddJmriVar.PushedTransparentLvlMiddle = 75;
            this.btnAddJmriVar.PushedTransparentLvlUp = 75;
            this.btnAddJmriVar.Size = new System.Drawing.Size(116, 29);
            this.btnAddJmriVar.TabIndex = 8;
            this.btnAddJmriVar.Text = "Ajouter un CV";
            this.btnAddJmriVar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddJmriVar.TransparentLvlDown = 75;
            this.btnAddJmriVar.TransparentLvlMiddle = 75;
            this.btnAddJmriVar.TransparentLvlUp = 75;
            this.btnAddJmriVar.UseVisualStyleBackColor = false;
            this.btnAddJmriVar.Click += new System.EventHandler(this.btnAddJmriVar_Click);
            // 
            // btnDefineDecoderOutputs
            // 
            this.btnDefineDecoderOutputs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDefineDecoderOutputs.BackColor = System.Drawing.Color.White;
            this.btnDefineDecoderOutputs.ColorDown = System.Drawing.Color.Black;
            this.btnDefineDecoderOutputs.ColorMiddle = System.Drawing.Color.White;
            this.btnDefineDecoderOutputs.ColorUp = System.Drawing.Color.Gray;
            this.btnDefineDecoderOutputs.DisableOnPushed = true;
            this.btnDefineDecoderOutputs.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDefineDecoderOutputs.Font = new System.Drawing.Font("Trebuchet MS", 9F);
            this.btnDefineDecoderOutputs.ForeColor = System.Drawing.Color.Black;
            this.btnDefineDecoderOutputs.HeightRatio = 25;
            this.btnDefineDecoderOutputs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDefineDecoderOutputs.Location = new System.Drawing.Point(790, 44);
            this.btnDefineDecoderOutputs.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnDefineDecoderOutputs.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnDefineDecoderOutputs.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnDefineDecoderOutputs.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnDefineDecoderOutputs.MouseDownHeightRatio = 50;
            this.btnDefineDecoderOutputs.MouseDownTransparentLvlDown = 75;
            this.btnDefineDecoderOutputs.MouseDownTransparentLvlMiddle = 75;
            this.btnDefineDecoderOutputs.MouseDownTransparentLvlUp = 75;
            this.btnDefineDecoderOutputs.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnDefineDecoderOutputs.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnDefineDecoderOutputs.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnDefineDecoderOutputs.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnDefineDecoderOutputs.MouseOverHeightRatio = 25;
            this.btnDefineDecoderOutputs.MouseOverTransparentLvlDown = 75;
            this.btnDefineDecoderOutputs.MouseOverTransparentLvlMiddle = 75;
            this.btnDefineDecoderOutputs.MouseOverTransparentLvlUp = 75;
            this.btnDefineDecoderOutputs.Name = "btnDefineDecoderOutputs";
            this.btnDefineDecoderOutputs.Pushed = false;
            this.btnDefineDecoderOutputs.PushedColorDown = System.Drawing.Color.Gray;
            this.btnDefineDecoderOutputs.PushedColorMiddle = System.Drawing.Color.White;
            this.btnDefineDecoderOutputs.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnDefineDecoderOutputs.PushedForeColor = System.Drawing.Color.Black;
            this.btnDefineDecoderOutputs.PushedHeightRatio = 50;
            this.btnDefineDecoderOutputs.PushedTransparentLvlDown = 75;
            this.btnDefineDecoderOutputs.PushedTransparentLvlMiddle = 75;
            this.btnDefineDecoderOutputs.PushedTransparentLvlUp = 75;
            this.btnDefineDecoderOutputs.Size = new System.Drawing.Size(132, 22);
            this.btnDefineDecoderOutputs.TabIndex = 27;
            this.btnDefineDecoderOutputs.Text = "Définir les sorties";
            this.btnDefineDecoderOutputs.TransparentLvlDown = 75;
            this.btnDefineDecoderOutputs.TransparentLvlMiddle = 75;
            this.btnDefineDecoderOutputs.TransparentLvlUp = 75;
            this.btnDefineDecoderOutputs.UseVisualStyleBackColor = false;
            this.btnDefineDecoderOutputs.Click += new System.EventHandler(this.btnDefineDecoderOutputs_Click);
            // 
            // btnSetOutputsOnCV
            // 
            this.btnSetOutputsOnCV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetOutputsOnCV.BackColor = System.Drawing.Color.White;
            this.btnSetOutputsOnCV.ColorDown = System.Drawing.Color.Black;
            this.btnSetOutputsOnCV.ColorMiddle = System.Drawing.Color.White;
            this.btnSetOutputsOnCV.ColorUp = System.Drawing.Color.Gray;
            this.btnSetOutputsOnCV.DisableOnPushed = true;
            this.btnSetOutputsOnCV.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSetOutputsOnCV.Font = new System.Drawing.Font("Trebuchet MS", 9F);
            this.btnSetOutputsOnCV.ForeColor = System.Drawing.Color.Black;
            this.btnSetOutputsOnCV.HeightRatio = 25;
            this.btnSetOutputsOnCV.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSetOutputsOnCV.Location = new System.Drawing.Point(790, 71);
            this.btnSetOutputsOnCV.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnSetOutputsOnCV.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnSetOutputsOnCV.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnSetOutputsOnCV.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnSetOutputsOnCV.MouseDownHeightRatio = 50;
            this.btnSetOutputsOnCV.MouseDownTransparentLvlDown = 75;
            this.btnSetOutputsOnCV.MouseDownTransparentLvlMiddle = 75;
            this.btnSetOutputsOnCV.MouseDownTransparentLvlUp = 75;
            this.btnSetOutputsOnCV.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnSetOutputsOnCV.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnSetOutputsOnCV.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnSetOutputsOnCV.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnSetOutputsOnCV.MouseOverHeightRatio = 25;
            this.btnSetOutputsOnCV.MouseOverTransparentLvlDown = 75;
            this.btnSetOutputsOnCV.MouseOverTransparentLvlMiddle = 75;
            this.btnSetOutputsOnCV.MouseOverTransparentLvlUp = 75;
            this.btnSetOutputsOnCV.Name = "btnSetOutputsOnCV";
            this.btnSetOutputsOnCV.Pushed = false;
            this.btnSetOutputsOnCV.PushedColorDown = System.Drawing.Color.Gray;
            this.btnSetOutputsOnCV.PushedColorMiddle = System.Drawing.Color.White;
            this.btnSetOutputsOnCV.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnSetOutputsOnCV.PushedForeColor = System.Drawing.Color.Black;
            this.btnSetOutputsOnCV.PushedHeightRatio = 50;
            this.btnSetOutputsOnCV.PushedTransparentLvlDown = 75;
            this.btnSetOutputsOnCV.PushedTransparentLvlMiddle = 75;
            this.btnSetOutputsOnCV.PushedTransparentLvlUp = 75;
            this.btnSetOutputsOnCV.Size = new System.Drawing.Size(132, 22);
            this.btnSetOutputsOnCV.TabIndex = 28;
            this.btnSetOutputsOnCV.Text = "Affecter les sorties";
            this.btnSetOutputsOnCV.TransparentLvlDown = 75;
            this.btnSetOutputsOnCV.TransparentLvlMiddle = 75;
            this.btnSetOutputsOnCV.TransparentLvlUp = 75;
            this.btnSetOutputsOnCV.UseVisualStyleBackColor = false;
            this.btnSetOutputsOnCV.Click += new System.EventHandler(this.btnSetOutputsOnCV_Click);
            // 
            // progBarLoading
            // 
            this.progBarLoading.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progBarLoading.BackColor = System.Drawing.Color.Gray;
            this.progBarLoading.BackgroundImage = global::JmriDecoderBuilder.Properties.Resources.imgProgressBarBack;
            this.progBarLoading.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.progBarLoading.BarColor = System.Drawing.Color.LimeGreen;
            this.progBarLoading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.progBarLoading.ImageBackDisable = global::JmriDecoderBuilder.Properties.Resources.imgProgressBarBackDisable;
            this.progBarLoading.ImageBackground = global::JmriDecoderBuilder.Properties.Resources.imgProgressBarBack;
            this.progBarLoading.ImageBar = global::JmriDecoderBuilder.Properties.Resources.imgProgressBar_Green;
            this.progBarLoading.Location = new System.Drawing.Point(166, 112);
            this.progBarLoading.Margin = new System.Windows.Forms.Padding(0);
            this.progBarLoading.MaximumValue = 100;
            this.progBarLoading.MinimumValue = 0;
            this.progBarLoading.Name = "progBarLoading";
            this.progBarLoading.Size = new System.Drawing.Size(495, 29);
            this.progBarLoading.TabIndex = 29;
            this.progBarLoading.Value = 0;
            // 
            // btnAbordLoading
            // 
            this.btnAbordLoading.BackColor = System.Drawing.Color.White;
            this.btnAbordLoading.ColorDown = System.Drawing.Color.Black;
            this.btnAbordLoading.ColorMiddle = System.Drawing.Color.White;
            this.btnAbordLoading.ColorUp = System.Drawing.Color.Gray;
            this.btnAbordLoading.DisableOnPushed = true;
            this.btnAbordLoading.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAbordLoading.ForeColor = System.Drawing.Color.Black;
            this.btnAbordLoading.HeightRatio = 25;
            this.btnAbordLoading.Image = global::JmriDecoderBuilder.Properties.Resources.imgCancel;
            this.btnAbordLoading.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAbordLoading.Location = new System.Drawing.Point(11, 112);
            this.btnAbordLoading.Margin = new System.Windows.Forms.Padding(0);
            this.btnAbordLoading.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnAbordLoading.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnAbordLoading.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnAbordLoading.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnAbordLoading.MouseDownHeightRatio = 50;
            this.btnAbordLoading.MouseDownTransparentLvlDown = 75;
            this.btnAbordLoading.MouseDownTransparentLvlMiddle = 75;
            this.btnAbordLoading.MouseDownTransparentLvlUp = 75;
            this.btnAbordLoading.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnAbordLoading.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnAbordLoading.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnAbordLoading.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnAbordLoading.MouseOverHeightRatio = 25;
            this.btnAbordLoading.MouseOverTransparentLvlDown = 75;
            this.btnAbordLoading.MouseOverTransparentLvlMiddle = 75;
            this.btnAbordLoading.MouseOverTransparentLvlUp = 75;
            this.btnAbordLoading.Name = "btnAbordLoading";
            this.btnAbordLoading.Pushed = false;
            this.btnAbordLoading.PushedColorDown = System.Drawing.Color.Gray;
            this.btnAbordLoading.PushedColorMiddle = System.Drawing.Color.White;
            this.btnAbordLoading.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnAbordLoading.PushedForeColor = System.Drawing.Color.Black;
            this.btnAbordLoading.PushedHeightRatio = 50;
            this.btnAbordLoading.PushedTransparentLvlDown = 75;
            this.btnAbordLoading.PushedTransparentLvlMiddle = 75;
            this.btnAbordLoading.PushedTransparentLvlUp = 75;
            this.btnAbordLoading.Size = new System.Drawing.Size(155, 29);
            this.btnAbordLoading.TabIndex = 30;
            this.btnAbordLoading.Text = "Annuler chargement";
            this.btnAbordLoading.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAbordLoading.TransparentLvlDown = 75;
            this.btnAbordLoading.TransparentLvlMiddle = 75;
            this.btnAbordLoading.TransparentLvlUp = 75;
            this.btnAbordLoading.UseVisualStyleBackColor = false;
            this.btnAbordLoading.Click += new System.EventHandler(this.btnAbordLoading_Click);
            // 
            // jmriVarCtrlBuilderHeader1
            // 
            this.jmriVarCtrlBuilderHeader1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.jmriVarCtrlBuilderHeader1.BackColor = System.Drawing.Color.Transparent;
            this.jmriVarCtrlBuilderHeader1.Font = new System.Drawing.Font("Trebuchet MS", 9.75F);
            this.jmriVarCtrlBuilderHeader1.Location = new System.Drawing.Point(14, 148);
            this.jmriVarCtrlBuilderHeader1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.jmriVarCtrlBuilderHeader1.Name = "jmriVarCtrlBuilderHeader1";
            this.jmriVarCtrlBuilderHeader1.Size = new System.Drawing.Size(888, 29);
            this.jmriVarCtrlBuilderHeader1.TabIndex = 21;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(934, 711);
            this.Controls.Add(this.btnAbordLoading);
            this.Controls.Add(this.progBarLoading);
            this.Controls.Add(this.btnSetOutputsOnCV);
            this.Controls.Add(this.btnDefineDecoderOutputs);
            this.Controls.Add(this.panFlowAndMsg);
            this.Controls.Add(this.btnReadFile);
            this.Controls.Add(this.numBxFirstCvSpeedTable);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.jmriVarCtrlBuilderHeader1);
            this.Controls.Add(this.numBxResetValue);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.numBxResetCV);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtBxAuthor);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.numBxDecoderModelCode);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtBxDecoderMfg);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtBxDecoderModel);
            this.Controls.Add(this.txtBxDecoderFamily);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnWriteFile);
            this.Controls.Add(this.btnRemoveJmriVar);
            this.Controls.Add(this.btnAddJmriVar);
            this.Font = new System.Drawing.Font("Trebuchet MS", 9.75F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(950, 481);
            this.Name = "FormMain";
            // FormMain_Load places the window itself; Mono would center it again after Load.
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Créateur de fichier décodeur - V1.06 - by Paul Martin";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.panFlowAndMsg.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPan;
        private ElviMex.MyControls.ButtonCylinder btnAddJmriVar;
        private ElviMex.MyControls.ButtonCylinder btnRemoveJmriVar;
        private ElviMex.MyControls.ButtonCylinder btnWriteFile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtBxDecoderFamily;
        private System.Windows.Forms.TextBox txtBxDecoderModel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtBxDecoderMfg;
        private System.Windows.Forms.Label label6;
        private ElviMex.MyControls.NumericTextBox numBxDecoderModelCode;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtBxAuthor;
        private System.Windows.Forms.Label label8;
        private ElviMex.MyControls.NumericTextBox numBxResetCV;
        private System.Windows.Forms.Label label10;
        private ElviMex.MyControls.NumericTextBox numBxResetValue;
        private JmriVarCtrlBuilderHeader jmriVarCtrlBuilderHeader1;
        private System.Windows.Forms.SaveFileDialog saveFileDlg;
        private System.Windows.Forms.Label label9;
        private ElviMex.MyControls.NumericTextBox numBxFirstCvSpeedTable;
        private System.Windows.Forms.OpenFileDialog openFileDlg;
        private ElviMex.MyControls.ButtonCylinder btnReadFile;
        private System.Windows.Forms.Label lblErrorWarning;
        private System.Windows.Forms.Panel panFlowAndMsg;
        private ElviMex.MyControls.ButtonCylinder btnDefineDecoderOutputs;
        private ElviMex.MyControls.ButtonCylinder btnSetOutputsOnCV;
        private ElviMex.MyControls.ProgressBar progBarLoading;
        private ElviMex.MyControls.ButtonCylinder btnAbordLoading;
    }
}
