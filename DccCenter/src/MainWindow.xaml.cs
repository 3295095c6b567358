using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Xml.Linq;
using ElviMex.Utils;
using LibDccDomain;
using DccCenter.Domain;


namespace DccCenter
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, IMainWindow, IMainUI
    {
        #region programAttributes

        private volatile DecodersLoadingStatus _decodersLoadingStatus; //Indicates whether the DCC decoders loading is done
        private bool _bIsSprogDeviceConnected;
        private LocoFile _currLocoFileLoaded;
        private IPanel _currPanel;
        private JmriDccDecoder _currDecoderSelected; //last decoder selected from btn or menus
        private IPanelDcc _dccPanelFilledBySprogUpload; //Last DCC Panel filled by sprog upload (memorized here when btn 'Upload' clicked on a DccPanel)
        private Dictionary<UI.Controls.ToggleButtonMain, IPanel> _dicBtnDccPanel; //Dictionnary of Btn - Panels    
        private List<TreeViewReportStructure> _listDecoderLoadingError; //List of error occuring during the decoders loading
        private List<JmriDccDecoder> _listDecodersLoaded; //List of loaded JMRI DCC decoders
        private SprogDownloader _sprogDownloader;
        private DALJmriDccDecoder _initDecoderLoader; //Object responsible of loading of all decoders from jmri files            
        private ProgTrackRelayBoard _progTrackRelayBoard; //Instanciate the relay board
        private TcpFileTransferManager _tcpFileTransfertManager; //Object managing the tcp file transfer


        //Animations
        private RegEditDccCenter _regAccess;
        private Storyboard _animShowPopupMsg;
        private Storyboard _animHidePopupMsg;
        private bool _isPopupMsgVisibe;
        private Storyboard _animShowSprogProgBar;
        private Storyboard _animHideSprogProgBar;
        private Storyboard _animHighlightHeader; //The animation highlighting the header



        #endregion

        #region propertiesAndEvents

        public event EventHandler<KeyEventArgs> MainPreviewKeyDown;

        //Return null if no loco file is loaded or cannot be loaded
        public LocoFile CurrentLocoFile
        {
            get
            {
                return _currLocoFileLoaded;
            }
            set
            {
                _currLocoFileLoaded = value;
                LoadNewLocoFile(_currLocoFileLoaded);
            }
        }

        //Returns null if no DCC Decoder is selected
        public JmriDccDecoder CurrentDecoderType
        {
            get
            {
                return _currDecoderSelected;
            }
        }

        //Changes the current decoder type. The 'empty' decoder is automatically loaded when 'null'
        //Use this set method to change the 'CurrentDecoderType' (modify the 'decoder selected' display)
        public void SetCurrentDecoderType(JmriDccDecoder decoderType, bool bClearDccActionList)
        {
            //If decoderType is null : we take the empty decoder : "Please choose..."
            if (decoderType == null)
            {
                LoadDefaultDecoderType();
                return;
            }
            _currDecoderSelected = decoderType;
            DisplayCurrentDecoderType(_currDecoderSelected, bClearDccActionList);
            dccActionListViewMain.ResetCvList = decoderType.ListFactoryResets;
            SetUiModeDefaultDecoderLoadingFailed(true);

            //Updating the left buttons
            ShowHideLeftButton(btnSpeedCurveBasic, _currDecoderSelected.StandardBasicSpeedCurve);
            ShowHideLeftButton(btnSpeedCurveAdvanced, _currDecoderSelected.StandardSpeedCurve);
            ShowHideLeftButton(btnMapFunction, _currDecoderSelected.StandardMappingFunctions);
        }

        //Return the list of errors occuring during the decoders files loading
        public List<TreeViewReportStructure> DccDecodersLoadingError
        {
            get
            {
                return _listDecoderLoadingError;
            }
        }

        //This event is raised as soon as the decoder or the all decoders are loaded
        public event EventHandler DccDecodersLoadingDone;

        //Indicates which decoders are already loaded.
        //Can also give an indication on the loading itself but rather related to the loading first step
        public DecodersLoadingStatus DccDecodersLoaded
        {
            get
            {
                return _decodersLoadingStatus;
            }
        }

        //Returns the list of loaded decoders if there are loaded
        public List<JmriDccDecoder> DccDecodersList
        {
            get
            {
                return _listDecodersLoaded;
            }
        }

        //Returns the list of current DccActions (in the list view)
        public List<DccAction> GetCurrentDccActionList()
        {
            return dccActionListViewMain.GetAllDccActions();
        }

        //Sets the list of DccAction in the DccActionListView
        public void SetCurrentDccActionList(List<DccAction> dccActions)
        {
            dccActionListViewMain.ClearAllDccActions();
            dccActionListViewMain.AddOrUpdateDccActions(dccActions);
            this.SetUiModeDownloadListButton(false);
        }

        //Update some DccAction of the DccActionListView
        public void UpdateDccActionsInList(List<DccAction> dccActions)
        {
            dccActionListViewMain.AddOrUpdateDccActions(dccActions);
        }

        //Returns true if the sprog is actully downloading
        public bool IsSprogDownloaderProcessing
        {
            get
            {
                if (_sprogDownloader == null)
                {
                    return false;
                }
                return _sprogDownloader.IsProcessing;
            }
        }

        #endregion propertiesAndEvents

        #region constructorAndLoading
        public MainWindow()
        {
            _listDecodersLoaded = new List<JmriDccDecoder>();
            _listDecoderLoadingError = new List<TreeViewReportStructure>();            

            this.InitializeComponent();

            //Trying to read the registry access to the DccCenter variables in order to position
            //the app in the same place it was last time
            _regAccess = new RegEditDccCenter();            

            double dX, dY;
            _regAccess.GetKeyValue(RegKey.WindowsLocationX, out dX);
            _regAccess.GetKeyValue(RegKey.WindowsLocationY, out dY);
            int iWindowStatus;
            _regAccess.GetKeyValue(RegKey.WindowsStatus, out iWindowStatus);

            this.Width = _regAccess.GetKeyValue<double>(RegKey.WindowsWidth);
            this.Height = _regAccess.GetKeyValue<double>(RegKey.WindowsHeight);
            if (dX == -1 || dY == -1)
            {
                this.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            }
            else
            {
                this.Left = dX;
                this.Top = dY;
            }

            if (iWindowStatus == 1) //WindowNormal is made writing 0 and 2 so if it is '1' the app was closed without the window normal
            {
                this.WindowState = WindowState.Normal;
            }
            else
            {
                this.WindowState = (WindowState)iWindowStatus;
            }

            //Finding the storyboard animations
            _animShowPopupMsg = this.FindResource("animShowPopupMsgInPanel") as Storyboard;
            _animHidePopupMsg = this.FindResource("animHidePopupMsgInPanel") as Storyboard;
            _isPopupMsgVisibe = false;
            _animShowSprogProgBar = this.FindResource("animShowSprogProgBar") as Storyboard;
            _animHideSprogProgBar = this.FindResource("animHideSprogProgBar") as Storyboard;           
            _animHideSprogProgBar.Completed += new EventHandler(this.AnimHideSprogProgBar_Completed);
            _animHighlightHeader = this.FindResource("animHighlightHeader") as Storyboard; 

            //Setting the Sprog Downloader and its events
            _sprogDownloader = new SprogDownloader(this.progBarSprog, this.mainLogListView);
            _dccPanelFilledBySprogUpload = null;
            _sprogDownloader.DownloadDone += new EventHandler(this.SprogDownloader_DownloadDone);
            _sprogDownloader.UploadDone += new EventHandler(this.SprogDownloader_UploadDone);

            //Set the progTrackRelayBoard
            _progTrackRelayBoard = new ProgTrackRelayBoard(_regAccess, this.mainLogListView);

            //Setting up tcpSmart server and its events
            Singleton<TcpSmartServer>.Instance.MainUiUsed = this;
            Singleton<TcpSmartServer>.Instance.DataReception += new EventHandler(this.TcpSmartServer_DataReception);
            Singleton<TcpSmartServer>.Instance.SmartCommandReceived += new EventHandler<SmartCommand>(this.TcpSmartServer_SmartCommandReceived);

            //Instanciating dic
            _dicBtnDccPanel = new Dictionary<UI.Controls.ToggleButtonMain, IPanel>();
            _dicBtnDccPanel.Add(this.btnDecodersSelection, new UI.Panels.PanelDecoderSelection(this));            
            _dicBtnDccPanel.Add(this.btnBasicProgrammation, new UI.Panels.DccPanelBasicProgrammation(this));
            _dicBtnDccPanel.Add(this.btnSpeedCurveBasic, new UI.Panels.DccPanelBasicSpeedCurve(this));
            _dicBtnDccPanel.Add(this.btnSpeedCurveAdvanced, new UI.Panels.DccPanelSpeedCurve(this));
            _dicBtnDccPanel.Add(this.btnMapFunction, new UI.Panels.DccPanelMapFunction(this));
            _dicBtnDccPanel.Add(this.btnDecoderExplorer, new UI.Panels.DccPanelDecoderExplorer(this, this._sprogDownloader));
            _dicBtnDccPanel.Add(this.btnDccFileEdit, new UI.Panels.PanelLocoFileEditor(this));
            _dicBtnDccPanel.Add(this.btnDccFileExplorer, new UI.Panels.PanelLocoFileExplorer(this));
            _dicBtnDccPanel.Add(this.btnSprogManual, new UI.Panels.PanelSprogManual(this));
            _dicBtnDccPanel.Add(this.btnSprogTestBench, new UI.Panels.PanelSprogTestBench(this));
            _dicBtnDccPanel.Add(this.btnSprogValidation, new UI.Panels.PanelSprogSequencer(this));
            this.InitializeBtnWithDccPanel();

            //Initializing ui components
            this.lblCurrentDccFile.Text = "";
            this.lblCurrentDecoder.Text = "";
            //Initializing the buttons disabled at startup :
            this.btnCalculateCV.IsEnabled = false;
            this.btnDownloadListToTrain.IsEnabled = false;
            this.btnDownloadPanelToTrain.IsEnabled = false;
            this.btnUploadPanelFromTrain.IsEnabled = false;
            this.btnDownloadListToTrain.Tag = false;
            this.dccActionListViewMain.MainWindowUsed = this;

            //UI updated by the sprog status (SetUiModeSprogDownloading also called when closing the sprog panel)
            this.SetUiModeSprogDownloading();

            //Hide the sprogDownloader progressBar
            gridSprogProgressBar.Visibility = Visibility.Hidden;
        }

        private void InitializeBtnWithDccPanel()
        { 
            //Initializing the Click event of each buttons related to a DCC Panel
            foreach (UI.Controls.ToggleButtonMain btn in _dicBtnDccPanel.Keys)
            {
                btn.Click += this.BtnPanel_Click;
            }
        }

        //Loads the decoder list and create the jmri loader class
        private void LoadDecodersThread(object param)
        {
            //Getting the folder path
            string strPath = (string)param;

            //Create the initializer class
            _initDecoderLoader = new DALJmriDccDecoder(strPath, this.progBarLoadingInPanel);
            _listDecoderLoadingError.Clear();

            bool bFastDecodersLoad = _regAccess.GetKeyValue<bool>(RegKey.FastDecodersLoad);
            string[] uniqueIdTableUsed = null;
            if (!bFastDecodersLoad)
            {
                //Loading ALL decoders
                _listDecodersLoaded = _initDecoderLoader.LoadAllFiles(true, null);
                _decodersLoadingStatus = DecodersLoadingStatus.AllDecodersDone;
            }
            else
            {
                //Loading ONLY decoders present in the user loco File list
                DecodersFastLoad dfl = new DecodersFastLoad();
                if (dfl.LoadUsedDecodersList(out uniqueIdTableUsed))
                {
                    _listDecodersLoaded = _initDecoderLoader.LoadFilesForFastLoad(uniqueIdTableUsed);
                    _decodersLoadingStatus = DecodersLoadingStatus.UsedDecodersDone;
                }
                else
                { 
                    //Error loading the file
                    this.Dispatcher.Invoke(new StringHandler(this.DisplayDecodersFastLoadErrorMessage), dfl.DecodersListFilePath);
                    bFastDecodersLoad = false;
                    _regAccess.SetKeyValue(RegKey.FastDecodersLoad, false);
                    _listDecodersLoaded = _initDecoderLoader.LoadAllFiles(true, null);
                    _decodersLoadingStatus = DecodersLoadingStatus.AllDecodersDone;
                }
            }            

            this.Dispatcher.Invoke(new BooleanHandler(this.SetUiModeLoadingDecoderList), true);

            //Loading default decoder, disables buttons when not loaded
            this.Dispatcher.Invoke(new BasicHandler(this.LoadDefaultDecoderType));

            //The decoders loading is "perceived" as done by the app when loading the default decoder itself
            this.Dispatcher.Invoke(new BasicHandler(this.RaiseLoadingDoneEvent));

            //Continuing the loading of the rest of the decoders
            if (bFastDecodersLoad)
            { 
                _listDecodersLoaded.AddRange(_initDecoderLoader.LoadAllFiles(false, uniqueIdTableUsed));
                _decodersLoadingStatus = DecodersLoadingStatus.AllDecodersDone;
                this.Dispatcher.Invoke(new BasicHandler(this.RaiseLoadingDoneEvent));
            }        

            //Order the list by manufacturer
            _listDecodersLoaded = _listDecodersLoaded.OrderBy(d => d.Manufacturer).ToList();

            //Adding all loading error to the displayed main error list
            _listDecoderLoadingError.AddRange(_initDecoderLoader.LoadingErrorStack);

            //Hiding the progress bar
            this.Dispatcher.Invoke(new BasicHandler(this.SetUiHideLoadingProgressBar));
        }

        //Reads the registry to returns the previously loaded decoder
        private JmriDccDecoder RetrieveDefaultDecoderFromRegistry()
        {            
            string strDecoder;
            _regAccess.GetKeyValue(RegKey.DefDccDecoder, out strDecoder);

            string strManufacturer;
            string strFamily;
            RegEditDccCenter.GetDecoderFromRegString(strDecoder, out strManufacturer, out strFamily);

            return _listDecodersLoaded.Find(JmriDccDecoder.ByManufacturerAndFamily(strManufacturer, strFamily));
        }

        //Loads the previously loaded decoder type and updates the associated UI
        //Calls the setUiModeDefaultDecoderLoadingFailed
        private void LoadDefaultDecoderType()
        {      
            _currDecoderSelected = RetrieveDefaultDecoderFromRegistry();

            if (_currDecoderSelected == null)
            {
                SetUiModeDefaultDecoderLoadingFailed(false);
                DialogBox dlg = new DialogBox(App.Tr("errMainFormLoadDefaultDecoderTitle"), App.Tr("errMainFormLoadDefaultDecoderTxt"),
                      DialogBoxButtons.Ok, DialogBoxIcon.Error);
                dlg.ShowDialog();
                return;
            }

            SetUiModeDefaultDecoderLoadingFailed(true);
            DisplayCurrentDecoderType(_currDecoderSelected, false);
            dccActionListViewMain.ResetCvList = _currDecoderSelected.ListFactoryResets;
        }


        private void RaiseLoadingDoneEvent()
        {
            if (DccDecodersLoadingDone != null)
            {
                DccDecodersLoadingDone(this, EventArgs.Empty);
            }
        }

        private void DisplayDecodersFastLoadErrorMessage(string filePath)
        {
            DialogBox dlg = new DialogBox(App.Tr("errMainFormDecodersFastLoadTitle"), string.Format(App.Tr("errMainFormDecodersFastLoadTxt"), filePath),
                DialogBoxButtons.Ok, DialogBoxIcon.Error);
            dlg.ShowDialog();
        }

        //Load all informations about a loco file from its file
        private void LoadNewLocoFile(LocoFile locoFile)
        {
            
            try
            {
                //Get informations from the file and apply only if the file exists
                string strLocoName;
                BitmapImage imageDcc;
                List<DccAction> newDccActions;
                if (locoFile == null)
                {
                    strLocoName = "";
                    imageDcc = null;
                    newDccActions = new List<DccAction>();
                }
                else
                {
                    strLocoName = locoFile.Name;
                    newDccActions = locoFile.DccActionsList;
                    
                    //Loading the dcc image : if the file stated in the FileImageName tag of the loco file
                    //is not found => the file will not be loaded
                    if (locoFile.ImageFileName != null)
                    { 
                        string strDccImagePath = System.IO.Path.Combine(_regAccess.GetKeyValue<string>(RegKey.LocoFileImageFolderPath),
                            locoFile.ImageFileName);
                        if(System.IO.File.Exists(strDccImagePath)) 
                        { 
                            imageDcc = new BitmapImage(new Uri(strDccImagePath));
                        }
                        else
                        { 
                            imageDcc = null;
                        }
                    }
                    else
                    { 
                        imageDcc = null;
                    }
                }

                this.lblCurrentDccFile.Text = strLocoName;                
                this.imgCurrentDccFileImage.Source = imageDcc;

                //Loading address
                if (locoFile != null && locoFile.CalculatedIdFromCvList != -1)
                {
                    gridCurrentDccFileAddress.Visibility = Visibility.Visible;
                    lblCurrentDccFileAddress.Text = string.Format("{0}",locoFile.CalculatedIdFromCvList); 
                }
                else
                { 
                    gridCurrentDccFileAddress.Visibility = Visibility.Collapsed;
                }

                //Sets the dccActions
                dccActionListViewMain.ClearAllDccActions();
                dccActionListViewMain.AddOrUpdateDccActions(newDccActions);
                SetUiModeDownloadListButton(false);

                //Animate the title
                _animHighlightHeader.Begin();
            }
            catch (Exception e)
            {
                //Logging the error
                string strError = string.Format("{0}. {1}", App.TrFormat("errLoadNewFile"), e.Message);
                this.DisplayPopupMessage(PopupMessageType.Error, strError);

            }
        }

        //Displays the current decoder type and manipulate the dcc action list view if needed
        //Setting the second parameter to false keeps the DccActionListView unchanged.
        private void DisplayCurrentDecoderType(JmriDccDecoder currDecoder, bool bClearAllDccActions)
        {
            this.lblCurrentDecoder.Text = _currDecoderSelected.FamilyWithModelsInfo;
            if (bClearAllDccActions) { dccActionListViewMain.ClearAllDccActions(); }
        }

        //Remove all UI component from the panel
        private void ClearCurrentPanel()
        {
            if (_currPanel == null)
            {
                this.gridPanelFrame.Children.Clear();                
            }
            else
            {
                //Closing actions
                _currPanel.ClosePanel();

                //Clearing
                this.gridPanelFrame.Children.Clear();
                _currPanel = null;
            }
            HidePopupMessage();
        }
                
        //Inserts the new panel in the UI
        private void SetNewPanel(IPanel panel)
        {
            this.gridPanelFrame.Visibility = Visibility.Hidden;
            System.Windows.UIElement elt = panel as System.Windows.UIElement;

            //Removing the current
            this.ClearCurrentPanel(); 

            _currPanel = panel;
            //Adding the user control
            gridPanelFrame.Children.Add(panel as System.Windows.UIElement);
            
            //Opening actions
            panel.OpenPanel();                

            //Updating UI
            this.SetUiModeSprogDownloading();
            btnCalculateCV.IsEnabled = (panel is IPanelDcc);
            this.gridMiddleButtons.Visibility = panel is UI.Panels.PanelSprogUserControl ? Visibility.Collapsed : Visibility.Visible;
            

            //Updating the new panel with DccActions
            
            if (panel is IPanelDcc)
            {
                (panel as IPanelDcc).InitDccPanelWithDccActions(dccActionListViewMain.GetAllDccActions());
            }

            this.gridPanelFrame.Visibility = Visibility.Visible;
            elt.UpdateLayout(); //Force updating (or it would be too late)
            elt.Focus();
        }
                
        //Switches the 'Download List' button state between 'Download All' and 'Download Selection'
        private void SetUiModeDownloadListButton(bool bAtLeastOneItemSelected)
        {
            if (!bAtLeastOneItemSelected)
            {
                this.btnDownloadListToTrain.Text = App.Tr("btnMainDownloadAll");
                this.btnDownloadListToTrain.Tag = false;
            }
            else
            {
                this.btnDownloadListToTrain.Text = App.Tr("btnMainDownloadAllSelection");
                this.btnDownloadListToTrain.Tag = true;
            }
        }

        //Switches the left button menu if the default decoder is not loaded (from registry)
        private void SetUiModeDefaultDecoderLoadingFailed(bool bEnable)
        { 
            foreach(KeyValuePair<UI.Controls.ToggleButtonMain,IPanel> btn in _dicBtnDccPanel)
            { 
                if(btn.Value.MustHaveDecoderLoaded)
                { 
                    btn.Key.IsEnabled = bEnable;
                }
            }
        }

        //Switches the left button menu if all decoders are loaded or not
        private void SetUiModeLoadingDecoderList(bool bLoadingDone)
        {
            this.Cursor = Cursors.Arrow;
            foreach(KeyValuePair<UI.Controls.ToggleButtonMain,IPanel> btn in _dicBtnDccPanel)
            { 
                if(btn.Value is IPanelDcc)
                { 
                    btn.Key.IsEnabled = bLoadingDone;
                }
            }
            this.btnDecodersSelection.IsEnabled = bLoadingDone;
            this.btnDownloadListToTrain.IsEnabled = bLoadingDone; //Is disabled with the panel selection right after
        }

        //Updates UI when teh loading is done
        private void SetUiHideLoadingProgressBar()
        {   
            Storyboard animHide = this.FindResource("animHideProgBarInPanel") as Storyboard;
            animHide.Begin();
        }

        //Changes the UI when the Sprog device starts or stops the download
        private void SetUiModeSprogDownloading()
        {
            bool bDownload = _sprogDownloader.IsProcessing;
            bool bDccPanel;
            bool bSprogPanel;
            if (_currPanel == null) { bDccPanel = false; bSprogPanel = false; }
            else
            {
                bDccPanel = _currPanel is IPanelDcc;
                bSprogPanel = _currPanel is UI.Panels.PanelSprogUserControl;
            }

            this.ShowHideSprogProgBar(bDownload);
            btnSprogManual.IsEnabled = !bDownload;
            btnSprogTestBench.IsEnabled = !bDownload;
            btnSprogValidation.IsEnabled = !bDownload;
            btnDownloadListToTrain.IsEnabled = !bDownload && !bSprogPanel;
            btnDownloadPanelToTrain.IsEnabled = !bDownload & bDccPanel;
            btnUploadPanelFromTrain.IsEnabled = !bDownload & bDccPanel;
            btnMainSettings.IsEnabled = !bDownload;
        }

        //Changes the UI when the seetings dialog is closed
        private void SetUiSprogPanel()
        {
            //Updating the left buttons
            this.ShowHideLeftButton(btnSprogManual, _bIsSprogDeviceConnected);
            this.ShowHideLeftButton(btnSprogTestBench, _bIsSprogDeviceConnected);
            this.ShowHideLeftButton(btnSprogValidation, _bIsSprogDeviceConnected);

            //Updating the download button : Hidden when the device is disconnected
            //Disabled when device is connected but the panel is the sprog panel
            this.btnDownloadListToTrain.IsEnabled = _bIsSprogDeviceConnected;
            if (!_bIsSprogDeviceConnected)
            {
                this.btnDownloadListToTrain.Visibility = Visibility.Hidden;
                this.btnDownloadPanelToTrain.Visibility = Visibility.Hidden;
                this.btnUploadPanelFromTrain.Visibility = Visibility.Hidden;
            }
            else
            {
                this.btnDownloadListToTrain.Visibility = Visibility.Visible;
                this.btnDownloadPanelToTrain.Visibility = Visibility.Visible;
                this.btnUploadPanelFromTrain.Visibility = Visibility.Visible;
            }
        }

        //Set the image of the prog button according to the prog state
        private void SetImageToggleProgTrackButton(bool isProgActivated)
        {
            if (isProgActivated)
            {
                this.imgButtonMainToggleProgTrack.Source = new BitmapImage(new Uri(@"/DccCenter;component/Resources/Images/Icons/btnProgTrack-Prog.png", UriKind.Relative));
            }
            else
            {
                this.imgButtonMainToggleProgTrack.Source = new BitmapImage(new Uri(@"/DccCenter;component/Resources/Images/Icons/btnProgTrack-Run.png", UriKind.Relative));
            }
        }

        private void ShowHideLeftButton(UI.Controls.ToggleButtonMain btn, bool show)
        {
            if(show)
            { 
                btn.Visibility = Visibility.Visible;
            }
            else
            { 
                btn.Visibility = Visibility.Collapsed;
            }
        }
               
        #endregion constructorAndLoading

        #region warningMessages

        /// <summary>
        /// Displays a message/warning in a rich text box in the main panel frame
        /// </summary>
        public void DisplayPopupMessage(PopupMessageType type, string message)
        {
            string strImageUri;
            Color colorBackground;
            if (type == PopupMessageType.Warning)
            {
                strImageUri = @"/DccCenter;component/Resources/Images/Icons/imgWarningYellow.png";
                colorBackground = (this.FindResource("brushAppBgWarning") as SolidColorBrush).Color;
            }
            else if (type == PopupMessageType.Error)
            {
                strImageUri = @"/DccCenter;component/Resources/Images/Icons/imgErrorRed.png";
                colorBackground = (this.FindResource("brushAppBgError") as SolidColorBrush).Color;
            }
            else
            {
                strImageUri = @"/DccCenter;component/Resources/Images/Icons/btnHelp.png";
                colorBackground = Colors.White;
            }


            gridPopupMessageInPanel.Background = new SolidColorBrush(colorBackground);
            imgPopupMessageIcon.Source = new BitmapImage(new Uri(strImageUri, UriKind.Relative));
            txtBlkPopupMessageInPanel.Text = message;
            
            _animShowPopupMsg.Begin();
            _isPopupMsgVisibe = true;
        }

        //Hides the message/warning if one was displayed
        public void HidePopupMessage()
        {
            if (_isPopupMsgVisibe == true)
            {
                _isPopupMsgVisibe = false;
                _animHidePopupMsg.Begin();
            }
        }

        //Displays a message in the main log device
        public void DisplayMainLogMessage(string message, LogMsgType type)
        {
            this.mainLogListView.AddLogMessage(message, type);
        }

       
        #endregion warningMessages
                
        #region animations

        //Hide the warning message when it is clicked
        private void GridWarningInPanel_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.HidePopupMessage();
        }

        private void ShowHideSprogProgBar(bool show)
        { 
            if (show)
            {
                gridSprogProgressBar.Visibility = Visibility.Visible;
                _animShowSprogProgBar.Begin();
            }
            else
            {
                _animHideSprogProgBar.Begin();
            }
        }

        #region animationCompletedCallback
        private void AnimHideSprogProgBar_Completed(object sender, EventArgs e)
        { 
            gridSprogProgressBar.Visibility =  Visibility.Hidden;
        }
        #endregion AnimationCompletedCallback

        //Resize all buttons if there is too many of them
        private void GridMiddleButtons_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            bool bReduceBtn = gridMiddleButtons.ActualWidth < 900;
            foreach (UIElement elt in gridMiddleButtons.Children)                
            {        
                if (elt is UI.Controls.AlphaButtonMain)
                { 
                    (elt as  UI.Controls.AlphaButtonMain).CollapsedMode = bReduceBtn;
                }
            }
        }
        #endregion animations

        #region publicMethod

        public void NavigateToPanel(Type panelType)
        {
            foreach (KeyValuePair<UI.Controls.ToggleButtonMain, IPanel> item in _dicBtnDccPanel)
            {
                if (item.Value.GetType() == panelType)
                {
                    BtnPanel_Click(item.Key, EventArgs.Empty);
                    return;
                }
            }
        }

        #endregion publicMethod

        #region eventsHandlers


        #region mainWindowKeyAndLoading
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //Can't close Window while the sprog is processing
            if (_sprogDownloader.IsProcessing == true)
            {
                DialogBox dlg = new DialogBox(App.Tr("dlgCantCloseSprogRunningTitle"), App.Tr("dlgCantCloseSprogRunningTxt"),
                    DialogBoxButtons.Ok, DialogBoxIcon.Warning);
                dlg.ShowDialog();
                e.Cancel = true;
                return;
            }

            //Stops the decoders loading if not finished
            if (_decodersLoadingStatus != DecodersLoadingStatus.AllDecodersDone)
            {
                _initDecoderLoader.StopLoadingFile();
            }

            //Stop the tcpdmmserver
            if (Singleton<TcpSmartServer>.Instance.IsRunning)
            {
                Singleton<TcpSmartServer>.Instance.StopServer();
            }

            //Close the prog track if it is open
            if (_progTrackRelayBoard.IsRelayBoardActivated && _progTrackRelayBoard.IsTrackOnProgrammationMode)
            {
                _progTrackRelayBoard.ActivateProgTrack(false);
            }
            

            if (_regAccess.GetKeyValue<bool>(RegKey.FastDecodersLoad))
            {
                try
                {
                    //Saving the decoders available for the next loadings
                    DecodersFastLoad decFastLoad = new DecodersFastLoad();
                    IDALLocoFile dalLocoFileJmri = new DALJmriLocoFile(_regAccess.GetKeyValue<string>(RegKey.LocoFileFolderPath));
                    JmriDccDecoder currDecoder = this.RetrieveDefaultDecoderFromRegistry();
                    decFastLoad.SaveUsedDecodersList(dalLocoFileJmri, DccDecodersList, currDecoder);
                }
                catch (Exception exp)
                {
                    DialogBox dlg = new DialogBox(App.Tr("dlgCantSetDecodersFastLoadTitle"),
                         string.Format("{0} [{1}]", App.Tr("dlgCantSetDecodersFastLoadTxt"), exp.Message), DialogBoxButtons.Ok, DialogBoxIcon.Warning);
                    dlg.ShowDialog();
                    _regAccess.SetKeyValue(RegKey.FastDecodersLoad, false);
                }                
            }

            if (this.WindowState == WindowState.Normal)
            {
                //If the window is maximized, we do not modify the window dimension
                _regAccess.SetKeyValue(RegKey.WindowsHeight, this.Height);
                _regAccess.SetKeyValue(RegKey.WindowsWidth, this.Width);                    
                _regAccess.SetKeyValue(RegKey.WindowsLocationX, this.Left);
                _regAccess.SetKeyValue(RegKey.WindowsLocationY, this.Top);
            }            
            _regAccess.SetKeyValue(RegKey.WindowsStatus, (int)this.WindowState);


        }

        private void Window_Closed(object sender, EventArgs e)
        {

            //Inited close
            if (_currPanel != null)
            {
                _currPanel.ClosePanel();
            }

            //Closing the sprog Download
            _sprogDownloader.Dispose();
                            
        }


        //Catches the key listening of the main windows
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            //Ctrl+...
            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
            {                
                switch (e.Key)
                {
                    case Key.C:
                        this.btnCalculateCV_Click(this, EventArgs.Empty);
                        break;
                    case Key.E:
                        this.btnDownloadPanelToTrain_Click(this, EventArgs.Empty);
                        break;
                    case Key.R:
                        this.btnUploadPanelToTrain_Click(this, EventArgs.Empty);
                        break;
                    case Key.S:
                        this.btnSaveLocoFile_Click(this, null);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                //Keys F1-F12
                UI.Controls.ToggleButtonMain btn;
                switch (e.Key)
                {
                    case Key.F1:
                        btn = btnDecodersSelection;
                        break;
                    case Key.F2:
                        btn = btnBasicProgrammation;
                        break;
                    case Key.F3:
                        btn = btnSpeedCurveBasic;
                        break;
                    case Key.F4:
                        btn = btnSpeedCurveAdvanced;
                        break;
                    case Key.F5:
                        btn = btnMapFunction;
                        break;
                    case Key.F6:
                        btn = btnDecoderExplorer;
                        break;
                    case Key.F7:
                        btn = btnDccFileEdit;
                        break;
                    case Key.F8:
                        btn = btnDccFileExplorer;
                        break;
                    case Key.F9:
                        btn = btnSprogManual;                        
                        break;
                    case Key.F11:
                        btn = btnSprogTestBench;
                        break;
                    case Key.F12:
                        btn = btnSprogValidation;
                        break;
                    default:
                        btn = null;
                        break;
                }
                if (btn != null && btn.IsVisible && btn.IsEnabled)
                {
                    this.BtnPanel_Click(btn, EventArgs.Empty);
                }
            }
        }

        //Forwarding the key pressing to one of the opened component if needed
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (MainPreviewKeyDown != null)
            {
                MainPreviewKeyDown(this, e);
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //Setting the mouse cursor :
            this.Cursor = Cursors.AppStarting;

            //Setting the DccActionListView
            dccActionListViewMain.IsUsingCvPiAndCvSi = false;

            //UI Sprog configuration
            _regAccess.GetKeyValue(RegKey.SprogActivated, out _bIsSprogDeviceConnected);
            this.SetUiSprogPanel();
            if (_bIsSprogDeviceConnected)
            {
                this._sprogDownloader.PortName = _regAccess.GetKeyValue<string>(RegKey.SprogSerialPortName);
            }
            if (_progTrackRelayBoard.IsRelayBoardActivated)
            { 
                this._progTrackRelayBoard.PortName = _regAccess.GetKeyValue<string>(RegKey.ProgTrackRelayBoardSerialPortName);
                this._progTrackRelayBoard.LoadRelayProfilsFromRegistry();
                this.btnMainToggleProgTrack.Visibility = Visibility.Visible;
                this.SetImageToggleProgTrackButton(false);
            }

            //TcpDmmServer Settings :
            //Taking value in registry to activate or not the tcp sever, that is listenning with the dmm
            if (_regAccess.GetKeyValue<bool>(RegKey.TcpSmartServerActivated))
            {
                //Start the server (async mode waiting in the code, the server starts automatically on the port value chosen in the registry
                Singleton<TcpSmartServer>.Instance.InitAndStartServer(_regAccess.GetKeyValue<int>(RegKey.TcpSmartServerPortUsed));
            }
            //The file transfer manager also serves a server started later from the settings window
            _tcpFileTransfertManager = new TcpFileTransferManager(
                _regAccess.GetKeyValue<string>(RegKey.LocoFileFolderPath),
                _regAccess.GetKeyValue<string>(RegKey.LocoFileImageFolderPath));

            //Updating UI
            this.SetUiModeLoadingDecoderList(false);

            //Loading decoders in a separate thread
            string strPath;
            _regAccess.GetKeyValue(RegKey.DecodersJmriFolderPath, out strPath);

            Thread threadLoadDecoders = new Thread(new ParameterizedThreadStart(this.LoadDecodersThread))
            {
                Name = "Main Form Loading Decoders"
            };
            threadLoadDecoders.Start(strPath);
            _decodersLoadingStatus = DecodersLoadingStatus.None;
        }

        //The selection of the DccActionListView changed
        private void DccActionListViewMain_SelectionChanged(object sender, bool atLeastOneItemSelected)
        {
            this.SetUiModeDownloadListButton(atLeastOneItemSelected);
        }

        //The ListCount changed
        private void DccActionListViewMain_ListCountChanged(object sender, bool atLeastOneItem)
        {
            bool bDownload = _sprogDownloader.IsProcessing;
            bool bSprogPanel;
            if (_currPanel == null) { bSprogPanel = false; }
            else
            {
                bSprogPanel = _currPanel is UI.Panels.PanelSprogUserControl;
            }
            btnDownloadListToTrain.IsEnabled = atLeastOneItem && !bDownload && !bSprogPanel;
        }

        #endregion mainWindowKeyAndLoading

        #region sprogList
        private void btnDownloadListToTrain_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.Wait;
            //Uses the currently selected decoder (else the default PIndex and / or SIndex CV would be used)
            _sprogDownloader.SetPrimarySecondaryIndicesUsed(CurrentDecoderType?.PrimaryIndexCV,
                CurrentDecoderType?.SecondaryIndexCV);

            List<DccAction> dccActions;
            if (!(bool)btnDownloadListToTrain.Tag) //Get all cva = false
            {
                dccActions = dccActionListViewMain.GetAllDccActions();
            }
            else
            { //Get selected dcc actions
                dccActions = dccActionListViewMain.GetSelectedDccActions();
            }

            if (_sprogDownloader.DownloadToTrain(dccActions))
            {
                SetUiModeSprogDownloading();
            }

            Cursor = Cursors.Arrow;
        }

        private void btnDownloadPanelToTrain_Click(object sender, EventArgs e)
        {      
            if (this._currPanel != null && this._currPanel is IPanelDcc)
            {
                this.Cursor = Cursors.Wait;
                List<DccAction> dccActions = (this._currPanel as IPanelDcc).CalculateAndGetListDccActions();
                dccActionListViewMain.AddOrUpdateDccActions(dccActions);
                
                //Uses the currently selected decoder (else the default PIndex and / or SIndex CV would be used)
                _sprogDownloader.SetPrimarySecondaryIndicesUsed(CurrentDecoderType.PrimaryIndexCV, 
                    CurrentDecoderType.SecondaryIndexCV);
      
                if(_sprogDownloader.DownloadToTrain(dccActions))
                {
                    SetUiModeSprogDownloading();
                }
                Cursor = Cursors.Arrow;
            }
        }

        private void btnUploadPanelToTrain_Click(object sender, EventArgs e)
        {
            if (this._currPanel != null && this._currPanel is IPanelDcc)
            {
                Cursor = Cursors.Wait;
                //Memo of the panel in order to be updated by the result of the upload
                _dccPanelFilledBySprogUpload = _currPanel as IPanelDcc;

                //Uses the currently selected decoder (else the default PIndex and / or SIndex CV would be used)
                _sprogDownloader.SetPrimarySecondaryIndicesUsed(CurrentDecoderType.PrimaryIndexCV,
                    CurrentDecoderType.SecondaryIndexCV);
                                
                if(_sprogDownloader.UploadFromTrain(this._dccPanelFilledBySprogUpload.GetListDccActionsImpacted()))
                { 
                    SetUiModeSprogDownloading();
                }
                Cursor = Cursors.Arrow;
            }
        }

        private void btnSprogAbort_Click(object sender, RoutedEventArgs e)
        {
            _sprogDownloader.AbortProcess();
        }

        private void SprogDownloader_DownloadDone(object sender, EventArgs e)
        {
            this.Dispatcher.Invoke(new BasicHandler(this.SetUiModeSprogDownloading));
            this.Dispatcher.Invoke(new BooleanHandler(this.ShowHideSprogProgBar), false);
        }

        private void SprogDownloader_UploadDone(object sender, EventArgs e)
        {
            this.Dispatcher.Invoke(new BasicHandler(this.SetUiModeSprogDownloading));
            this.Dispatcher.Invoke(new BooleanHandler(this.ShowHideSprogProgBar), false);
            this.Dispatcher.Invoke(new UpdateWithDccActionsListHandler(this.dccActionListViewMain.AddOrUpdateDccActions), _sprogDownloader.UploadedDccActionsList);
            if (this._dccPanelFilledBySprogUpload != null)
            {
                this.Dispatcher.Invoke(new UpdateWithDccActionsListHandler(this._dccPanelFilledBySprogUpload.InitDccPanelWithDccActions), _sprogDownloader.UploadedDccActionsList);
            }
        }
        #endregion sprogList

        #region tcpSmartServer
        //Launches the animation - uses an event invoke in the main thread as the event may be invoked by another thread
        private void TcpSmartServer_DataReception(object sender, EventArgs e)
        {
            this.Dispatcher.Invoke(() => tcpSmartIndicator.StartAnimationCycle());
        }


        //Catches the command, parse it and launch the right operation
        //If the operation is protected and the DccCenter is not in the right mode, a warning message is sent.                    
        private void TcpSmartServer_SmartCommandReceived(object sender, SmartCommand cmdRcv)
        {
            XElement xLocoNameList;
            string fileName;
            string filePath;
            byte[] fileContent;


            switch (cmdRcv.Code)
            {
                //######### TEST BENCH ##########
                case SmartCommandCode.SPROG_GET_INFO: //Get Sprog software version
                case SmartCommandCode.SPROG_READ_CV: //Read one or more cvs
                case SmartCommandCode.SPROG_PROG_CV: //Programme one or more cvs
                case SmartCommandCode.SPROG_WRITE_CV: //Write one or more cvs
                case SmartCommandCode.SPROG_OP_MODE_ON_TRACK: //Write one or more cvs in opMode in the main track
                case SmartCommandCode.SprogProgOnMainToggleTrackPower: //Switch the track power on or off
                    //Make sure we are in the good panel
                    if (!(_currPanel is UI.Panels.PanelSprogTestBench))
                    {
                        //Go to the sprogTestBench Panel
                        System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                        {
                            BtnPanel_Click(btnSprogTestBench, null);
                        }));
                    }
                    //The panel updates its controls : the command runs in the main thread (the answer is sent before returning)
                    System.Windows.Application.Current.Dispatcher.Invoke(() => (_dicBtnDccPanel[btnSprogTestBench] as UI.Panels.PanelSprogTestBench).PerformTcpSmartCommandAndSendServerAnswer(cmdRcv));
                    break;                

                //######### SERVICE ##########

                //Return loco file list
                case SmartCommandCode.SERVICE_GET_LOCO_FILE_LIST:
                    xLocoNameList = _tcpFileTransfertManager.GetLocoFilesList();
                    Singleton<TcpSmartServer>.Instance.SendAnswerSuccessWithData(xLocoNameList);
                    break;

                //Send Loco File, need the file name
                case SmartCommandCode.SERVICE_GET_LOCO_FILE:
                    filePath = _tcpFileTransfertManager.BuildLocoFilePath((string)cmdRcv.Param);
                    Singleton<TcpSmartServer>.Instance.SendFile(filePath);
                    break;
                //Send loco file image, need the file name
                case SmartCommandCode.SERVICE_GET_LOCO_FILE_IMAGE:
                    filePath = _tcpFileTransfertManager.BuildImageFilePath((string)cmdRcv.Param);
                    Singleton<TcpSmartServer>.Instance.SendFile(filePath);
                    break;
                case SmartCommandCode.SERVICE_WRITE_LOCO_FILE:
                    fileName = (string)cmdRcv.Param;
                    fileContent = cmdRcv.Data;
                    _tcpFileTransfertManager.CreateLocoFileFromBytes(fileName, fileContent);
                    break;
                case SmartCommandCode.SERVICE_WRITE_LOCO_FILE_IMAGE:
                    fileName = (string)cmdRcv.Param;
                    fileContent = cmdRcv.Data;
                    _tcpFileTransfertManager.CreateImageFileFromBytes(fileName, fileContent);
                    break;

                default:
                    break;
            }
        }

        #endregion tcpSmartServer

        #region miscButtons

        private void BtnMainAbout_Click(object sender, RoutedEventArgs e)
        {
            AboutWindow aw = new AboutWindow();
            aw.ShowDialog();
        }

        private void btnMainClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void btnMainSettings_Click(object sender, RoutedEventArgs e)
        {
            //If the panel is the sprog panel : pause the reception
            UI.Panels.PanelSprogUserControl sprogPanel;
            if (_currPanel is UI.Panels.PanelSprogUserControl)
            {
                sprogPanel = _currPanel as UI.Panels.PanelSprogUserControl;
                sprogPanel.CloseSprogSerialPort();
            }
            else
            {
                sprogPanel = null;
            }

            //Open the settings dialog
            SettingsWindow settingsDialog = new SettingsWindow();
            if (_currDecoderSelected != null)
            { 
                settingsDialog.SetCurrentDecoder(_currDecoderSelected.Family, _currDecoderSelected.Manufacturer);
            }
            if (settingsDialog.ShowDialog() == false)
            {
                if (sprogPanel != null)
                { 
                    //open serial port again
                    sprogPanel.OpenSprogSerialPort();
                }
                return;
            }

            //Get the new sprog configuration from the registry
            _regAccess.GetKeyValue(RegKey.SprogActivated, out _bIsSprogDeviceConnected);
            this.SetUiSprogPanel();            
            if(settingsDialog.IsNewSprogSerialPort == true || _bIsSprogDeviceConnected)
            {
                this._sprogDownloader.PortName = _regAccess.GetKeyValue<string>(RegKey.SprogSerialPortName);
                if (sprogPanel != null && settingsDialog.IsNewSprogSerialPort == true){ sprogPanel.ChangeSprogSerialPort(this._sprogDownloader.PortName); }
                
            }
            //Update the sprog panel
            if (sprogPanel != null) { 
                sprogPanel.OpenSprogSerialPort();
            }
        }

        private async void BtnMainToggleProgTrack_Click(object sender, RoutedEventArgs e)
        {
            //Switches the track between the prog mode and the run mode
            if (!_progTrackRelayBoard.IsTrackOnProgrammationMode)
            {
                _progTrackRelayBoard.ActivateProgTrack(true);
            }
            else
            {
                _progTrackRelayBoard.ActivateProgTrack(false);
            }

            //Set the image
            this.SetImageToggleProgTrackButton(_progTrackRelayBoard.IsTrackOnProgrammationMode);
        }

        private void btnSaveLocoFile_Click(object sender, RoutedEventArgs e)
        {
            LocoFile locoFile = new LocoFile();
            IDALLocoFile dalLocoFileJmri = new DALJmriLocoFile(_regAccess.GetKeyValue<string>(RegKey.LocoFileFolderPath));

            if (!(_currPanel is UI.Panels.PanelLocoFileEditor))
            {
                //If the file editor is not opened => we only save the DCCActions
                //if there is no loco file loaded
                if (this.CurrentLocoFile == null)
                {
                    //If there is no loaded loco file : opens the dccEditPanel
                    BtnPanel_Click(btnDccFileEdit, EventArgs.Empty);
                    return;
                }

                //Copying to avoid having the same object
                locoFile = (LocoFile)this.CurrentLocoFile.Clone();
            }
            else
            {                
                //Creating a new file from the UI, with the informations from the dccEditPanel
                UI.Panels.PanelLocoFileEditor panelFileEditor = _currPanel as UI.Panels.PanelLocoFileEditor;

                //Check if the name is the right one
                if (panelFileEditor.IsLocoFileNameValid)
                {
                    locoFile = panelFileEditor.CreateNewDccFileFromUI();
                }
                else
                {
                    DialogBox dlg = new DialogBox(App.Tr("dlgDccFileNameNotValidTitle"), App.Tr("dlgDccFileNameNotValidTxt"),
                    DialogBoxButtons.Ok, DialogBoxIcon.Warning);
                    dlg.ShowDialog();
                    return;
                }

                //First : checks that there is not a file with name asked : if yes it alerts that it is going to be overwritten
                if (dalLocoFileJmri.LocoFileAlreadyExistInMainFolder(locoFile))
                {                    
                    //If to save the loaded file => no warn
                    if (this.CurrentLocoFile == null || locoFile.Name != this.CurrentLocoFile.Name)
                    {
                        //Displays a dialog asking for overwritting this file
                        DialogBox dlg = new DialogBox(App.Tr("dlgDccFileAlreadyExistTitle"),
                        App.Tr("dlgDccFileAlreadyExistTxt"),
                        DialogBoxButtons.YesNo, DialogBoxIcon.Question);
                        if (dlg.ShowDialog() != true)
                        {
                            return;
                        }
                    }

                }
            }

            //put the current dccactions
            locoFile.DccActionsList = this.GetCurrentDccActionList();
            locoFile.SetCreationDate();
            
            //Getting the decoder for this file          
            if (this.CurrentDecoderType != null)
            {
                locoFile.DccDecoderFamilyName = this.CurrentDecoderType.Family;
                locoFile.DccDecoderManufacturer = this.CurrentDecoderType.Manufacturer;
                if (this.CurrentDecoderType.ListModels.Count > 0)
                {
                    locoFile.DccDecoderModel = this.CurrentDecoderType.ListModels[0].Name;
                }
            }
         
            //Sets the CurrentLocoFile : updates the name label and image                     
            this.CurrentLocoFile = locoFile;
            try
            {
                //Saving the file to the app folder
                dalLocoFileJmri.SaveLocoFile(locoFile);
            }
            catch (Exception exp)
            {
                //Discard last modification and do nothing.
                DialogBox dlg = new DialogBox(App.Tr("dlgPanelDccFileEditorSaveFileErrTitle"), exp.Message,
                DialogBoxButtons.Ok, DialogBoxIcon.Error);
                dlg.ShowDialog();                    
            }           
            
        }


        private void btnCalculateCV_Click(object sender, EventArgs e)
        {
            if (_currPanel != null && this._currPanel is IPanelDcc)
            {
                this.dccActionListViewMain.AddOrUpdateDccActions((this._currPanel as IPanelDcc).CalculateAndGetListDccActions());
            }
        }

        private void btnPrintDccFile_Click(object sender, EventArgs e)
        {
            if (this.CurrentLocoFile == null)
            {
                DialogBox dlg = new DialogBox(App.Tr("dlgMainFormNoLocoFileToExportTitle"), App.Tr("dlgMainFormNoLocoFileToExportTxt"),
                DialogBoxButtons.Ok, DialogBoxIcon.Warning);
                dlg.ShowDialog();
                return;
            }
            
            var exportMgr = new LocoFileExportMgr();
            exportMgr.ExportAskFileName = _regAccess.GetKeyValue<bool>(RegKey.LocoFileExportAskFileName);
            exportMgr.ExportWithSubfolder = _regAccess.GetKeyValue<bool>(RegKey.LocoFileExportWithSubfolder);

            exportMgr.ExportLocoFile(this.CurrentLocoFile);

        }

        //A panel button have been clicked : the concerned panel is looked for in the dictionnary
        //Buttons take themselves the color of the panel they are associated to
        private void BtnPanel_Click(object sender, EventArgs e)
        {
            UI.Controls.ToggleButtonMain btn = (sender as UI.Controls.ToggleButtonMain);

            //Is the button associated to the current panel ? If yes : nothing else is done
            if (_currPanel == this._dicBtnDccPanel[btn])
            {
                return;
            }

            //Unselecting the last btn panel
            foreach (UI.Controls.ToggleButtonMain tBtn in _dicBtnDccPanel.Keys)
            {
                if (tBtn.IsChecked == true) { tBtn.IsChecked = false; }
            }

            //Currently only one ToggleButton
            if (btn != null) { btn.IsChecked = true; }

            //Sets the new panel
            this.SetNewPanel(this._dicBtnDccPanel[btn]);
        }
        #endregion miscButtons         

        #endregion eventsHandlers

        private delegate void BasicHandler();
        private delegate void UpdateWithDccActionsListHandler(List<DccAction> dccActions);
        private delegate void BooleanHandler(bool bLoadingDone);
        private delegate void StringHandler(string errorInfo);

        
    }    
}
