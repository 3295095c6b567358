/*
 * A WinForms row that shows one ValidationTask: its number, its name, a status LED and a progress
 * bar that starts hidden. Clicks on the edit and remove buttons are raised again as
 * ClickEditButton and ClickRemoveButton, with the row as sender. Setting ValidationTaskStatus
 * recolors the LED, and while the status is Running it locks both buttons and dragging. A mouse
 * down starts a Move drag that carries the control itself and highlights its background.
 * ResetBackgroundImageAfterDrop puts the normal background back one second later, and nothing in
 * this class calls it on its own.
 */
using System;
using System.Windows.Forms;
using ElviMex.MyControls;

namespace DccCenter {
    public partial class ValidationTaskControl : UserControl {
        /// <summary>
        /// Delay in milliseconds between ResetBackgroundImageAfterDrop and the background being
        /// restored.
        /// </summary>
        private const int UI_TIMER_AFTER_DROP_INTERVAL    = 1000;

        // Numero de la tache du sequenceur
        private int					    _iTaskNumber;
        // Control de type ToolTip associé au bouton de suppression de la tache du sequenceur
        private ToolTip				    _toolTip;
        // Contient une reference sur une des tache.. Seul la reference se déplacera lors d'un drag&drop
        private ValidationTask          _validationTask;
        /// <summary>
        /// Change this through ValidationTaskStatus so that the LED, the buttons and the drag flag
        /// stay in step with it.
        /// </summary>
        private ValidationTaskControlStatus _eValidationTaskCtrlStatus;
        private Timer                   _timerAfterDrop;
        /// <summary>
        /// Read by the MouseDown handler before it starts a drag; it is false only while the status
        /// is Running.
        /// </summary>
        private volatile bool           _bEnableDragDrop;

        public ValidationTaskControl() {
            _validationTask				= null;
            _iTaskNumber				= 0;
		    _eValidationTaskCtrlStatus	= ValidationTaskControlStatus.NotDone;

            _bEnableDragDrop            = true;

		    // Must run before the tooltip and background lines below, because they use the
		    // controls it creates.
		    InitializeComponent();
            // Creation de la ToolTip et association
		    _toolTip = new ToolTip();
            _toolTip.SetToolTip(this.btnTaskEdit, Properties.Resources.toolTipSprogSequenceEditControl);
            _toolTip.SetToolTip(this.btnTaskRemove, Properties.Resources.toolTipSprogSequenceRemoveControl);
            // Create and initate timer after drop 
            _timerAfterDrop          = new Timer();
            _timerAfterDrop.Interval = UI_TIMER_AFTER_DROP_INTERVAL;
            _timerAfterDrop.Tick    += new EventHandler(this.timerAfterDrop_Tick);
            // Set graphical properties
            this.BackgroundImage                = global::DccCenter.Properties.Resources.backgroundJmriVariableControl;
            // Stays hidden until a task, such as the timed wait, calls ProgressBarVisible(true).
            this.progBarTask.Visible            = false;            
        }

        /// <summary>
        /// Runs the default constructor first, then formats the number and shows the task's name.
        /// task must not be null, because its TaskName is read straight away.
        /// </summary>
        public ValidationTaskControl(ValidationTask task, int taskNumber)
            : this () {
            ValidationTaskNumber = taskNumber;
            _validationTask = task;
            this.lblTaskName.Text = task.TaskName;
        }

        /// <summary>
        /// Unhooks Tick before the timer is disposed; the designer components are released only
        /// when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing) {
            _toolTip.Dispose();
            _timerAfterDrop.Tick -= new EventHandler(this.timerAfterDrop_Tick);
            _timerAfterDrop.Dispose();
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// NotDone shows a disabled LED, Running orange, Done green and Error red. Any status other
        /// than Running unlocks edit, remove and drag. Refresh then redraws the name.
        /// </summary>
        private void SetLedAndControlStatus(ValidationTaskControlStatus eStatus) {

            switch (eStatus) {
                case ValidationTaskControlStatus.NotDone:
                    this.ledTaskStatus.LedColor = Led.LedColors.Disable;
                    break;

                case ValidationTaskControlStatus.Running:
                    this.ledTaskStatus.LedColor = Led.LedColors.Orange;
                    break;

                case ValidationTaskControlStatus.Done:
                    this.ledTaskStatus.LedColor = Led.LedColors.Green;
                    break;

                case ValidationTaskControlStatus.Error:
                    this.ledTaskStatus.LedColor = Led.LedColors.Red;
                    break;
            }

            if (eStatus == ValidationTaskControlStatus.Running) {
                this.btnTaskEdit.Enabled    = false;
                this.btnTaskRemove.Enabled  = false;
                _bEnableDragDrop            = false;
            }
            else {
                this.btnTaskEdit.Enabled    = true;
                this.btnTaskRemove.Enabled  = true;
                _bEnableDragDrop            = true;
            }

            this.Refresh();
        }

        /// <summary>
        /// Reads TaskName again before repainting, so a task whose parameters were edited, like the
        /// wait whose name holds its duration, shows its new text.
        /// </summary>
        public override void Refresh() {
            if (_validationTask != null) {
                this.lblTaskName.Text = _validationTask.TaskName;
            }
            base.Refresh();
        }

        #region Methodes evenementielles

        /**
         * Evenements du ClickEditButton & ClickRemoveButton
         */
        public event EventHandler ClickEditButton;

        public event EventHandler ClickRemoveButton;

        // Evenement interne. Edit du controle
        private void btnTaskEdit_Click(object sender, EventArgs e) {
            // With no subscribers the click is ignored. The row, not the button, is passed as
            // sender so the handler knows which task it refers to.
            if (ClickEditButton != null) {
                ClickEditButton(this, EventArgs.Empty);
            }
        }

        // Evenement interne. Supprime le controle
        private void btnTaskRemove_Click(object sender, EventArgs e) {
            if (ClickRemoveButton != null) {
                ClickRemoveButton(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Properties publiques

        /**
         * Affectation ou lecture du numero de la tache
         */
        public int ValidationTaskNumber {
            get { return _iTaskNumber; }
            // Pads to three digits: 7 shows as 007, and 1234 stays 1234.
            set { _iTaskNumber = value; lblTaskNumber.Text = String.Format("{0:000}",value); }
        }

        /**
         * Reference sur tache
         */
        public ValidationTask ValidationTask {
            get { return _validationTask; }
            // Only swaps the reference; the label keeps the old name until Refresh or a status
            // change.
            set { _validationTask = value; }
        }

        /**
         * Donne ou reçois l'état de la tache 
         */
        public ValidationTaskControlStatus ValidationTaskStatus {
            get { return _eValidationTaskCtrlStatus; }
            set {
                _eValidationTaskCtrlStatus = value;
                SetLedAndControlStatus (value);
            }
        }

        #endregion

        /// <summary>
        /// Shared by the row, both labels and the LED. DoDragDrop blocks until the drop ends, and
        /// the highlight remains until ResetBackgroundImageAfterDrop's timer ticks.
        /// </summary>
        private void ValidationTaskControl_MouseDown(object sender, MouseEventArgs e) {
            if (_bEnableDragDrop == false) {
                return;
            }

            this.BackgroundImage = global::DccCenter.Properties.Resources.backgroundJmriVariableControlMatch;
            DoDragDrop(this, DragDropEffects.Move);
        }

        public void ResetBackgroundImageAfterDrop() {
            // Does not restore the image at once; the tick does it one second later and stops the
            // timer so it fires only once.
            _timerAfterDrop.Start();
        }

        private void timerAfterDrop_Tick(Object sender, EventArgs e) {
            this.BackgroundImage = global::DccCenter.Properties.Resources.backgroundJmriVariableControl;
            _timerAfterDrop.Stop();
        }


        public void ProgressBarVisible (bool bVisible) {
            this.progBarTask.Visible = bVisible;
        }

        /// <summary>
        /// Empties the bar before setting the maximum. The maximum is in the units later passed to
        /// ProgressBarSetValue, which are seconds for WaitValidationTask.
        /// </summary>
        public void ProgressBarInit (int maxValue) {
            this.progBarTask.Value = 0;
            this.progBarTask.MaximumValue = maxValue;
        }

        public void ProgressBarSetValue (int value) {
            this.progBarTask.Value = value;
        }
    }
}
