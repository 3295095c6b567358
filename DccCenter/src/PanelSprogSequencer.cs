using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using ElviMex;
using ElviMex.Utils;
using LibDccUI;
using BrireNex.Sprog;

namespace DccCenter {
    #region PanelSprogSequencer class

    /// <summary>
    /// A user control that allows DCC validation tasks execution by a SPROG
    /// </summary>
    public partial class PanelSprogSequencer : PanelSprog, IPerformTaskContext {

        #region Delegates

        private delegate void ChangeValidationTaskStatusHandler(ValidationTaskControl ctrl, ValidationTaskControlStatus eStatus);
        private delegate void EnableControlHandler(bool bEnable);
        private delegate void ScrollControlIntoViewHandler(Control ctrl);
        private delegate void SprogLogAddMsgHandler(string msg, LogMsgType eType);
        private delegate void SprogLogAddErrMsgHandler(string msg, string details);

        #endregion

        #region Constants
        private const int UI_MIN_WIDTH_TEXT_BTN = 110;  // Minimum width to display the full text on buttons
        #endregion

        #region Variables

            bool _bIsFirtOpenPanel;                             // Indicates that the panel is opned for the first time
            string _strInitialDirectory;                        // Initial directory used to select create and / or load a sequence
            volatile bool _bStopSequenceThread;                 // Indicates to the execution thread that it has to stop the sequence
            volatile int _iSequenceNextTaskNumber;              // Pending validation task number to be processed
            volatile ValidationTaskControl _currentValidationTaskCtrl;  // Validation task control currently running
            Thread _threadSequence;                             // The thread that processes the sequence
            ToolTip _toolTipBtn;                                // Tooltip for buttons
        #endregion

        #region Constructors		

            /// <summary>
            /// Initializes an instance of the <see cref="PanelSprogSequencer" /> class
            /// </summary>
            public PanelSprogSequencer(IMainForm mainForm) {
                _uiMainForm                 = mainForm;
                _bStopSequenceThread        = true;
                _iSequenceNextTaskNumber    = 0;
                _bIsFirtOpenPanel           = true;

                // The fields above must be set before InitializeComponent, because
                // designer-attached handlers may read them.
                InitializeComponent();

                _lblOutputCurrent = outputCurrentDisplay.OutputCurrentValueLabel;

                // Init tool tip text
                _toolTipBtn = new ToolTip();
                _toolTipBtn.SetToolTip(btnAddTask, Properties.Resources.toolTipSprogSequenceAddTask);
                _toolTipBtn.SetToolTip(btnSaveSequence, Properties.Resources.toolTipSprogSaveSequence);
                _toolTipBtn.SetToolTip(btnLoadSequence, Properties.Resources.toolTipSprogLoadSequence);

                // Buttons skin
                DccButtonCylinderSkinApplier.Instance.SetSkinsOnButton(btnSaveSequence);
                DccButtonCylinderSkinApplier.Instance.SetSkinsOnButton(btnLoadSequence);
                DccButtonCylinderSkinApplier.Instance.SetSkinsOnControl(tableLayoutPanButtons);

                // This starts in the stopped state, showing the play image with the start handler
                // attached. The designer wires the stop handler, and this call swaps it for start.
                ChangeButtonsForSequenceExecutionThread(false);

                // Log area
                Controls.Remove(sprogLogListView);
                splitContainer.Panel2.Controls.Add(sprogLogListView);
                splitContainer.Panel2.Controls.SetChildIndex(sprogLogListView, 0);
                sprogLogListView.Dock = DockStyle.Fill;
            }
        #endregion

        #region Private functions

            /// <summary>
            /// Calculate ValidationTaskControl adapted width in sequence panel (Horizontal scroll bar never visible)
            /// </summary>
            /// <param name="validTaskCtrl"></param>
            /// <returns></returns>
            private int CalculateValidationTaskControlWidth(Control validTaskCtrl) {

                // Calculate available panel width if vertical scroll bar is activated
                int iVerticalScrollBarWidth = 0;
                // The width leaves room for a visible vertical scroll bar, the control's margins
                // and the panel's padding, so no horizontal scroll bar appears. For example, a
                // panel 259 wide with a 17 wide bar, margins of 3 and 3 and no padding gives 259 -
                // 17 - 6 = 236.
                if (flowLayoutPanSequence.VerticalScroll.Visible)
                    iVerticalScrollBarWidth = SystemInformation.VerticalScrollBarWidth;

                // The result can be zero or negative when the panel is narrower than the scroll
                // bar plus margins and padding.
                return flowLayoutPanSequence.Width - iVerticalScrollBarWidth
                        - validTaskCtrl.Margin.Left - validTaskCtrl.Margin.Right
                        - flowLayoutPanSequence.Padding.Left - flowLayoutPanSequence.Padding.Right;
            }

            /// <summary>
            /// Reset all validation tasks status to not done
            /// </summary>
            private void ResetAllValidationTaskStatus() {
                // This direct cast also requires that the panel holds only ValidationTaskControl
                // children.
                foreach (Control ctrl in flowLayoutPanSequence.Controls)
                    ((ValidationTaskControl)ctrl).ValidationTaskStatus = ValidationTaskControlStatus.NotDone;
            }

            /// <summary>
            /// Load validation sequence from xml file
            /// </summary>
            /// <param name="strSeqFilePath"></param>
            private void LoadSequenceFile(string strSeqFilePath) {
                List<ValidationTask> lstValidTask = new List<ValidationTask>();

                // Get validation task sequence
                DALValidationTaskSequence xmlFile = new DALValidationTaskSequence();
                // If loading fails, the current sequence, the label and the stored last file are
                // all left unchanged.
                if ( ! xmlFile.LoadSequence(strSeqFilePath, out lstValidTask) ) {
                    sprogLogListView.LogAddErrMsg(Properties.Resources.sprogLogSequenceLoadFileError, xmlFile.LastErrorMessage);
                    return;
                }
                sprogLogListView.LogAddMsg(string.Format(Properties.Resources.sprogLogSequenceLoadFileOk, Path.GetFileName(strSeqFilePath)));

                // Update UI
                ClearAllValidationTaskControl();
                foreach (ValidationTask validTask in lstValidTask)
                    CreateAndAddNewValidationTaskControl(validTask);

                // Adapt validation task width
                foreach (Control ctrl in flowLayoutPanSequence.Controls)
                    ctrl.Width = CalculateValidationTaskControlWidth(ctrl);

                // Put the loaded filename into the label
                lblSequenceName.Text = Path.GetFileName(strSeqFilePath);

                // Store the valid sequence Loaded to registery
                RegEditDccCenter registry = new RegEditDccCenter();
                // The full path is stored here only after a successful load, and it is what
                // OpenPanel reloads on the first open.
                registry.SetKeyValue(RegKey.PanelSprogSequencerLastSequenceLoaded, strSeqFilePath);
            }

            /// <summary>
            /// Stop the 2 sequencer threads (sequence and event read output)
            /// </summary>
            private void StopAllThreads() {
                bool bJoinThreadSequence    = false;
                bool bJoinThreadReadOuput    = false;

                // Warn thread to finish
                if ( ! _bStopSequenceThread && _threadSequence != null ) {
                    // The stop flag is raised on both threads before either Join, so both threads
                    // can wind down at the same time instead of one after the other. Join blocks
                    // the calling thread until each has returned.
                    _bStopSequenceThread = true;
                    bJoinThreadSequence = true;
                }
                if ( ! _bStopReadingOutput && _threadReadingOutput != null ) {
                    bJoinThreadReadOuput = true;
                    _bStopReadingOutput = true;
                }

                // Wait that threads are finished
                if ( bJoinThreadSequence )
                    _threadSequence.Join();
                if ( bJoinThreadReadOuput )
                    _threadReadingOutput.Join();
            }

            /// <summary>
            /// Create and insert a new validation task control to sequence panel
            /// </summary>
            /// <param name="validTask">Add task details</param>
            /// <returns></returns>
            private ValidationTaskControl CreateAndAddNewValidationTaskControl(ValidationTask validTask) {
                // Create control
                ValidationTaskControl validTaskCtrl = new ValidationTaskControl(validTask, flowLayoutPanSequence.Controls.Count);
                // The control is added before its width is set, so the scroll bar visibility used
                // in the calculation takes the new control into account.
                flowLayoutPanSequence.Controls.Add(validTaskCtrl);
                validTaskCtrl.Width = CalculateValidationTaskControlWidth(validTaskCtrl);
                
                // We add event handler here since flow layout only handle designer added controls
                validTaskCtrl.ClickEditButton       += validTaskCtrl_ClickEditButton;
                validTaskCtrl.ClickRemoveButton     += validTaskCtrl_ClickRemoveButton;

                return validTaskCtrl;
            }

            private void RemoveValidationTaskControl(ValidationTaskControl validTaskCtrl) {
                // Unregister from event handler
                validTaskCtrl.ClickEditButton       -= validTaskCtrl_ClickEditButton;
                validTaskCtrl.ClickRemoveButton     -= validTaskCtrl_ClickRemoveButton;

                // Destroy UI control
                int iIndex = flowLayoutPanSequence.Controls.IndexOf(validTaskCtrl);
                flowLayoutPanSequence.Controls.Remove(validTaskCtrl);
                validTaskCtrl.Dispose();

                // Recalculate shifted validation tasks from the first one removed
                for (int i = iIndex; i < flowLayoutPanSequence.Controls.Count; i++)
                    ((ValidationTaskControl)flowLayoutPanSequence.Controls[i]).ValidationTaskNumber -= 1;
            }

            /// <summary>
            /// Clear all validation task control from the sequence panel
            /// </summary>
            private void ClearAllValidationTaskControl() {
                // The loop runs backwards because each Dispose takes the control out of Controls,
                // and that would shift the indexes still to be visited. Clear then empties
                // whatever is left.
                for (int i = flowLayoutPanSequence.Controls.Count - 1; i >= 0 ; i--) {
                    // This cast assumes every child of the sequence panel is a
                    // ValidationTaskControl. If any other control were there, validTaskCtrl would
                    // be null and the next line would throw.
                    ValidationTaskControl validTaskCtrl = flowLayoutPanSequence.Controls[i] as ValidationTaskControl;
                    // Unregister from event handler
                    validTaskCtrl.ClickEditButton   -= validTaskCtrl_ClickEditButton;
                    validTaskCtrl.ClickRemoveButton -= validTaskCtrl_ClickRemoveButton;
                    // Destroy UI control
                    validTaskCtrl.Dispose();
                }

                flowLayoutPanSequence.Controls.Clear();
            }
        #endregion

        #region Properties

            /// <summary>
            /// Indicates to destination thread object that it has to stop the current sequence.
            /// This property is used to allow a context object to ask a sequencer (e.g. FormValidationTestTrack)
            /// control to stop.
            /// </summary>
            /// <value>true if thread has to be stopped</value>
            public bool               SequenceThreadStop           { get { return _bStopSequenceThread; } }

            /// <summary>
            /// Inform destination thread object that current sequence can go to the task determined.
            /// This property is used to allow a context object to ask a sequencer (e.g. FormValidationTestTrack)
            /// to go to a given task number.
            /// </summary>
            /// <value>Next task number to process</value>
            public int                SequenceNextTaskNumber      { set { _iSequenceNextTaskNumber = value; } }

            /// <summary>
            /// Obtain maixmum task number.
            /// This property is used to allow a context object to know how many tasks are  sy the sequence
            /// </summary>
            /// <value>Maximum number of tasks</value>
            public int                  SequenceTaskMaxNumber       { get { return flowLayoutPanSequence.Controls.Count; } }

            /// <summary>
            /// Get the las SPROG address that was applied to the SPROG Device
            /// </summary>
            /// <value>The address</value>
            public int                  SequenceSprogAddress        { get { return _iLastAddressApplied; } }

            /// <summary>
            /// Get the SPROG Device currently used for sequence execution
            /// </summary>
            /// <returns>SPROG Device</returns>
            public SprogDevice          SprogDeviceUsed            { get { return _sprog; } }

                /// <summary>
                /// Get the validation task control currently running
                /// </summary>
                public ValidationTaskControl        CurrentValidationTaskControl    { get { return _currentValidationTaskCtrl; } }
        #endregion

        #region Private functions

            /// <summary>
            /// Toggle buttons enable/ and pictures for sequence thread start/stop
            /// </summary>
            /// <param name="bStartThread"></param>
            private void ChangeButtonsForSequenceExecutionThread(bool bStartThread) {

                // Change «Start / stop» button picture and event
                if ( ! bStartThread ) {
                    // Only one Click handler is attached at a time. The -= before each += stops
                    // the same handler from being added twice when this is called again.
                    btnStartStopSequence.Image = Properties.Resources.imgPlay48;
                    btnStartStopSequence.Click -= btnStopSequence_Click;
                    btnStartStopSequence.Click += btnStartSequence_Click;
                } else {
                    btnStartStopSequence.Image = Properties.Resources.imgSignalCarre42;
                    btnStartStopSequence.Click -= btnStartSequence_Click;
                    btnStartStopSequence.Click += btnStopSequence_Click;
                }

                // Disable load, save and SPROG mode buttons while the thread is started
                btnLoadSequence.Enabled  = ! bStartThread;
                btnSaveSequence.Enabled  = ! bStartThread;
                btnSprogMode.Enabled     = ! bStartThread;
            }

            /// <summary>
            /// Change the status of a validation task control status
            /// </summary>
            /// <param name="ctrl"></param>
            /// <param name="eStatus"></param>
            private void ChangeValidationTaskStatus(ValidationTaskControl ctrl, ValidationTaskControlStatus eStatus) {
                ctrl.ValidationTaskStatus = eStatus;
            }

            /// <summary>
            /// Prepare the sequence thread start and start it
            /// </summary>
            private void SequenceStart() {
                // Reading output started for current sequence
                StartReadingOutput();

                // We start from beginning
                this._bStopSequenceThread = false;

                // Change the GUI
                ChangeButtonsForSequenceExecutionThread(true);

                // Update log
                sprogLogListView.LogAddMsg(Properties.Resources.sprogLogSequenceStart, LogMsgType.Log);

                // Create and start the thread
                _threadSequence = new Thread(new ThreadStart(this.SequenceExecutionThread));
                _threadSequence.Name = "Validation Tasks Sequence";
                _threadSequence.Start();
            }

            /// <summary>
            /// Get the thread to stop, the execution thread should join after this function is called
            /// </summary>
            private void SequenceStop() {
                // This only raises the volatile flag. The thread notices it on its own and is not
                // joined here, so the caller returns before the sequence has actually stopped.
                this._bStopSequenceThread = true;
            }
        #endregion

        #region MyControlCF.AbstractComWithSprog functions overrides

            protected override void InitSprogMode() {

                // Update global SPROG mode to form SPROG mode to be consistant
                SprogMode mode;
                // The mode read from the device is copied only when GetMode returns 0. Otherwise
                // the form keeps its previous mode.
                if ( _sprog.GetMode(out mode) == 0 )
                    _formSprog.SprogMode = mode;

                // Force some values
                _formSprog.SprogMode._04_RrMode = false;

                base.InitSprogMode();
            }

            protected override void AfterInitSprogDevice(long lRetInit) {
                base.AfterInitSprogDevice(lRetInit);

                // The address is sent and track power is turned off only when initialisation
                // returned 0.
                if ( lRetInit == 0 ) {
                    // Send current SPROG mode
                    InitSprogDeviceAddress(addressModifier.AddressNumericTextBox);

                    // Disable the track power
                    _sprog.SetTestBenchTrackPower(false);
                }
            }
        #endregion //--> End  MyControlCF.AbstractComWithSprog functions overrides

        #region MyControlCF.UcSerialPortOpenClosePopUp functions overrides

            public override void OpenPanel() {
                base.OpenPanel();
                ApplyValueThresholdsOnAutoLabel(outputCurrentDisplay.OutputCurrentValueLabel);

                // Read old pref
                string strLastSequenceLoadedFile;
                RegEditDccCenter registry = new RegEditDccCenter();
                _strInitialDirectory = registry.GetKeyValue<string>(RegKey.PanelSprogSequencerLastInitialFolderPath);
                splitContainer.SplitterDistance = registry.GetKeyValue<int>(RegKey.PanelSprogSequencerSpliterDistance);

                // We load last loaded file if it exists
                if ( _bIsFirtOpenPanel ) {
                    _bIsFirtOpenPanel = false;

                    // If the remembered file no longer exists, an error is logged and the panel
                    // stays empty.
                    if ( registry.GetKeyValue<string>(RegKey.PanelSprogSequencerLastSequenceLoaded, out strLastSequenceLoadedFile) ) {
                        if ( File.Exists(strLastSequenceLoadedFile) )
                            LoadSequenceFile(strLastSequenceLoadedFile);
                        else
                            sprogLogListView.LogAddErrMsg(Properties.Resources.sprogLogSequenceLastSequenceFileNotExist, 
                                                            string.Format(Properties.Resources.sprogLogSequenceLastSequenceFileNotExistDetails,
                                                                            Path.GetFileName(strLastSequenceLoadedFile)));
                    }
                } else {
                    // Reset old status
                    ResetAllValidationTaskStatus();
                }
            }

            public override void ClosePanel() {
                // Stop all thread
                StopAllThreads();
                base.ClosePanel();

                // Store preferences
                RegEditDccCenter registry = new RegEditDccCenter();
                registry.SetKeyValue(RegKey.PanelSprogSequencerLastInitialFolderPath, _strInitialDirectory);
                registry.SetKeyValue(RegKey.PanelSprogSequencerSpliterDistance, splitContainer.SplitterDistance);
            }

                /// <summary>
                /// The sequence thread is flagged first, so StopAllThreads sees
                /// _bStopSequenceThread already true and does not join it. Only the output reading
                /// thread is awaited before the port closes.
                /// </summary>
                public override void CloseSprogSerialPort() {
                    // Stop sequence thread
                    SequenceStop();
                    // Stop all threads without joining sequence thread
                    StopAllThreads();

                    base.CloseSprogSerialPort();
                }
        #endregion

        #region UI Event Handlers

        private void btnAddTask_Click(object sender, EventArgs e) {
            // Load Form
            FormValidationTaskCreate validTaskForm = new FormValidationTaskCreate();
            if ( validTaskForm.ShowDialog() == DialogResult.Cancel )
                return;

            // Add new Validation task control
            ValidationTaskControl validTaskCtrl = CreateAndAddNewValidationTaskControl(validTaskForm.ValidationTask);

            // Ensure it is visible since it's added at the end of flow layout panel
            flowLayoutPanSequence.ScrollControlIntoView(validTaskCtrl);
        }

        private void btnSaveSequence_Click(object sender, EventArgs e) {
            string strSeqFilePath;
            List<ValidationTask> lstValidTask = new List<ValidationTask>();

            saveFileDlg.InitialDirectory = _strInitialDirectory;
            if ( saveFileDlg.ShowDialog() == DialogResult.Cancel )
                return;
            strSeqFilePath = saveFileDlg.FileName;
            // The folder is remembered even if the save fails afterwards, and ClosePanel stores
            // it.
            _strInitialDirectory = Path.GetDirectoryName(strSeqFilePath);

            // Gather all validation task into a list
            foreach (Control ctrl in flowLayoutPanSequence.Controls)
                lstValidTask.Add((ctrl as ValidationTaskControl).ValidationTask);

            // Save
            DALValidationTaskSequence xmlFile = new DALValidationTaskSequence();
            if ( ! xmlFile.SaveSequence(lstValidTask, strSeqFilePath) ) {
                sprogLogListView.LogAddErrMsg(Properties.Resources.sprogLogSequenceSaveFileError, xmlFile.LastErrorMessage);
                return;
            }

            sprogLogListView.LogAddMsg(Properties.Resources.sprogLogSequenceSaveFileOk);
        }

        private void btnLoadSequence_Click(object sender, EventArgs e) {
            openFileDlg.InitialDirectory = _strInitialDirectory;
            if ( openFileDlg.ShowDialog() == DialogResult.Cancel )
                return;

            LoadSequenceFile(openFileDlg.FileName);
        }
        
        private void btnStartSequence_Click(object sender, EventArgs e) {
            // Be sure no old and still running status are displayed
            ResetAllValidationTaskStatus();

            SequenceStart();
        }

        private void btnStopSequence_Click(object sender, EventArgs e) {
            SequenceStop();
        }

        /// <summary>
        /// Handle the address change generated by address control modifier
        /// </summary>
        private void addressModifier_AddressChanged(object sender, EventArgs e) {
            ApplySprogAddress(addressModifier.Address);
        }

        private void btnSprogMode_Click(object sender, EventArgs e) {            
            _formSprog.ShowTestBenchOption = false;
            // Form that handles SPROG Mode selection
            if ( _formSprog.ShowDialog() == DialogResult.OK )
                ApplySprogMode(_formSprog.SprogMode);
        }
        #endregion

        #region Drag and Drop handlers

        private void flowLayoutPanSequence_DragEnter(object sender, DragEventArgs e) {
            e.Effect = DragDropEffects.Move;
        }

        private void flowLayoutPanSequence_DragDrop(object sender, DragEventArgs e) {
            // GetData returns null when the drag does not carry a ValidationTaskControl, and the
            // Parent check rejects controls from another panel. Either way the drop does nothing.
            ValidationTaskControl draggedValidTaskCtrl  = (ValidationTaskControl) e.Data.GetData(typeof(ValidationTaskControl));
            FlowLayoutPanel destinationPanel            = (FlowLayoutPanel)sender;
            
            // Confirm that we have a validation task control
            if ( draggedValidTaskCtrl != null && draggedValidTaskCtrl.Parent == destinationPanel ) {
                // Obtain dragged control postion
                Point targetPoint = destinationPanel.PointToClient(new Point(e.X, e.Y));
                // GetChildAtPoint returns null when the drop lands on empty space below the last
                // task. GetChildIndex with throwException false then gives -1, which SetChildIndex
                // treats as moving the control to the end.
                Control targetCtrl = destinationPanel.GetChildAtPoint(targetPoint);

                // Obtain index to insert, if item is below the dragged on, index is the hover one
                // otherwise the hover item is in fact next the directly below dragged one, we need it's index
                int iIndexToInsert = destinationPanel.Controls.GetChildIndex(targetCtrl, false);

                // Reset location
                destinationPanel.Controls.SetChildIndex(draggedValidTaskCtrl, iIndexToInsert);
                destinationPanel.Invalidate();
                draggedValidTaskCtrl.ResetBackgroundImageAfterDrop();

                // Inform all validation task controls of new task number order
                RecalculateValidationTaskNumber();
            }
        }

        /// <summary>
        /// Send validation task control new order to task rank mapping
        /// </summary>
        private void RecalculateValidationTaskNumber() {
            flowLayoutPanSequence.SuspendLayout();
            for (int i = 0; i < flowLayoutPanSequence.Controls.Count; i++)
                ((ValidationTaskControl)flowLayoutPanSequence.Controls[i]).ValidationTaskNumber = i;
            flowLayoutPanSequence.ResumeLayout();
        }
        #endregion

        #region UI Control Event Handler's

        private void splitContainer_SplitterMoved(object sender, SplitterEventArgs e) {
            // Adapt validation task width
            foreach (Control ctrl in flowLayoutPanSequence.Controls)
                ctrl.Width = CalculateValidationTaskControlWidth(ctrl);
        }

        private void tableLayoutPanButtons_Resize(object sender, EventArgs e) {
            // Hide text is button width is too small, images are sufficient
            if ( btnAddTask.Width < UI_MIN_WIDTH_TEXT_BTN ) {
                btnLoadSequence.Text = "";
                btnSaveSequence.Text = "";
                btnAddTask.Text = "";
                btnLoadSequence.ImageAlign = ContentAlignment.MiddleCenter;
                btnSaveSequence.ImageAlign = ContentAlignment.MiddleCenter;
                btnAddTask.ImageAlign = ContentAlignment.MiddleCenter;
            // Show text otherwise
            } else {
                btnAddTask.Text = Properties.Resources.panelSprogSeqAdd;
                btnLoadSequence.Text = Properties.Resources.panelSprogSeqLoad;
                btnSaveSequence.Text = Properties.Resources.panelSprogSeqSave;
                btnLoadSequence.ImageAlign = ContentAlignment.MiddleLeft;
                btnSaveSequence.ImageAlign = ContentAlignment.MiddleLeft;
                btnAddTask.ImageAlign = ContentAlignment.MiddleLeft;
            }
            
        }

        private void validTaskCtrl_ClickRemoveButton(object sender, EventArgs e) {
            ValidationTaskControl ctrl = sender as ValidationTaskControl;
            RemoveValidationTaskControl(ctrl);
        }

        private void validTaskCtrl_ClickEditButton(object sender, EventArgs e) {
            ValidationTaskControl ctrl = sender as ValidationTaskControl;

            // Load Form to allow editing
            FormValidationTask validTaskForm = new FormValidationTask();
            // The task is replaced only when the dialog is not cancelled, and Refresh then redraws
            // the control.
            validTaskForm.ValidationTask = ctrl.ValidationTask;
            if ( validTaskForm.ShowDialog() == DialogResult.Cancel )
                return;

            // Edit control and UI display
            ctrl.ValidationTask = validTaskForm.ValidationTask;
            ctrl.Refresh();
        }
        #endregion

        /// <summary>
        /// Any key pressed while the address box does not have focus is swallowed: Return toggles
        /// start/stop and every other key returns true, so child controls never see it. Only when
        /// the address box has focus does the key go through to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            if ( ! addressModifier.AddressNumericTextBox.Focused ) {
                if ( keyData == Keys.Return ) {
                    // Start / stop a sequence
                    if ( _bStopSequenceThread )
                        btnStartSequence_Click(this, EventArgs.Empty);
                    else
                        btnStopSequence_Click(this, EventArgs.Empty);
                }

                return true;
            } else
                return base.ProcessCmdKey(ref msg, keyData);
        }
    }
    #endregion //PanelSprogSequencer class
}
