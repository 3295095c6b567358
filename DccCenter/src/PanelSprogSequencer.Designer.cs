namespace DccCenter {
    partial class PanelSprogSequencer {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing) {
            if ( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent() {
            this.flowLayoutPanSequence = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAddTask = new ElviMex.MyControls.ButtonCylinder();
            this.btnSaveSequence = new ElviMex.MyControls.ButtonCylinder();
            this.btnLoadSequence = new ElviMex.MyControls.ButtonCylinder();
            this.saveFileDlg = new System.Windows.Forms.SaveFileDialog();
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanButtons = new System.Windows.Forms.TableLayoutPanel();
            this.outputCurrentDisplay = new DccCenter.SprogSequencerOutputCurrentDisplay();
            this.addressModifier = new DccCenter.SprogSequencerAddressModifier();
            this.btnSprogMode = new ElviMex.MyControls.ButtonCylinder();
            this.lblSequenceName = new System.Windows.Forms.Label();
            this.btnStartStopSequence = new ElviMex.MyControls.ButtonCylinder();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.tableLayoutPanButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // sprogLogListView
            // 
            this.sprogLogListView.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.sprogLogListView.Location = new System.Drawing.Point(222, 312);
            this.sprogLogListView.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
            this.sprogLogListView.Size = new System.Drawing.Size(77, 38);
            // 
            // flowLayoutPanSequence
            // 
            this.flowLayoutPanSequence.AllowDrop = true;
            this.flowLayoutPanSequence.AutoScroll = true;
            this.flowLayoutPanSequence.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanSequence.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanSequence.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanSequence.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanSequence.Name = "flowLayoutPanSequence";
            this.flowLayoutPanSequence.Size = new System.Drawing.Size(259, 400);
            this.flowLayoutPanSequence.TabIndex = 11;
            this.flowLayoutPanSequence.WrapContents = false;
            this.flowLayoutPanSequence.DragDrop += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanSequence_DragDrop);
            this.flowLayoutPanSequence.DragEnter += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanSequence_DragEnter);
            // 
            // btnAddTask
            // 
            this.btnAddTask.AutoEllipsis = true;
            this.btnAddTask.BackColor = System.Drawing.Color.White;
            this.btnAddTask.ColorDown = System.Drawing.Color.Black;
            this.btnAddTask.ColorMiddle = System.Drawing.Color.White;
            this.btnAddTask.ColorUp = System.Drawing.Color.Gray;
            this.btnAddTask.DisableOnPushed = true;
            this.btnAddTask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddTask.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAddTask.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.btnAddTask.ForeColor = System.Drawing.Color.Black;
            this.btnAddTask.HeightRatio = 25;
            this.btnAddTask.Image = global::DccCenter.Properties.Resources.imgCvAdd;
            this.btnAddTask.Location = new System.Drawing.Point(2, 2);
            this.btnAddTask.Margin = new System.Windows.Forms.Padding(2);
            this.btnAddTask.MaximumSize = new System.Drawing.Size(120, 26);
            this.btnAddTask.MinimumSize = new System.Drawing.Size(26, 26);
            this.btnAddTask.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnAddTask.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnAddTask.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnAddTask.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnAddTask.MouseDownHeightRatio = 50;
            this.btnAddTask.MouseDownTransparentLvlDown = 75;
            this.btnAddTask.MouseDownTransparentLvlMiddle = 75;
            this.btnAddTask.MouseDownTransparentLvlUp = 75;
            this.btnAddTask.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnAddTask.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnAddTask.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnAddTask.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnAddTask.MouseOverHeightRatio = 25;
            this.btnAddTask.MouseOverTransparentLvlDown = 75;
            this.btnAddTask.MouseOverTransparentLvlMiddle = 75;
            this.btnAddTask.MouseOverTransparentLvlUp = 75;
            this.btnAddTask.Name = "btnAddTask";
            this.btnAddTask.Pushed = false;
            this.btnAddTask.PushedColorDown = System.Drawing.Color.Gray;
            this.btnAddTask.PushedColorMiddle = System.Drawing.Color.White;
            this.btnAddTask.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnAddTask.PushedForeColor = System.Drawing.Color.Black;
            this.btnAddTask.PushedHeightRatio = 50;
            this.btnAddTask.PushedTransparentLvlDown = 75;
            this.btnAddTask.PushedTransparentLvlMiddle = 75;
            this.btnAddTask.PushedTransparentLvlUp = 75;
            this.btnAddTask.Size = new System.Drawing.Size(70, 26);
            this.btnAddTask.TabIndex = 12;
            this.btnAddTask.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddTask.TransparentLvlDown = 75;
            this.btnAddTask.TransparentLvlMiddle = 75;
            this.btnAddTask.TransparentLvlUp = 75;
            this.btnAddTask.UseVisualStyleBackColor = false;
            this.btnAddTask.Click += new System.EventHandler(this.btnAddTask_Click);
            // 
            // btnSaveSequence
            // 
            this.btnSaveSequence.BackColor = System.Drawing.Color.White;
            this.btnSaveSequence.ColorDown = System.Drawing.Color.Black;
            this.btnSaveSequence.ColorMiddle = System.Drawing.Color.White;
            this.btnSaveSequence.ColorUp = System.Drawing.Color.Gray;
            this.btnSaveSequence.DisableOnPushed = true;
            this.btnSaveSequence.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSaveSequence.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSaveSequence.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.btnSaveSequence.ForeColor = System.Drawing.Color.Black;
            this.btnSaveSequence.HeightRatio = 25;
            this.btnSaveSequence.Image = global::DccCenter.Properties.Resources.imgSave16;
            this.btnSaveSequence.Location = new System.Drawing.Point(2, 32);
            this.btnSaveSequence.Margin = new System.Windows.Forms.Padding(2);
            this.btnSaveSequence.MaximumSize = new System.Drawing.Size(120, 26);
            this.btnSaveSequence.MinimumSize = new System.Drawing.Size(26, 26);
            this.btnSaveSequence.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnSaveSequence.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnSaveSequence.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnSaveSequence.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnSaveSequence.MouseDownHeightRatio = 50;
            this.btnSaveSequence.MouseDownTransparentLvlDown = 75;
            this.btnSaveSequence.MouseDownTransparentLvlMiddle = 75;
            this.btnSaveSequence.MouseDownTransparentLvlUp = 75;
            this.btnSaveSequence.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnSaveSequence.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnSaveSequence.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnSaveSequence.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnSaveSequence.MouseOverHeightRatio = 25;
            this.btnSaveSequence.MouseOverTransparentLvlDown = 75;
            this.btnSaveSequence.MouseOverTransparentLvlMiddle = 75;
            this.btnSaveSequence.MouseOverTransparentLvlUp = 75;
            this.btnSaveSequence.Name = "btnSaveSequence";
            this.btnSaveSequence.Pushed = false;
            this.btnSaveSequence.PushedColorDown = System.Drawing.Color.Gray;
            this.btnSaveSequence.PushedColorMiddle = System.Drawing.Color.White;
            this.btnSaveSequence.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnSaveSequence.PushedForeColor = System.Drawing.Color.Black;
            this.btnSaveSequence.PushedHeightRatio = 50;
            this.btnSaveSequence.PushedTransparentLvlDown = 75;
            this.btnSaveSequence.PushedTransparentLvlMiddle = 75;
            this.btnSaveSequence.PushedTransparentLvlUp = 75;
            this.btnSaveSequence.Size = new System.Drawing.Size(70, 26);
            this.btnSaveSequence.TabIndex = 13;
            this.btnSaveSequence.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSaveSequence.TransparentLvlDown = 75;
            this.btnSaveSequence.TransparentLvlMiddle = 75;
            this.btnSaveSequence.TransparentLvlUp = 75;
            this.btnSaveSequence.UseVisualStyleBackColor = false;
            this.btnSaveSequence.Click += new System.EventHandler(this.btnSaveSequence_Click);
            // 
            // btnLoadSequence
            // 
            this.btnLoadSequence.BackColor = System.Drawing.Color.White;
            this.btnLoadSequence.ColorDown = System.Drawing.Color.Black;
            this.btnLoadSequence.ColorMiddle = System.Drawing.Color.White;
            this.btnLoadSequence.ColorUp = System.Drawing.Color.Gray;
            this.btnLoadSequence.DisableOnPushed = true;
            this.btnLoadSequence.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLoadSequence.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnLoadSequence.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.btnLoadSequence.ForeColor = System.Drawing.Color.Black;
            this.btnLoadSequence.HeightRatio = 25;
            this.btnLoadSequence.Image = global::DccCenter.Properties.Resources.imgImport;
            this.btnLoadSequence.Location = new System.Drawing.Point(2, 62);
            this.btnLoadSequence.Margin = new System.Windows.Forms.Padding(2);
            this.btnLoadSequence.MaximumSize = new System.Drawing.Size(120, 26);
            this.btnLoadSequence.MinimumSize = new System.Drawing.Size(26, 26);
            this.btnLoadSequence.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnLoadSequence.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnLoadSequence.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnLoadSequence.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnLoadSequence.MouseDownHeightRatio = 50;
            this.btnLoadSequence.MouseDownTransparentLvlDown = 75;
            this.btnLoadSequence.MouseDownTransparentLvlMiddle = 75;
            this.btnLoadSequence.MouseDownTransparentLvlUp = 75;
            this.btnLoadSequence.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnLoadSequence.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnLoadSequence.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnLoadSequence.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnLoadSequence.MouseOverHeightRatio = 25;
            this.btnLoadSequence.MouseOverTransparentLvlDown = 75;
            this.btnLoadSequence.MouseOverTransparentLvlMiddle = 75;
            this.btnLoadSequence.MouseOverTransparentLvlUp = 75;
            this.btnLoadSequence.Name = "btnLoadSequence";
            this.btnLoadSequence.Pushed = false;
            this.btnLoadSequence.PushedColorDown = System.Drawing.Color.Gray;
            this.btnLoadSequence.PushedColorMiddle = System.Drawing.Color.White;
            this.btnLoadSequence.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnLoadSequence.PushedForeColor = System.Drawing.Color.Black;
            this.btnLoadSequence.PushedHeightRatio = 50;
            this.btnLoadSequence.PushedTransparentLvlDown = 75;
            this.btnLoadSequence.PushedTransparentLvlMiddle = 75;
            this.btnLoadSequence.PushedTransparentLvlUp = 75;
            this.btnLoadSequence.Size = new System.Drawing.Size(70, 26);
            this.btnLoadSequence.TabIndex = 14;
            this.btnLoadSequence.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLoadSequence.TransparentLvlDown = 75;
            this.btnLoadSequence.TransparentLvlMiddle = 75;
            this.btnLoadSequence.TransparentLvlUp = 75;
            this.btnLoadSequence.UseVisualStyleBackColor = false;
            this.btnLoadSequence.Click += new System.EventHandler(this.btnLoadSequence_Click);
            // 
            // saveFileDlg
            // 
            this.saveFileDlg.DefaultExt = "xml";
            this.saveFileDlg.Filter = "Fichiers XML|*.xml";
            this.saveFileDlg.Title = "Enregistrer une séquence";
            // 
            // openFileDlg
            // 
            this.openFileDlg.DefaultExt = "xml";
            this.openFileDlg.FileName = "Sequence";
            this.openFileDlg.Filter = "Fichiers XML|*.xml";
            this.openFileDlg.Title = "Charger une séquence";
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.flowLayoutPanSequence);
            this.splitContainer.Panel1MinSize = 20;
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.tableLayoutPanButtons);
            this.splitContainer.Panel2MinSize = 20;
            this.splitContainer.Size = new System.Drawing.Size(607, 400);
            this.splitContainer.SplitterDistance = 259;
            this.splitContainer.TabIndex = 16;
            this.splitContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer_SplitterMoved);
            // 
            // tableLayoutPanButtons
            // 
            this.tableLayoutPanButtons.BackgroundImage = global::DccCenter.Properties.Resources.backgroundImportantPanel;
            this.tableLayoutPanButtons.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayoutPanButtons.ColumnCount = 3;
            this.tableLayoutPanButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanButtons.Controls.Add(this.outputCurrentDisplay, 1, 2);
            this.tableLayoutPanButtons.Controls.Add(this.addressModifier, 2, 0);
            this.tableLayoutPanButtons.Controls.Add(this.btnAddTask, 0, 0);
            this.tableLayoutPanButtons.Controls.Add(this.btnSprogMode, 2, 1);
            this.tableLayoutPanButtons.Controls.Add(this.btnSaveSequence, 0, 1);
            this.tableLayoutPanButtons.Controls.Add(this.lblSequenceName, 2, 2);
            this.tableLayoutPanButtons.Controls.Add(this.btnStartStopSequence, 1, 0);
            this.tableLayoutPanButtons.Controls.Add(this.btnLoadSequence, 0, 2);
            this.tableLayoutPanButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanButtons.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanButtons.MinimumSize = new System.Drawing.Size(270, 92);
            this.tableLayoutPanButtons.Name = "tableLayoutPanButtons";
            this.tableLayoutPanButtons.RowCount = 3;
            this.tableLayoutPanButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33332F));
            this.tableLayoutPanButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanButtons.Size = new System.Drawing.Size(344, 92);
            this.tableLayoutPanButtons.TabIndex = 21;
            this.tableLayoutPanButtons.Resize += new System.EventHandler(this.tableLayoutPanButtons_Resize);
            // 
            // outputCurrentDisplay
            // 
            this.outputCurrentDisplay.BackColor = System.Drawing.Color.Transparent;
            this.outputCurrentDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outputCurrentDisplay.Location = new System.Drawing.Point(77, 62);
            this.outputCurrentDisplay.Margin = new System.Windows.Forms.Padding(3, 2, 3, 4);
            this.outputCurrentDisplay.MinimumSize = new System.Drawing.Size(56, 0);
            this.outputCurrentDisplay.Name = "outputCurrentDisplay";
            this.outputCurrentDisplay.Size = new System.Drawing.Size(84, 26);
            this.outputCurrentDisplay.TabIndex = 22;
            // 
            // addressModifier
            // 
            this.addressModifier.Address = 0;
            this.addressModifier.BackColor = System.Drawing.Color.Transparent;
            this.addressModifier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addressModifier.Location = new System.Drawing.Point(168, 4);
            this.addressModifier.Margin = new System.Windows.Forms.Padding(4);
            this.addressModifier.MinimumSize = new System.Drawing.Size(0, 24);
            this.addressModifier.Name = "addressModifier";
            this.addressModifier.Size = new System.Drawing.Size(172, 24);
            this.addressModifier.TabIndex = 22;
            this.addressModifier.AddressChanged += new System.EventHandler(this.addressModifier_AddressChanged);
            // 
            // btnSprogMode
            // 
            this.btnSprogMode.BackColor = System.Drawing.Color.White;
            this.btnSprogMode.ColorDown = System.Drawing.Color.Black;
            this.btnSprogMode.ColorMiddle = System.Drawing.Color.White;
            this.btnSprogMode.ColorUp = System.Drawing.Color.Gray;
            this.btnSprogMode.DisableOnPushed = true;
            this.btnSprogMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSprogMode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSprogMode.Font = new System.Drawing.Font("Verdana", 9F);
            this.btnSprogMode.ForeColor = System.Drawing.Color.Black;
            this.btnSprogMode.HeightRatio = 25;
            this.btnSprogMode.Image = global::DccCenter.Properties.Resources.imgSettings16;
            this.btnSprogMode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSprogMode.Location = new System.Drawing.Point(166, 32);
            this.btnSprogMode.Margin = new System.Windows.Forms.Padding(2);
            this.btnSprogMode.MaximumSize = new System.Drawing.Size(0, 26);
            this.btnSprogMode.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnSprogMode.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnSprogMode.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnSprogMode.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnSprogMode.MouseDownHeightRatio = 50;
            this.btnSprogMode.MouseDownTransparentLvlDown = 75;
            this.btnSprogMode.MouseDownTransparentLvlMiddle = 75;
            this.btnSprogMode.MouseDownTransparentLvlUp = 75;
            this.btnSprogMode.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnSprogMode.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnSprogMode.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnSprogMode.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnSprogMode.MouseOverHeightRatio = 25;
            this.btnSprogMode.MouseOverTransparentLvlDown = 75;
            this.btnSprogMode.MouseOverTransparentLvlMiddle = 75;
            this.btnSprogMode.MouseOverTransparentLvlUp = 75;
            this.btnSprogMode.Name = "btnSprogMode";
            this.btnSprogMode.Pushed = false;
            this.btnSprogMode.PushedColorDown = System.Drawing.Color.Gray;
            this.btnSprogMode.PushedColorMiddle = System.Drawing.Color.White;
            this.btnSprogMode.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnSprogMode.PushedForeColor = System.Drawing.Color.Black;
            this.btnSprogMode.PushedHeightRatio = 50;
            this.btnSprogMode.PushedTransparentLvlDown = 75;
            this.btnSprogMode.PushedTransparentLvlMiddle = 75;
            this.btnSprogMode.PushedTransparentLvlUp = 75;
            this.btnSprogMode.Size = new System.Drawing.Size(176, 26);
            this.btnSprogMode.TabIndex = 20;
            this.btnSprogMode.Text = "Paramètres Sprog      ";
            this.btnSprogMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSprogMode.TransparentLvlDown = 75;
            this.btnSprogMode.TransparentLvlMiddle = 75;
            this.btnSprogMode.TransparentLvlUp = 75;
            this.btnSprogMode.UseVisualStyleBackColor = false;
            this.btnSprogMode.Click += new System.EventHandler(this.btnSprogMode_Click);
            // 
            // lblSequenceName
            // 
            this.lblSequenceName.AutoEllipsis = true;
            this.lblSequenceName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblSequenceName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSequenceName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSequenceName.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblSequenceName.Location = new System.Drawing.Point(167, 61);
            this.lblSequenceName.Margin = new System.Windows.Forms.Padding(3, 1, 3, 0);
            this.lblSequenceName.MaximumSize = new System.Drawing.Size(0, 26);
            this.lblSequenceName.Name = "lblSequenceName";
            this.lblSequenceName.Size = new System.Drawing.Size(174, 26);
            this.lblSequenceName.TabIndex = 19;
            this.lblSequenceName.Text = "-";
            this.lblSequenceName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnStartStopSequence
            // 
            this.btnStartStopSequence.BackColor = System.Drawing.Color.White;
            this.btnStartStopSequence.ColorDown = System.Drawing.Color.Black;
            this.btnStartStopSequence.ColorMiddle = System.Drawing.Color.White;
            this.btnStartStopSequence.ColorUp = System.Drawing.Color.Gray;
            this.btnStartStopSequence.DisableOnPushed = true;
            this.btnStartStopSequence.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnStartStopSequence.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnStartStopSequence.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.btnStartStopSequence.ForeColor = System.Drawing.Color.Black;
            this.btnStartStopSequence.HeightRatio = 25;
            this.btnStartStopSequence.Location = new System.Drawing.Point(76, 2);
            this.btnStartStopSequence.Margin = new System.Windows.Forms.Padding(2);
            this.btnStartStopSequence.MaximumSize = new System.Drawing.Size(100, 56);
            this.btnStartStopSequence.MinimumSize = new System.Drawing.Size(56, 56);
            this.btnStartStopSequence.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnStartStopSequence.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnStartStopSequence.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnStartStopSequence.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnStartStopSequence.MouseDownHeightRatio = 50;
            this.btnStartStopSequence.MouseDownTransparentLvlDown = 75;
            this.btnStartStopSequence.MouseDownTransparentLvlMiddle = 75;
            this.btnStartStopSequence.MouseDownTransparentLvlUp = 75;
            this.btnStartStopSequence.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnStartStopSequence.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnStartStopSequence.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnStartStopSequence.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnStartStopSequence.MouseOverHeightRatio = 25;
            this.btnStartStopSequence.MouseOverTransparentLvlDown = 75;
            this.btnStartStopSequence.MouseOverTransparentLvlMiddle = 75;
            this.btnStartStopSequence.MouseOverTransparentLvlUp = 75;
            this.btnStartStopSequence.Name = "btnStartStopSequence";
            this.btnStartStopSequence.Pushed = false;
            this.btnStartStopSequence.PushedColorDown = System.Drawing.Color.Gray;
            this.btnStartStopSequence.PushedColorMiddle = System.Drawing.Color.White;
            this.btnStartStopSequence.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnStartStopSequence.PushedForeColor = System.Drawing.Color.Black;
            this.btnStartStopSequence.PushedHeightRatio = 50;
            this.btnStartStopSequence.PushedTransparentLvlDown = 75;
            this.btnStartStopSequence.PushedTransparentLvlMiddle = 75;
            this.btnStartStopSequence.PushedTransparentLvlUp = 75;
            this.tableLayoutPanButtons.SetRowSpan(this.btnStartStopSequence, 2);
            this.btnStartStopSequence.Size = new System.Drawing.Size(86, 56);
            this.btnStartStopSequence.TabIndex = 17;
            this.btnStartStopSequence.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnStartStopSequence.TransparentLvlDown = 75;
            this.btnStartStopSequence.TransparentLvlMiddle = 75;
            this.btnStartStopSequence.TransparentLvlUp = 75;
            this.btnStartStopSequence.UseVisualStyleBackColor = false;
            this.btnStartStopSequence.Click += new System.EventHandler(this.btnStopSequence_Click);
            // 
            // PanelSprogSequencer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.splitContainer);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "PanelSprogSequencer";
            this.Size = new System.Drawing.Size(607, 400);
            this.Controls.SetChildIndex(this.splitContainer, 0);
            this.Controls.SetChildIndex(this.sprogLogListView, 0);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.tableLayoutPanButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanSequence;
        private ElviMex.MyControls.ButtonCylinder btnAddTask;
        private ElviMex.MyControls.ButtonCylinder btnSaveSequence;
        private ElviMex.MyControls.ButtonCylinder btnLoadSequence;
        private System.Windows.Forms.SaveFileDialog saveFileDlg;
        private System.Windows.Forms.OpenFileDialog openFileDlg;
        private System.Windows.Forms.SplitContainer splitContainer;
        private ElviMex.MyControls.ButtonCylinder btnStartStopSequence;
        private System.Windows.Forms.Label lblSequenceName;
        private ElviMex.MyControls.ButtonCylinder btnSprogMode;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanButtons;
        private SprogSequencerAddressModifier addressModifier;
        private SprogSequencerOutputCurrentDisplay outputCurrentDisplay;
    }
}
