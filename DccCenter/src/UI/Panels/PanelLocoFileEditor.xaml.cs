/*
 * Edits the descriptive fields of a locomotive file and moves CV values between the main window's
 * current action list and JMRI decoder files. OpenPanel reads folder paths from the registry,
 * rebuilds the owner and status lists, then either clears the inputs or fills them from the main
 * window's current loco file. An image gallery slides in when the image is clicked and slides out
 * when an image is chosen or the panel closes. CreateNewDccFileFromUI reads the inputs back into a
 * new LocoFile in the same encoding LoadDccFile uses.
 */
using DccCenter.Tools;
using LibDccDomain;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace DccCenter.UI.Panels
{
    public partial class PanelLocoFileEditor : UserControl, IPanel
    {
        private IMainWindow _uiMainForm = null;
        private RegEditDccCenter _regAccess = null;

        private OpenFileDialog _openFileDlg = null;
        private SaveFileDialog _saveFileDlg = null;

        private SlideAnimationHelper _animHelper = null; // Gestion de l'animation de la galerie d'images

        public PanelLocoFileEditor(IMainWindow mainForm)
        {
            InitializeComponent();

            // FindResource throws if either storyboard key is missing from the control's
            // resources, so both animations must be declared in the XAML.
            _animHelper = new SlideAnimationHelper(imgBrowserGallery, (Storyboard)FindResource("animShowImageGallery"), (Storyboard)FindResource("animHideImageGallery"));

            _uiMainForm = mainForm;
            imgBrowserGallery.MainUiUsed = mainForm;
            _regAccess = new RegEditDccCenter();

            _openFileDlg = new OpenFileDialog();
            // The dialogs are created once and reused, so each keeps the folder and file name of
            // its previous use.
            _openFileDlg.FileName = "Fichiers JMRI";
            _openFileDlg.Filter = "Tous les fichiers|*.*";

            _saveFileDlg = new SaveFileDialog();
            _saveFileDlg.Filter = "Tous les fichiers|*.*";
        }


        public void OpenPanel()
        {
            // The path is read again at each opening, so a changed setting applies the next time
            // the panel is shown.
            string imgFolder = _regAccess.GetKeyValue<string>(RegKey.LocoFileImageFolderPath);
            imgFileImage.MainFolder = imgFolder;

            imgBrowserGallery.ImagesFolder = imgFolder; // Mise à jour du dossier des images visible

            List<string> ownersList = CreateOwnerListFromLocoFileCollection();
            // Items are cleared before refilling because the panel can be opened many times.
            cbBxLocoOwner.Items.Clear();
            foreach (string owner in ownersList) // MAJ de la liste des propriétaires de locos
            {
                cbBxLocoOwner.Items.Add(owner);
            }

            cbBxLocomotiveStatus.Items.Clear();
            PanelLocoFileExplorer.FillComboBoxWithDefinedLocoStatus(cbBxLocomotiveStatus); // MAJ de la liste des états possibles pour une loco

            // The status list must be filled first, since LoadDccFile selects the status by index
            // into it.
            if (_uiMainForm.CurrentLocoFile == null)
            {
                ResetPanel();
            }
            else
            {
                LoadDccFile(_uiMainForm.CurrentLocoFile);
            }
        }

        public void ClosePanel()
        {
            // Hides the gallery so it is not left open behind a closed panel.
            _animHelper.BeginAnimationHide();
        }

        #region MustHaveDecoderLoaded

        public bool MustHaveDecoderLoaded
        {
            get
            {
                return true; // Pour pouvoir importer ou exporter des CV via jmri
            }
        }

        #endregion //MustHaveDecoderLoaded

        #region ControlsEvents

        private void btnExportCvJmri_Click(object sender, RoutedEventArgs e)
        {
            if(_saveFileDlg.ShowDialog() == true)
            {
                Dictionary<int, int> cvDict = new Dictionary<int, int>();
                foreach (DccAction dccAct in _uiMainForm.GetCurrentDccActionList())
                {
                    // Entries with a PI address are skipped, so only plain CV address/value pairs
                    // reach the file.
                    if(!dccAct.PiAddress.HasValue) // seules les CV d'action sont exportées (pas les PI)
                    {
                        // Each CV address may appear only once among the exported entries, because
                        // Dictionary.Add throws on a repeated key.
                        cvDict.Add(dccAct.CvAddress, dccAct.CvValue);
                    }
                }
                DALJmriDecoderData dal = new DALJmriDecoderData();
                // WriteFile reports failure by returning false, which shows an error box and
                // changes nothing else.
                if (!dal.WriteFile(cvDict, _saveFileDlg.FileName))
                {
                    DialogBox dlg = new DialogBox(App.Tr("dlgDccFileEditorExportJmriErrTitle"),
                                                  App.Tr("dlgDccFileEditorExportJmriErrTxt"),
                                                  DialogBoxButtons.Ok,
                                                  DialogBoxIcon.Error);
                    dlg.ShowDialog();
                }
            }
        }

        private void btnImportCvJmri_Click(object sender, RoutedEventArgs e)
        {

            // Confirmation is asked only when the current list has entries; answering No or
            // closing the box (null result) stops before any file is chosen.
            if(_uiMainForm.GetCurrentDccActionList().Count > 0) // s'il y a des CV d'action
            {
                DialogBox dlg = new DialogBox(App.Tr("dlgDccFileEditorCrushExistingCvTitle"), App.Tr("dlgDccFileEditorCrushExistingCvTxt"), DialogBoxButtons.YesNo, DialogBoxIcon.Warning);
                if(dlg.ShowDialog() != true)
                {
                    return;
                }
            }

            if(_openFileDlg.ShowDialog() == true)
            {
                DALJmriDecoderData dal = new DALJmriDecoderData();
                Dictionary<int, int> cvDict = dal.ReadFile(_openFileDlg.FileName);
                // A null result means the file could not be read; the current action list is then
                // left as it was.
                if(cvDict == null)
                {
                    return;
                }

                List<DccAction> dccActionList = new List<DccAction>();
                foreach (int cvAdd in cvDict.Keys)
                {
                    dccActionList.Add(new DccAction(cvAdd, cvDict[cvAdd]));
                }
                // The list passed to the main window holds only address/value pairs from the file,
                // with no PI entries.
                _uiMainForm.SetCurrentDccActionList(dccActionList);
            }

        }

        private void btnCreateNewFile_Click(object sender, RoutedEventArgs e)
        {
            ResetPanel();
            // The default name is set after ResetPanel, which would otherwise blank it.
            txtBxLocoFileName.Text = App.Tr("panelLocoFileEditorNewFile"); // Nom de fichier par défaut
            // With CurrentLocoFile now null, the next OpenPanel clears the inputs instead of
            // reloading the previous file.
            SetDefaultDecoderTypeNewLocoFileInMainForm();
        }

        private void ImgBrowserGallery_ImageClicked(object sender, string fileName)
        {
            imgFileImage.RelativeSource = fileName;
            _animHelper.BeginAnimationHide();
        }

        private void ImgFileImage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The image list is initialised before each show, then the gallery slides in.
            imgBrowserGallery.InitImagesList();
            _animHelper.BeginAnimationShow(-this.ActualWidth);
        }
 
        #endregion //ControlsEvents

        #region InputsManagement

        /// <summary>
        /// The status combo box is not touched here, so it keeps its previous selection; type and
        /// time fall back to their first item.
        /// </summary>
        private void ResetPanel()
        {
            txtBxLocoFileName.Text = "";
            txtBxAuthor.Text = "";
            txtBxComment.Text = "";
            txtBxLocoManufacturer.Text = "";
            cbBxLocoOwner.Text = "";
            imgFileImage.Source = null;
            cbBxLocomotiveType.SelectedIndex = 0;
            cbBxLocomotiveTime.SelectedIndex = 0;
            txtBxLocoMaxSpeed.Text = "";
        }

        private void SetDefaultDecoderTypeNewLocoFileInMainForm()
        {
            _uiMainForm.SetCurrentDecoderType(null, true);
            _uiMainForm.CurrentLocoFile = null;
        }

        private void LoadDccFile(LocoFile locoFile)
        {
            txtBxLocoFileName.Text = locoFile.Name;
            txtBxAuthor.Text = locoFile.Author;
            // The LocoStatus value is used directly as the index, so the status list order must
            // match the enum numbering; CreateNewDccFileFromUI casts the index back the same way.
            cbBxLocomotiveStatus.SelectedIndex = (int)locoFile.Status;
            txtBxComment.Text = locoFile.Comment;
            txtBxLocoManufacturer.Text = locoFile.LocomotiveManufacturer;
            cbBxLocoOwner.Text = locoFile.LocomotiveOwner;
            txtBxLocoMaxSpeed.Text = locoFile.LocomotiveMaxSpeed;
            imgFileImage.RelativeSource = locoFile.ImageFileName;
            SelectComboBoxValue(locoFile.LocomotiveType, cbBxLocomotiveType);
            SelectComboBoxValue(locoFile.LocomotiveTime, cbBxLocomotiveTime);
        }

        /// <summary>
        /// Linear search comparing each item's ToString to the text with case-sensitive equality;
        /// the first match is selected. With no match, for example "Vapeur" against items "Diesel"
        /// and "Electrique", the loop ends with match false and index 0 is selected.
        /// </summary>
        private void SelectComboBoxValue(string itemText, ComboBox combBox)
        {
            bool match = false;
            int i = 0;
            while(i < combBox.Items.Count && !match)
            {
                if(combBox.Items[i].ToString() == itemText)
                {
                    match = true;
                }
                else
                {
                    i++;
                }
            }
            if(match)
            {
                combBox.SelectedIndex = i;
            }
            else
            {
                combBox.SelectedIndex = 0;
            }
        }

        private List<string> CreateOwnerListFromLocoFileCollection()
        {
            // Every loco file in the folder is loaded each time the panel opens.
            IDALLocoFile dal = new DALJmriLocoFile(_regAccess.GetKeyValue<string>(RegKey.LocoFileFolderPath));
            List<LocoFile> locoFileList = dal.LoadAllLocoFiles();
            List<string> owners = new List<string>();
            foreach (LocoFile locoFile in locoFileList)
            {
                // Duplicates are removed with an exact comparison, keeping the order of first
                // appearance; "Paul" and "paul" both stay in the list.
                if (!owners.Contains(locoFile.LocomotiveOwner))
                {
                    owners.Add(locoFile.LocomotiveOwner);
                }
            }
            return owners;
        }

        public LocoFile CreateNewDccFileFromUI()
        {
            return new LocoFile()
            {
                Name = txtBxLocoFileName.Text,
                Author = txtBxAuthor.Text,
                Status = (LocoStatus)cbBxLocomotiveStatus.SelectedIndex,
                LocomotiveType = cbBxLocomotiveType.SelectedItem.ToString(),
                LocomotiveTime = cbBxLocomotiveTime.SelectedItem.ToString(),
                LocomotiveMaxSpeed = txtBxLocoMaxSpeed.Text,
                LocomotiveManufacturer = txtBxLocoManufacturer.Text,
                LocomotiveOwner = cbBxLocoOwner.Text,
                Comment = txtBxComment.Text,
                ImageFileName = imgFileImage.RelativeSource
            };
        }

        public bool IsLocoFileNameValid
        {
            get
            {
                // The name is trimmed first, so a name of only spaces counts as invalid.
                return (txtBxLocoFileName.Text.Trim().Length != 0);
            }
        }
        
        #endregion //InputsManagement
    }
}
