/*
 * Builds the decoder explorer panel, with one control per decoder CV variable. A worker thread
 * walks the current decoder type's variable list and creates each control on the UI thread through
 * a synchronous Dispatcher.Invoke. Consecutive variables whose ToString matches are merged into
 * one control that carries bit options. OpenPanel starts that thread and ClosePanel stops it,
 * unhooks every handler and clears the panel. CV values passed to InitDccPanelWithDccActions are
 * held until the thread has built every control. Single-CV reads and writes go through the main
 * window's shared SprogDownloader, with a per-panel busy flag and the UploadDone event marking
 * when a read ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DccCenter.UI.Controls;
using ElviMex.Utils;
using LibDccDomain;


namespace DccCenter.UI.Panels
{
    public partial class DccPanelDecoderExplorer : UserControl, IPanelDcc
    {
        /// <summary>
        /// Number of consecutive CVs added by GetListDccActionsImpacted when the decoder uses a
        /// standard speed curve; for example, a first speed table CV of 67 adds CVs 67 through 94.
        /// </summary>
        private const int                           SPEED_TABLE_CV_NUMBER = 28;

        private IMainWindow                         _uiMainWindow;
        /// <summary>
        /// Shared with the main window; this panel subscribes to its UploadDone event only while
        /// one of its own reads is pending.
        /// </summary>
        private SprogDownloader                     _sprogDownloaderMainWindow;

        private Thread                              _threadFillWrapPanel;
        /// <summary>
        /// Volatile because the worker thread polls it while StopFillWrapPanelThread sets it from
        /// the UI thread; OpenPanel resets it to false before each new thread starts.
        /// </summary>
        private volatile bool                       _stopThreadFillWrapPanel;
        private AddJmriVarControlHandler            _addJmriVarCtrlDelegate;

        /// <summary>
        /// Null means there are no values to apply; otherwise the fill thread copies matching
        /// entries onto the controls once every control exists.
        /// </summary>
        private List<DccAction>                     _dccActionsListFromMain;
        /// <summary>
        /// True while a read or write started from this panel is running, and a second click during
        /// that time returns silently; a write clears it when DownloadToTrain returns, a read
        /// clears it in sprogDownloader_UploadDone or at once if UploadFromTrain returns false, and
        /// ClosePanel always clears it.
        /// </summary>
        private bool                                _sprogDownloaderUsedInThisPanel;


        public DccPanelDecoderExplorer(IMainWindow mainWindow, SprogDownloader sprogDownloaderUsed)
        {
            InitializeComponent();
                
            _uiMainWindow = mainWindow;
            _sprogDownloaderMainWindow = sprogDownloaderUsed;

            _dccActionsListFromMain = null;

            _addJmriVarCtrlDelegate = new AddJmriVarControlHandler(AddJmriVarControl);
        }

        /// <summary>
        /// Pushes a read value into the first control whose full CV address equals the action's and
        /// stops there; if no control matches, nothing changes; it touches UI elements, so it is
        /// called through the Dispatcher.
        /// </summary>
        private void DisplayCvValueInJmriVariableControl(DccAction dccAction)
        {
            foreach (UIElement uiElement in wrapPanMain.Children)
                if (uiElement is JmriVariableControl)
                {
                    JmriVariableControl jmriVariableCtrl = uiElement as JmriVariableControl;

                    if (jmriVariableCtrl.DccActionAttached.CvAddressFull == dccAction.CvAddressFull)
                    {
                        jmriVariableCtrl.SetCvValueFromSprogReading(dccAction.CvValue);

                        return;
                    }
                }
        }
        /// <summary>
        /// Touches the panel's children, so it has to run on the UI thread.
        /// </summary>
        private void AddJmriVarControl(JmriVariableControl jmriVarCtrl)
        {
            wrapPanMain.Children.Add(jmriVarCtrl);
        }

        /// <summary>
        /// Runs on the worker thread; each control is built inside a synchronous Dispatcher.Invoke,
        /// so assignments the lambda makes to iVarCvIndex and jmriVar are already visible when the
        /// outer loop continues.
        /// </summary>
        private void FillWrapPanelThread()
        {
            JmriVariable jmriVar;
            JmriVariable jmriVarNext;
            RegEditDccCenter regDccCtr = new RegEditDccCenter();
            // Read once per fill; it sets whether each control's read and write buttons are
            // enabled.
            bool bIsSprogAvailable = regDccCtr.GetKeyValue<bool>(RegKey.SprogActivated);
            
            // Create all variables CV controls
            for (int iVarCvIndex = 0; iVarCvIndex < _uiMainWindow.CurrentDecoderType.ListVariablesCV.Count; )
            {
                // Checked before every variable so that ClosePanel can end the thread between two
                // controls.
                if (_stopThreadFillWrapPanel)
                    return;

                jmriVar = _uiMainWindow.CurrentDecoderType.ListVariablesCV[iVarCvIndex];
                // The translated label is written back onto the decoder type's variable object
                // itself, not onto a copy.
                jmriVar.Label = Singleton<JmriTranslator>.Instance.Translate(jmriVar.Label);

                // Add the control in the main UI thread
                Dispatcher.Invoke(() =>
                {
                    // Create new var control
                    JmriVariableControl jmriVarControl = new JmriVariableControl(jmriVar.CV, jmriVar.PrimaryIndex, jmriVar.SecondaryIndex);

                    jmriVarControl.LabelMain = jmriVar.Label;
                    jmriVarControl.EnableReadWriteControls = bIsSprogAvailable;
                    
                    // Check if next variable targets the same CV => we have other options to handle (4 bit options per CV +1 main checkbox)
                    if (iVarCvIndex < _uiMainWindow.CurrentDecoderType.ListVariablesCV.Count -1)
                    {
                        jmriVarNext = _uiMainWindow.CurrentDecoderType.ListVariablesCV[iVarCvIndex +1];

                        if (jmriVarNext.ToString() == jmriVar.ToString())
                        {
                            // Translate it
                            jmriVarNext.Label = Singleton<JmriTranslator>.Instance.Translate(jmriVarNext.Label);

                            // Add specific UI (label + options)
                            jmriVarControl.LabelMain = "";
                            // The main label is blanked because every bit option carries its own
                            // label, and the current variable becomes the first option.
                            jmriVarControl.AddBitOption(jmriVar);

                            // Add other options as long main CV is the same
                            int iIndexVar = 0;
                            // Example: variables 3, 4 and 5 share a ToString and 6 differs;
                            // entering at index 3, the loop adds 4 and then 5, stops when 5 is
                            // compared with 6, and leaves iIndexVar at 2, so iVarCvIndex becomes 5
                            // and then 6 after the outer increment.
                            while (jmriVar.ToString() == jmriVarNext.ToString() && iVarCvIndex + iIndexVar +1 < _uiMainWindow.CurrentDecoderType.ListVariablesCV.Count && !_stopThreadFillWrapPanel)
                            {
                                // Manage index 
                                iIndexVar++;

                                // Check if we are still in the same flavor
                                jmriVar = _uiMainWindow.CurrentDecoderType.ListVariablesCV[iVarCvIndex + iIndexVar];
                                jmriVar.Label = Singleton<JmriTranslator>.Instance.Translate(jmriVar.Label);
                                jmriVarControl.AddBitOption(jmriVar);

                                // At the end of the list jmriVarNext keeps its old value, and the
                                // count test in the while condition ends the loop instead.
                                if (iVarCvIndex + iIndexVar + 1 < _uiMainWindow.CurrentDecoderType.ListVariablesCV.Count)
                                    jmriVarNext = _uiMainWindow.CurrentDecoderType.ListVariablesCV[iVarCvIndex + iIndexVar + 1];
                            }
                            
                            // Loop var shift
                            iVarCvIndex += iIndexVar;
                        }
                    }
                    
                    // Add it to the UI
                    wrapPanMain.Children.Add(jmriVarControl);

                    // These handlers are removed again in ClosePanel before the children are
                    // cleared.
                    jmriVarControl.ClickRead += JmriVarControl_ClickRead;
                    jmriVarControl.ClickWrite += JmriVarControl_ClickWrite;
                });

                // Moves past the last variable this control consumed; for a grouped control, the
                // lambda has already advanced the index by the number of extra options.
                iVarCvIndex++;
            }
            // If Caller wanted to read CV values
            if (_dccActionsListFromMain == null)
                return;

            // Update registers values
            Dispatcher.Invoke(() =>
            {
                // Applied only after every control exists; controls with no matching action keep
                // their defaults.
                foreach (object uiChild in wrapPanMain.Children)
                {
                    JmriVariableControl jmriVarCtrl = (uiChild as JmriVariableControl);

                    // Matched by full CV address, and the control's attached action is replaced by
                    // the list's own object rather than just given its value.
                    DccAction dccAction = _dccActionsListFromMain.Find(DccAction.ByCvAddressFull(jmriVarCtrl.DccActionAttached));
                    if (dccAction != null)
                        jmriVarCtrl.DccActionAttached = dccAction;
                }
            });
        }
        /// <summary>
        /// Waits at most 500 ms for the worker to see the flag and return, then aborts it; when
        /// OpenPanel never ran, the thread field is null and only the flag is set.
        /// </summary>
        private void StopFillWrapPanelThread()
        {
            _stopThreadFillWrapPanel = true;

            if (_threadFillWrapPanel != null)
                if (false == _threadFillWrapPanel.Join(500))
                    _threadFillWrapPanel.Abort();
        }
        #region IPanel methods

        /// <summary>
        /// Returns right away while controls appear one by one as the worker thread adds them.
        /// </summary>
        public void OpenPanel()
        {
            // Scroll to top
            scrollViewerMain.ScrollToTop();
            
            // Create all variable controls (no blocking call executed in splited thread)
            _stopThreadFillWrapPanel = false;
            _threadFillWrapPanel = new Thread(FillWrapPanelThread);
            _threadFillWrapPanel.Name = "Decoder Explorer - Fill Wrap Panel Thread";
            _threadFillWrapPanel.Start();
        }
        /// <summary>
        /// The thread is stopped first so that no control is added while the panel is being
        /// emptied, and each control's click handlers are removed before the clear.
        /// </summary>
        public void ClosePanel()
        {
            // Stop thread process
            StopFillWrapPanelThread();

            // Optimization (for vusual studio hour-glass problem on *real* Windows XP)
            wrapPanMain.Visibility = Visibility.Hidden;

            // Deactivate all jmri var control for this panel closing
            for (int iIndex = wrapPanMain.Children.Count - 1; iIndex >= 0; iIndex--)
            {
                if (wrapPanMain.Children[iIndex] is JmriVariableControl)
                {
                    JmriVariableControl jmriVarControl = (wrapPanMain.Children[iIndex] as JmriVariableControl);

                    jmriVarControl.ClickRead -= JmriVarControl_ClickRead;
                    jmriVarControl.ClickWrite -= JmriVarControl_ClickWrite;
                }
            }

            // Remove all variable controls
            wrapPanMain.Children.Clear();

            // Optimization (for vusual studio hour-glass problem on *real* Windows XP)
            wrapPanMain.Visibility = Visibility.Visible;

            // Reset UI search filter
            txtBxSearch.Text = "";

            // Unregister SPROG events
            _sprogDownloaderMainWindow.UploadDone -= sprogDownloader_UploadDone;
            _sprogDownloaderUsedInThisPanel = false;
        }
        /// <summary>
        /// Collects the attached action of every control flagged Activated; when none is flagged, a
        /// warning is shown and the empty list is still returned.
        /// </summary>
        public List<DccAction> CalculateAndGetListDccActions()
        {
            List<DccAction> listDccAction = new List<DccAction>();

            // Find all activated variable control (CV changed)
            foreach (object uiChild in wrapPanMain.Children)
            {
                JmriVariableControl jmriVarCtrl = (uiChild as JmriVariableControl);

                if (jmriVarCtrl.Activated == true)
                    listDccAction.Add(jmriVarCtrl.DccActionAttached);
            }

            // Nothing found change
            if (listDccAction.Count == 0)
                _uiMainWindow.DisplayPopupMessage(PopupMessageType.Warning, App.Tr("dlgSprogDecoderExplorerNoCvActivatedTxt"));

            // CV and values modified
            return listDccAction;
        }
        public List<DccAction> GetListDccActionsImpacted()
        {
            DccAction dccAction;
            List<DccAction> listDccAction = new List<DccAction>();

            // Should reset CV? => then we need to exclude them
            RegEditDccCenter regDccCtr = new RegEditDccCenter();
            // When this setting is false, every control's action is returned; when it is true, CVs
            // whose full address appears in the decoder's factory reset list are left out.
            bool bIgnoreResetCV = regDccCtr.GetKeyValue<bool>(RegKey.IgnoreResetCV);

            foreach (object uiChild in wrapPanMain.Children)
            {
                dccAction = (uiChild as JmriVariableControl).DccActionAttached;

                // No reset CV
                if (!bIgnoreResetCV || false == _uiMainWindow.CurrentDecoderType.ListFactoryResets.Exists(JmriFactReset.ByCvAddressFull(dccAction)))
                {
                    listDccAction.Add(dccAction);
                }
            }

            // Due to standard speed curve impossibility to read CV speed table via declared variables
            // => Force a get for this CV table (if exists)
            if (_uiMainWindow.CurrentDecoderType.StandardSpeedCurve)
            {
                // These CVs are added with value 0 and with no check for whether the variables
                // already put the same CV in the list.
                int iFirstCvSpeedTable = _uiMainWindow.CurrentDecoderType.FirstCvForSpeedTable;
                for (int iCvAdd = iFirstCvSpeedTable; iCvAdd < iFirstCvSpeedTable + SPEED_TABLE_CV_NUMBER; iCvAdd++)
                    listDccAction.Add(new DccAction(iCvAdd, 0));
            }

            return listDccAction;
        }
        /// <summary>
        /// The values are applied only if this is called before the fill thread reaches its final
        /// step.
        /// </summary>
        public void InitDccPanelWithDccActions(List<DccAction> listDccActions)
        {
            // Keep for later, can't set register value here because variable controls are filled in thread processing
            _dccActionsListFromMain = listDccActions;
        }

        public bool MustHaveDecoderLoaded
        {
            get { return true; }
        }
        #endregion IPanel methods

        #region UI Events
        /// <summary>
        /// Guards against a concurrent transfer, writes the single clicked CV to the decoder, then
        /// optionally pushes the written action back into the main window's list, depending on a
        /// registry setting.
        /// </summary>
        private void JmriVarControl_ClickWrite(object sender, DccAction action)
        {
            if (_sprogDownloaderUsedInThisPanel)
                return;

            // Only one download allowed at a time
            if (_uiMainWindow.IsSprogDownloaderProcessing)
            {
                _uiMainWindow.DisplayPopupMessage(PopupMessageType.Warning, App.Tr("dlgSprogAlreadyUsedToDownloadTxt"));

                return;
            }

            // Doing task
            _sprogDownloaderUsedInThisPanel = true;

            Cursor = Cursors.Wait;
            // The decoder type's primary and secondary index CVs are passed to the downloader
            // before every transfer.
            _sprogDownloaderMainWindow.SetPrimarySecondaryIndicesUsed(_uiMainWindow.CurrentDecoderType.PrimaryIndexCV, _uiMainWindow.CurrentDecoderType.SecondaryIndexCV);
            
            // SPROG - Download selected CV to register
            List<DccAction> listDccActions = new List<DccAction>();

            listDccActions.Add(action);
            _sprogDownloaderMainWindow.DownloadToTrain(listDccActions);
            // The busy flag is cleared as soon as DownloadToTrain returns, since the write needs
            // no completion event.
            _sprogDownloaderUsedInThisPanel = false;

            // Check policy for CV value usage AFTER write, setting
            RegEditDccCenter regDccCtr = new RegEditDccCenter();
            if (regDccCtr.GetKeyValue<bool>(RegKey.UpdateCVListOnWriteInDccPanelDecoderExplorer) == true)
                _uiMainWindow.UpdateDccActionsInList(listDccActions);

            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Starts a single-CV read; the busy flag stays set until UploadDone arrives, unless
        /// UploadFromTrain returns false, in which case it is cleared at once.
        /// </summary>
        private void JmriVarControl_ClickRead(object sender, DccAction action)
        {
            if (_sprogDownloaderUsedInThisPanel)
                return;

            // Only one download allowed at a time
            if (_uiMainWindow.IsSprogDownloaderProcessing)
            {
                _uiMainWindow.DisplayPopupMessage(PopupMessageType.Warning, App.Tr("dlgSprogAlreadyUsedToDownloadTxt"));

                return;
            }

            // Doing task
            _sprogDownloaderUsedInThisPanel = true;
            Cursor = Cursors.Wait;

            _sprogDownloaderMainWindow.SetPrimarySecondaryIndicesUsed(_uiMainWindow.CurrentDecoderType.PrimaryIndexCV, _uiMainWindow.CurrentDecoderType.SecondaryIndexCV);

            // SPROG - Read selected CV from register to data base
            List<DccAction> listDccActions = new List<DccAction>();

            listDccActions.Add(action);
            if (_sprogDownloaderMainWindow.UploadFromTrain(listDccActions) == true)
                _sprogDownloaderMainWindow.UploadDone += sprogDownloader_UploadDone;
            else
                _sprogDownloaderUsedInThisPanel = false;

            Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// Only the first uploaded action is displayed, because each read from this panel asks for
        /// exactly one CV; the handler then unhooks itself, so uploads started elsewhere are not
        /// handled here.
        /// </summary>
        private void sprogDownloader_UploadDone(object sender, EventArgs e)
        {
            // Copy reading from SPROG
            if (_sprogDownloaderMainWindow.UploadedDccActionsList.Count > 0)
                Dispatcher.Invoke(() =>
                {
                    DisplayCvValueInJmriVariableControl(_sprogDownloaderMainWindow.UploadedDccActionsList[0]);
                });

            // Ignore event after page read
            _sprogDownloaderMainWindow.UploadDone -= sprogDownloader_UploadDone;
            _sprogDownloaderUsedInThisPanel = false;
        }

        /// <summary>
        /// An empty search text does nothing. A control stays visible when its full CV address
        /// equals the text exactly, or when the text matches its main label or any bit option
        /// label; every other control is collapsed.
        /// </summary>
        private void BtnSearchJrmiVarCtrl_Click(object sender, RoutedEventArgs e)
        {
            string sSearch = txtBxSearch.Text;
            if (String.IsNullOrEmpty(sSearch))
                return;

            foreach (UIElement uiElement in wrapPanMain.Children)
                if (uiElement is JmriVariableControl)
                {
                    JmriVariableControl jmriVariableCtrl = uiElement as JmriVariableControl;

                    // Are we on "CV_NUMBER" search?, or "TEXT_INSIDE_UI" search
                    if (jmriVariableCtrl.DccActionAttached.CvAddressFull == sSearch
                         || StringUtils.ContainsNoCase(sSearch, jmriVariableCtrl.LabelMain, true)
                         || StringUtils.ContainsNoCaseInList(sSearch, jmriVariableCtrl.LabelsBitOptions, true)
                        )
                        jmriVariableCtrl.Visibility = Visibility.Visible;
                    else
                        jmriVariableCtrl.Visibility = Visibility.Collapsed;
                }
        }
        /// <summary>
        /// Makes every control visible again and clears the search text.
        /// </summary>
        private void BtnSearchReset_Click(object sender, RoutedEventArgs e)
        {
            // Display all after search
            txtBxSearch.Text = "";

            foreach (UIElement uiElement in wrapPanMain.Children)
                if (uiElement is JmriVariableControl)
                    (uiElement as JmriVariableControl).Visibility = Visibility.Visible;
        }

        private void TxtBxSearch_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                // The search handler ignores its event arguments, so passing null is enough here.
                BtnSearchJrmiVarCtrl_Click(this, null);
            }
        }
        #endregion UI Events

        // Delegates for call settings
        private delegate void AddJmriVarControlHandler(JmriVariableControl jmriVarCtrl);
    }
}
