/*
 * Lists the locomotive files found in a registry-configured folder and lets the user search, sort,
 * import by drag and drop, delete, export, change status and pick one as the main window's current
 * file. OpenPanel fills two collections: _listLoadedDccFiles holds every loaded file, and the
 * bound ListLocoFiles holds view wrappers that a search can narrow. Imports and deletions update
 * both collections, while search and reset rebuild only the wrappers from the full list. The load
 * and SPROG identification buttons stay disabled until the main window reports decoders loaded;
 * that signal arrives through DccDecodersLoadingDone, subscribed in OpenPanel and removed in
 * ClosePanel. View mode, column widths, icon size and left column width are read from the registry
 * on open and written back on close or when toggled.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using DccCenter.Tools;
using BrireNex;
using BrireNex.Sprog;
using ElviMex.Utils;
using LibDccDomain;
using LibWPF.Adorners;

namespace DccCenter.UI.Panels
{
    /// <summary>
    /// Logique d'interaction pour PanelLocoFileExplorer.xaml
    /// </summary>
    public partial class PanelLocoFileExplorer : UserControl, IPanel, INotifyPropertyChanged
    {
        #region Constants
        // Local keys
        private const string PREFIX_LOCO_STATUS_KEY = "locoStatus";
        // Ext to accept via D&D
        private const string ACCEPTED_DROP_EXT = ".xml";
        // Thumb size limits
        private const double THUMB_MIN_WIDTH = 50;
        /// <summary>
        /// The bounds are tested before scaling, not after, so sizes can go past them: a width of
        /// 300 still passes and grows to 360, and 50 still passes and shrinks to 40.
        /// </summary>
        private const double THUMB_MAX_WIDTH = 300;
        // Column width limit saved in registry (prevent infinite growing mspaint bug)
        private const double COL_WIDTH_MAX_SAVE_REGISTRY = 3000;
        #endregion

        /// <summary>
        /// The mode is stored in the registry as its int value and cast straight back in OpenPanel,
        /// so Details is 0 and LargeIcon is 1. Reordering these members would change what saved
        /// values mean. Any int that is not LargeIcon falls into the details branch of
        /// ApplyDccFileListViewMode.
        /// </summary>
        private enum DccListViewMode
        {
            Details,
            LargeIcon
        }

        #region Attributes

        /// <summary>
        /// Tested by btnLoadLocoFile_Click itself, because double-click and Enter call that handler
        /// directly and would bypass the disabled button.
        /// </summary>
        private bool                   _bDccDecodersLoadingDone;
        private ErrorsReportWindow     _errLoadingForm;        
        private IMainWindow            _uiMainForm;
        /// <summary>
        /// Assigned only when the last OpenPanel found errors; btnErrorReport is shown only in that
        /// case.
        /// </summary>
        private List<TreeViewReportStructure> _loadingErrorsList;
        /// <summary>
        /// Full unfiltered set that search and reset read from; ListLocoFiles may show only part of
        /// it after a search.
        /// </summary>
        private List<LocoFile>         _listLoadedDccFiles;
        private DccListViewMode        _currentListViewMode;
        private RegEditDccCenter       _regAccess; // handle registry access
        private IDALLocoFile           _locoFileMgr; // handle all loco files
        /// <summary>
        /// The sorted header and its arrow adorner are replaced together, because removing the old
        /// arrow needs both the header's adorner layer and the adorner instance.
        /// </summary>
        private GridViewColumnHeader   _listViewSortCol;
        private ListViewColumnHeaderSorterAdorner _listViewSortAdorner;
        private LocoFile               _selectedLocoFile;
        private ObservableCollection<LocoFileInListView> _listLocoFiles;

        #endregion

        #region Events

        /// <summary>
        /// Starts with an empty delegate, so OnPropertyChanged can raise the event with no null
        /// check even when nothing is bound.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        #endregion

        #region Constructor

        /// <summary>
        /// DataContext is set to the panel so XAML bindings to ListLocoFiles and SelectedLocoFile
        /// resolve here. The status combo is filled once and kept disabled until a list selection
        /// enables it.
        /// </summary>
        public PanelLocoFileExplorer(IMainWindow mainForm)
        {
            _uiMainForm = mainForm;
            _regAccess = new RegEditDccCenter();
            InitializeComponent();
            DataContext = this;
            ListLocoFiles = new ObservableCollection<LocoFileInListView>();
            FillComboBoxWithDefinedLocoStatus(cbBxLocoStatus);
            cbBxLocoStatus.IsEnabled = false;
        }

        #endregion

        #region Private methods
        /// <summary>
        /// Pushes a chosen file to the main window. Null clears the decoder type. Otherwise the
        /// decoder is looked up by manufacturer, family and model in the main window's list; when
        /// none matches, a warning popup is shown and the decoder type is left as it was.
        /// CurrentLocoFile is assigned in both cases, even when no decoder was found.
        /// </summary>
        private void SetCurrentDecoderTypeAndLocoFileInMainForm(LocoFile locoFile)
        {
            if (locoFile == null)
            {
                _uiMainForm.SetCurrentDecoderType(null, true);
            }
            else
            {
                var decoder = Tools.Tools.FindDecoderInList(_uiMainForm.DccDecodersList,
                    locoFile.DccDecoderManufacturer, locoFile.DccDecoderFamilyName, locoFile.DccDecoderModel);
                if (decoder == null)
                    _uiMainForm.DisplayPopupMessage(PopupMessageType.Warning, App.Tr("errDccFileExplorerDecoderNotFoundTxt"));
                else
                {
                    _uiMainForm.SetCurrentDecoderType(decoder, true);
                    _uiMainForm.HidePopupMessage();
                }
            }
            _uiMainForm.CurrentLocoFile = locoFile;
        }

        /// <summary>
        /// Selects every listed file whose address string equals iLocID, with -1 meaning no
        /// address. A single match is also loaded into the main window; several matches are only
        /// selected and scrolled to. For example, address 3 matching two files selects both and
        /// loads neither. Only ListLocoFiles is searched, so an active search filter limits the
        /// matches.
        /// </summary>
        private void SelectAndLoadDccFileMatchingAddress(int iLocID)
        {
            if (iLocID == -1)
                return;
            // Reset selection
            locoFileListView.SelectedItems.Clear();
            var listMatches = new List<LocoFileInListView>();
            foreach (var itemInList in ListLocoFiles)
            {
                if (itemInList.LocoFile.CalculatedStringIdFromCvList == iLocID.ToString())
                {
                    listMatches.Add(itemInList);
                    itemInList.IsSelected = true;
                }
            }
            // No match only logs a warning; the selection cleared above stays empty.
            if (listMatches.Count == 0)
                _uiMainForm.DisplayMainLogMessage(string.Format(App.Tr("dlgDccFileExplorerNoLocoFileFound"), iLocID), LogMsgType.Warning);
            else if (listMatches.Count == 1)
            {
                locoFileListView.ScrollIntoView(listMatches[0]);
                SetCurrentDecoderTypeAndLocoFileInMainForm(listMatches[0].LocoFile);
            }
            else
                locoFileListView.ScrollIntoView(listMatches[0]);
            foreach (var itemMatch in listMatches)
                locoFileListView.SelectedItems.Add(itemMatch);
        }

        /// <summary>
        /// Parses the file through the manager first and copies it into the configured loco folder
        /// only if that succeeds, so an unreadable file is never copied. File.Copy is called
        /// without overwrite and throws when a file of that name already exists; the drop handler
        /// catches that exception.
        /// </summary>
        private LocoFile ImportLocoFile(string strLocoFilePath)
        {
            var locoFolderPath = _regAccess.GetKeyValue<string>(RegKey.LocoFileFolderPath);
            var locoFile       = _locoFileMgr.LoadLocoFile(strLocoFilePath);
            if (locoFile != null)
            {
                // Save loco file to loco folder path after sucessfully loading loco 
                string destPath = locoFolderPath + @"\" + Path.GetFileName(strLocoFilePath);
                File.Copy(strLocoFilePath, destPath);
            }
            return locoFile;
        }

        /// <summary>
        /// Apply list view mode
        /// </summary>
        /// <param name="mode"></param>
        private void ApplyDccFileListViewMode(DccListViewMode mode)
        {
            // Large icon
            if (mode == DccListViewMode.LargeIcon)
            {
                // Large-icon mode drops the GridView and relies on the resource style for layout;
                // only this mode shows the icon size buttons.
                locoFileListView.View = null;
                locoFileListView.Style = (Style)FindResource("largeIconStyle");
                locoFileListView.ItemContainerStyle = (Style)FindResource("largeListViewItem");
                btnListViewIconIncrease.Visibility = Visibility.Visible;
                btnListViewIconDecrease.Visibility = Visibility.Visible;
            }
            // Default, small icons
            else
            {
                // Details mode clears the large-icon style and restores the shared GridView
                // resource, the same one whose widths are saved and restored.
                locoFileListView.Style = null;
                locoFileListView.View = (GridView)FindResource("gridViewDetails");
                locoFileListView.ItemContainerStyle = (Style)FindResource("smallListViewItem");
                btnListViewIconIncrease.Visibility = Visibility.Collapsed;
                btnListViewIconDecrease.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Apply icon size to all list items
        /// </summary>
        /// <param name="width"></param>
        private void ApplyDccFileListViewIconSize(double width)
        {            
            // Every wrapper gets the same width, so BtnListViewIconIncreaseDecrease_Click can read
            // the current size from the first item.
            foreach (var item in ListLocoFiles)
                item.ImagesWidth = width;
        }

        /// <summary>
        /// Build registry string of list view header columns widths
        /// </summary>
        /// <returns></returns>
        private string BuildHeaderColumnsWidthsRegString()
        {
            // Widths are written as two-decimal values each followed by ';' and capped at
            // COL_WIDTH_MAX_SAVE_REGISTRY; columns of 120.5 and 4000 give "120.50;3000.00;".
            var gridView = (GridView)FindResource("gridViewDetails");
            string strGridCols = "";
            foreach (var col in gridView.Columns)
                strGridCols += $"{Math.Min(col.ActualWidth, COL_WIDTH_MAX_SAVE_REGISTRY):0.00};";
            return strGridCols;
        }

        /// <summary>
        /// Apply saved list view header width from regstring
        /// </summary>
        /// <param name="reg"></param>
        private void ApplyColumnsWidthFromRegString(string reg)
        {
            // RemoveEmptyEntries drops the empty piece after the trailing ';'. The loop stops at
            // whichever is shorter, columns or saved values, and a value that fails to parse
            // leaves that column's width unchanged.
            var cols = reg.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
            var gridView = (GridView)FindResource("gridViewDetails");
            for (int i = 0; i < gridView.Columns.Count && i < cols.Length; i++)
            {
                var col = gridView.Columns[i];
                if (double.TryParse(cols[i], out double val))
                    col.Width = val;
            }
        }

        #endregion

        #region Public methods
        /// <summary>
        /// Rebuilds everything on each opening, so files added to the folder in the meantime
        /// appear. Decoder readiness, images folder, view mode, column widths, the list and the
        /// error report are set in that order.
        /// </summary>
        public void OpenPanel()
        {
            // Initialize _locoFileMgr
            _locoFileMgr = new DALJmriLocoFile(_regAccess.GetKeyValue<string>(RegKey.LocoFileFolderPath));
            // MainForm decoders
            if (_uiMainForm.DccDecodersLoaded == DecodersLoadingStatus.None)
            {
                // Decoders are not loaded yet, so the buttons stay disabled until
                // MainForm_DccDecoderLoadingDone enables them; ClosePanel removes this
                // subscription.
                _uiMainForm.DccDecodersLoadingDone += MainForm_DccDecoderLoadingDone;
                btnLoadDccFile.IsEnabled = false;
                btnDccFileIdentification.IsEnabled = false;
                _bDccDecodersLoadingDone = false;
            }
            else
            {
                _bDccDecodersLoadingDone = true;
                btnLoadDccFile.IsEnabled = true;
                btnDccFileIdentification.IsEnabled = true;
            }           
            // SPROG is active option
            btnDccFileIdentification.Visibility = _regAccess.GetKeyValue<bool>(RegKey.SprogActivated)
                                                            ? Visibility.Visible : Visibility.Collapsed;
            // Images folder
            _regAccess.GetKeyValue(RegKey.LocoFileImageFolderPath, out string imagesFolder);
            // Static, so it is shared by every wrapper and must be set before the wrappers below
            // are created.
            LocoFileInListView.ImagesFolderPath = imagesFolder;
            imgPreview.MainFolder = imagesFolder;
            // List view mode
            _regAccess.GetKeyValue(RegKey.LocoFileExplorerListViewMode, out int savedcurrentListViewMode);
            _currentListViewMode = (DccListViewMode) savedcurrentListViewMode;
            ApplyDccFileListViewMode(_currentListViewMode);
            // Column widths are applied after the view mode, to the same GridView resource whether
            // or not it is currently shown.
            ApplyColumnsWidthFromRegString(_regAccess.GetKeyValue<string>(RegKey.LocoFileExplorerListViewColumnsWidth));
            // Fill Loco list
            _listLoadedDccFiles = _locoFileMgr.LoadAllLocoFiles();
            // Addresses are compared as strings, so "10" sorts before "3".
            IOrderedEnumerable<LocoFile> sortedLocoFiles = _listLoadedDccFiles.OrderBy(loco => loco.CalculatedStringIdFromCvList);
            double width = _regAccess.GetKeyValue<double>(RegKey.LocoFileExplorerListViewIconSize);
            // A new collection replaces the one from the constructor, and the setter raises
            // PropertyChanged so the list view rebinds to it.
            ListLocoFiles = new ObservableCollection<LocoFileInListView>();
            foreach (var locoFile in sortedLocoFiles)
            {
                var listViewElem = new LocoFileInListView(locoFile);
                listViewElem.ImagesWidth = width;
                ListLocoFiles.Add(listViewElem);
            }
            // Handle errors
            if (_locoFileMgr.LoadingErrorReport.Count > 0)
            {
                btnErrorReport.Visibility = Visibility.Visible;
                _loadingErrorsList = _locoFileMgr.LoadingErrorReport;
            }
            else
                btnErrorReport.Visibility = Visibility.Collapsed;

            // Handle columns sizes            
            columnGridLeftColumn.Width = new GridLength( _regAccess.GetKeyValue<double>(RegKey.LocoFileExplorerGridLeftColumnsWidth));
        }

        /// <summary>
        /// Saves the layout read back by OpenPanel. Removing the decoder handler is harmless even
        /// if OpenPanel never added it, since removing an absent delegate from a C# event does
        /// nothing.
        /// </summary>
        public void ClosePanel()
        {
            // Save size configuration            
            var savedColsWidth = BuildHeaderColumnsWidthsRegString();
            _regAccess.SetKeyValue(RegKey.LocoFileExplorerListViewColumnsWidth, savedColsWidth);
            _regAccess.SetKeyValue(RegKey.LocoFileExplorerGridLeftColumnsWidth, columnGridLeftColumn.Width.Value);
            // Remove loading event handler
            _uiMainForm.DccDecodersLoadingDone -= MainForm_DccDecoderLoadingDone;
            // Ressources cleaning : ask GC to cleanup images coming from file without forcing deletion that could make a loco image crash loading 
            imgPreview.Source = null;
        }

        /// <summary>
        /// Lets the main window open this panel before any decoder is chosen; the panel is where a
        /// file, and with it a decoder, gets picked.
        /// </summary>
        public bool MustHaveDecoderLoaded => false;

        #endregion

        #region IMainFormObserver handling events
        /// <summary>
        /// CallerMemberName fills in the calling property's name, so setters call this with no
        /// arguments.
        /// </summary>
        public void OnPropertyChanged([CallerMemberName]string propertyName = "")
        {
            this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region controls events

        public LocoFile SelectedLocoFile
        {
            get { return _selectedLocoFile; }
            set
            {
                // Raises the event only on an actual change, which avoids needless binding
                // refreshes.
                if (_selectedLocoFile != value)
                {
                    _selectedLocoFile = value;
                    OnPropertyChanged();
                }
            }
        }

        public ObservableCollection<LocoFileInListView> ListLocoFiles
        {
            get { return _listLocoFiles; }
            set
            {
                // Unlike SelectedLocoFile, this always raises PropertyChanged, so rebinding
                // happens even when the same collection is assigned again.
                _listLocoFiles = value; 
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Reuses the load button's logic, which ignores its arguments, so passing null is enough.
        /// </summary>
        private void LocoFileListView_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            btnLoadLocoFile_Click(this, null);
        }

        /// <summary>
        /// Drives the preview image and the status combo from the selection. With no selection both
        /// are reset and the combo is disabled. With several selected, the last item in
        /// SelectedItems supplies the preview and status.
        /// </summary>
        private void LocoFileListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (locoFileListView.SelectedItems.Count == 0)
            {
                SelectedLocoFile = null;
                imgPreview.RelativeSource = null;
                imgPreviewDefault.Visibility = Visibility.Visible;
                cbBxLocoStatus.SelectedIndex = 0;
                cbBxLocoStatus.IsEnabled = false;
            }
            else
            {                
                // Save last selection
                int lastIndex       = Math.Max(locoFileListView.SelectedItems.Count-1,0);
                var selectItemInGrid = locoFileListView.SelectedItems[lastIndex] as LocoFileInListView;
                SelectedLocoFile    = selectItemInGrid.LocoFile;                
                var imgPath         = selectItemInGrid.LocoFile.ImageFileName;
                // A file with no image name shows the default placeholder in place of an empty
                // preview.
                if (string.IsNullOrEmpty(imgPath))
                {
                    imgPreview.RelativeSource = null;
                    imgPreviewDefault.Visibility = Visibility.Visible;
                }
                else
                {
                    imgPreviewDefault.Visibility = Visibility.Hidden;
                    imgPreview.RelativeSource = imgPath;
                }
                // Set & activate cbxLocoStatus
                cbBxLocoStatus.IsEnabled = true;
                // The status handler is detached while the index is set programmatically.
                // Otherwise it would fire and save every selected file with the status just read
                // from one of them.
                cbBxLocoStatus.SelectionChanged -= cbBxLocoStatus_SelectionChanged;
                // Combo positions follow Enum.GetValues order, as filled by
                // FillComboBoxWithDefinedLocoStatus, so the status value cast to int is used as
                // the index.
                cbBxLocoStatus.SelectedIndex = (int)SelectedLocoFile.Status;
                cbBxLocoStatus.SelectionChanged += cbBxLocoStatus_SelectionChanged;
            }
        }

        /// <summary>
        /// Enter loads the selection and Delete goes through the delete handler, which still asks
        /// for confirmation.
        /// </summary>
        private void LocoFileListView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                btnLoadLocoFile_Click(this, null);
            else if (e.Key == Key.Delete)
                btnDeleteLocoFile_Click(this, null);
        }

        /// <summary>
        /// Shows the copy cursor only when every dropped path has the accepted extension, compared
        /// without case. A single other file makes the whole drop show as refused.
        /// </summary>
        private void LocoFileListView_DragEnter(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(DataFormats.FileDrop))            
                e.Effects = DragDropEffects.None;            
            else
            {
                // Not each file is a locofile check
                bool bOk = true;
                string[] paths = (string[])e.Data.GetData(DataFormats.FileDrop);              
                foreach (var path in paths)
                {
                    var ext = Path.GetExtension(path);
                    if (!ext.Equals(ACCEPTED_DROP_EXT, StringComparison.CurrentCultureIgnoreCase))
                    {
                        bOk = false;
                        break;
                    }
                }
                if (bOk)
                    e.Effects = DragDropEffects.Copy;
                else
                    e.Effects = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Imports each dropped .xml file and skips any other file. Imported files are added to
        /// both collections, appended at the end instead of in address order. When an import
        /// throws, a Yes/No dialog asks whether to go on; any answer but Yes stops the remaining
        /// files.
        /// </summary>
        private void LocoFileListView_Drop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] paths = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                if (paths.Length == 0)                
                    return;                
                foreach (var path in paths)
                {
                    try
                    {
                        if(!Path.GetExtension(path).Equals(ACCEPTED_DROP_EXT, StringComparison.CurrentCultureIgnoreCase))
                            continue;
                        LocoFile importedLocoFile = ImportLocoFile(path);
                        if (importedLocoFile != null)
                        {
                            _listLoadedDccFiles.Add(importedLocoFile);
                            ListLocoFiles.Add(new LocoFileInListView(importedLocoFile));
                        }
                    }
                    catch (Exception)
                    {
                        DialogBox box = new DialogBox(App.Tr("dlgDccFileExplorerImportLocoFileErrTitle"),
                            string.Format(App.Tr("dlgDccFileExplorerImportLocoFileErrTxt"), Path.GetFileName(path)), DialogBoxButtons.YesNo, DialogBoxIcon.Error);
                        bool? bResult = box.ShowDialog();
                        if (!bResult.GetValueOrDefault())
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// The header's Tag names the property to sort by. The old arrow and sort are cleared
        /// first. The direction becomes Descending only when the same column is clicked while it is
        /// sorted Ascending. For example, clicking A gives ascending, A again gives descending, A a
        /// third time gives ascending, and clicking B gives ascending.
        /// </summary>
        private void GridViewColumnHeader_Click(object sender, RoutedEventArgs e)
        {
            GridViewColumnHeader col = sender as GridViewColumnHeader;
            string strCol = col.Tag.ToString();

            // Remove any existing adorner
            if (_listViewSortCol != null)
            {
                AdornerLayer.GetAdornerLayer(_listViewSortCol).Remove(_listViewSortAdorner);
                locoFileListView.Items.SortDescriptions.Clear();
            }

            ListSortDirection sortDirection = ListSortDirection.Ascending;
            if ((_listViewSortCol == col) && (_listViewSortAdorner.Direction == sortDirection))
                sortDirection = ListSortDirection.Descending;

            _listViewSortCol = col;
            _listViewSortAdorner = new ListViewColumnHeaderSorterAdorner(_listViewSortCol, sortDirection, Brushes.Black);
            AdornerLayer.GetAdornerLayer(_listViewSortCol).Add(_listViewSortAdorner);
            locoFileListView.Items.SortDescriptions.Add(new SortDescription(strCol, sortDirection));
        }

        /// <summary>
        /// Applies the chosen status to every selected wrapper and then saves each affected file. A
        /// file matching the main window's current file by FileFileName also gets the main window's
        /// copy and the manager's status updated. A failing save is logged and the loop moves on,
        /// so the other files are still saved.
        /// </summary>
        private void cbBxLocoStatus_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The guard skips events with no selection or no newly added combo item.
            if (locoFileListView.SelectedItem == null || e.AddedItems.Count == 0 || 
                string.IsNullOrEmpty(e.AddedItems[0].ToString()))
                return;
            List<LocoFile> impactedFiles = new List<LocoFile>();
            LocoStatus status = (LocoStatus) cbBxLocoStatus.SelectedIndex;
            foreach (LocoFileInListView item in locoFileListView.SelectedItems)
            {
                item.Status = status;
                impactedFiles.Add(item.LocoFile);
            }
            // We don't need to save every loco but only the ones impacted.
            foreach (var item in impactedFiles)
            {
                try
                {
                    if (_uiMainForm.CurrentLocoFile != null && item.FileFileName == _uiMainForm.CurrentLocoFile.FileFileName)
                    {
                        _uiMainForm.CurrentLocoFile.Status = status;
                        _locoFileMgr.UpdateLocoFileStatus(item,status);
                    }
                    _locoFileMgr.SaveLocoFile(item);
                }
                catch(Exception exp)
                {
                    _uiMainForm.DisplayMainLogMessage(App.TrFormat("errUpdateLocoFileStatus", new object[] { item.FileFileName, exp.Message }),LogMsgType.Error);
                }
            }
        }

        /// <summary>
        /// Deletes all selected files after a Yes/No confirmation. If the main window's current
        /// file is among them, that file is cleared afterwards. An exception stops the loop at the
        /// failing item, and items handled before it stay removed.
        /// </summary>
        private void btnDeleteLocoFile_Click(object sender, RoutedEventArgs e)
        {
            // Ask for confirmation
            DialogBox box = new DialogBox(App.Tr("dlgQuestionDeleteDccFileTitle"),
                App.Tr("dlgQuestionDeleteDccFileTxt"), DialogBoxButtons.YesNo, DialogBoxIcon.Question);
            var dlgResult = box.ShowDialog();
            if (dlgResult == false)
                return;
            try
            {
                bool bCurrentRemoved = false;
                // Do not interrupt foreach
                List<LocoFileInListView> itemsToRemove = new List<LocoFileInListView>();
                foreach (var item in locoFileListView.SelectedItems)
                    itemsToRemove.Add(item as LocoFileInListView);

                foreach (var item in itemsToRemove)
                {
                    ListLocoFiles.Remove(item);
                    _listLoadedDccFiles.Remove(item.LocoFile);
                    if (_uiMainForm.CurrentLocoFile != null && _uiMainForm.CurrentLocoFile.FileFileName == item.LocoFile.FileFileName)
                        bCurrentRemoved = true;
                    _locoFileMgr.RemoveLocoFile(item.LocoFile);   
                }
                // If one of the deleted one is the current one, set setCurrentDecoderAndLocoFile to null
                if (bCurrentRemoved)
                {
                    _uiMainForm.CurrentLocoFile = null;
                    SetCurrentDecoderTypeAndLocoFileInMainForm(null);
                }
            }
            catch (Exception exp)
            {
                DialogBox b = new DialogBox(App.Tr("errDeleteDccFileTitle"), App.Tr("errDeleteDccFileTxt"), exp);
                b.ShowDialog();
            }
        }

        /// <summary>
        /// Loads the first item in SelectedItems, while the preview shows the last one. Opening the
        /// editor afterwards depends on a registry option.
        /// </summary>
        private void btnLoadLocoFile_Click(object sender, RoutedEventArgs e)
        {
            // Not selected file nor loaded decoder translation tables
            if (!_bDccDecodersLoadingDone)
                return;
            if (locoFileListView.SelectedItems.Count == 0)
                return;
            var locoFile = (locoFileListView.SelectedItems[0] as LocoFileInListView).LocoFile;
            SetCurrentDecoderTypeAndLocoFileInMainForm(locoFile);

            // Navigate to edit panel
            if (_regAccess.GetKeyValue<bool>(RegKey.OpenEditPanelOnLoadLocoFile))
                _uiMainForm.NavigateToPanel(typeof(PanelLocoFileEditor));
        }

        /// <summary>
        /// Passes the selected files to the exporter with the ask-file-name and subfolder options
        /// read from the registry.
        /// </summary>
        private void btnPrintSelectedDccFile_Click(object sender, RoutedEventArgs e)
        {
            if (locoFileListView.SelectedItems.Count == 0)
                return;
            LocoFileExportMgr processMgr    = new LocoFileExportMgr();
            processMgr.ExportAskFileName    = _regAccess.GetKeyValue<bool>(RegKey.LocoFileExportAskFileName);
            processMgr.ExportWithSubfolder  = _regAccess.GetKeyValue<bool>(RegKey.LocoFileExportWithSubfolder);
            List<LocoFile> selected     = new List<LocoFile>();
            foreach (var item in locoFileListView.SelectedItems)
                selected.Add((item as LocoFileInListView).LocoFile);
            processMgr.ExportLocoFilesList(selected);
        }

        /// <summary>
        /// Exports one line per displayed file, so an active search limits the export. Values are
        /// added in the same order as the headers. The "decoder" column holds the decoder family
        /// name.
        /// </summary>
        private void btnExportDccList_Click(object sender, RoutedEventArgs e)
        {
            DALLocoFileList list = new DALLocoFileList();
            list.InitColumnsAndHeaders(new[] { App.Tr("locoAddress"), App.Tr("owner"), App.Tr("locoFileName"),
                App.Tr("manufacturer"), App.Tr("decoder"), App.Tr("locomotive") });
            foreach (var locoFile in ListLocoFiles)
            {
                var listLocoCols = new List<string>();
                listLocoCols.Add(locoFile.LocoFile.CalculatedStringIdFromCvList);
                listLocoCols.Add(locoFile.LocoFile.LocomotiveOwner);
                listLocoCols.Add(locoFile.LocoFile.Name);
                listLocoCols.Add(locoFile.LocoFile.LocomotiveManufacturer);
                listLocoCols.Add(locoFile.LocoFile.DccDecoderFamilyName);
                listLocoCols.Add(locoFile.LocoFile.LocomotiveType);
                list.AddLine(listLocoCols);              
            }
            try
            {
                var exportFolder = _regAccess.GetKeyValue<string>(RegKey.ExportLocoFileFolderPath);
                list.SaveList(exportFolder);
                DialogBox box = new DialogBox(App.Tr("dlgLocoFileExporterExportListSuccessTitle"),
                   string.Format(App.Tr("dlgLocoFileExporterExportListSuccessTxt"),exportFolder), DialogBoxButtons.Ok, DialogBoxIcon.Success);
                box.ShowDialog();
            }
            catch (Exception exp)
            {
                DialogBox box = new DialogBox(App.Tr("dlgLocoFileExporterExportErrTitle"),
                   string.Format(App.Tr("dlgLocoFileExporterExportListErrTxt"), exp.Message), DialogBoxButtons.Ok, DialogBoxIcon.Error);
                box.ShowDialog();
            }
        }

        /// <summary>
        /// Reads the address of the locomotive on the SPROG and selects the matching files. CV29 is
        /// read first: its bit 5 is the DCC extended-address flag, so either CV1 (short address) or
        /// CV17 and CV18 (long address) is read. Values that are not read stay at -1 when passed to
        /// InvertLocomotiveID.
        /// </summary>
        private void btnDccFileIdentification_Click(object sender, RoutedEventArgs e)
        {            
            int addr      = -1,
                addrHigh  = -1,
                addrLow   = -1,
                cv29Byte  = -1;

            Cursor = Cursors.Wait; 
            DccTranslator trans = new DccTranslator();
            SprogDevice sprog = new SprogDevice { PortName = _regAccess.GetKeyValue<string>(RegKey.SprogSerialPortName) };
            // Query Cvs from sprog
            try
            {
                // A nonzero return code is turned into an exception by ThrowException, which sends
                // control to the catch blocks below.
                long retCode = sprog.Init();
                if (retCode != 0)
                    sprog.ThrowException(retCode);
                // Need cv29 to know wich cv has to be queried for requested locomotive number
                retCode = sprog.ReadCV(DccTools.CV_NUMBER_29, out cv29Byte);
                if (retCode != 0)
                    sprog.ThrowException(retCode);
                // Use short / extended address?
                if (!trans.InvertTranslationCvOptionByte(cv29Byte)[5])
                {
                    retCode = sprog.ReadCV(DccTools.CV_NUMBER_1, out addr);
                    if (retCode != 0)
                        sprog.ThrowException(retCode);
                }
                else
                {
                    retCode = sprog.ReadCV(DccTools.CV_NUMBER_17, out addrHigh);
                    if (retCode != 0)
                        sprog.ThrowException(retCode);
                    retCode = sprog.ReadCV(DccTools.CV_NUMBER_18, out addrLow);
                    if (retCode != 0)
                        sprog.ThrowException(retCode);
                }
                // Invert cvs to corresponding loco addr (long or short address)
                if (trans.InvertLocomotiveID(addr, addrHigh, addrLow, cv29Byte, out int returnedLocID))
                    SelectAndLoadDccFileMatchingAddress(returnedLocID);
                else
                    _uiMainForm.DisplayMainLogMessage(App.Tr("dlgDccFileExplorerAddressTranslationFailed"), LogMsgType.Error);
            }
            catch (DeviceException exp)
            {              
                _uiMainForm.DisplayMainLogMessage(App.Tr("dlgDccFileExplorerIdentificationDeviceErrorTitle") + "\n" + exp.Message, LogMsgType.Error);
            }
            catch (Exception exp)
            {
                _uiMainForm.DisplayMainLogMessage(App.Tr("oops") + "\n" + exp.Message, LogMsgType.Error);
            }
            finally
            {
                // The port is closed and the wait cursor restored on success and on failure alike.
                sprog.Close();
                Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Toggles between the two modes and saves the choice at once, so OpenPanel restores it
        /// next time.
        /// </summary>
        private void btnLocoFileListViewView_Click(object sender, RoutedEventArgs e)
        {
            _currentListViewMode = (_currentListViewMode == DccListViewMode.LargeIcon) ? DccListViewMode.Details : DccListViewMode.LargeIcon;
            ApplyDccFileListViewMode(_currentListViewMode);
            _regAccess.SetKeyValue(RegKey.LocoFileExplorerListViewMode, (int) _currentListViewMode);
        }

        private void btnErrorReport_Click(object sender, RoutedEventArgs e)
        {
            // A new window is built on each click and filled from the errors kept by the last
            // OpenPanel.
            _errLoadingForm = new ErrorsReportWindow()
            { ExportReportFileName = "Rapport Erreurs Chargement Fiches Locomotive" };
            _errLoadingForm.ClearErrors(); // clear previous error
            _errLoadingForm.AddErrors(_loadingErrorsList);            
            _errLoadingForm.ShowDialog();
        }    

        /// <summary>
        /// Numeric input is tried first as an address and, if that finds nothing, searched again as
        /// text; for example, "12" with no file at address 12 falls back to a text search for "12".
        /// Only the displayed wrappers change, while _listLoadedDccFiles stays whole.
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            List<LocoFile> results = null;
            string sTxt = txtBxSearch.Text; // trim not necessary for int test
            if(string.IsNullOrEmpty(sTxt))
                return;
            if (int.TryParse(sTxt, out int iLocoId))
            {
                results = LocoFileSearcher.ApplyResearch(_listLoadedDccFiles, iLocoId);
                if (results.Count == 0)
                    results = LocoFileSearcher.ApplyResearch(_listLoadedDccFiles, sTxt);
            }
            else
                results = LocoFileSearcher.ApplyResearch(_listLoadedDccFiles, sTxt);
            
            ListLocoFiles.Clear();
            foreach (var res in results)
                ListLocoFiles.Add(new LocoFileInListView(res));
        }

        /// <summary>
        /// Refills the display from the full list in its stored order, which is load order plus
        /// dropped files, not the address order OpenPanel builds.
        /// </summary>
        private void btnSearchReset_Click(object sender, RoutedEventArgs e)
        {
            txtBxSearch.Text = "";
            ListLocoFiles.Clear();
            foreach (var res in _listLoadedDccFiles)
                ListLocoFiles.Add(new LocoFileInListView(res));
        }
        /// <summary>
        /// Increase or decrease the list view icons size within limits
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnListViewIconIncreaseDecrease_Click(object sender, RoutedEventArgs e)
        {
            // The current size is read from the first item, so an empty list has no size to scale.
            if (ListLocoFiles.Count == 0)
                return;

            // Increase multiplies by 1.2 and decrease by 0.8; a click already past a bound does
            // nothing.
            double curSz = ListLocoFiles[0].ImagesWidth, ratio;
            if (sender == btnListViewIconIncrease && curSz <= THUMB_MAX_WIDTH)
                ratio = 1.2;
            else if (sender == btnListViewIconDecrease && curSz >= THUMB_MIN_WIDTH)
                ratio = 0.8;
            else
                return;
            double finalSz = curSz * ratio;

            // Apply to images
            ApplyDccFileListViewIconSize(finalSz);
            // The new size is saved so OpenPanel applies it to the wrappers it creates.
            _regAccess.SetKeyValue(RegKey.LocoFileExplorerListViewIconSize, finalSz);
        }
        /// <summary>
        /// Called when the main window finishes loading decoders, it enables the actions that need
        /// them.
        /// </summary>
        private void MainForm_DccDecoderLoadingDone(object sender, EventArgs e)
        {
            _bDccDecodersLoadingDone = true;
            btnLoadDccFile.IsEnabled = true;
            btnDccFileIdentification.IsEnabled = true;
        }

        private void TxtBxSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the search box runs the same search as the button.
            if (e.Key == Key.Return)
                btnSearch_Click(this, null);
        }
        /// <summary>
        /// Fill combobox with defined LocoStatus instances
        /// </summary>
        /// <param name="comboBox"></param>
        public static void FillComboBoxWithDefinedLocoStatus(ComboBox comboBox)
        {
            // Enum.GetValues returns values sorted by their numeric value, and each gets the
            // translation of the prefix plus its name. A combo index is therefore the position in
            // that order, which the status handlers cast to and from LocoStatus. The first entry
            // is preselected.
            LocoStatus[] locoStatuses = (LocoStatus[])Enum.GetValues(typeof(LocoStatus));
            foreach (LocoStatus status in locoStatuses)
                comboBox.Items.Add(App.Tr(PREFIX_LOCO_STATUS_KEY + status.ToString()));
            comboBox.SelectedIndex = 0;
        }

      
        #endregion

    }
}
