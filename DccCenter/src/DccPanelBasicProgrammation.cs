/*
 * A Windows Forms panel that edits a locomotive's basic DCC settings: its address, five option
 * bits of CV29 and an optional factory reset. The host calls OpenPanel to reset the controls and
 * fill the reset combo from the current decoder type. It can then call InitDccPanelWithDccActions
 * to load existing values, and CalculateAndGetListDccActions to turn the controls into DCC
 * actions. ClosePanel empties the combo again. Every step reads the decoder type from the main
 * form, and the reset handling also edits the main form's current action list.
 */
namespace DccCenter
{
    using LibDccUI;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using LibDccDomain;

    /// <summary>
    /// ToolboxItem(false) keeps the control out of the designer toolbox, since it needs a main form
    /// passed to its constructor.
    /// </summary>
    [ToolboxItem(false)]
    public class DccPanelBasicProgrammation : UserControl, IPanelDcc, IPanel
    {
        /// <summary>
        /// Maps a reset label from the decoder definition to localised text. Labels not found here
        /// are shown as they are.
        /// </summary>
        private Dictionary<string, string> _dicFactResetTranslation;
        /// <summary>
        /// Supplies the current decoder type and the shared list of pending DCC actions, which this
        /// panel both reads and replaces.
        /// </summary>
        private IMainForm _uiMainForm;
        private IContainer components;
        private ComboBox cbBxResetMode;
        private DccBitOptionControl dccBitOptionControl0;
        private DccBitOptionControl dccBitOptionControl1;
        private DccBitOptionControl dccBitOptionControl2;
        private DccBitOptionControl dccBitOptionControl3;
        private DccBitOptionControl dccBitOptionControl4;
        private Label label1;
        private Label label2;
        private Label label6;
        private Label label7;
        private Label lblRangeID;
        private Label lblWarningNonStandardCV29;
        private Label lblWarningReset;
        private ElviMex.MyControls.NumericTextBox numBxLocoAddress;
        private PictureBox picBxAddress;
        private System.Windows.Forms.Panel panLocoAddress;

        /// <summary>
        /// The table is built once; keys must match a reset label exactly, because the dictionary
        /// uses the default case-sensitive string comparer.
        /// </summary>
        public DccPanelBasicProgrammation(IMainForm uiMainForm)
        {
            this.InitializeComponent();
            this._uiMainForm = uiMainForm;
            this._dicFactResetTranslation = new Dictionary<string, string>();
            this._dicFactResetTranslation.Add("Reset All CVs", Properties.Resources.panelBasicProgResetAll);
            this._dicFactResetTranslation.Add("Reset All CVs except speed table", Properties.Resources.panelBasicProgResetAllExceptSpeedTable);
            // The hard reset uses the same text as "Reset All CVs".
            this._dicFactResetTranslation.Add("HARD RESET all CVs reset to default values", Properties.Resources.panelBasicProgResetAll);
        }
        /// <summary>
        /// The translator for the current decoder expands the CV29 value into flags, and only the
        /// first five are shown; the array must have at least five entries or indexing throws.
        /// </summary>
        private void ApplyCV29ValueToBitOptionControl(int value)
        {
            // The values are set without raising events so that loading values does not count as a
            // user edit.
            bool[] flagArray = new DccTranslator(this._uiMainForm.CurrentDecoderType).InvertTranslationCvOptionByte(value);
            this.dccBitOptionControl0.SetValueWithoutRaisingEvent(flagArray[0]);
            this.dccBitOptionControl1.SetValueWithoutRaisingEvent(flagArray[1]);
            this.dccBitOptionControl2.SetValueWithoutRaisingEvent(flagArray[2]);
            this.dccBitOptionControl3.SetValueWithoutRaisingEvent(flagArray[3]);
            this.dccBitOptionControl4.SetValueWithoutRaisingEvent(flagArray[4]);
        }

        /// <summary>
        /// Index 0 is the "no reset" entry added first by InitResetComboBox, so the warning shows
        /// for every real reset choice.
        /// </summary>
        private void cbBxResetMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lblWarningReset.Visible = this.cbBxResetMode.SelectedIndex != 0;
        }

        public void ClosePanel()
        {
            // InitResetComboBox only appends, so the items must be cleared here; otherwise each
            // reopen would add the reset entries again.
            this.cbBxResetMode.Items.Clear();
        }

        /// <summary>
        /// Returns one of three results: the chosen reset action alone, an empty list when the
        /// address box has no value, or the translated address and CV29 actions. The combo must be
        /// filled, which OpenPanel does, because an index of -1 would give a negative list index.
        /// </summary>
        public List<DccAction> CalculateAndGetListDccActions()
        {
            List<DccAction> list = new List<DccAction>();
            if (this.cbBxResetMode.SelectedIndex != 0)
            {
                // Example: with two resets defined, SelectedIndex 2 reads ListFactoryResets[1],
                // the second reset.
                JmriFactReset reset = this._uiMainForm.CurrentDecoderType.ListFactoryResets[this.cbBxResetMode.SelectedIndex - 1];
                list.Add(reset.DccAction);
                // The combo lists "no reset" at index 0, so the factory reset at position i sits
                // at index i + 1. A chosen reset is returned alone, and the main form's current
                // list is emptied.
                this._uiMainForm.SetCurrentDccActionList(new List<DccAction>());
                return list;
            }
            // With no valid address, an empty list is returned, and the option bits are dropped
            // too.
            int? iLocoAddress = this.numBxLocoAddress.Value;
            if (!iLocoAddress.HasValue)
            {
                return list;
            }
            bool bListChanged = false;
            // This list is edited in place and then handed back through SetCurrentDccActionList.
            List<DccAction> currentDccActionList = this._uiMainForm.GetCurrentDccActionList();
            // Removes from the main form's list any factory-reset action left over from an earlier
            // choice, so picking "no reset" also drops it. The list is written back only if
            // something was removed.
            foreach (JmriFactReset factReset in this._uiMainForm.CurrentDecoderType.ListFactoryResets)
            {
                // For each defined reset, only the first action matching its CV address is
                // removed.
                DccAction item = currentDccActionList.Find(DccAction.ByCvAddressFull(factReset.DccAction));
                if (item != null)
                {
                    currentDccActionList.Remove(item);
                    bListChanged = true;
                }
            }
            if (bListChanged)
            {
                this._uiMainForm.SetCurrentDccActionList(currentDccActionList);
            }
            // Only bits 0 to 4 come from the controls; bits 5 to 7 stay false.
            bool[] bits = new bool[8];
            bits[0] = this.dccBitOptionControl0.Value;
            bits[1] = this.dccBitOptionControl1.Value;
            bits[2] = this.dccBitOptionControl2.Value;
            bits[3] = this.dccBitOptionControl3.Value;
            bits[4] = this.dccBitOptionControl4.Value;
            // The five bits become a CV29 value, which TranslateLocomotiveID then combines with
            // the address to build the returned actions.
            DccTranslator translator = new DccTranslator(this._uiMainForm.CurrentDecoderType);
            TranslatorOutput output = translator.TranslateCvOptionByte(bits, DccTools.CV_NUMBER_29);
            int cvOption = output.CvValue;
            return translator.TranslateLocomotiveID(iLocoAddress.Value, cvOption);
        }

        /// <summary>
        /// Only the CV numbers 1, 17, 18 and 29 carry meaning here, and a new list is built on each
        /// call.
        /// </summary>
        public List<DccAction> GetListDccActionsImpacted()
        {
            // Value 0 is a placeholder.
            return new List<DccAction>(new DccAction[] { new DccAction(DccTools.CV_NUMBER_1, 0), new DccAction(DccTools.CV_NUMBER_17, 0), new DccAction(DccTools.CV_NUMBER_18, 0), new DccAction(DccTools.CV_NUMBER_29, 0) });
        }

        /// <summary>
        /// An empty list leaves the controls as OpenPanel set them. The address box changes only if
        /// InvertLocomotiveID succeeds. CV29 is matched by CV address alone, but a reset also needs
        /// its value to match.
        /// </summary>
        public void InitDccPanelWithDccActions(List<DccAction> listDccActions)
        {
            if (listDccActions.Count != 0)
            {
                int iLocoId;
                DccTranslator translator = new DccTranslator(this._uiMainForm.CurrentDecoderType);
                if (translator.InvertLocomotiveID(listDccActions, out iLocoId))
                {
                    this.numBxLocoAddress.Text = iLocoId.ToString();
                }
                DccAction item = listDccActions.Find(DccAction.ByCvAddress(DccTools.CV_NUMBER_29));
                if (item != null)
                {
                    this.ApplyCV29ValueToBitOptionControl(item.CvValue);
                }
                List<JmriFactReset> listFactoryResets = this._uiMainForm.CurrentDecoderType.ListFactoryResets;
                // Starts at 1 to keep the same one-place offset between combo index and reset
                // position used in CalculateAndGetListDccActions.
                int iComboIndex = 1;
                foreach (JmriFactReset reset in listFactoryResets)
                {
                    DccAction dccAction = listDccActions.Find(DccAction.ByCvAddressFull(reset.DccAction));
                    // The count check guards against a combo that was cleared by ClosePanel and
                    // not yet refilled. If several resets match, the last one wins.
                    if ((dccAction != null) && ((dccAction.CvValue == reset.DccAction.CvValue) && (iComboIndex < this.cbBxResetMode.Items.Count)))
                    {
                        this.cbBxResetMode.SelectedIndex = iComboIndex;
                    }
                    iComboIndex++;
                }
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.lblRangeID = new Label();
            this.numBxLocoAddress = new ElviMex.MyControls.NumericTextBox();
            this.lblWarningNonStandardCV29 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.cbBxResetMode = new ComboBox();
            this.lblWarningReset = new Label();
            this.picBxAddress = new PictureBox();
            this.panLocoAddress = new System.Windows.Forms.Panel();
            this.dccBitOptionControl4 = new DccBitOptionControl();
            this.dccBitOptionControl3 = new DccBitOptionControl();
            this.dccBitOptionControl2 = new DccBitOptionControl();
            this.dccBitOptionControl1 = new DccBitOptionControl();
            this.dccBitOptionControl0 = new DccBitOptionControl();
            ((ISupportInitialize) this.picBxAddress).BeginInit();
            this.panLocoAddress.SuspendLayout();
            base.SuspendLayout();
            this.label1.Anchor = AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 13.8f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.Location = new System.Drawing.Point(0xa4, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0xf9, 0x18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Adresse de la locomotive :";
            this.label2.Anchor = AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Trebuchet MS", 12f, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(4, 0x5c);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 0x16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Options de base :";
            this.lblRangeID.Anchor = AnchorStyles.Top;
            this.lblRangeID.AutoSize = true;
            this.lblRangeID.Font = new System.Drawing.Font("Trebuchet MS", 10.8f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRangeID.Location = new System.Drawing.Point(0x132, 0x2f);
            this.lblRangeID.Name = "lblRangeID";
            this.lblRangeID.Size = new System.Drawing.Size(0x61, 20);
            this.lblRangeID.TabIndex = 7;
            this.lblRangeID.Text = "De 1 à 10239";
            this.numBxLocoAddress.Anchor = AnchorStyles.Top;
            this.numBxLocoAddress.BackColor = System.Drawing.SystemColors.Window;
            this.numBxLocoAddress.ErrorBackgroundColor = System.Drawing.Color.OrangeRed;
            this.numBxLocoAddress.Font = new System.Drawing.Font("Trebuchet MS", 10.8f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numBxLocoAddress.Location = new System.Drawing.Point(0xdb, 0x2d);
            this.numBxLocoAddress.MaximumValue = 0x27ff;
            this.numBxLocoAddress.MinimumValue = 1;
            this.numBxLocoAddress.Name = "numBxLocoAddress";
            this.numBxLocoAddress.Size = new System.Drawing.Size(0x51, 0x18);
            this.numBxLocoAddress.TabIndex = 1;
            this.numBxLocoAddress.Text = "1";
            this.numBxLocoAddress.TextAlign = HorizontalAlignment.Center;
            this.numBxLocoAddress.UseMinMaxChecking = true;
            this.lblWarningNonStandardCV29.Anchor = AnchorStyles.Top;
            this.lblWarningNonStandardCV29.Font = new System.Drawing.Font("Trebuchet MS", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblWarningNonStandardCV29.ForeColor = System.Drawing.Color.FromArgb(0xff, 0x80, 0);
            this.lblWarningNonStandardCV29.Image = Properties.Resources.imgWarning22;
            this.lblWarningNonStandardCV29.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblWarningNonStandardCV29.Location = new System.Drawing.Point(0x17, 0xf7);
            this.lblWarningNonStandardCV29.Name = "lblWarningNonStandardCV29";
            this.lblWarningNonStandardCV29.Size = new System.Drawing.Size(0x136, 0x20);
            this.lblWarningNonStandardCV29.TabIndex = 8;
            this.lblWarningNonStandardCV29.Text = "CV29 non standard pour ce décodeur !";
            this.lblWarningNonStandardCV29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWarningNonStandardCV29.Visible = false;
            this.label6.Anchor = AnchorStyles.Top;
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Trebuchet MS", 12f, System.Drawing.FontStyle.Bold);
            this.label6.Location = new System.Drawing.Point(4, 0x11f);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(0xe9, 0x16);
            this.label6.TabIndex = 9;
            this.label6.Text = "Réinitialisation du décodeur :";
            this.label7.Anchor = AnchorStyles.Top;
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Trebuchet MS", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label7.Location = new System.Drawing.Point(0x16, 0x13b);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 0x12);
            this.label7.TabIndex = 8;
            this.label7.Text = "Choix du RESET :";
            this.cbBxResetMode.Anchor = AnchorStyles.Top;
            this.cbBxResetMode.DropDownHeight = 100;
            this.cbBxResetMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbBxResetMode.Font = new System.Drawing.Font("Trebuchet MS", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cbBxResetMode.FormattingEnabled = true;
            this.cbBxResetMode.IntegralHeight = false;
            this.cbBxResetMode.Location = new System.Drawing.Point(0xa9, 0x138);
            this.cbBxResetMode.Name = "cbBxResetMode";
            this.cbBxResetMode.Size = new System.Drawing.Size(0x162, 0x1a);
            this.cbBxResetMode.TabIndex = 2;
            this.cbBxResetMode.SelectedIndexChanged += new EventHandler(this.cbBxResetMode_SelectedIndexChanged);
            this.lblWarningReset.Anchor = AnchorStyles.Top;
            this.lblWarningReset.Font = new System.Drawing.Font("Trebuchet MS", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblWarningReset.ForeColor = System.Drawing.Color.FromArgb(0xff, 0x80, 0);
            this.lblWarningReset.Image = Properties.Resources.imgWarning22;
            this.lblWarningReset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblWarningReset.Location = new System.Drawing.Point(0x15, 0x154);
            this.lblWarningReset.Name = "lblWarningReset";
            this.lblWarningReset.Size = new System.Drawing.Size(0x1e3, 0x16);
            this.lblWarningReset.TabIndex = 12;
            this.lblWarningReset.Text = "ATTENTION ! Votre paramétrage et tous les CV seront perdus !";
            this.lblWarningReset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWarningReset.Visible = false;
            this.picBxAddress.Anchor = AnchorStyles.Top;
            this.picBxAddress.Image = Properties.Resources.pictureLocoAddress;
            this.picBxAddress.Location = new System.Drawing.Point(0x11, 9);
            this.picBxAddress.Name = "picBxAddress";
            this.picBxAddress.Size = new System.Drawing.Size(0x6c, 0x43);
            this.picBxAddress.TabIndex = 13;
            this.picBxAddress.TabStop = false;
            this.panLocoAddress.BackgroundImage = Properties.Resources.backgroundImportantPanel;
            this.panLocoAddress.Controls.Add(this.picBxAddress);
            this.panLocoAddress.Controls.Add(this.label1);
            this.panLocoAddress.Controls.Add(this.lblRangeID);
            this.panLocoAddress.Controls.Add(this.numBxLocoAddress);
            this.panLocoAddress.Dock = DockStyle.Top;
            this.panLocoAddress.Location = new System.Drawing.Point(0, 0);
            this.panLocoAddress.Name = "panLocoAddress";
            this.panLocoAddress.Size = new System.Drawing.Size(0x20e, 0x55);
            this.panLocoAddress.TabIndex = 14;
            this.dccBitOptionControl4.Anchor = AnchorStyles.Top;
            this.dccBitOptionControl4.Location = new System.Drawing.Point(0x1a, 0xdf);
            this.dccBitOptionControl4.Margin = new Padding(2);
            this.dccBitOptionControl4.Name = "dccBitOptionControl4";
            this.dccBitOptionControl4.Size = new System.Drawing.Size(0x1f1, 0x16);
            this.dccBitOptionControl4.TabIndex = 7;
            this.dccBitOptionControl4.TextForFalse = "Simple";
            this.dccBitOptionControl4.TextForTrue = "Complète";
            this.dccBitOptionControl4.TextMain = "Courbe de vitesse :";
            this.dccBitOptionControl4.Value = false;
            this.dccBitOptionControl3.Anchor = AnchorStyles.Top;
            this.dccBitOptionControl3.Location = new System.Drawing.Point(0x1a, 0xc5);
            this.dccBitOptionControl3.Margin = new Padding(2);
            this.dccBitOptionControl3.Name = "dccBitOptionControl3";
            this.dccBitOptionControl3.Size = new System.Drawing.Size(0x1f1, 0x16);
            this.dccBitOptionControl3.TabIndex = 6;
            this.dccBitOptionControl3.TextForFalse = "Désactivé";
            this.dccBitOptionControl3.TextForTrue = "Activé";
            this.dccBitOptionControl3.TextMain = "RailCom :";
            this.dccBitOptionControl3.Value = false;
            this.dccBitOptionControl2.Anchor = AnchorStyles.Top;
            this.dccBitOptionControl2.Location = new System.Drawing.Point(0x1a, 0xab);
            this.dccBitOptionControl2.Margin = new Padding(2);
            this.dccBitOptionControl2.Name = "dccBitOptionControl2";
            this.dccBitOptionControl2.Size = new System.Drawing.Size(0x1f1, 0x16);
            this.dccBitOptionControl2.TabIndex = 5;
            this.dccBitOptionControl2.TextForFalse = "DCC seul";
            this.dccBitOptionControl2.TextForTrue = "DC et DCC";
            this.dccBitOptionControl2.TextMain = "Gestion du mode DC :";
            this.dccBitOptionControl2.Value = false;
            this.dccBitOptionControl1.Anchor = AnchorStyles.Top;
            this.dccBitOptionControl1.Location = new System.Drawing.Point(0x1a, 0x91);
            this.dccBitOptionControl1.Margin = new Padding(2);
            this.dccBitOptionControl1.Name = "dccBitOptionControl1";
            this.dccBitOptionControl1.Size = new System.Drawing.Size(0x1f1, 0x16);
            this.dccBitOptionControl1.TabIndex = 4;
            this.dccBitOptionControl1.TextForFalse = "14 crans";
            this.dccBitOptionControl1.TextForTrue = "28/128 crans";
            this.dccBitOptionControl1.TextMain = "Pas de vitesse :";
            this.dccBitOptionControl1.Value = false;
            this.dccBitOptionControl0.Anchor = AnchorStyles.Top;
            this.dccBitOptionControl0.Location = new System.Drawing.Point(0x1a, 0x77);
            this.dccBitOptionControl0.Margin = new Padding(2);
            this.dccBitOptionControl0.Name = "dccBitOptionControl0";
            this.dccBitOptionControl0.Size = new System.Drawing.Size(0x1f1, 0x16);
            this.dccBitOptionControl0.TabIndex = 3;
            this.dccBitOptionControl0.TextForFalse = "Normal";
            this.dccBitOptionControl0.TextForTrue = "Inversé";
            this.dccBitOptionControl0.TextMain = "Sens de marche :";
            this.dccBitOptionControl0.Value = false;
            this.BackColor = System.Drawing.Color.Transparent;
            base.Controls.Add(this.panLocoAddress);
            base.Controls.Add(this.lblWarningReset);
            base.Controls.Add(this.cbBxResetMode);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.lblWarningNonStandardCV29);
            base.Controls.Add(this.dccBitOptionControl4);
            base.Controls.Add(this.dccBitOptionControl3);
            base.Controls.Add(this.dccBitOptionControl2);
            base.Controls.Add(this.dccBitOptionControl1);
            base.Controls.Add(this.dccBitOptionControl0);
            base.Controls.Add(this.label2);
            base.DoubleBuffered = true;
            base.Name = "DccPanelBasicProgrammation";
            base.Size = new System.Drawing.Size(0x20e, 0x170);
            ((ISupportInitialize) this.picBxAddress).EndInit();
            this.panLocoAddress.ResumeLayout(false);
            this.panLocoAddress.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Must run before InitDccPanelWithDccActions on each open, because the reset combo is
        /// filled only here.
        /// </summary>
        public void OpenPanel()
        {
            // Each open resets the address to 3.
            this.numBxLocoAddress.Text = "3";
            this.lblWarningReset.Visible = false;
            // Reads the default CV29 value from the registry.
            RegEditDccCenter regEdit = new RegEditDccCenter();
            // The registry default for CV29 is applied before the decoder-specific enabling.
            this.ApplyCV29ValueToBitOptionControl(regEdit.GetKeyValue<int>(RegKey.DefValCV29));
            // Example: if the CV29 variables first use bits 0, 1 and 5, only controls 0 and 1 are
            // enabled, because no control exists for bit 5.
            List<JmriVariable> listVariablesCV = this._uiMainForm.CurrentDecoderType.ListVariablesCV;
            List<JmriVariable> listCv29Variables = listVariablesCV.FindAll(JmriVariable.ByCvNumber(DccTools.CV_NUMBER_29));
            List<int> bitSelected = new List<int>();
            foreach (JmriVariable variable in listCv29Variables)
            {
                // Only the first bit used by each CV29 variable is counted.
                bitSelected.Add(Utils.GetFirstBitUsedIndex(variable.BitUsed));
            }
            // The warning shows when the decoder type defines no CV29 variable. Each control is
            // enabled only if its bit is defined.
            this.lblWarningNonStandardCV29.Visible = bitSelected.Count == 0;
            this.dccBitOptionControl0.Enabled = bitSelected.Contains(0);
            this.dccBitOptionControl1.Enabled = bitSelected.Contains(1);
            this.dccBitOptionControl2.Enabled = bitSelected.Contains(2);
            this.dccBitOptionControl3.Enabled = bitSelected.Contains(3);
            this.dccBitOptionControl4.Enabled = bitSelected.Contains(4);
            this.InitResetComboBox(this._uiMainForm.CurrentDecoderType);
            // Puts the keyboard focus on the address box when the panel opens.
            base.ActiveControl = this.numBxLocoAddress;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The items follow the order of ListFactoryResets after the leading "no reset" entry,
        /// which the index lookups in this class rely on.
        /// </summary>
        private void InitResetComboBox(JmriDccDecoder dccDecoder)
        {
            this.cbBxResetMode.Items.Add(Properties.Resources.panelBasicProgNoResetMode);
            // With no resets, the combo is disabled but still shows "no reset" at index 0.
            this.cbBxResetMode.Enabled = dccDecoder.ListFactoryResets.Count != 0;
            foreach (JmriFactReset reset in dccDecoder.ListFactoryResets)
            {
                this.cbBxResetMode.Items.Add(this.TranslateFactoryResetMode(reset.Label));
            }
            // Selecting index 0 raises SelectedIndexChanged, which hides the reset warning.
            this.cbBxResetMode.SelectedIndex = 0;
        }

        /// <summary>
        /// Example: "Reset All CVs" returns the localised text, while a label that differs only in
        /// case is returned unchanged.
        /// </summary>
        private string TranslateFactoryResetMode(string strResetLabel)
        {
            if (this._dicFactResetTranslation.ContainsKey(strResetLabel))
            {
                return this._dicFactResetTranslation[strResetLabel];
            }
            return strResetLabel;
        }

        /// <summary>
        /// The value is fixed, so the host may widen this panel but gets no other resize behaviour
        /// from it.
        /// </summary>
        public PanelResizeBehavior ResizeBehavior
        {
            get
            {
                return PanelResizeBehavior.GrowHorizontally;
            }
        }
    }
}
