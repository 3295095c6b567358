/*
 * Shows the current decoder type's CV variables as a scrollable list of JmriVariableControl items,
 * lets the user search them by CV address or label, and reads or writes one CV at a time through a
 * shared SprogDownloader. OpenPanel builds the controls from
 * _uiMainForm.CurrentDecoderType.ListVariablesCV, and ClosePanel disposes them and clears the
 * search state. Read and write clicks are refused while _sprogDownloaderUsedInThisPanel is set or
 * the main form reports the downloader busy. An accepted read ends in the UploadDone event, which
 * copies the value back into the matching control. The two-argument constructor must be used
 * before OpenPanel, because the parameterless one leaves _uiMainForm null.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using DccCenter.Properties;
using ElviMex.Utils;
using LibDccDomain;
using LibDccUI;
using LibMyUi = ElviMex.MyControls;


namespace DccCenter
{

    /// <summary>
    /// Keeps this panel out of the Visual Studio toolbox; it is only created in code.
    /// </summary>
    [ToolboxItem(false)]
    public class DccPanelDecoderExplorer : UserControl, IPanelDcc
    {
        /// <summary>
        /// Main label given to a control that groups several bit options of one CV, replacing the
        /// first variable's label.
        /// </summary>
        private const string STR_MULTI_BIT_OPTION_CV_TITLE = "";
        private const int UI_MARGIN_UP_SPROG_LOG = 10;
        /// <summary>
        /// Number of speed table CVs that GetListDccActionsImpacted adds, starting at
        /// FirstCvForSpeedTable.
        /// </summary>
        private const int SPEED_TABLE_CV_NUMBER = 28;
        private const int WM_HSCROLL = 0x0114;

        [DllImport("user32.dll")]
        private static extern nint SendMessage(nint hWnd, uint Msg, nuint wParam, nint lParam);

        /// <summary>
        /// Shared with the main form, which reports through IsSprogDownloaderProcessing whether the
        /// downloader is busy elsewhere.
        /// </summary>
        SprogDownloader _sprogDownloader;
        /// <summary>
        /// Set while this panel's own read or write is running. For a read it stays set until
        /// sprogDownloader_UploadDone runs.
        /// </summary>
        bool _sprogDownloaderUsedInThisPanel;
        IMainForm _uiMainForm;
        /// <summary>
        /// Matches from the current search, kept across button clicks so each click moves to the
        /// next one. It is cleared when either search box changes.
        /// </summary>
        List<JmriVariableControl> _listPreviousJmriVarCtrlSearchMatch;
        /// <summary>
        /// Index of the next match to focus. It can equal the list count, which means the last
        /// match has been shown.
        /// </summary>
        int _iCurrentSearchMatchScrolled = 0;
        /// <summary>
        /// Match currently drawn as MatchFocus, so the next click can set it back to Match.
        /// </summary>
        JmriVariableControl _prevJmriVarCtrlFocused;


        /// <summary>
        /// Parameterless constructor used by the designer. It leaves _uiMainForm and
        /// _sprogDownloader unset.
        /// </summary>
        public DccPanelDecoderExplorer()
        {
            _uiMainForm = null;
            _listPreviousJmriVarCtrlSearchMatch = new List<JmriVariableControl>();
            _iCurrentSearchMatchScrolled = 0;
            _sprogDownloaderUsedInThisPanel = false;
            InitializeComponent();
        }

        public DccPanelDecoderExplorer(IMainForm mainForm, SprogDownloader sprogDownloader)
            : this()
        {
            _uiMainForm = mainForm;
            _sprogDownloader = sprogDownloader;
        }


        #region Private methods

        /// <summary>
        /// Gives a value read from the decoder to the first control whose CvAddressFull equals the
        /// action's, and stops there.
        /// </summary>
        private void DisplayCvValueInJmriVariableControl(DccAction dccAction)
        {
            foreach (Control control in this.flowLayoutPanMain.Controls)
            {
                if (control is JmriVariableControl)
                {
                    var jmriVarCtrl = control as JmriVariableControl;
                    if (jmriVarCtrl.DccActionAttached.CvAddressFull == dccAction.CvAddressFull)
                    {
                        jmriVarCtrl.SetCvValueFromSprogReading(dccAction.CvValue);
                        break;
                    }
                }
            }
        }
        #endregion // Private methods

        #region Private methods from Control class

        /// <summary>
        /// Handles Home, End, PageUp and PageDown on the scroll list, clamping to the scrollbar
        /// range. Example: Value 1000 and Height 439 give 541 for PageUp and 1419 for PageDown.
        /// Returning true marks the key as handled; any other key goes to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData == Keys.Home)
            {
                flowLayoutPanMain.VerticalScroll.Value = flowLayoutPanMain.VerticalScroll.Minimum;
            }
            else if (keyData == Keys.End)
            {
                flowLayoutPanMain.VerticalScroll.Value = flowLayoutPanMain.VerticalScroll.Maximum;
            }
            else if (keyData == Keys.PageUp)
            {
                int newIntValue = flowLayoutPanMain.VerticalScroll.Value - flowLayoutPanMain.Height - 20;
                if (newIntValue > flowLayoutPanMain.VerticalScroll.Minimum)
                {
                    flowLayoutPanMain.VerticalScroll.Value = newIntValue;
                }
                else
                {
                    flowLayoutPanMain.VerticalScroll.Value = flowLayoutPanMain.VerticalScroll.Minimum;
                }
            }
            else if (keyData == Keys.PageDown)
            {
                int newIntValue = flowLayoutPanMain.VerticalScroll.Value + flowLayoutPanMain.Height - 20;
                if (newIntValue < flowLayoutPanMain.VerticalScroll.Maximum)
                {
                    flowLayoutPanMain.VerticalScroll.Value = newIntValue;
                }
                else
                {
                    flowLayoutPanMain.VerticalScroll.Value = flowLayoutPanMain.VerticalScroll.Maximum;
                }
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            // To refresh display
            this.flowLayoutPanMain.PerformLayout();
            // Tells WinForms the key was consumed, so it is not also passed to the focused child.
            return (true);
        }
        #endregion

        #region Events handler and helping fucntions

        /// <summary>
        /// A non-empty CV box takes priority: it needs an exact string match on CvAddressFull, and
        /// the label box is then ignored. Otherwise labels match case-insensitively against the
        /// main label or any bit-option label. The list is built only when it is empty, so later
        /// clicks reuse it.
        /// </summary>
        private void btnSearchJrmiVarCtrl_Click(object sender, System.EventArgs e)
        {
            // New search if necessary
            if (_listPreviousJmriVarCtrlSearchMatch.Count == 0)
            {
                // Search by CV
                if (txtBxSearchCv.Text.Length > 0)
                {
                    foreach (Control control in this.flowLayoutPanMain.Controls)
                    {
                        if (control is JmriVariableControl)
                        {
                            var jmriVarCtrl = control as JmriVariableControl;
                            if (jmriVarCtrl.DccActionAttached.CvAddressFull == txtBxSearchCv.Text)
                            {
                                _listPreviousJmriVarCtrlSearchMatch.Add(jmriVarCtrl);
                                jmriVarCtrl.SearchAppearance = JmriVariableControl.SearchResultAppearance.Match;
                            }
                        }
                    }
                }
                // Search in Labels
                else if (txtBxSearchLabel.Text.Length > 0)
                {
                    string strSearched = txtBxSearchLabel.Text;

                    foreach (Control control in this.flowLayoutPanMain.Controls)
                    {
                        if (control is JmriVariableControl)
                        {
                            var jmriVarCtrl = control as JmriVariableControl;
                            if (
                                    strSearched.ContainsNoCase(jmriVarCtrl.LabelMain, true) ||
                                    strSearched.ContainsNoCaseInList(jmriVarCtrl.LabelsBitOptions, true)
                            )
                            {
                                _listPreviousJmriVarCtrlSearchMatch.Add(jmriVarCtrl);
                                jmriVarCtrl.SearchAppearance = JmriVariableControl.SearchResultAppearance.Match;
                            }
                        }
                    }
                }
            }

            // Focus on first match if search result has been done before, and change list view
            if (_listPreviousJmriVarCtrlSearchMatch.Count > _iCurrentSearchMatchScrolled)
            {
                // Sets the previously focused match back to Match, so only one control shows
                // MatchFocus.
                if (_prevJmriVarCtrlFocused != null)
                    _prevJmriVarCtrlFocused.SearchAppearance = JmriVariableControl.SearchResultAppearance.Match;

                var currentJmriVarCtrlSearchMatch = _listPreviousJmriVarCtrlSearchMatch[_iCurrentSearchMatchScrolled];
                currentJmriVarCtrlSearchMatch.SearchAppearance = JmriVariableControl.SearchResultAppearance.MatchFocus;
                _prevJmriVarCtrlFocused = currentJmriVarCtrlSearchMatch;
                flowLayoutPanMain.ScrollControlIntoView(currentJmriVarCtrlSearchMatch);
                _iCurrentSearchMatchScrolled++;
            }
            // Previous last search item reached, change search without reseting
            else if (_listPreviousJmriVarCtrlSearchMatch.Count > 1)
            {
                _iCurrentSearchMatchScrolled = 0;
            }
        }


        /// <summary>
        /// Clears the old search the same way a label edit does. It then greys the label box while
        /// CV text exists, because btnSearchJrmiVarCtrl_Click ignores labels in that case.
        /// </summary>
        private void numBxSearchCv_TextChanged(object sender, System.EventArgs e)
        {
            txtBxSearchLabel_TextChanged(sender, e);
            if (txtBxSearchCv.Text.Length == 0)
            {
                txtBxSearchLabel.BackColor = this.flowLayoutPanMain.BackColor;
            }
            else
            {
                txtBxSearchLabel.BackColor = System.Drawing.Color.DarkGray;
            }
        }


        /// <summary>
        /// Resets every previous match to Normal and clears the index and focused control, so the
        /// next click starts a fresh search.
        /// </summary>
        private void txtBxSearchLabel_TextChanged(object sender, System.EventArgs e)
        {
            if (_listPreviousJmriVarCtrlSearchMatch.Count > 0)
            {
                // Change display appearance for previous matches
                foreach (var oldJmriVarCtrlSearchMatch in _listPreviousJmriVarCtrlSearchMatch)
                {
                    oldJmriVarCtrlSearchMatch.SearchAppearance = JmriVariableControl.SearchResultAppearance.Normal;
                }

                // Reset list
                _listPreviousJmriVarCtrlSearchMatch.Clear();
                _iCurrentSearchMatchScrolled = 0;
                _prevJmriVarCtrlFocused = null;
            }
        }


        /// <summary>
        /// Enter in either search box acts like the search button.
        /// </summary>
        private void txtBxSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                this.btnSearchJrmiVarCtrl_Click(sender, e);
        }


        /// <summary>
        /// Writes the clicked control's single DccAction to the decoder. The busy flag is cleared
        /// as soon as DownloadToTrain returns. Afterwards, a RegEditDccCenter setting decides
        /// whether the main form's CV list is updated with the written action.
        /// </summary>
        private void JmriVarControl_ClickWrite(object sender, JmriVariableControlEventArgs e)
        {
            if (_sprogDownloaderUsedInThisPanel)
                return;

            // Another part of the application is using the downloader, so only a warning is shown
            // and nothing is written.
            if (_uiMainForm.IsSprogDownloaderProcessing)
            {
                DialogBox dlg = new DialogBox(Resources.dlgCantCloseSprogRunningTitle,
                        Resources.dlgSprogAlreadyUsedToDownloadTxt, DialogBoxButtons.Ok, DialogBoxIcon.Warning);
                dlg.ShowDialog();
            }
            else
            {
                _sprogDownloaderUsedInThisPanel = true;
                this.Cursor = Cursors.WaitCursor;
                // Gives the downloader the current decoder type's primary and secondary index CVs
                // before each transfer, for both read and write.
                _sprogDownloader.SetPrimarySecondaryIndicesUsed(_uiMainForm.CurrentDecoderType.PrimaryIndexCV, 
                        _uiMainForm.CurrentDecoderType.SecondaryIndexCV);
                var dccActions = new List<DccAction>();
                dccActions.Add(e.DccAction);
                _sprogDownloader.DownloadToTrain(dccActions);

                _sprogDownloaderUsedInThisPanel = false;

                if (new RegEditDccCenter().GetKeyValue<bool>(RegKey.UpdateCVListOnWriteInDccPanelDecoderExplorer))
                {
                    _uiMainForm.UpdateDccActionsInList(dccActions);
                }
                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// Reads the clicked control's CV. If UploadFromTrain returns true, this panel subscribes
        /// to UploadDone and keeps the busy flag set until the handler runs. If it returns false,
        /// the flag is cleared at once, so another read or write can start.
        /// </summary>
        private void JmriVarControl_ClickRead(object sender, JmriVariableControlEventArgs e)
        {
            if (_sprogDownloaderUsedInThisPanel)
                return;

            if (_uiMainForm.IsSprogDownloaderProcessing)
            {
                DialogBox dlg = new DialogBox(Resources.dlgCantCloseSprogRunningTitle,
                        Resources.dlgSprogAlreadyUsedToDownloadTxt, DialogBoxButtons.Ok, DialogBoxIcon.Warning);
                dlg.ShowDialog();
            }
            else
            {
                _sprogDownloaderUsedInThisPanel = true;
                this.Cursor = Cursors.WaitCursor;
                _sprogDownloader.SetPrimarySecondaryIndicesUsed(_uiMainForm.CurrentDecoderType.PrimaryIndexCV, 
                        _uiMainForm.CurrentDecoderType.SecondaryIndexCV);
                var dccActions = new List<DccAction>();
                dccActions.Add(e.DccAction);
                if (_sprogDownloader.UploadFromTrain(dccActions))
                {
                    _sprogDownloader.UploadDone += sprogDownloader_UploadDone;
                }
                else
                {
                    _sprogDownloaderUsedInThisPanel = false;
                }
                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// Shows only the first uploaded action, which is the single one requested by
        /// JmriVarControl_ClickRead. It then unsubscribes, so each accepted read handles UploadDone
        /// once, and clears the busy flag.
        /// </summary>
        private void sprogDownloader_UploadDone(object sender, System.EventArgs e)
        {
            if (_sprogDownloader.UploadedDccActionsList.Count > 0)
            {
                this.DisplayCvValueInJmriVariableControl(_sprogDownloader.UploadedDccActionsList[0]);
            }
            _sprogDownloader.UploadDone -= sprogDownloader_UploadDone;
            _sprogDownloaderUsedInThisPanel = false;
        }


        #endregion // Events handler and helping fucntions

        #region Public methods

        /// <summary>
        /// Creates one control per variable. Consecutive variables whose ToString values are equal
        /// are merged into one control with bit options. Example: A and B with the same text
        /// followed by C give one control holding A and B, then a control for C. The panel is
        /// hidden and its layout suspended while the controls are added.
        /// </summary>
        public void OpenPanel()
        {
            RegEditDccCenter regEdit = new RegEditDccCenter();
            // Starts false before being passed by reference, so read and write buttons stay
            // disabled unless the setting says the Sprog is activated.
            bool sprogAvailable = false;
            regEdit.GetKeyValue<bool>(RegKey.SprogActivated, ref sprogAvailable);

            this.Cursor = Cursors.WaitCursor;
            flowLayoutPanMain.Visible = false;
            flowLayoutPanMain.SuspendLayout();
            for (int i = 0; i < _uiMainForm.CurrentDecoderType.ListVariablesCV.Count; i++)
            {
                JmriVariable jVar = _uiMainForm.CurrentDecoderType.ListVariablesCV[i];
                // The translated label is stored back into the decoder type's list item, not only
                // into the control.
                jVar.Label = Singleton<JmriTranslator>.Instance.TranslateToFR(jVar.Label);
                JmriVariableControl jVarCtrl = new JmriVariableControl(jVar.CV, jVar.PrimaryIndex, jVar.SecondaryIndex);
                jVarCtrl.LabelMain = jVar.Label;
                jVarCtrl.EnableReadWriteControls = sprogAvailable;

                // Looks ahead only when a next item exists, so the last variable always gets its
                // own control.
                if (i < _uiMainForm.CurrentDecoderType.ListVariablesCV.Count - 1)
                {
                    JmriVariable jVarNext = _uiMainForm.CurrentDecoderType.ListVariablesCV[i + 1];
                    if (jVarNext.ToString() == jVar.ToString())
                    {
                        jVarNext.Label = Singleton<JmriTranslator>.Instance.TranslateToFR(jVarNext.Label);
                        jVarCtrl.LabelMain = STR_MULTI_BIT_OPTION_CV_TITLE;
                        jVarCtrl.AddBitOption(jVar);
                        int nbCvBitsMore = 0;
                        // Continues while the last added variable equals the look-ahead one and
                        // another index remains. jVarNext is refreshed only while a further index
                        // exists.
                        while ((jVar.ToString() == jVarNext.ToString())
                                && (i + nbCvBitsMore + 1) < _uiMainForm.CurrentDecoderType.ListVariablesCV.Count
                        )
                        {
                            nbCvBitsMore++;
                            jVar = _uiMainForm.CurrentDecoderType.ListVariablesCV[i + nbCvBitsMore];
                            jVar.Label = Singleton<JmriTranslator>.Instance.TranslateToFR(jVar.Label);
                            jVarCtrl.AddBitOption(jVar);
                            if ((i + nbCvBitsMore + 1) < _uiMainForm.CurrentDecoderType.ListVariablesCV.Count)
                            {
                                jVarNext = _uiMainForm.CurrentDecoderType.ListVariablesCV[i + nbCvBitsMore + 1];
                            }
                        }
                        // Dont search in this continous list elements
                        i += nbCvBitsMore;
                    }
                }
                this.flowLayoutPanMain.Controls.Add(jVarCtrl);
                // Each control's read and write buttons come back to this panel. ClosePanel
                // removes these handlers.
                jVarCtrl.ClickRead += JmriVarControl_ClickRead;
                jVarCtrl.ClickWrite += JmriVarControl_ClickWrite;
            }

            flowLayoutPanMain.ResumeLayout();
            flowLayoutPanMain.Visible = true;
            this.Cursor = Cursors.Default;
        }


        /// <summary>
        /// Clears the search state and disposes each variable control. The loop runs backwards
        /// because disposing a child removes it from Controls, which would shift later indices.
        /// </summary>
        public void ClosePanel()
        {
            _listPreviousJmriVarCtrlSearchMatch.Clear();
            _prevJmriVarCtrlFocused = null;
            _iCurrentSearchMatchScrolled = 0;

            this.flowLayoutPanMain.SuspendLayout();
            for (int i = this.flowLayoutPanMain.Controls.Count - 1; i >= 0; i--)
            {
                if (this.flowLayoutPanMain.Controls[i] is JmriVariableControl)
                {
                    JmriVariableControl jmriVarCtrl = this.flowLayoutPanMain.Controls[i] as JmriVariableControl;
                    jmriVarCtrl.ClickRead -= JmriVarControl_ClickRead;
                    jmriVarCtrl.ClickWrite -= JmriVarControl_ClickWrite;
                    jmriVarCtrl.Dispose();
                }
            }
            flowLayoutPanMain.ResumeLayout();
            // Clearing the boxes fires their TextChanged handlers. Since the match list is already
            // empty, they only reset the label box colour.
            txtBxSearchCv.Text = "";
            txtBxSearchLabel.Text = "";
            
            // Unsubscribe to sprogDownloader
            _sprogDownloader.UploadDone -= sprogDownloader_UploadDone;
        }

        /// <summary>
        /// The host sizes this panel through its anchors and dock style.
        /// </summary>
        public PanelResizeBehavior ResizeBehavior
        {
            get { return PanelResizeBehavior.AnchorDockStyle; }
        }

        /// <summary>
        /// Returns the attached action of every control marked Activated, treating each child of
        /// the list as a JmriVariableControl. If none is activated, an information dialog is shown
        /// and an empty list is still returned.
        /// </summary>
        public List<DccAction> CalculateAndGetListDccActions()
        {
            List<DccAction> listNewDccActions = new List<DccAction>();

            foreach (Control control in this.flowLayoutPanMain.Controls)
            {
                JmriVariableControl jmriVarControl = control as JmriVariableControl;
                if (jmriVarControl.Activated)
                {
                    listNewDccActions.Add(jmriVarControl.DccActionAttached);
                }
            }
            if (listNewDccActions.Count == 0)
            {
                DialogBox dlg = new DialogBox(Resources.dlgSprogDecoderExplorerNoCvActivatedTitle,
                        Resources.dlgSprogDecoderExplorerNoCvActivatedTxt, DialogBoxButtons.Ok, DialogBoxIcon.Information);
                dlg.ShowDialog();
                dlg.Dispose();
            }
            return (listNewDccActions);
        }


        /// <summary>
        /// Collects the attached action of every control. When the IgnoreResetCV setting is on, CVs
        /// listed in the decoder type's factory resets are skipped.
        /// </summary>
        public List<DccAction> GetListDccActionsImpacted()
        {
            DccAction dccAction;
            List<DccAction> listDccActionsImpacted = new List<DccAction>();
            bool bIgnoreResetCV = new RegEditDccCenter().GetKeyValue<bool>(RegKey.IgnoreResetCV);

            foreach (Control control in this.flowLayoutPanMain.Controls)
            {
                dccAction = ((control as JmriVariableControl).DccActionAttached);

                // Filter according to option IgnoreResetCV
                if (!bIgnoreResetCV || !_uiMainForm.CurrentDecoderType.ListFactoryResets.Exists(
                    JmriFactReset.ByCvAddressFull(dccAction)))
                {
                    listDccActionsImpacted.Add(dccAction);
                }
            }
            // Example: with FirstCvForSpeedTable 67, actions with value 0 are added for CVs 67 to
            // 94.
            if (_uiMainForm.CurrentDecoderType.StandardSpeedCurve == true)
            {
                // Insert default speed table
                int iFirstCV = _uiMainForm.CurrentDecoderType.FirstCvForSpeedTable;
                for (int i = iFirstCV; i < iFirstCV + SPEED_TABLE_CV_NUMBER; i++)
                    listDccActionsImpacted.Add(new DccAction(i, 0));
            }
            return (listDccActionsImpacted);
        }


        /// <summary>
        /// Replaces each control's attached action with the action in the list that has the same
        /// CvAddressFull. Controls with no match keep their current action.
        /// </summary>
        public void InitDccPanelWithDccActions(List<DccAction> listDccActions)
        {
            foreach (Control control in this.flowLayoutPanMain.Controls)
            {
                JmriVariableControl jVarCtrl = control as JmriVariableControl;
                DccAction jVarCtrlDccAction = listDccActions.Find(DccAction.ByCvAddressFull(jVarCtrl.DccActionAttached));
                if (jVarCtrlDccAction != null)
                {
                    jVarCtrl.DccActionAttached = jVarCtrlDccAction;
                }
            }
        }
        #endregion // Public methods

        #region Component Designer generated code

        /// <summary>
        /// Designer fields. flowLayoutPanMain holds the JmriVariableControl items; the two text
        /// boxes and the button drive the search.
        /// </summary>
        private IContainer components = null;
        private FlowLayoutPanel flowLayoutPanMain;
        private Label label4;
        private TextBox txtBxSearchLabel;
        private TextBox txtBxSearchCv;
        private Label label5;
        private LibMyUi.ButtonCylinder btnSearchJrmiVarCtrl;

        /// <summary>
        /// Disposes the designer container. Child controls are disposed by the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the search row along the top and the list below it. The list is anchored on all
        /// four sides with AutoScroll on, which ProcessCmdKey relies on for its VerticalScroll
        /// values. Both search boxes share the Enter handler, and each has its own TextChanged
        /// reset.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanMain = new System.Windows.Forms.FlowLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.txtBxSearchLabel = new System.Windows.Forms.TextBox();
            this.txtBxSearchCv = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnSearchJrmiVarCtrl = new LibMyUi.ButtonCylinder();
            this.SuspendLayout();
            // 
            // flowLayoutPanMain
            // 
            this.flowLayoutPanMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanMain.AutoScroll = true;
            this.flowLayoutPanMain.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanMain.Location = new System.Drawing.Point(3, 34);
            this.flowLayoutPanMain.Name = "flowLayoutPanMain";
            this.flowLayoutPanMain.Size = new System.Drawing.Size(520, 439);
            this.flowLayoutPanMain.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(161, 9);
            this.label4.Margin = new System.Windows.Forms.Padding(2);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 14);
            this.label4.TabIndex = 47;
            this.label4.Text = "Recherche :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBxSearchLabel
            // 
            this.txtBxSearchLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBxSearchLabel.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtBxSearchLabel.Location = new System.Drawing.Point(250, 6);
            this.txtBxSearchLabel.Margin = new System.Windows.Forms.Padding(2);
            this.txtBxSearchLabel.Name = "txtBxSearchLabel";
            this.txtBxSearchLabel.Size = new System.Drawing.Size(219, 22);
            this.txtBxSearchLabel.TabIndex = 2;
            this.txtBxSearchLabel.TextChanged += new System.EventHandler(this.txtBxSearchLabel_TextChanged);
            this.txtBxSearchLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBxSearch_KeyDown);
            // 
            // txtBxSearchCv
            // 
            this.txtBxSearchCv.BackColor = System.Drawing.SystemColors.Window;
            this.txtBxSearchCv.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtBxSearchCv.Location = new System.Drawing.Point(68, 6);
            this.txtBxSearchCv.Name = "txtBxSearchCv";
            this.txtBxSearchCv.Size = new System.Drawing.Size(79, 22);
            this.txtBxSearchCv.TabIndex = 1;
            this.txtBxSearchCv.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBxSearchCv.TextChanged += new System.EventHandler(this.numBxSearchCv_TextChanged);
            this.txtBxSearchCv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBxSearch_KeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(2, 9);
            this.label5.Margin = new System.Windows.Forms.Padding(2);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 14);
            this.label5.TabIndex = 49;
            this.label5.Text = "Par CV :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSearchJrmiVarCtrl
            // 
            this.btnSearchJrmiVarCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearchJrmiVarCtrl.BackColor = System.Drawing.Color.White;
            this.btnSearchJrmiVarCtrl.ColorDown = System.Drawing.Color.Black;
            this.btnSearchJrmiVarCtrl.ColorMiddle = System.Drawing.Color.White;
            this.btnSearchJrmiVarCtrl.ColorUp = System.Drawing.Color.Gray;
            this.btnSearchJrmiVarCtrl.DisableOnPushed = true;
            this.btnSearchJrmiVarCtrl.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearchJrmiVarCtrl.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.btnSearchJrmiVarCtrl.ForeColor = System.Drawing.Color.Black;
            this.btnSearchJrmiVarCtrl.HeightRatio = 25;
            this.btnSearchJrmiVarCtrl.Image = Resources.imgSearch16;
            this.btnSearchJrmiVarCtrl.Location = new System.Drawing.Point(474, 3);
            this.btnSearchJrmiVarCtrl.MouseDownColorDown = System.Drawing.Color.Gray;
            this.btnSearchJrmiVarCtrl.MouseDownColorMiddle = System.Drawing.Color.White;
            this.btnSearchJrmiVarCtrl.MouseDownColorUp = System.Drawing.Color.DarkGray;
            this.btnSearchJrmiVarCtrl.MouseDownForeColor = System.Drawing.Color.Black;
            this.btnSearchJrmiVarCtrl.MouseDownHeightRatio = 50;
            this.btnSearchJrmiVarCtrl.MouseDownTransparentLvlDown = 75;
            this.btnSearchJrmiVarCtrl.MouseDownTransparentLvlMiddle = 75;
            this.btnSearchJrmiVarCtrl.MouseDownTransparentLvlUp = 75;
            this.btnSearchJrmiVarCtrl.MouseOverColorDown = System.Drawing.Color.Gray;
            this.btnSearchJrmiVarCtrl.MouseOverColorMiddle = System.Drawing.Color.White;
            this.btnSearchJrmiVarCtrl.MouseOverColorUp = System.Drawing.Color.Gainsboro;
            this.btnSearchJrmiVarCtrl.MouseOverForeColor = System.Drawing.Color.DarkGray;
            this.btnSearchJrmiVarCtrl.MouseOverHeightRatio = 25;
            this.btnSearchJrmiVarCtrl.MouseOverTransparentLvlDown = 75;
            this.btnSearchJrmiVarCtrl.MouseOverTransparentLvlMiddle = 75;
            this.btnSearchJrmiVarCtrl.MouseOverTransparentLvlUp = 75;
            this.btnSearchJrmiVarCtrl.Name = "btnSearchJrmiVarCtrl";
            this.btnSearchJrmiVarCtrl.Pushed = false;
            this.btnSearchJrmiVarCtrl.PushedColorDown = System.Drawing.Color.Gray;
            this.btnSearchJrmiVarCtrl.PushedColorMiddle = System.Drawing.Color.White;
            this.btnSearchJrmiVarCtrl.PushedColorUp = System.Drawing.Color.DarkGray;
            this.btnSearchJrmiVarCtrl.PushedForeColor = System.Drawing.Color.Black;
            this.btnSearchJrmiVarCtrl.PushedHeightRatio = 50;
            this.btnSearchJrmiVarCtrl.PushedTransparentLvlDown = 75;
            this.btnSearchJrmiVarCtrl.PushedTransparentLvlMiddle = 75;
            this.btnSearchJrmiVarCtrl.PushedTransparentLvlUp = 75;
            this.btnSearchJrmiVarCtrl.Size = new System.Drawing.Size(49, 26);
            this.btnSearchJrmiVarCtrl.TabIndex = 3;
            this.btnSearchJrmiVarCtrl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearchJrmiVarCtrl.TransparentLvlDown = 75;
            this.btnSearchJrmiVarCtrl.TransparentLvlMiddle = 75;
            this.btnSearchJrmiVarCtrl.TransparentLvlUp = 75;
            this.btnSearchJrmiVarCtrl.UseVisualStyleBackColor = false;
            this.btnSearchJrmiVarCtrl.Click += new System.EventHandler(this.btnSearchJrmiVarCtrl_Click);
            // 
            // DccPanelDecoderExplorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.txtBxSearchLabel);
            this.Controls.Add(this.btnSearchJrmiVarCtrl);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtBxSearchCv);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.flowLayoutPanMain);
            this.DoubleBuffered = true;
            this.Name = "DccPanelDecoderExplorer";
            this.Size = new System.Drawing.Size(526, 476);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
