/*
 * Edits a locomotive record's descriptive fields and moves the main form's current CV list to and
 * from files handled by DALJmriDecoderData. OpenPanel must run before the panel is used: it points
 * the image box at the folder stored in the registry, rebuilds the owner dropdown from every saved
 * loco file, then loads the main form's current loco file or clears the fields. The main form
 * holds the shared state: its current loco file, decoder type and action list are read and
 * replaced from here. CreateNewDccFileFromUI turns the fields back into a LocoFile.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ElviMex.MyControls;
using LibDccDomain;
using LibDccUI;

namespace DccCenter {
  [ToolboxItem(false)]
  public partial class PanelLocoFileEditor : UserControl, IPanel {

    /// <summary>
    /// Owner of the current loco file and CV action list; each button handler reads or replaces
    /// them through it.
    /// </summary>
    private IMainForm _uiMainForm;


    public PanelLocoFileEditor(IMainForm mainForm) {
      InitializeComponent();
      // Runs after InitializeComponent because the skin is applied to the child controls, which
      // must already exist.
      DccButtonCylinderSkinApplier.Instance.SetSkinsOnControl(this);
      _uiMainForm = mainForm;
    }


    public void OpenPanel() {
      string regPictureFolderPath = null;
      new RegEditDccCenter().GetKeyValue(RegKey.LocoFileImageFolderPath, out regPictureFolderPath);
      picBxImage.LocoFileImageMainFolder = regPictureFolderPath;
      // Rebuilt on every open, so owners from files saved since the last open show up in the list.
      List<string> locoOwnerList = CreateOwnerListFromLocoFileCollection();
      cbBxLocoOwner.Items.Clear();
      foreach (string owner in locoOwnerList) { cbBxLocoOwner.Items.Add(owner); }
      if (_uiMainForm.CurrentLocoFile == null) { ResetPanel(); } else { LoadDccFile(_uiMainForm.CurrentLocoFile); }
    }


    public void ClosePanel() { }


    public PanelResizeBehavior ResizeBehavior { get { return PanelResizeBehavior.FixedSize; } }


    private void btnExportCvJmri_Click(object sender, EventArgs e) {
      if (saveFileDlg.ShowDialog() != DialogResult.Cancel) {
        Dictionary<int, int> cvList = new Dictionary<int, int>();
        foreach (DccAction da in _uiMainForm.GetCurrentDccActionList()) {
          // Only actions without a PiAddress are exported. If two of them share a CvAddress, the
          // later one's value is kept.
          if (!(da.PiAddress.HasValue)) { cvList[da.CvAddress] = da.CvValue; }
        }
        // A false return from WriteFile shows an error box; cancelling the save dialog writes
        // nothing.
        if (!new DALJmriDecoderData().WriteFile(cvList, saveFileDlg.FileName)) {
          new DialogBox(Properties.Resources.dlgDccFileEditorExportJmriErrTitle, Properties.Resources.dlgDccFileEditorExportJmriErrTxt,
                         DialogBoxButtons.Ok, DialogBoxIcon.Error).ShowDialog();
        }
      }
    }


    private void btnImportCvJmri_Click(object sender, EventArgs e) {
      // Confirmation is asked only when actions already exist; answering No stops before the open
      // dialog appears.
      if (_uiMainForm.GetCurrentDccActionList().Count > 0) {
        if (new DialogBox(Properties.Resources.dlgDccFileEditorCrushExistingCvTitle, 
                          Properties.Resources.dlgDccFileEditorCrushExistingCvTxt, DialogBoxButtons.YesNo, DialogBoxIcon.Question).ShowDialog() == DialogResult.No) { return; }
      }
      if (openFileDlg.ShowDialog() != DialogResult.Cancel) {
        Dictionary<int, int> cvList = new DALJmriDecoderData().ReadFile(openFileDlg.FileName);
        // A null result leaves the existing action list untouched, with no message.
        if (cvList == null) { return; }
        List<DccAction> daList = new List<DccAction>();
        foreach (int cv in cvList.Keys) {
          // One action per CV number, built from the number and value only.
          daList.Add(new DccAction(cv, cvList[cv]));
        }
        // Replaces the whole list, so the confirmed existing CVs are dropped.
        _uiMainForm.SetCurrentDccActionList(daList);
      }
    }


    private void btnCreateNewFile_Click(object sender, EventArgs e) {
      ResetPanel();
      txtBxLocoFileName.Text = Properties.Resources.panelLocoFileEditorNewFile;
      // Clears the decoder type and the current loco file so the main form no longer points at the
      // previously loaded file.
      SetDefaultDecoderTypeNewLocoFileInMainForm();
    }


    private void ResetPanel() {
      txtBxLocoFileName.Text = "";
      txtBxAuthor.Text = "";
      txtBxComment.Text = "";
      txtBxLocoManufacturer.Text = "";
      cbBxLocoOwner.Text = "";
      picBxImage.Image = null;
      // Index 0 is the blank " " entry in both lists.
      cbBxLocomotiveType.SelectedIndex = 0;      
      cbBxLocomotiveTime.SelectedIndex = 0;
      txtBxLocoMaxSpeed.Text = "";
    }


    private void SetDefaultDecoderTypeNewLocoFileInMainForm() {
      _uiMainForm.SetCurrentDecoderType(null, true);
      _uiMainForm.CurrentLocoFile = null;
    }


    private void LoadDccFile(LocoFile locoFile) {
      txtBxLocoFileName.Text = locoFile.Name;
      txtBxAuthor.Text = locoFile.Author;
      txtBxComment.Text = locoFile.Comment;
      txtBxLocoManufacturer.Text = locoFile.LocomotiveManufacturer;
      cbBxLocoOwner.Text = locoFile.LocomotiveOwner;
      picBxImage.LoadImage(locoFile.ImageFileName);
      txtBxLocoMaxSpeed.Text = locoFile.LocomotiveMaxSpeed;
      SelectComboBoxValue(locoFile.LocomotiveType, cbBxLocomotiveType);
      SelectComboBoxValue(locoFile.LocomotiveTime, cbBxLocomotiveTime);
    }


    /// <summary>
    /// Linear search on each item's ToString; with no match the blank entry is chosen, e.g.
    /// "Diesel" selects index 2 and an unknown "Vapor" selects index 0.
    /// </summary>
    private void SelectComboBoxValue(string locType, ComboBox combBox) {
      bool found = false;
      int i = 0;
      while ((i < combBox.Items.Count) && !found) {
        if (combBox.Items[i].ToString() == locType) { found = true; } else { i++; }
      }
      if (found) { combBox.SelectedIndex = i; } else { combBox.SelectedIndex = 0; }
    }


    /// <summary>
    /// Reads every loco file in the registry folder and keeps each owner once, in first-seen order:
    /// owners A, B, A give [A, B].
    /// </summary>
    private List<string> CreateOwnerListFromLocoFileCollection() {
      List<LocoFile> locoFileList = new DALJmriLocoFile(new RegEditDccCenter().GetKeyValue<string>(RegKey.LocoFileFolderPath)).LoadAllLocoFiles();
      List<string> ownerList = new List<string>();
      foreach (LocoFile lf in locoFileList) {
        if (!ownerList.Contains(lf.LocomotiveOwner)) { ownerList.Add(lf.LocomotiveOwner); }
      }
      return ownerList;
    }


    /// <summary>
    /// Needs both combo boxes to have a selection, which ResetPanel and LoadDccFile always set, so
    /// OpenPanel must have run first.
    /// </summary>
    public LocoFile CreateNewDccFileFromUI() {
      LocoFile locoFile = new LocoFile { Name = txtBxLocoFileName.Text, Author = txtBxAuthor.Text, 
                                        LocomotiveType = cbBxLocomotiveType.SelectedItem.ToString(), LocomotiveTime = cbBxLocomotiveTime.SelectedItem.ToString(),
                                        LocomotiveMaxSpeed = txtBxLocoMaxSpeed.Text, LocomotiveManufacturer = txtBxLocoManufacturer.Text,
                                        LocomotiveOwner = cbBxLocoOwner.Text,  Comment = txtBxComment.Text, ImageFileName = picBxImage.ImageSelected};
      return locoFile;
    }


    /// <summary>
    /// Gives callers direct access to the file-name box.
    /// </summary>
    public TextBox LocoFileNameCtrl { get { return txtBxLocoFileName; } }

  }

}
