/*
 * Lets the user pick a DCC decoder from the main window's decoder list in three levels:
 * manufacturer, then family, then models. OpenPanel groups _uiMainForm.DccDecodersList by
 * manufacturer name into _dicDccDecoderGrouped, loads an NMRA manufacturer CSV used only to show
 * the country, and subscribes to the main window's loading-done event when loading is still in
 * progress. The selection handlers fill the bound ListDecoderFamily and ListDecoderModels
 * properties from the dictionary. A family chosen by button, double-click, Return or the
 * identification flow goes to the main window through ApplySelectedDecoderToMainWindow, where the
 * keep-CV checkbox decides the reset flag. Four XAML storyboards slide the extra-buttons area and
 * the identification candidate list in and out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;
using LibDccDomain;

namespace DccCenter.UI.Panels
{
    /// <summary>
    /// Logique d'interaction pour PanelDecoderSelection.xaml
    /// </summary>
    public partial class PanelDecoderSelection : UserControl, IPanel, INotifyPropertyChanged
    {
        /// <summary>
        /// Opened as given by Process.Start in BtnOpenJmriSite_Click.
        /// </summary>
        private const string URL_JMRI_FOLDER = "www.jmri.org/xml/decoders/";

        /// <summary>
        /// Initialised with an empty delegate so the event is never null and OnPropertyChanged can
        /// raise it without a null check.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        /// <summary>
        /// Keyed by manufacturer name; rebuilt by LoadAndDisplayDecoders and cleared by ClosePanel.
        /// The lists stored here are the same instances assigned to ListDecoderFamily and passed to
        /// SprogDecoderIdentifier.
        /// </summary>
        private Dictionary<string, List<JmriDccDecoder>> _dicDccDecoderGrouped;
        private IMainWindow _uiMainForm;
        private List<NmraManufacturer> _nmraManufacturersList;
        /// <summary>
        /// Toggle state for BtnExpandCollapse_Click; starts hidden, so the first click shows the
        /// extra buttons.
        /// </summary>
        private bool _isExtraButtonsVisible;

        private Storyboard _animShowExtraButtons;
        private Storyboard _animHideExtraButtons;

        private Storyboard _animShowDecoderIdentifier;
        private Storyboard _animHideDecoderIdentifier;

        public PanelDecoderSelection(IMainWindow mainWindow)
        {
            InitializeComponent();

            _isExtraButtonsVisible = false;

            _uiMainForm = mainWindow;

            _dicDccDecoderGrouped = new Dictionary<string, List<JmriDccDecoder>>();
            _nmraManufacturersList = new List<NmraManufacturer>();

            // FindResource throws if a key is missing from the XAML resources, so the four
            // storyboard names must match.
            _animShowExtraButtons = (Storyboard)this.FindResource("animShowExtraButtons");
            _animHideExtraButtons = (Storyboard)this.FindResource("animHideExtraButtons");

            _animShowDecoderIdentifier = (Storyboard)this.FindResource("animShowDecoderIdentifier");
            _animHideDecoderIdentifier = (Storyboard)this.FindResource("animHideDecoderIdentifier");

            // Makes the bindings in the XAML resolve against the ListDecoder* and Selected*
            // properties of this control.
            this.DataContext = this;
        }

        #region "Init animation key values"

        /// <summary>
        /// Assumes the storyboard's first child is a DoubleAnimationUsingKeyFrames whose first key
        /// frame is an EasingDoubleKeyFrame; any other layout makes a cast throw. Used to set the
        /// animation target to a height measured at run time.
        /// </summary>
        private void InitAnimationKeyValues(Storyboard anim, double value)
        {
            ((EasingDoubleKeyFrame)(((DoubleAnimationUsingKeyFrames)anim.Children[0]).KeyFrames[0])).Value = value;
        }

        #endregion

        #region "Main process"

        private void EnableCheckBoxBasedOnDccActionList()
        {
            // Keeping CVs needs an existing action list; with none, the box is also unchecked so a
            // later apply passes the reset flag as true.
            if (_uiMainForm.GetCurrentDccActionList().Count == 0)
            {
                // Aucune liste d'action actuel... On ne peut pas conserver les CV !
                chkBxKeepCvList.IsChecked = false;
                chkBxKeepCvList.IsEnabled = false;
                return;
            }

            chkBxKeepCvList.IsEnabled = true;
        }

        /// <summary>
        /// Sets both bound selections, then scrolls each list box so the selected manufacturer and
        /// family are visible.
        /// </summary>
        private void SelectDecoder(JmriDccDecoder decoder)
        {
            SelectedMfg = decoder.Manufacturer;
            SelectedFamily = decoder;

            listBxDecoderMfg.ScrollIntoView(SelectedMfg);
            listBxDecoderFamily.ScrollIntoView(SelectedFamily);
        }

        private void ApplySelectedDecoderToMainWindow(JmriDccDecoder decoderType)
        {
            if (decoderType != null && _uiMainForm != null)
            {
                // IsChecked is a nullable bool, so an indeterminate (null) state counts as not
                // keeping the list.
                bool keepCvList = chkBxKeepCvList.IsChecked == true ? true : false;

                // The negated flag is sent: unchecked box gives true, checked gives false.
                _uiMainForm.SetCurrentDecoderType(decoderType, !keepCvList);
            }
        }

        private void ShowHideExtraButtons(bool show)
        {
            if (show)
            {
                // Only the show animation is retargeted. For example, if the grid's ActualHeight
                // is 80, the first key frame animates to 80. The hide storyboard keeps its XAML
                // values.
                InitAnimationKeyValues(_animShowExtraButtons, gridShowHowExtraButtons.ActualHeight);
                _animShowExtraButtons.Begin();
            }
            else
            {
                _animHideExtraButtons.Begin();
            }
        }

        /// <summary>
        /// Never lets an error escape. A missing file shows a popup and leaves an empty list; an
        /// exception shows a popup and keeps whatever list was already held, which is empty until a
        /// load succeeds.
        /// </summary>
        private void LoadDicMfgDecoderSafely()
        {
            try
            {
                string filenameManufacturer = System.IO.Path.Combine(RegEditDccCenter.DataFolderPath, "ManufacturersID.csv");

                if (System.IO.File.Exists(filenameManufacturer) == false)
                {
                    _uiMainForm.DisplayPopupMessage(PopupMessageType.Error, string.Format(App.Tr("manufacturerNmraFileNotFound"), filenameManufacturer));
                    _nmraManufacturersList = new List<NmraManufacturer>();
                }
                else
                {
                    DALNmraManufacturerDecoderList readerMfg = new DALNmraManufacturerDecoderList(filenameManufacturer);
                    _nmraManufacturersList = readerMfg.LoadManufacturerList();
                }
            }
            catch (Exception ex)
            {
                string sMsg = $"{App.Tr("manufacturerNmraFileNotLoaded")}. {ex.Message}";
                _uiMainForm.DisplayPopupMessage(PopupMessageType.Error, sMsg);
            }
        }

        private void LoadAndDisplayDecoders()
        {
            // Cleared first because this runs both on OpenPanel and on loading-done; without it
            // decoders would be appended twice to each group.
            _dicDccDecoderGrouped.Clear();

            foreach (JmriDccDecoder decoder in _uiMainForm.DccDecodersList)
            {
                // Groups by exact manufacturer string. For example, decoders A (X), B (Y), C (X)
                // give X → [A, C] and Y → [B].
                if (_dicDccDecoderGrouped.ContainsKey(decoder.Manufacturer) == false)
                {
                    _dicDccDecoderGrouped.Add(decoder.Manufacturer, new List<JmriDccDecoder>());
                }

                _dicDccDecoderGrouped[decoder.Manufacturer].Add(decoder);
            }

            // A new list instance is assigned next; because the setter compares references, only a
            // new instance raises PropertyChanged and refreshes the binding.
            ListDecoderMfg?.Clear();

            ListDecoderMfg = _dicDccDecoderGrouped.Keys.ToList();
            // Shows the total number of decoders, not the number of manufacturers.
            lblLoadingSummary.Text = _uiMainForm.DccDecodersList.Count.ToString();

            // Serie selectionnée ?
            if (_uiMainForm.CurrentDecoderType != null)
            {
                // Restores the main window's current decoder as the selection when reopening the
                // panel.
                SelectDecoder(_uiMainForm.CurrentDecoderType);
            }
        }

        public void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public void OpenPanel()
        {
            RegEditDccCenter regEdit = new RegEditDccCenter();

            // The identification button is shown only when the SprogActivated registry value is
            // true.
            btnOpenDecoderIdentification.Visibility = regEdit.GetKeyValue<bool>(RegKey.SprogActivated) ?
                                                        Visibility.Visible : Visibility.Collapsed;

            EnableCheckBoxBasedOnDccActionList();

            LoadDicMfgDecoderSafely();

            LoadAndDisplayDecoders();

            // When loading is not finished, the list is rebuilt again once the main window raises
            // DccDecodersLoadingDone.
            if (_uiMainForm.DccDecodersLoaded != DecodersLoadingStatus.AllDecodersDone)
            {
                _uiMainForm.DccDecodersLoadingDone += MainForm_DccDecoderLoadingDone;
            }
        }

        public void ClosePanel()
        {
            _dicDccDecoderGrouped.Clear();
        }

        /// <summary>
        /// Always false: the panel can be opened without a decoder already set in the main window.
        /// </summary>
        public bool MustHaveDecoderLoaded
        {
            get { return false; }
        }

        private void BtnShowLoadingError_Click(object sender, RoutedEventArgs e)
        {
            ErrorsReportWindow w = new ErrorsReportWindow()
            {
                ExportReportFileName = App.Tr("fileNameErrReportPanelDecoderSelect"),
            };

            // Lists the errors the main window collected while loading decoder files.
            w.AddErrors(_uiMainForm.DccDecodersLoadingError);

            w.ShowDialog();
        }

        private void BtnSelectDecoder_Click(object sender, RoutedEventArgs e)
        {
            ApplySelectedDecoderToMainWindow(SelectedFamily);
        }

        private void BtnOpenJmriSite_Click(object sender, RoutedEventArgs e)
        {
            Process.Start(URL_JMRI_FOLDER);
        }

        private void BtnOpenDecoderIdentification_Click(object sender, RoutedEventArgs e)
        {
            // The identifier works from the decoders grouped so far, so decoders not yet loaded
            // cannot be matched.
            SprogDecoderIdentifier identifier = new SprogDecoderIdentifier(_dicDccDecoderGrouped,
                                                                            _nmraManufacturersList,
                                                                            _uiMainForm);

            List<JmriDccDecoder> listDccDecoderIdentified;
            string mfgIdentified;

            identifier.ReadIdentification(out mfgIdentified, out listDccDecoderIdentified);

            // A null manufacturer leaves the current manufacturer selection unchanged.
            if (mfgIdentified != null)
            {
                SelectedMfg = mfgIdentified;
            }

            // One candidate is applied at once; several are listed for manual choice; zero changes
            // nothing beyond the manufacturer.
            if (listDccDecoderIdentified.Count == 1)
            {
                // Up date UI - Select decoder
                SelectedFamily = listDccDecoderIdentified[0];

                // Send It 
                ApplySelectedDecoderToMainWindow(SelectedFamily);

            }
            else if (listDccDecoderIdentified.Count > 1)
            {
                // Cleared first so candidates from an earlier identification are not mixed in.
                listBxPossibleDecodersIdentifier.Items.Clear();

                foreach (JmriDccDecoder decoder in listDccDecoderIdentified)
                {
                    listBxPossibleDecodersIdentifier.Items.Add(decoder);
                }

                //Show
                InitAnimationKeyValues(_animShowDecoderIdentifier, gridShowHideDecoderIdentifier.ActualHeight);
                _animShowDecoderIdentifier.Begin();

            }

        }

        private void BtnIdentifierDecoderManualSelection_Click(object sender, RoutedEventArgs e)
        {
            // -1 means nothing is selected in the candidate list, so nothing is applied and the
            // list stays open.
            if (listBxPossibleDecodersIdentifier.SelectedIndex == -1)
            {
                return;
            }

            // Up date UI - Select decoder
            SelectedFamily = listBxPossibleDecodersIdentifier.SelectedItem as JmriDccDecoder;

            // Send It
            ApplySelectedDecoderToMainWindow(SelectedFamily);

            // Hide
            _animHideDecoderIdentifier.Begin();
        }

        private void BtnIdentifierDecoderClose_Click(object sender, RoutedEventArgs e)
        {
            _animHideDecoderIdentifier.Begin();
        }

        private void BtnExpandCollapse_Click(object sender, RoutedEventArgs e)
        {
            _isExtraButtonsVisible = !_isExtraButtonsVisible;
            ShowHideExtraButtons(_isExtraButtonsVisible);
        }

        private void ListBxDecoderMfg_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (listBxDecoderMfg.SelectedItem == null)
            {
                return;
            }

            string mfgName = listBxDecoderMfg.SelectedItem as string;

            // The indexer requires mfgName to be a dictionary key; the list items come from the
            // same keys, but after ClosePanel clears the dictionary a lookup would throw.
            ListDecoderFamily = _dicDccDecoderGrouped[mfgName];

            // Clears the models of the previous manufacturer's family until a new family is
            // chosen.
            ListDecoderModels = null;

            // Country is found by exact name match against the CSV list; no match shows an empty
            // string.
            NmraManufacturer mfg = _nmraManufacturersList.FirstOrDefault(m => m.Name == mfgName);

            if (mfg != null)
            {
                txtBlkManufacturerCountry.Text = mfg.Country;
            }
            else
            {
                txtBlkManufacturerCountry.Text = "";
            }
        }

        private void ListBxDecoderFamily_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (listBxDecoderFamily.SelectedItem == null)
            {
                return;
            }

            JmriDccDecoder decoderType = listBxDecoderFamily.SelectedItem as JmriDccDecoder;
            // Shows the models of the selected family.
            ListDecoderModels = decoderType.ListModels;
        }

        private void ListBox_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double-click moves focus from manufacturers to families; on a family it applies the
            // selection.
            if (sender == listBxDecoderMfg)
            {
                listBxDecoderFamily.Focus();
            }
            else if (sender == listBxDecoderFamily)
            {
                ApplySelectedDecoderToMainWindow(SelectedFamily);
            }
        }

        private void ListBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (sender == listBxDecoderMfg)
            {
                if (e.Key == Key.Return)
                {
                    listBxDecoderFamily.Focus();
                    // Selects the first family so a second Return applies it directly.
                    listBxDecoderFamily.SelectedIndex = 0;
                }
            }
            else if (sender == listBxDecoderFamily)
            {
                if (e.Key == Key.Return)
                {
                    ApplySelectedDecoderToMainWindow(SelectedFamily);
                }
                else if (e.Key == Key.Back)
                {
                    // Backspace returns focus to the manufacturer list.
                    listBxDecoderMfg.Focus();
                }
            }
        }

        private void MainForm_DccDecoderLoadingDone(object sender, EventArgs e)
        {
            LoadAndDisplayDecoders();
        }

        private void ListBxPossibleDecodersIdentifier_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Passes null event args; the handler does not read them.
            BtnIdentifierDecoderManualSelection_Click(this, null);
        }

        private void ListBxPossibleDecodersIdentifier_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                BtnIdentifierDecoderManualSelection_Click(this, null);
            }
        }

        #endregion


        #region "Databinding"

        private List<string> _listDecoderMfg;
        public List<string> ListDecoderMfg
        {
            get { return _listDecoderMfg; }
            set
            {
                // Reference comparison: mutating the same list does not notify, only assigning a
                // different instance does.
                if (_listDecoderMfg != value)
                {
                    _listDecoderMfg = value;
                    OnPropertyChanged();
                }
            }
        }

        private List<JmriDccDecoder> _listDecoderFamily;
        public List<JmriDccDecoder> ListDecoderFamily
        {
            get { return _listDecoderFamily; }
            set
            {
                if (_listDecoderFamily != value)
                {
                    _listDecoderFamily = value;
                    OnPropertyChanged();
                }
            }
        }

        private List<JmriModel> _listDecoderModels;
        public List<JmriModel> ListDecoderModels
        {
            get { return _listDecoderModels; }
            set
            {
                if (_listDecoderModels != value)
                {
                    _listDecoderModels = value;
                    OnPropertyChanged();
                }
            }
        }

        private string _selectedMfg;
        public string SelectedMfg
        {
            get { return _selectedMfg; }
            set
            {
                // String equality, so reassigning the same manufacturer name raises no
                // notification.
                if (_selectedMfg != value)
                {
                    _selectedMfg = value;
                    OnPropertyChanged();
                }
            }
        }

        private JmriDccDecoder _selectedFamily;
        public JmriDccDecoder SelectedFamily
        {
            get { return _selectedFamily; }
            set
            {
                // Reference comparison; reselecting the same decoder object raises no
                // notification.
                if (_selectedFamily != value)
                {
                    _selectedFamily = value;
                    OnPropertyChanged();
                }
            }
        }

        #endregion
    }
}
