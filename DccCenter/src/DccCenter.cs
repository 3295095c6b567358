using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;

using System.Xml; // XmlDocument
using System.Xml.Linq;
using System.IO; // Path
using System.Windows.Media;
using LibWpfWin = LibWPF.Windows;
using LibDccDomain;
using ElviMex.Utils;
using DccCenter.Tools;
using DccCenter.UI.Converters;
using BrireNex.Sprog;
using System.Windows.Controls.Primitives;

namespace DccCenter
{
    // ------------------------- Interaction logic for App.xaml --------------------------------
    /// <summary>
    /// base application class
    /// </summary>
    public partial class App : Application
    {
        #region FIELDS -----------------------

        /// <summary>
        /// default string value if a called translation is not found
        /// </summary>
        private const string NO_TRANSLATION_FOUND = "TRANSLATION NOT FOUND";

        private RegEditDccCenter _regAccess = new RegEditDccCenter(); // registry access

        #endregion FIELDS

        #region METHODS ----------------------

        /// <summary>
        /// set a TraductionFile property according to the registry
        /// </summary>
        /// <returns>the registry value of the selected language</returns>
        private string SetLanguageDictionaryFromRegistryOrCulture()
        {
            string regValue = _regAccess.GetKeyValue<string>(RegKey.AppLanguage);

            string strValue;
            // if it is the first start => get the value from culture
            if(regValue == RegEditDccCenter.DEF_APP_LANG) // default registry value
            {
                // The culture name is stored, so later starts use the registry value even if the
                // system culture changes.
                strValue = System.Threading.Thread.CurrentThread.CurrentCulture.ToString();
                _regAccess.SetKeyValue(RegKey.AppLanguage, strValue);
            }
            else // not the first start => get the value from registry
                strValue = regValue;

            ResourceDictionary langRd = new ResourceDictionary();
            // Contains tests for a substring, so "it-CH" also selects Italian. "fr-" uses the base
            // Strings.xaml, and every other culture falls back to en-US.
            if (strValue.Contains("it-"))
                langRd.Source = new Uri(@"..\Resources\Strings\Strings.it-IT.xaml", UriKind.Relative);
            else if (strValue.Contains("de-"))
                langRd.Source = new Uri(@"..\Resources\Strings\Strings.de-DE.xaml", UriKind.Relative);
            else if (strValue.Contains("fr-"))
                langRd.Source = new Uri(@"..\Resources\Strings\Strings.xaml", UriKind.Relative);
            else
                langRd.Source = new Uri(@"..\Resources\Strings\Strings.en-US.xaml", UriKind.Relative);

            // Tr reads Current.Resources, so translations resolve only after this merge.
            Resources.MergedDictionaries.Add(langRd);

            // The raw culture or registry string is returned, not the dictionary picked above. So
            // "de-AT" loads Strings.de-DE.xaml, but the caller then looks for
            // "TraductionsJmri.de-AT.txt".
            return strValue;
        }

        /// <summary>
        /// Set the theme color from the registry.
        /// </summary>
        private void SetApplicationThemeFromRegistry()
        {
            // set the application main color
            try
            {
                TextToBrushConverter ttbConvert = new TextToBrushConverter();
                // If the converter returns anything other than a SolidColorBrush, the as cast
                // yields null and scb.Color throws. That lands in the catch, which restores the
                // default color.
                SolidColorBrush scb = ttbConvert.Convert(_regAccess.GetKeyValue<string>(RegKey.AppThemeMainColor), null, null, null) as SolidColorBrush;

                Application.Current.Resources["colorAppMain"] = scb.Color;
            }
            catch (Exception) // property not in registry, or string value is not color => set the default color
            {
                // This is stored as a Color, not a brush, matching what the try block puts into
                // colorAppMain.
                Color defColor = (Color)ColorConverter.ConvertFromString(RegEditDccCenter.DEF_APP_THEME_COLOR_MAIN);

                Application.Current.Resources["colorAppMain"] = defColor;
                _regAccess.SetKeyValue(RegKey.AppThemeMainColor, defColor);
            }

            // set the application background image
            try
            {
                string strFilePath = _regAccess.GetKeyValue<string>(RegKey.AppThemeMainBackgroundFilePath);

                // An empty path means no custom background. new Uri needs an absolute path; a
                // relative one throws, and the catch resets the key to the empty default.
                if (strFilePath != "")
                    Application.Current.Resources["bgMainImage"] = new System.Windows.Media.Imaging.BitmapImage(new Uri(strFilePath));
            }
            catch (Exception) // property not in registry, or image cannot be loaded => set the default value
            {
                // Resetting to "" makes later starts skip the image load.
                _regAccess.SetKeyValue(RegKey.AppThemeMainBackgroundFilePath, RegEditDccCenter.DEF_APP_THEME_BG);
            }
        }

        /// <summary>
        /// run the registry upgrading regarding last application version.
        /// </summary>
        private void NewVersionTransitionProcess()
        {
            string lastRegVersion = _regAccess.GetKeyValue<string>(RegKey.AppVersion);
            string nowAppVersion = RetrieveCurrentAppVersion();

            // Equal versions mean the migration has already run, so normal starts rewrite nothing.
            if (lastRegVersion == nowAppVersion)
                return;

            // Only an upgrade from "2.10" changes data. Any other stored version, including the
            // "X.YY" default of a first start, just gets the current version stamped below.
            if(lastRegVersion == "2.10") // increase from previous version column
            {
                // Inserting at index 1 adds one column right after the first. For example,
                // "65;100;130;80;105;85;100" becomes "65;20;100;130;80;105;85;100".
                List<string> listColumnsWidth = _regAccess.GetKeyValue<string>(RegKey.LocoFileExplorerListViewColumnsWidth).Split(';').ToList();
                    listColumnsWidth.Insert(1, "20");   // increase wit of 'Last exported' column
                
                string strColumnsWidth = string.Join(";", listColumnsWidth);

                _regAccess.SetKeyValue(RegKey.LocoFileExplorerListViewColumnsWidth, strColumnsWidth);
            }

            // update registry app version
            _regAccess.SetKeyValue(RegKey.AppVersion, nowAppVersion);
        }

        #endregion METHODS

        #region EVENTS -----------------------

        /// <summary>
        /// At run application startup
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // A failed migration is reported but startup continues; the dialog result is not used.
            try
            {
                NewVersionTransitionProcess();
            }
            catch (Exception ex)
            {
                // This message is hard-coded because the language dictionary is merged only after
                // this step, so Tr would still return the placeholder here.
                DialogBox db = new DialogBox("New version upgrading process failed !",
                    string.Format("The application failed to upgrade the registry values from previous version. Application may be instable...\n\nError details : {0}", ex.Message),
                    DialogBoxButtons.OkCancel,
                    DialogBoxIcon.Error);
                db.ShowDialog();
            }

            SetApplicationThemeFromRegistry();
            // The language dictionary must be merged before the JMRI file name is built from
            // strValue and before MainWindow is created.
            string strValue = SetLanguageDictionaryFromRegistryOrCulture();

            // load default JMRI dictionary translation file in a singleton
            string strFileName = $"{RegEditDccCenter.DEF_JMRI_TRANSLATION_FILE_BASE}.{strValue}.txt";
            string filePath = System.IO.Path.Combine(RegEditDccCenter.DataFolderPath, strFileName);
            // The file name is built from the raw language string, for example
            // "TraductionsJmri.it-IT.txt" in the data folder.
            Singleton<JmriTranslator>.Instance.LoadDictionaryFromFile(filePath);


            MainWindow mWindow = new MainWindow();
            mWindow.Show();
        }

        /// <summary>
        /// At generic application exception
        /// </summary>
        private void Application_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            // If the exception occurs before the language dictionary is merged, Tr returns the
            // placeholder text for these strings.
            string strAppTitle = $"{Tr("appName")} - {FindResource("strAppVersion")}"; // get the app name from App.xaml

            new LibWpfWin.UnhandledErrorWindow().ShowError(strAppTitle, Tr("unhandledTitle"), Tr("unhandledMessage"), e.Exception);
        }

        #endregion EVENTS

        #region PUBLIC METHODS ---------------

        /// <summary>
        /// get the translation of a key from the current current language dictionary
        /// </summary>
        /// <param name="key">the dictionary key</param>
        /// <returns>the translation string or NO_TRANSLATION_FOUND if failed</returns>
        public static string Tr(string key)
        {
            // A missing key gives null and so the placeholder; a key holding a non-string resource
            // throws InvalidCastException.
            if((string)Current.Resources[key] == null)
                return NO_TRANSLATION_FOUND;

            return (string)Current.Resources[key];
        }

        /// <summary>
        /// get a C# formatted string translation of a key from the current language dictionary
        /// </summary>
        /// <param name="key">the dictionary key</param>
        /// <param name="args">the object arguments to format</param>
        /// <returns>the formatted translation string or NO_TRANSLATION_FOUND if failed</returns>
        public static string TrFormat(string key, params object[] args)
        {
            // With a missing key, the placeholder has no format items, so args are ignored. A
            // translation with more format items than args throws FormatException.
            return string.Format(Tr(key), args);
        }

        /// <summary>
        /// Retrieve the current app version defined in App.xaml
        /// </summary>
        /// <returns></returns>
        public static string RetrieveCurrentAppVersion()
        {
            string strVersionKey = "strAppVersion"; // key defined in App.xaml

            // Application.Current is null when no WPF application is running, so "Unknown" is
            // returned.
            if (Application.Current != null && Application.Current.Resources.Contains(strVersionKey))
                return (Application.Current.Resources[strVersionKey] as string) ?? "Unknown";

            return "Unknown";
        }

        #endregion PUBLIC
    } // class

    // -----------------------------------------------------------------------------------------

    public class SprogDownloader : IDisposable
    {
        #region TYPES ------------------------

        private delegate void LogAddMsgHandler(string message, LogMsgType eType);
        private delegate void SetProgBarValueHandler(int value);

        #endregion TYPES

        #region EVENTS -----------------------

        public event EventHandler DownloadDone;
        public event EventHandler UploadDone;

        #endregion EVENTS

        #region FIELDS -----------------------

        private const string LOG_TAB = "> ";

        #region delegates

        LogAddMsgHandler _logAddMsgDelegate; // to display log in main thread
        SetProgBarValueHandler _setProgBarValueDelegate; // to update progress bar in main thread

        #endregion delegates

        // Sprog Command Properties ---------
        private int? _iPrimaryIndex; // no value => address composed with (address Lsb + address msb)
        private int? _iSecondaryIndex;

        private ILogMainUI _uiLogDisplay; // interface : to display log in UI
        private IProgressBar _uiProgressBar; // interface : allow progress bar updating in UI
        private SprogDevice _sprogDevice; // protocol Sprog object

        // List to store uploaded CVs : special case => storing them not in a local variable
        private List<DccAction> _listDccActionsUploaded;

        /// <summary>
        /// Both flags are written and read across the UI thread and the worker thread; volatile
        /// keeps each read current.
        /// </summary>
        private volatile bool _bAbortProcess; // thread-safe flag to allow process abortion
        private volatile bool _bIsProcessing; // thread-safe flag : to know if download or upload is ongoing

        #endregion FIELDS

        #region CONSTRUCTORS -----------------

        /// <summary>
        /// logDisplay is bound into a delegate here, so it must not be null.
        /// </summary>
        public SprogDownloader(IProgressBar progressBar, ILogMainUI logDisplay)
        {
            _uiProgressBar = progressBar;
            _uiLogDisplay = logDisplay;
            _logAddMsgDelegate = new LogAddMsgHandler(_uiLogDisplay.AddLogMessage);
            _bIsProcessing = false;
            _setProgBarValueDelegate = new SetProgBarValueHandler(SetProgressBarValueProperty);
            _sprogDevice = new SprogDevice();
            _listDccActionsUploaded = new List<DccAction>();
            _iPrimaryIndex = null;
            _iSecondaryIndex = null;
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES -------------------

        public string PortName
        {
            get { return _sprogDevice.PortName; }
            set { _sprogDevice.PortName = value; }
        }

        /// <summary>
        /// This is the live list: the worker adds to it during an upload and UploadFromTrain clears
        /// it, so read it after UploadDone.
        /// </summary>
        public List<DccAction> UploadedDccActionsList
        {
            get { return _listDccActionsUploaded; }
        }

        public bool IsProcessing
        {
            get { return _bIsProcessing; }
        }
        #endregion PROPERTIES

        #region METHODS ----------------------

        /// <summary>
        /// Convenient unit to log error if a Sprog method return an error code
        /// </summary>
        /// <param name="lRet">Sprog method return value</param>
        /// <param name="strSuccessMsg">the log message in case of success</param>
        /// <param name="strErrorMsg">the log message in case of failure</param>
        private void HandleReturnedErrorCode(long lRet, string strSuccessMsg, string strErrorMsg)
        {
            // Only 0 counts as success; any other code is logged together with the device's text
            // for it.
            bool isSuccess = (lRet == 0);

            // log result
            if (isSuccess)
                LogAddMsg(strSuccessMsg, LogMsgType.Success);
            else
            {
                LogAddMsg(LOG_TAB + _sprogDevice.GetErrMsgFor(lRet), LogMsgType.Error);
                LogAddMsg(strErrorMsg, LogMsgType.Error);
            }
        }

        /// <summary>
        /// Only an open port is closed; a running transfer thread is not stopped.
        /// </summary>
        public void Dispose()
        {
            if (_sprogDevice.IsSerialPortOpen)
            {                
                _sprogDevice.Close();
            }
        }

        /// <summary>
        /// Write primary and secondary indices
        /// </summary>
        /// <returns>Sprog Error code : 0->Success, >0->Error, -1-> missing indices</returns>
        private long SetPrimarySecondaryIndices(DccAction dccAction)
        {
            // Without a PiAddress nothing is written and 0 is returned, so the CV is addressed
            // directly. An SiAddress is only looked at when a PiAddress is present.
            long lRet = 0;
            // step by step
            if (dccAction.PiAddress.HasValue)
            {
                // A PI value without a configured index CV returns -1, which makes both callers
                // skip the data CV.
                if(_iPrimaryIndex.HasValue == false)
                {
                    LogAddMsg(string.Format(App.Tr("sprogLogDownloadPiExpected"), dccAction.CvAddressFull), LogMsgType.Error);
                    return -1;
                }

                lRet = _sprogDevice.WriteCV(_iPrimaryIndex.Value, dccAction.PiAddress.Value);
                // A failed PI write is logged and its code is returned without writing the SI.
                // When both are written, the SI result is the one returned.
                HandleReturnedErrorCode(lRet,
                    string.Format(App.Tr("sprogLogDownloadPiSuccess"), dccAction.PiAddress.Value),
                    string.Format(App.Tr("sprogLogDownloadPiError"), dccAction.PiAddress.Value)); 
                if (lRet != 0)
                    return lRet;

                if(dccAction.SiAddress.HasValue)
                {
                    if (_iSecondaryIndex.HasValue == false)
                    {
                        LogAddMsg(string.Format(App.Tr("sprogLogDownloadSiExpected"), dccAction.CvAddressFull), LogMsgType.Error);
                        return -1;
                    }

                    lRet = _sprogDevice.WriteCV(_iSecondaryIndex.Value, dccAction.SiAddress.Value);
                    HandleReturnedErrorCode(lRet,
                        string.Format(App.Tr("sprogLogDownloadSiSuccess"), dccAction.SiAddress.Value),
                        string.Format(App.Tr("sprogLogDownloadSiError"), dccAction.SiAddress.Value));
                }
            }

            return lRet;
        }

        /// <summary>
        /// Unit to write properly a DccAction regarding primary / secondary indices
        /// and manage error.
        /// </summary>
        /// <param name="dccAction">The DccAction to be written</param>
        private void WriteDccAction(DccAction dccAction)
        {
            // Any nonzero code, including -1, skips the CV write below.
            if (SetPrimarySecondaryIndices(dccAction) != 0) // something goes wrong
            {
                LogAddMsg(string.Format(App.Tr("sprogLogDownloadCvError"), dccAction.CvAddressFull), LogMsgType.Error);
                return;
            }

            // indices are defined, or not needed
            long lRet = _sprogDevice.WriteCV(dccAction.CvAddress, dccAction.CvValue);
            HandleReturnedErrorCode(lRet,
                string.Format(App.Tr("sprogLogDownloadCvSuccess"), dccAction.CvAddressFull),
                string.Format(App.Tr("sprogLogDownloadCvError"), dccAction.CvAddressFull));
        }

        /// <summary>
        /// Unit to read properly a DccAction regarding primary / secondary indices
        /// and manage error.
        /// </summary>
        /// <param name="dccActionToRead">The dccAction to read with CV address</param>
        /// <param name="dccActionRead">The dccAction read with new value</param>
        /// <returns>Sprog error code</returns>
        private long ReadDccAction(DccAction dccActionToRead, out DccAction dccActionRead)
        {
            int iReadValue = 0;
            long lRet;
            dccActionRead = null;

            lRet = SetPrimarySecondaryIndices(dccActionToRead);
            if (lRet != 0) // something goes wrong
            {
                dccActionRead = null;
                return lRet;
            }

            // CvAddress is the address without indices; it is read only after the indices have
            // been written, as in WriteDccAction.
            lRet = _sprogDevice.ReadCV(dccActionToRead.CvAddress, out iReadValue);
            HandleReturnedErrorCode(lRet,
                string.Format(App.Tr("sprogLogUploadCvSuccess"), dccActionToRead.CvAddressFull),
                string.Format(App.Tr("sprogLogUploadCvError"), dccActionToRead.CvAddressFull));

            // set uploaded value : 0->previous value, 255->not acknowledged, value->value
            if (lRet == 0)
                dccActionRead = new DccAction(dccActionToRead.CvAddressFull, iReadValue);
            else
                dccActionRead = null;

            // On success the result keeps CvAddressFull with the value read; on any nonzero code
            // it is null.
            return lRet;
        }

        /// <summary>
        /// Convenient method to update UI log from the thread.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="eType"></param>
        private void LogAddMsg(string message, LogMsgType eType)
        {
            Application.Current.Dispatcher.Invoke( _logAddMsgDelegate, new object [] { message, eType });
        }

        /// <summary>
        /// Convenient method to update ProgressBar.Value in the thread.
        /// </summary>
        /// <param name="value"></param>
        private void SetProgressBarValueProperty(int value)
        {
            _uiProgressBar.Value = value;
        }

        /// <summary>
        /// Thread-safe ProgressBar
        /// </summary>
        /// <param name="value"></param>
        private void SetProgressBarValue(int value)
        {
            Application.Current.Dispatcher.Invoke( _setProgBarValueDelegate, new object[] { value } );
        }

        /// <summary>
        /// Manage the full downloading process to train.
        /// </summary>
        /// <param name="objDccActions">a List<DccAction></param>
        private void DownloadToTrainThread(object objDccActions)
        {
            // The list arrives as an object through Thread.Start; anything other than a
            // List<DccAction> gives null here.
            List<DccAction> dccActions = objDccActions as List<DccAction>;
            int iEntryNumber = 0; // to update progress bar

            // writing cv list
            while( !_bAbortProcess && iEntryNumber < dccActions.Count)
            {
                // Abort is checked only between entries, so this write finishes before the loop
                // stops.
                WriteDccAction(dccActions[iEntryNumber]);
                // Progress advances after every entry, failed or not, so without an abort it ends
                // at Count, the maximum set before start. For example, 3 entries give 1, 2, 3.
                SetProgressBarValue(++iEntryNumber);
            }

            // display finalisation message
            if (_bAbortProcess)
                LogAddMsg(App.Tr("sprogLogDownloadAbort"), LogMsgType.Error);
            else
                LogAddMsg(App.Tr("sprogLogDownloadDone"), LogMsgType.Information);

            // close communication
            long lRet = _sprogDevice.Close();
            if (lRet != 0)
                LogAddMsg(_sprogDevice.GetErrMsgFor(lRet), LogMsgType.Error);

            // IsProcessing is cleared before DownloadDone is raised, so handlers already see it
            // false. The event is raised on this worker thread.
            _bIsProcessing = false;

            // generate event for notice that the process is finished, pass sender
            DownloadDone?.Invoke(this, EventArgs.Empty);
        }

        private void UploadFromTrainThread(object objDccActions)
        {
            // user param
            List<DccAction> dccActions = objDccActions as List<DccAction>; // CV to submit
            int iEntryNumber = 0; // to update progress bar

            // method param
            DccAction dccActionRead; // returned CV with value
            long lRet;

            // reading cv list
            while( !_bAbortProcess && iEntryNumber < dccActions.Count)
            {
                lRet = ReadDccAction(dccActions[iEntryNumber], out dccActionRead);
                // Failed reads are not added, so the result list can be shorter than the request.
                // Match entries by address, not by position.
                if(lRet == 0)
                    _listDccActionsUploaded.Add(dccActionRead);

                SetProgressBarValue(++iEntryNumber); // update UI progress bar
            }

            // display finalisation message
            if (_bAbortProcess)
                LogAddMsg(App.Tr("sprogLogUploadAbort"), LogMsgType.Error);
            else
                LogAddMsg(App.Tr("sprogLogUploadDone"), LogMsgType.Information);

            // close communication
            lRet = _sprogDevice.Close();
            if (lRet != 0)
                LogAddMsg(_sprogDevice.GetErrMsgFor(lRet), LogMsgType.Error);

            // As for download, the flag is cleared before UploadDone is raised on this worker
            // thread.
            _bIsProcessing = false;

            // generate event for notice that the process is finished, pass sender
            UploadDone?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// User method to process CV downloading
        /// </summary>
        /// <param name="listDccActions">a List of DccAction objects. The CV address can be split into PI/SI indices, and not splitted. SI index can stay unused.</param>
        /// <returns>a boolean for process starting good.</returns>
        public bool DownloadToTrain(List<DccAction> listDccActions)
        {
            // The flag is reset on every start, so an AbortProcess call made while idle has no
            // effect on the next run.
            _bAbortProcess = false;

            // prepare progress bar
            if(listDccActions.Count == 0)
            {
                // An empty list returns false without touching the device or the progress bar.
                _uiLogDisplay.AddLogMessage(App.Tr("sprogLogListNothingToDownload"), LogMsgType.Alert);
                return false;
            }
            _uiProgressBar.Value = 0;
            _uiProgressBar.MinimumValue = 0;
            _uiProgressBar.MaximumValue = listDccActions.Count;

            //-- initialize sprog sap
            _uiLogDisplay.AddLogMessage(App.Tr("sprogLogInit"), LogMsgType.Default);
            // Init runs on the caller's thread. On failure the device is closed right away,
            // and the result of that close is not checked.
            long lRet = _sprogDevice.Init();
            if (lRet != 0)
            {
                _uiLogDisplay.AddLogMessage(LOG_TAB + _sprogDevice.GetErrMsgFor(lRet), LogMsgType.Error);
                _uiLogDisplay.AddLogMessage(App.Tr("sprogLogInitError"), LogMsgType.Error);

                lRet = _sprogDevice.Close();
                return false;
            }

            //-- start downloading process in thread
            _uiLogDisplay.AddLogMessage(App.Tr("sprogLogStartDownload"), LogMsgType.Information);

            // A new Thread is foreground by default, so the process stays alive until the loop and
            // Close finish.
            Thread threadDownload = new Thread(DownloadToTrainThread);
            threadDownload.Name = "SprogDownloader Download Process";
            threadDownload.Start(listDccActions);

            _bIsProcessing = true;
            return true;
        }

        /// <summary>
        /// User method to process the CV uploading
        /// </summary>
        /// <param name="listDccActions">a List of DccAction objects. The value attribute of a DccAction can be read or not. 255-> no read, value->read.
        /// The CV address can be splitted into PI/SI indices, and not splitted. SI index can stay unused.</param>
        /// <returns>a boolean for process starting good.</returns>
        public bool UploadFromTrain(List<DccAction> listDccActions)
        {
            _bAbortProcess = false;
            // The results are cleared before the empty check, so even a rejected call empties the
            // previous upload.
            _listDccActionsUploaded.Clear(); // result listing

            // prepare progress bar
            if (listDccActions.Count == 0)
            {
                _uiLogDisplay.AddLogMessage(App.Tr("sprogLogListNothingToUpload"), LogMsgType.Alert);
                return false;
            }
            _uiProgressBar.Value = 0;
            _uiProgressBar.MinimumValue = 0;
            _uiProgressBar.MaximumValue = listDccActions.Count;

            //-- initialize sprog sap
            _uiLogDisplay.AddLogMessage(App.Tr("sprogLogInit"), LogMsgType.Default);
            long lRet = _sprogDevice.Init();
            if (lRet != 0)
            {
                _uiLogDisplay.AddLogMessage(LOG_TAB + _sprogDevice.GetErrMsgFor(lRet), LogMsgType.Error);
                _uiLogDisplay.AddLogMessage(App.Tr("sprogLogInitError"), LogMsgType.Error);

                lRet = _sprogDevice.Close();
                return false;
            }

            //-- start uploading process in thread
            _uiLogDisplay.AddLogMessage(App.Tr("sprogLogStartUpload"), LogMsgType.Information);

            Thread threadUpload = new Thread(UploadFromTrainThread);
            threadUpload.Name = "SprogDownloader Upload Process";
            threadUpload.Start(listDccActions);

            _bIsProcessing = true;
            return true;
        }

        /// <summary>
        /// To abort the Downloading or Uploading process loop.
        /// </summary>
        public void AbortProcess()
        {
            // The running loop stops after its current entry, then still logs the abort, closes
            // the device and raises its Done event.
            _bAbortProcess = true;  // user abort
        }

        /// <summary>
        ///  Useful to assign primary/secondary programming track used. If not set the corresponding indices, DccAction will be used for manage the indices.
        /// </summary>
        /// <param name="iPrimaryIndex">The primary index used for progamming track.</param>
        /// <param name="iSecondaryIndex">The secondary index used for progamming track.</param>
        public void SetPrimarySecondaryIndicesUsed(int? iPrimaryIndex, int? iSecondaryIndex)
        {
            // Passing null for an index makes any DccAction that carries that index address fail
            // with -1 in SetPrimarySecondaryIndices.
            _iPrimaryIndex = iPrimaryIndex;
            _iSecondaryIndex = iSecondaryIndex;
        }

        #endregion METHODS

    } // class

    // ------------- Registry Class -------------------------------------

    /// <summary>
    /// a specialized RegEdit class.
    /// it will store plug-in parameters in the registry.
    /// </summary>
    public class RegEditDccCenter : RegEdit
    {
        #region TYPES & FIELDS --------------------------

        const string DEF_DATA_FOLDER_NAME = "DccCenter"; // in ApplicationData\
        /// <summary>
        /// CommonApplicationData is shared by all users, so these default folders are per machine,
        /// not per user.
        /// </summary>
        static readonly string DEF_ROOT_DATA_PATH = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), DEF_DATA_FOLDER_NAME);

        public const string DEF_DECODERS_JMRI_FOLDER_NAME = "Decoders";
        public const string DEF_FILE_FOLDER_NAME = "LocoFiles";
        public const string DEF_FILE_IMAGE_FOLDER_NAME = "LocoFileImages";
        public const string DEF_NMRA_MANUFACTURER_ID_LIST = "ManufacturersID.csv";
        public const string DEF_JMRI_TRANSLATION_FILE_BASE = "TraductionsJmri";
        public const string DEF_FAST_LOAD_DECODERS_LIST = "FastLoadDecodersList.txt";

        /// <summary>
        /// Reading this value back tells SetLanguageDictionaryFromRegistryOrCulture that no
        /// language has been stored yet.
        /// </summary>
        public const string DEF_APP_LANG = "??-??";
        public const string DEF_APP_THEME_COLOR_MAIN = "#4682B4";
        public const string DEF_APP_THEME_BG = "";

        #endregion TYPES

        #region CONSTRUCTORS ----------------------

        public RegEditDccCenter() : base(System.Reflection.Assembly.GetEntryAssembly().GetName().Name)
        {
            AddRegData(RegKey.DecodersJmriFolderPath, @"Paths\DecodersJmriFolderPath", DEF_ROOT_DATA_PATH + @"\" + DEF_DECODERS_JMRI_FOLDER_NAME);
            AddRegData(RegKey.LocoFileFolderPath, @"Paths\LocoFileFolderPath", DEF_ROOT_DATA_PATH + @"\" + DEF_FILE_FOLDER_NAME);
            AddRegData(RegKey.LocoFileImageFolderPath, @"Paths\LocoFileImageFolderPath", DEF_ROOT_DATA_PATH + @"\" + DEF_FILE_IMAGE_FOLDER_NAME);
            AddRegData(RegKey.ExportLocoFileFolderPath, @"Paths\ExportLocoFileFolderPath", Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            AddRegData(RegKey.PanelSprogSequencerLastInitialFolderPath, @"Paths\PanelSprogSequencerLastInitialFolderPath", Environment.GetFolderPath(Environment.SpecialFolder.Desktop));

            AddRegData(RegKey.WindowsWidth, @"Windows\Width", 100D);
            AddRegData(RegKey.WindowsHeight, @"Windows\Height", 100D);
            AddRegData(RegKey.WindowsLocationX, @"Windows\LocationX", -1D);
            AddRegData(RegKey.WindowsLocationY, @"Windows\LocationY", -1D);
            AddRegData(RegKey.WindowsStatus, @"Windows\Status", (int)WindowState.Normal);

            // user parameters
            AddRegData(RegKey.SprogActivated, false); // no association like in menu/regKey enum
            AddRegData(RegKey.SprogSerialPortName, "COM1");
            AddRegData(RegKey.SprogModeCurrent, "0408");
            // Entries are separated by '|', each as "current value;Int32 ARGB color", and are
            // parsed by GetColorsFromRegString.
            AddRegData(RegKey.SprogOutputCurrentColors, "0;-16744448|200;-23296|800;-65536");  // current value string ; color (int/255/150/255)
            AddRegData(RegKey.SprogDefaultAddress, -1);

            AddRegData(RegKey.ProgTrackRelayBoardActivated, false);
            AddRegData(RegKey.ProgTrackRelayBoardSerialPortName, "COM2");
            // Profiles are separated by '|', each as "name;bit;bit;bit;bit" with exactly four
            // bits, where "1" means true.
            AddRegData(RegKey.ProgTrackRelayBoardProfils, "OFF;0;0;0;0|ON;1;1;1;1");

            AddRegData(RegKey.TcpSmartServerActivated, false);
            AddRegData(RegKey.TcpSmartServerPortUsed, 22230);

            // This placeholder differs from any real version string, so a first start goes through
            // NewVersionTransitionProcess and stamps the current version.
            AddRegData(RegKey.AppVersion, "X.YY");
            AddRegData(RegKey.AppLanguage, DEF_APP_LANG);
            AddRegData(RegKey.AppThemeMainColor, DEF_APP_THEME_COLOR_MAIN);
            AddRegData(RegKey.AppThemeMainBackgroundFilePath, DEF_APP_THEME_BG);

            AddRegData(RegKey.FastDecodersLoad, false);

            // The layout is "manufacturer;family", as built by BuildRegStringDecoder.
            AddRegData(RegKey.DefDccDecoder, @"DefaultDccDecoder", "Lenz;Lenz Standard +");
            AddRegData(RegKey.DefValCV29, @"DefaultValueCV29", 6);
            AddRegData(RegKey.DefValStepCoef, @"DefaultValueStepCoefficient", 0.896);
            AddRegData(RegKey.AllowDecreasingSpeedCurves, false);

            AddRegData(RegKey.LastShortAddress, 127);
            AddRegData(RegKey.IgnoreResetCV, true);

            AddRegData(RegKey.OpenEditPanelOnLoadLocoFile, false);
            AddRegData(RegKey.UpdateCVListOnWriteInDccPanelDecoderExplorer, false);

            AddRegData(RegKey.LocoFileExplorerListViewMode, 0);
            AddRegData(RegKey.LocoFileExplorerListViewIconSize, 100D);
            // Seven widths separated by ';'. The 2.10 migration inserts one more at index 1.
            AddRegData(RegKey.LocoFileExplorerListViewColumnsWidth, "65;100;130;80;105;85;100");
            AddRegData(RegKey.LocoFileExplorerGridLeftColumnsWidth, 170D);

            AddRegData(RegKey.LocoFileExporterFormat, 1);
            AddRegData(RegKey.LocoFileExporterPdfNumColumn, 3);
            AddRegData(RegKey.LocoFileExportAskFileName, false);
            AddRegData(RegKey.LocoFileExportWithSubfolder, false);

            AddRegData(RegKey.PanelSprogTestBenchAccessoryFunctionOnlyON, false);
            AddRegData(RegKey.PanelSprogTestBenchMaxLocFunction, 20);

            AddRegData(RegKey.PanelSprogSequencerSpliterDistance, 350); // in pixels
            AddRegData(RegKey.PanelSprogSequencerLastSequenceLoaded, "");
        }
        #endregion CONSTRUCTORS

        #region PROPERTIES ------------------------

        /// <summary>
        /// Get the root data folder path of the application.
        /// </summary>
        public static string DataFolderPath
        {
            get
            {
                return DEF_ROOT_DATA_PATH;
            }
        }

        #endregion PROPERTIES

        #region METHODS ---------------------------

        #region registry string handling

        /// <summary>
        /// Build a formatted resgistry string according to a mfg and family.
        /// </summary>
        /// <param name="strMfg">a manufacturer (full-name string)</param>
        /// <param name="strFamily">a family (full-name string)</param>
        /// <returns>the formatted string : strMfg;strFamily </returns>
        public static string BuildRegStringDecoder(string strMfg, string strFamily)
        {
            // Nothing is escaped, so a name containing ';' will not split back into the same
            // parts.
            return strMfg + ";" + strFamily;
        }

        /// <summary>
        /// Return the manufacturer and family according to registry string.
        /// </summary>
        /// <param name="strReg">the registry string : strMfg;strFamily</param>
        /// <param name="strMfg">the manufacturer name string</param>
        /// <param name="strFamily">the family name string</param>
        public static void GetDecoderFromRegString(string strReg, out string strMfg, out string strFamily)
        {
            strMfg = ""; // default
            strFamily = "";

            // RemoveEmptyEntries shifts fields: ";Family" gives strMfg "Family" and an empty
            // strFamily. Fields past the second are ignored.
            string[] strSplit = strReg.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);

            if (strSplit.Length > 0)
                strMfg = strSplit[0];
            if(strSplit.Length > 1)
                strFamily = strSplit[1];
        }

        /// <summary>
        /// Build a formatted registry string according to a OutputCurrentValueColor.
        /// </summary>
        /// <param name="listValueColors">List of OutputCurrentValueColor objects</param>
        /// <returns>the formatted string</returns>
        public static string BuildRegStringColors(List<OutputCurrentValueColor> listValueColors)
        {
            string stringValues = "";
            foreach (OutputCurrentValueColor valCol in listValueColors)
            {
                // Every entry ends with '|', including the last; the reader drops the trailing
                // empty part. An empty list gives "".
                stringValues += valCol.ValueString + ";" + valCol.Color.ToArgb().ToString() + "|";
            }

            return stringValues;
        }

        /// <summary>
        /// Retrieve List of OutputCurrentValueColor objects according to registry string.
        /// </summary>
        /// <param name="strSettings">the registry string</param>
        /// <returns>a List of OutputCurrentValueColor</returns>
        public static List<OutputCurrentValueColor> GetColorsFromRegString(string strSettings)
        {
            string[] strColorsSplit = strSettings.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);

            List<OutputCurrentValueColor> list = new List<OutputCurrentValueColor>();
            for (int i = 0; i < strColorsSplit.Length; i++)
            {
                // Each entry needs a second ';' field that parses as Int32; otherwise
                // IndexOutOfRangeException or FormatException reaches the caller. For example,
                // "200;-23296" gives ValueString "200" and the color built from -23296.
                list.Add(new OutputCurrentValueColor(strColorsSplit[i].Split(';')[0], 
                    Tools.ColorExtensions.FromArgb(Convert.ToInt32(strColorsSplit[i].Split(';')[1]))));
            }

            return list;
        }

        /// <summary>
        /// Retrieve Dictionary of relay profils according to registry string.
        /// </summary>
        /// <returns>a Dictionay of name-string / array of 4 booleans bits</returns>
        public static Dictionary<string, bool[]> GetProgTrackRelayBoardProfilsFromRegString(string rawProfils)
        {
            var dict = new Dictionary<string, bool[]>();

            string[] listRawProfils = rawProfils.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var rawProfil in listRawProfils)
            {
                string[] splitRawProfil = rawProfil.Split(';');

                // split the profile string
                if (splitRawProfil.Length != 5)
                    throw new Exception(App.Tr("progTrackRelayBoardErrInvalidRegistryKey"));

                // A duplicate profile name makes dict.Add throw ArgumentException.
                string profilName = splitRawProfil[0];
                bool[] profilsBits = new bool[4];
                // Any text other than "1", such as "0" or "true", gives false. For example,
                // "ON;1;1;1;1" maps ON to four true bits.
                for (int i = 1; i < splitRawProfil.Length; i++) //bits
                    profilsBits[i-1] = (splitRawProfil[i] == "1");

                // add to dictionary
                dict.Add(profilName, profilsBits);
            }

            return dict;
        }
        #endregion registry String handling

        #endregion METHODS

    } // class

    /// <summary>
    /// An output current value with its display color, stored by the registry class RegEditDccCenter.
    /// </summary>
    public struct OutputCurrentValueColor
    {
        /// <summary>
        /// : this() lets the struct constructor assign its auto-properties before all fields are
        /// definitely assigned.
        /// </summary>
        public OutputCurrentValueColor(string strValue, System.Windows.Media.Color colColor) : this()
        {
            ValueString = strValue;
            Color = colColor;
        }

        public string ValueString { get; set; }
        public double Value
        {
            get
            {
                return Convert.ToDouble(ValueString);
            }
        }
        public System.Windows.Media.Color Color { get; set; }

    }
}
