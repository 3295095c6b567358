/*
 * Shows the folder of locomotive files as a searchable list with a preview pane. From it the user
 * can load, delete, export, import files by drag and drop, or identify the locomotive on the
 * programming track through the serial device. The host calls OpenPanel, which reads its settings
 * from the registry, loads every file through DALJmriLocoFile into _listLoadedDccFiles and fills
 * locoFileListView. ClosePanel writes the view mode and column widths back and drops the event
 * subscription. Searches and resets always draw from _listLoadedDccFiles, while the list view
 * holds only what is shown. Loading a file goes through
 * SetCurrentDecoderTypeAndLocoFileInMainForm, which is held back by _bDccDecodersLoadingDone until
 * the main form reports that its decoders are loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DccCenter.Properties;
using BrireNex;
using BrireNex.Sprog;
using ElviMex.MyControls;
using ElviMex.Utils;
using LibDccDomain;
using LibDccUI;

namespace DccCenter
{
    /// <summary>
    /// Panel shown by the main form through IPanel. ToolboxItem(false) keeps it out of the designer
    /// toolbox, and its state lives in the private members at the end of the class.
    /// </summary>
    [ToolboxItem(false)]
    public class PanelLocoFileExplorer : UserControl, IPanel
    {
        #region Constructors

        /// <summary>
        /// Only stores the main form and builds the controls. No file or registry value is read
        /// until OpenPanel runs.
        /// </summary>
        public PanelLocoFileExplorer(IMainForm mainForm)
        {
            _uiMainForm = mainForm;
            // Created before OpenPanel so that search and import handlers always have a list to
            // work on.
            _listLoadedDccFiles = new List<LocoFile>();

            InitializeComponent();

            // One error report form is kept for the panel's lifetime and refilled by each
            // OpenPanel that meets loading errors.
            _errLoadingForm = new FormErrReport();
            _errLoadingForm.ExportReportFileName = "Rapport Erreurs Chargement Fiches Locomotive";

            _toolTip = new ToolTip();
            _toolTip.SetToolTip(btnSearch, Resources.toolTipDccFileExplorerSearch);

            // Address sorting is set once here. OpenPanel and the search handlers only clear and
            // refill the rows.
            locoFileListView.SortByAddress();

            // Runs after InitializeComponent so that every button the skin applier walks over
            // already exists.
            Singleton<DccButtonCylinderSkinApplier>.Instance.SetSkinsOnControl(this);
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// May run on every showing of the panel. Each time it clears the view, rereads the
        /// registry and reloads the whole folder, replacing _listLoadedDccFiles with a new list.
        /// </summary>
        public void OpenPanel()
        {
            // Some controls needs to wait for the loading of DccDecoders list.
            if (! _uiMainForm.DccDecodersLoaded)
            {
                // Until the decoders are loaded, loading and identification need the decoder list,
                // so both buttons are disabled and re-enabled by MainForm_DccDecoderLoadingDone.
                _uiMainForm.DccDecodersLoadingDone += new EventHandler(MainForm_DccDecoderLoadingDone);
                btnLoadDccFile.Enabled = false;
                btnDccFileIdentification.Enabled = false;
                _bDccDecodersLoadingDone = false;
            }
            else
            {
                _bDccDecodersLoadingDone = true;
                btnLoadDccFile.Enabled = true;
                btnDccFileIdentification.Enabled = true;
            }

            // Clearing first keeps a second opening from showing every file twice.
            locoFileListView.ClearAll();

            // Get explorer list view mode in registry.
            int iLocoFileListViewMode = 0;
            string strLocoFileImageFolderPath = null;
            string strDccFileListViewColumnsWidth = null;

            RegEditDccCenter regEdit = new RegEditDccCenter();

            // The identification button is shown only when the serial device is enabled in the
            // registry. Its enabled state is handled separately, above.
            btnDccFileIdentification.Visible  = regEdit.GetKeyValue<bool>(RegKey.SprogActivated);

            // Setup main loco file image folder path.
            regEdit.GetKeyValue(RegKey.LocoFileImageFolderPath, ref strLocoFileImageFolderPath);
            // Both the preview box and the list view get the same image folder, so their pictures
            // come from one place.
            picBxPreview.LocoFileImageMainFolder = strLocoFileImageFolderPath;
            locoFileListView.LocoFileImageFolderPath = strLocoFileImageFolderPath;

            regEdit.GetKeyValue(RegKey.LocoFileExplorerListViewMode, ref iLocoFileListViewMode);
            // The stored int is cast back to the enum that ClosePanel saved as an int.
            // SetDccFileListViewMode also updates the toggle button and the preview layout.
            SetDccFileListViewMode((LocoFileListView.DccFileView)iLocoFileListViewMode);

            regEdit.GetKeyValue(RegKey.LocoFileExplorerListViewColumnsWidth, ref strDccFileListViewColumnsWidth);
            // The stored string is turned into the percentage list that ClosePanel later turns
            // back into a string.
            locoFileListView.ColumnsWidthPercentage = RegEditDccCenter.GetColumsnWidthFromRegString(strDccFileListViewColumnsWidth);

            // Fill the listview with DccFiles.
            IDALLocoFile DAL = new DALJmriLocoFile(regEdit.GetKeyValue<string>(RegKey.LocoFileFolderPath));

            // Load all DCC files catalogs. And store it for searching.
            _listLoadedDccFiles = DAL.LoadAllLocoFiles();

            // Only the view is filled here. _listLoadedDccFiles keeps the full result for later
            // searches.
            locoFileListView.AddRange(_listLoadedDccFiles);

            // If loading catalog happened to have some errors, report it to user.
            if (DAL.LoadingErrorReport.Count > 0)
            {
                btnErrorReport.Visible = true;

                // The report is replaced on each opening, not added to. When there are no errors
                // the old report stays in the form but its button is hidden.
                _errLoadingForm.ClearErrors();
                _errLoadingForm.AddErrors(DAL.LoadingErrorReport);
            }
            else
            {
                btnErrorReport.Visible = false;
            }

            // Clear log message
            DispLogIdentHide();

            // Focus goes to the text search so the user can type at once.
            this.ActiveControl = txtBxSearch;
        }        

        /// <summary>
        /// Saves the two settings the user can change on this panel, so the next OpenPanel restores
        /// them.
        /// </summary>
        public void ClosePanel()
        {
            RegEditDccCenter regEdit = new RegEditDccCenter();

            // Saved as an int so that OpenPanel can read it with the same key and cast it back.
            regEdit.SetKeyValue(RegKey.LocoFileExplorerListViewMode, (int)locoFileListView.View);

            string strDccFileListViewColumnsWidth = RegEditDccCenter.BuildRegStringColumnsWidth(locoFileListView.ColumnsWidthPercentage);

            regEdit.SetKeyValue(RegKey.LocoFileExplorerListViewColumnsWidth, strDccFileListViewColumnsWidth);

            // Removing a new delegate works because delegates compare by target and method. It
            // does nothing if OpenPanel never subscribed.
            _uiMainForm.DccDecodersLoadingDone -= new EventHandler(MainForm_DccDecoderLoadingDone);
        }

        #region IPanel Members

        /// <summary>
        /// Tells the host to stretch the panel over the whole available area.
        /// </summary>
        public PanelResizeBehavior ResizeBehavior
        {
            get { return PanelResizeBehavior.ResizeFillScreen; }
        }

        #endregion IPanel Members

        #endregion Methods

        #region Events Handlers

        /// <summary>
        /// Goes through the load handler, so its checks on decoder loading and on an empty
        /// selection apply here too.
        /// </summary>
        private void dccFileListView_DoubleClick(object sender, EventArgs e)
        {
            btnLoadLocoFile_Click(sender, e);
        }

        /// <summary>
        /// Runs once for each item whose selection changes. The check uses the whole current
        /// selection, not the single item in the event.
        /// </summary>
        private void dccFileListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (locoFileListView.SelectedItems.Count == 0)
            {
                btnDeleteDccFile.Enabled = false;
                btnLoadDccFile.Enabled = false;
            }
            else
            {
                btnDeleteDccFile.Enabled = true;
                // The load button stays disabled until the main form has finished loading
                // decoders, even when a row is selected.
                btnLoadDccFile.Enabled = _bDccDecodersLoadingDone;
            }
        }

        /// <summary>
        /// The two key checks are independent. Delete still asks for confirmation, and Return loads
        /// as the load button does.
        /// </summary>
        private void dccFileListView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                btnDeleteLocoFile_Click(sender, e);
            }

            if (e.KeyCode == Keys.Return)
            {
                btnLoadLocoFile_Click(sender, e);
            }
        }

        /// <summary>
        /// Fills the read-only preview fields from the selected file's properties. The image is
        /// loaded from the file's ImageFileName.
        /// </summary>
        private void dccFileListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            List<LocoFile> listSelectedDccFiles = locoFileListView.GetSelectedLocoFiles();

            // Only the first selected file is previewed. An empty selection clears every field and
            // the image.
            if (listSelectedDccFiles.Count == 0)
            {
                txtBxPreviewAuthor.Text = "";
                txtBxPreviewComment.Text = "";
                picBxPreview.LoadImage("");
                txtBxPreviewDccFileName.Text = "";
                txtBxPreviewDecoderName.Text = "";
                txtBxPreviewCreationDate.Text = "";
                txtBxPreviewLocomotiveTime.Text = "";
                txtBxPreviewSpeedMax.Text = "";
            }
            else
            {
                txtBxPreviewAuthor.Text = listSelectedDccFiles[0].Author;
                txtBxPreviewComment.Text = listSelectedDccFiles[0].Comment;
                picBxPreview.LoadImage(listSelectedDccFiles[0].ImageFileName);
                txtBxPreviewDccFileName.Text = listSelectedDccFiles[0].Name;
                txtBxPreviewDecoderName.Text = listSelectedDccFiles[0].DccDecoderFamilyName;
                txtBxPreviewCreationDate.Text = listSelectedDccFiles[0].CreationDate;
                txtBxPreviewLocomotiveTime.Text = listSelectedDccFiles[0].LocomotiveTime;
                txtBxPreviewSpeedMax.Text = listSelectedDccFiles[0].LocomotiveMaxSpeed;
            }
        }

        /// <summary>
        /// Deletes every selected file from the view, from _listLoadedDccFiles and from the library
        /// folder, after a Yes/No question.
        /// </summary>
        private void btnDeleteLocoFile_Click(object sender, EventArgs e)
        {
            // Confirm before really deleting.
            DialogBox msgBox = new DialogBox(Resources.dlgQuestionDeleteDccFileTitle, Resources.dlgQuestionDeleteDccFileTxt, DialogBoxButtons.YesNo, DialogBoxIcon.Question);
            if (msgBox.ShowDialog() == DialogResult.Yes)
            {
                try
                {
                    Boolean bCurrentLocoFileDeleted = false;

                    // Read before RemoveRange, which takes the rows out of the view and so out of
                    // its selection.
                    List<LocoFile> listSelectedDccFiles = locoFileListView.GetSelectedLocoFiles();

                    // Both in-memory lists are updated before any file is removed from disk. A
                    // failure in the loop below only shows the error dialog.
                    locoFileListView.RemoveRange(listSelectedDccFiles);
                    foreach (LocoFile locoFile in listSelectedDccFiles)
                    {
                        _listLoadedDccFiles.Remove(locoFile);
                    }

                    // The folder path is read from the registry again on each delete, not kept
                    // from OpenPanel.
                    DALJmriLocoFile DAL = new DALJmriLocoFile(new RegEditDccCenter().GetKeyValue<string>(RegKey.LocoFileFolderPath));
                    foreach (LocoFile dccFile in listSelectedDccFiles)
                    {
                        // Files are matched on FileFileName rather than by reference, because the
                        // main form may hold a different LocoFile instance for the same file.
                        if (_uiMainForm.CurrentLocoFile != null && _uiMainForm.CurrentLocoFile.FileFileName == dccFile.FileFileName)
                        {
                            bCurrentLocoFileDeleted = true;
                        }

                        DAL.RemoveLocoFile(dccFile);
                    }

                    // The flag is set when any deleted file shares its FileFileName with the main
                    // form's current file.
                    if (bCurrentLocoFileDeleted)
                    {
                        // Clears the decoder type in the main form as well, so nothing stays tied
                        // to a deleted file.
                        _uiMainForm.CurrentLocoFile = null;
                        SetCurrentDecoderTypeAndLocoFileInMainForm(null);
                    }
                }
                catch (Exception)
                {
                    DialogBox msgErrBox = new DialogBox(Resources.errDeleteDccFileTitle, Resources.errDeleteDccFileTxt, DialogBoxButtons.OK, DialogBoxIcon.Error);
                    msgErrBox.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Loads the first selected file into the main form. The guard covers the double-click and
        /// Return paths, which bypass the button's enabled state.
        /// </summary>
        private void btnLoadLocoFile_Click(object sender, EventArgs e)
        {
            // Protecting against crash if user try to load a DCC File while decoders are still loading.
            if (! _bDccDecodersLoadingDone)
                return;

            // Several rows may be selected, but only the first one is loaded.
            List<LocoFile> listSelectedDccFiles = locoFileListView.GetSelectedLocoFiles();

            if (listSelectedDccFiles.Count == 0)
                return;

            // Get loaded decoder type.
            SetCurrentDecoderTypeAndLocoFileInMainForm(listSelectedDccFiles[0]);            

            // Load CV editor panel
            if (new RegEditDccCenter().GetKeyValue<bool>(RegKey.OpenEditPanelOnLoadLocoFile))
            {                
                _uiMainForm.NavigateToPanel(typeof(PanelLocoFileEditor));
            }
        }

        /// <summary>
        /// Writes one line per row currently in the view, so a filtered or sorted view is exported
        /// as shown rather than the full _listLoadedDccFiles.
        /// </summary>
        private void btnExportDccList_Click(object sender, EventArgs e)
        {
            // Prepare DAL
            DALLocoFileList listDAL = new DALLocoFileList();
            // Six header names are given. Each data line below carries as many cells as the row
            // has sub-items.
            listDAL.InitColumnsAndHeaders(
                new string[] { Resources.panelLocoFileExpHeadId, Resources.panelLocoFileExpHeadOwner, Resources.panelLocoFileExpHeadName, Resources.panelLocoFileExpHeadMfg, Resources.panelLocoFileExpHeadDecoder, Resources.panelLocoFileExpHeadLocomotive }
                );

            // Fill the export list.
            foreach (ListViewItem listItem in locoFileListView.Items)
            {
                // Sub-item texts are taken in column order, and the first one is the item's own
                // text.
                List<string> listLineData = new List<string>();

                foreach (ListViewItem.ListViewSubItem listSubItem in listItem.SubItems)
                {
                    listLineData.Add(listSubItem.Text);
                }

                listDAL.AddLine(listLineData);
            }

            // Save the list.
            try
            {
                // The target path comes from the registry and is shown in the success message.
                string strLocoFileExportPath = new RegEditDccCenter().GetKeyValue<string>(RegKey.ExportLocoFileFolderPath);

                listDAL.SaveList(strLocoFileExportPath);

                DialogBox msgBox = new DialogBox(Resources.dlgLocoFileExporterExportListSuccessTitle, string.Format(Resources.dlgLocoFileExporterExportListSuccessTxt, strLocoFileExportPath), DialogBoxButtons.OK, DialogBoxIcon.Information);
                msgBox.ShowDialog();
            }
            catch (Exception exc)
            {
                // Any exception from reading the path or saving the list ends here, with the
                // exception message put into the text.
                DialogBox msgBox = new DialogBox(Resources.dlgLocoFileExporterExportErrTitle, string.Format(Resources.dlgLocoFileExporterExportListErrTxt, exc.Message), DialogBoxButtons.OK, DialogBoxIcon.Error);
                msgBox.ShowDialog();
            }
        }

        /// <summary>
        /// Reads the address of the locomotive on the programming track through the serial device
        /// and selects the library files with that address. Failures are shown in the
        /// identification label, not in a dialog.
        /// </summary>
        private void btnDccFileIdentification_Click(object sender, EventArgs e)
        {
            // Each value starts at -1 so that one not read from the device can be told apart by
            // InvertLocomotiveID.
            long result;
            int iAddress1 = -1;
            int iAddress2 = -1;
            int iAddress3 = -1;
            int iOptionByte = -1;

            // The wait cursor is set before the serial work. The finally block restores it.
            this.Cursor = Cursors.WaitCursor;

            DccTranslator translator = new DccTranslator();
            RegEditDccCenter regEdit = new RegEditDccCenter();

            // A new device object is made on each click, on the port stored in the registry.
            SprogDevice device = new SprogDevice();
            device.PortName = regEdit.GetKeyValue<string>(RegKey.SprogSerialPortName);

            try
            {
                // Each call returns a code where 0 means success. Any other code is handed to
                // device.ThrowException, and the catch blocks below show the failure in the
                // identification label.
                result = device.Init();
                if (result != 0)
                {
                    device.ThrowException(result);
                }
                
                // CV29 is read first because one of its bits decides which address CVs are read
                // next.
                result = device.ReadCV(29, out iOptionByte);
                if (result != 0)
                {
                    device.ThrowException(result);
                }

                // The raw byte is turned into a bool array indexed by bit position, and the
                // address choice below reads it.
                bool[] abOpionByte = translator.InvertTranslationCvOptionByte(iOptionByte);
                // Index 5 of the translated CV29 byte chooses the address source: clear reads the
                // short address from CV1, set reads the long address from CV17 and CV18, as in the
                // DCC standard. The address variables that are not read stay at -1 when passed to
                // InvertLocomotiveID.
                if (! abOpionByte[5])
                {
                    result = device.ReadCV(1, out iAddress1);
                    if (result != 0)
                    {
                        device.ThrowException(result);
                    }
                }
                else
                {
                    result = device.ReadCV(17, out iAddress2);
                    if (result != 0)
                    {
                        device.ThrowException(result);
                    }

                    result = device.ReadCV(18, out iAddress3);
                    if (result != 0)
                    {
                        device.ThrowException(result);
                    }
                }

                int iLocID;
                // The raw CV values are turned into a single address. A false return means they
                // could not be combined, and the user gets a message instead of a search.
                if (translator.InvertLocomotiveID(iAddress1, iAddress2, iAddress3, iOptionByte, out iLocID))
                {
                    SelectAndLoadDccFileMatchingAddress(iLocID);
                }
                else
                {
                    DispLogIdent(Resources.dlgDccFileExplorerAddressTranslationFailed, LogMsgType.Error);
                }
            }
            catch (DeviceException exc)
            {
                // Device failures get their own title. The exception message is added on a second
                // line.
                DispLogIdent(Resources.dlgDccFileExplorerIdentificationDeviceErrorTitle + "\n" + exc.Message, LogMsgType.Error);
            }
            catch (Exception exc)
            {
                DispLogIdent(Resources.dlgDccFileExplorerIdentificationErrorTitle + "\n" + exc.Message, LogMsgType.Error);
            }
            finally
            {
                // Runs even when Init failed, so the serial port is released and the wait cursor
                // is cleared on every path.
                device.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Any mode other than LargeIcon switches to LargeIcon, so the button only moves between
        /// these two views.
        /// </summary>
        private void btnLocoFileListViewView_Click(object sender, EventArgs e)
        {
            // 0 = large icon, 1 = details.

            if (locoFileListView.View == LocoFileListView.DccFileView.LargeIcon)
            {
                SetDccFileListViewMode(LocoFileListView.DccFileView.Details);
            }
            else
            {
                SetDccFileListViewMode(LocoFileListView.DccFileView.LargeIcon);
            }
        }

        /// <summary>
        /// Shows the report filled by the last OpenPanel that met errors. The button is hidden
        /// otherwise.
        /// </summary>
        private void btnErrorReport_Click(object sender, EventArgs e)
        {
            _errLoadingForm.ShowDialog();
        }

        /// <summary>
        /// Runs on the button and on Return in either search box.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            List<LocoFile> resultDccFiles = null;

            // A non-zero address takes priority over the text, and 0 counts as no address. When
            // both are empty the list is left unchanged; the full list comes back only through
            // txtBxSearch_TextChanged.
            if (numBxSearchID.Value != null && numBxSearchID.Value != 0)
            {
                resultDccFiles = LocoFileSearcher.ApplyResearch(_listLoadedDccFiles, numBxSearchID.Value.Value);
            }
            else if (txtBxSearch.Text.Length != 0)
            {
                resultDccFiles = LocoFileSearcher.ApplyResearch(_listLoadedDccFiles, txtBxSearch.Text);
            }
            else
            {
                return;
            }

            // Results are drawn from _listLoadedDccFiles, never from the rows currently shown, so
            // searches do not narrow each other. A null result leaves the view empty.
            locoFileListView.ClearAll();
            if (resultDccFiles != null)
            {
                locoFileListView.AddRange(resultDccFiles);
            }
        }

        /// <summary>
        /// Raised by the main form once its decoder list is ready. Load is enabled even with no row
        /// selected, which is harmless because the load handler returns on an empty selection.
        /// </summary>
        private void MainForm_DccDecoderLoadingDone(object sender, EventArgs e)
        {
            _bDccDecodersLoadingDone = true;
            btnLoadDccFile.Enabled = true;
            btnDccFileIdentification.Enabled = true;
        }

        /// <summary>
        /// Imports each dropped path through ImportLocoFile and then adds all successes to the view
        /// and the master list together.
        /// </summary>
        private void locoFileListView_DropLocoFile(object sender, DropLocoFileEventArgs e)
        {
            List<LocoFile> addedLocoFiles = new List<LocoFile>();
            foreach (string strFilePath in e.ListLocomotiveFilesPath)
            {
                try
                {
                    // File.Copy in ImportLocoFile throws when a file of that name already exists
                    // in the library folder, which leads to the dialog below.
                    LocoFile importedLocoFile = ImportLocoFile(strFilePath);
                    // A null result means the file could not be parsed. It is skipped with no
                    // message and nothing is copied.
                    if (importedLocoFile != null)
                    {
                        addedLocoFiles.Add(importedLocoFile);
                    }
                }
                catch (Exception)
                {
                    DialogBox errMsg = new DialogBox(Resources.dlgDccFileExplorerImportLocoFileErrTitle, string.Format(Resources.dlgDccFileExplorerImportLocoFileErrTxt, Path.GetFileName(strFilePath)), DialogBoxButtons.YesNo, DialogBoxIcon.Error);
                    // Yes moves on to the next file. No returns before the AddRange calls, so
                    // files already imported in this drop are not added to the view or to
                    // _listLoadedDccFiles.
                    if (errMsg.ShowDialog() == DialogResult.No)
                    {
                        return;
                    }
                }
            }

            // Adding to both lists lets later searches and resets find the new files too.
            locoFileListView.AddRange(addedLocoFiles);
            _listLoadedDccFiles.AddRange(addedLocoFiles);
        }

        /// <summary>
        /// Return in the address box runs the same search as the button.
        /// </summary>
        private void numBxSearchID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnSearch_Click(sender, e);
            }
        }

        /// <summary>
        /// Reacts to every edit of the address box, including the one that clears it.
        /// </summary>
        private void numBxSearchID_TextChanged(object sender, EventArgs e)
        {
            if (numBxSearchID.Text.Length != 0)
            {
                // While an address is typed the text field is greyed to show that btnSearch_Click
                // will ignore it. txtBxPreviewAuthor.BackColor serves as the normal field colour.
                txtBxSearch.BackColor = numBxSearchID.ErrorBackgroundColor;
            }
            else
            {
                txtBxSearch.BackColor = txtBxPreviewAuthor.BackColor;
                // Clearing the address may leave both fields empty, so the text handler is called
                // to restore the full list.
                txtBxSearch_TextChanged(sender, e);
            }
        }

        /// <summary>
        /// Return in the text box runs the search. Typing alone never filters the list.
        /// </summary>
        private void txtBxSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnSearch_Click(sender, e);
            }
        }

        /// <summary>
        /// Only an emptied state is handled. Any other text change leaves the view as it is until a
        /// search is run.
        /// </summary>
        private void txtBxSearch_TextChanged(object sender, EventArgs e)
        {
            // If search field, and search ID are empty reset the listview.
            if (txtBxSearch.Text.Length == 0 && numBxSearchID.Text.Length == 0)
            {
                // Both boxes go back to the normal colour, undoing the grey set while an address
                // was typed.
                numBxSearchID.BackColor = txtBxPreviewAuthor.BackColor;
                txtBxSearch.BackColor = txtBxPreviewAuthor.BackColor;

                locoFileListView.ClearAll();
                locoFileListView.AddRange(_listLoadedDccFiles);
            }
        }

        #endregion Events Handlers
        #region Private methods

        /// <summary>
        /// Shows a message in the identification label styled by type: errors in bold red, messages
        /// in bold goldenrod, anything else in the regular font and the system text colour.
        /// </summary>
        private void DispLogIdent(string msg, LogMsgType eMsgType)
        {
            Font logIdentFont;
            Color logIdentColor;

            switch (eMsgType)
            {
                case LogMsgType.Error:
                    // A new Font is built on each call from the label's current font, changing
                    // only its style.
                    logIdentFont = new Font(lblLogIdentification.Font, FontStyle.Bold);
                    logIdentColor = Color.Red;
                    break;

                case LogMsgType.Message:
                    logIdentFont = new Font(lblLogIdentification.Font, FontStyle.Bold);
                    logIdentColor = Color.Goldenrod;
                    break;

                default:
                    logIdentFont = new Font(lblLogIdentification.Font, FontStyle.Regular);
                    logIdentColor = SystemColors.WindowText;
                    break;
            }

            lblLogIdentification.Font = logIdentFont;
            lblLogIdentification.ForeColor = logIdentColor;
            lblLogIdentification.Text = msg;
            // The title and the message are shown together. DispLogIdentHide hides them both
            // again.
            lblLogIdentificationTitle.Visible = true;
            lblLogIdentification.Visible = true;
        }

        /// <summary>
        /// Called by OpenPanel and after a successful identification, so an old message does not
        /// stay on screen.
        /// </summary>
        private void DispLogIdentHide()
        {
            lblLogIdentificationTitle.Visible = false;
            lblLogIdentification.Visible = false;
        }

        /// <summary>
        /// Parses the dropped file and copies it into the library folder under the same name only
        /// when parsing returned a file. Returns null otherwise.
        /// </summary>
        private LocoFile ImportLocoFile(string strLocoFilePath)
        {
            RegEditDccCenter regEdit = new RegEditDccCenter();

            string strLocoFileFolderPath = null;
            // The folder path is read twice from the registry: once for the parser and once to
            // build the destination path.
            IDALLocoFile DAL = new DALJmriLocoFile(regEdit.GetKeyValue<string>(RegKey.LocoFileFolderPath));

            regEdit.GetKeyValue(RegKey.LocoFileFolderPath, ref strLocoFileFolderPath);

            // Parsing uses the dropped file where it is. The copy below happens only once parsing
            // has returned a file.
            LocoFile locoFile = DAL.LoadLocoFile(strLocoFilePath);

            // Check if load succeeded, if it's the case, set current file as loaded file.
            if (locoFile != null)
            {
                // Save loaded file in working directory.
                string strLocoFileDestPath = strLocoFileFolderPath + @"\" + Path.GetFileName(strLocoFilePath);
                // Without an overwrite flag, this throws when the destination already exists.
                File.Copy(strLocoFilePath, strLocoFileDestPath);
            }

            return locoFile;
        }

        /// <summary>
        /// Sets the list view mode and changes the toggle button and the preview area to match.
        /// </summary>
        private void SetDccFileListViewMode(LocoFileListView.DccFileView newViewMode)
        {
            // The view is changed first, so the rest of the method only updates the controls
            // around it.
            locoFileListView.View = newViewMode;

            bool bDetailedMode;

            if (newViewMode == LocoFileListView.DccFileView.Details)
            {
                btnDccFileListViewView.Image = Resources.imgDccFileListViewDetails16;
                _toolTip.SetToolTip(btnDccFileListViewView, Resources.toolTipDccFileExplorerViewDetails);
                // bDetailedMode ends up false in Details mode and true in LargeIcon mode. Large
                // icons therefore show the picture preview, and details show the name and decoder
                // fields.
                bDetailedMode = false;
            }
            else
            {
                btnDccFileListViewView.Image = Resources.imgDccFileListViewLargeIcon16;
                _toolTip.SetToolTip(btnDccFileListViewView, Resources.toolTipDccFileExplorerViewLargeIcon);
                bDetailedMode = true;
            }

            lblPreviewDccFileTitle.Visible = bDetailedMode;
            // picBxPreview sits over the same area as the file name and decoder fields, so exactly
            // one of the two groups is visible in each mode.
            picBxPreview.Visible = bDetailedMode;

            lblPreviewDccFileName.Visible = !bDetailedMode;
            txtBxPreviewDccFileName.Visible = !bDetailedMode;
            lblPreviewDecoderName.Visible = !bDetailedMode;
            txtBxPreviewDecoderName.Visible = !bDetailedMode;

            // Hides any tooltip still showing on the toggle button, because its text has just been
            // replaced.
            _toolTip.Hide(btnDccFileListViewView); // For hiding the tool tip for the active buton.
        }

        /// <summary>
        /// Selects every row whose address equals iLocID and loads the file only when exactly one
        /// row matches.
        /// </summary>
        private void SelectAndLoadDccFileMatchingAddress(int iLocID)
        {
            // -1 stands for no address and leaves the current selection unchanged.
            if (-1 == iLocID)
                return;

            // Clear current selection.
            foreach (ListViewItem listViewItem in locoFileListView.Items)
            {
                // Clearing first leaves only the matches selected, whatever the user had chosen
                // before.
                listViewItem.Selected = false;
            }

            // Find first matching DCC file and select it.
            int iFirstMatchingIndex = -1;
            // Only the rows now in the view are scanned, so an active search filter can hide
            // matching files. For example, with address 3 on rows 2 and 5, both are selected, row
            // 2 is scrolled into view, and the count of two below means nothing is loaded.
            for (int iIndex = 0; iIndex < locoFileListView.Items.Count; iIndex++)
            {
                if (iLocID == locoFileListView.GetLocAddressAtIndex(iIndex))
                {
                    // Every row with the address is selected, and the list scrolls to the first of
                    // them.
                    locoFileListView.Items[iIndex].Selected = true;
                    if (iFirstMatchingIndex == -1)
                    {
                        iFirstMatchingIndex = iIndex;
                    }
                }
            }

            if (iFirstMatchingIndex != -1)
            {
                locoFileListView.EnsureVisible(iFirstMatchingIndex);
            }

            // Get selected dccfiles. If only one, load it. If multiple display a message.
            List<LocoFile> listSelectedDccFiles = locoFileListView.GetSelectedLocoFiles();

            // No match shows the address in the message. A single match is loaded at once. Several
            // matches stay selected so the user can choose one.
            if (listSelectedDccFiles.Count == 0)
            {
                DispLogIdent(string.Format(Resources.dlgDccFileExplorerNoLocoFileFound, iLocID), LogMsgType.Message);
                return;
            }
            else if (listSelectedDccFiles.Count == 1)
            {
                // If only one occurence of the address, straightaway load the file.
                SetCurrentDecoderTypeAndLocoFileInMainForm(listSelectedDccFiles[0]);
                this.ActiveControl = locoFileListView;
                DispLogIdentHide();
            }
            else
            {
                this.ActiveControl = locoFileListView;
                DispLogIdentHide();
            }
        }

        /// <summary>
        /// Puts the given file and its decoder into the main form. A null file clears both, as the
        /// delete handler uses it.
        /// </summary>
        private void SetCurrentDecoderTypeAndLocoFileInMainForm(LocoFile locoFile)
        {
            if (locoFile == null)
            {
                _uiMainForm.SetCurrentDecoderType(null, true);
            }
            else
            {
                JmriDccDecoder decoderFound;
                // With no manufacturer in the file, the decoder is looked up by family name alone
                // and the first family match is used.
                if (string.IsNullOrEmpty(locoFile.DccDecoderManufacturer))
                {
                    // Find returns the first decoder the predicate accepts, or null when none
                    // does, which leads to the warning below.
                    decoderFound = _uiMainForm.DccDecodersList.Find(JmriDccDecoder.ByFamily(locoFile.DccDecoderFamilyName));
                }
                else
                {
                    // With a manufacturer present, both manufacturer and family must match.
                    decoderFound = _uiMainForm.DccDecodersList.Find(JmriDccDecoder.ByManufacturerAndFamily(locoFile.DccDecoderManufacturer, locoFile.DccDecoderFamilyName));
                }

                if (decoderFound == null)
                {
                    // The warning is modeless, and CurrentLocoFile is still set below even though
                    // no decoder type was found.
                    new DialogBox(Resources.errDccFileExplorerDecoderListTitle, Resources.errDccFileExplorerDecoderNotFoundTxt, DialogBoxButtons.OK, DialogBoxIcon.Warning).Show();
                }
                else
                {
                    // The decoder is set before CurrentLocoFile, which is assigned after this
                    // branch.
                    _uiMainForm.SetCurrentDecoderType(decoderFound, true);
                }
            }

            // Set on every path, including null, which clears the current file.
            _uiMainForm.CurrentLocoFile = locoFile;
        }

        #endregion Private methods

        #region Private members

        /// <summary>
        /// Set by OpenPanel and MainForm_DccDecoderLoadingDone. The load paths read it to stay idle
        /// until decoders exist.
        /// </summary>
        private Boolean _bDccDecodersLoadingDone;
        /// <summary>
        /// Created once in the constructor and refilled by OpenPanel. btnErrorReport_Click shows
        /// it.
        /// </summary>
        private FormErrReport _errLoadingForm;
        /// <summary>
        /// Master list of every file loaded from the library folder. The list view can hold a
        /// filtered subset, so search, reset, delete and import must keep this list in step with
        /// the folder.
        /// </summary>
        private List<LocoFile> _listLoadedDccFiles;
        /// <summary>
        /// Shared by the search button and the view toggle button. SetDccFileListViewMode changes
        /// the toggle's text.
        /// </summary>
        private ToolTip _toolTip;
        /// <summary>
        /// Given to the constructor. It provides the decoder list, the current file and navigation
        /// to other panels.
        /// </summary>
        private IMainForm _uiMainForm;

        #endregion Private members
        
        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ElviMex.MyControls.ButtonCylinder btnDccFileListViewView;
        private ElviMex.MyControls.ButtonCylinder btnDeleteDccFile;
        private ElviMex.MyControls.ButtonCylinder btnErrorReport;
        private ElviMex.MyControls.ButtonCylinder btnLoadDccFile;
        private ElviMex.MyControls.ButtonCylinder btnSearch;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblPreviewDccFileName;
        private System.Windows.Forms.Label lblPreviewDccFileTitle;
        private System.Windows.Forms.Label lblPreviewDecoderName;
        /// <summary>
        /// Set up by the designer with AllowDrop, which lets DropLocoFile reach the import handler,
        /// and with ascending sorting.
        /// </summary>
        private LibDccUI.LocoFileListView locoFileListView;
        /// <summary>
        /// Its ErrorBackgroundColor is also used to grey the text search box while an address is
        /// typed.
        /// </summary>
        private ElviMex.MyControls.NumericTextBox numBxSearchID;
        /// <summary>
        /// Placed over the same area as the file name and decoder fields, which is why
        /// SetDccFileListViewMode shows only one of the two groups.
        /// </summary>
        private LibDccUI.PictureBoxLocoFile picBxPreview;
        private System.Windows.Forms.TextBox txtBxPreviewAuthor;
        private System.Windows.Forms.TextBox txtBxPreviewComment;
        private System.Windows.Forms.TextBox txtBxPreviewCreationDate;
        private System.Windows.Forms.TextBox txtBxPreviewDccFileName;
        private System.Windows.Forms.TextBox txtBxPreviewDecoderName;
        private System.Windows.Forms.TextBox txtBxSearch;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtBxPreviewLocomotiveTime;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanBottomButtons;
        private ElviMex.MyControls.ButtonCylinder btnExportDccList;
        private ElviMex.MyControls.ButtonCylinder btnDccFileIdentification;
        private System.Windows.Forms.Label lblLogIdentificationTitle;
        private System.Windows.Forms.Label lblLogIdentification;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtBxPreviewSpeedMax;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class then disposes the child controls and the control's handle.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DccCenter.PanelLocoFileExplorer));
			this.lblPreviewDccFileTitle = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtBxPreviewAuthor = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtBxPreviewComment = new System.Windows.Forms.TextBox();
			this.txtBxSearch = new System.Windows.Forms.TextBox();
			this.btnSearch = new ElviMex.MyControls.ButtonCylinder();
			this.btnDeleteDccFile = new ElviMex.MyControls.ButtonCylinder();
			this.btnLoadDccFile = new ElviMex.MyControls.ButtonCylinder();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.numBxSearchID = new ElviMex.MyControls.NumericTextBox();
			this.btnDccFileListViewView = new ElviMex.MyControls.ButtonCylinder();
			this.lblPreviewDecoderName = new System.Windows.Forms.Label();
			this.txtBxPreviewDecoderName = new System.Windows.Forms.TextBox();
			this.txtBxPreviewDccFileName = new System.Windows.Forms.TextBox();
			this.lblPreviewDccFileName = new System.Windows.Forms.Label();
			this.txtBxPreviewCreationDate = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnErrorReport = new ElviMex.MyControls.ButtonCylinder();
			this.label6 = new System.Windows.Forms.Label();
			this.txtBxPreviewLocomotiveTime = new System.Windows.Forms.TextBox();
			this.flowLayoutPanBottomButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.btnDccFileIdentification = new ElviMex.MyControls.ButtonCylinder();
			this.btnExportDccList = new ElviMex.MyControls.ButtonCylinder();
			this.lblLogIdentificationTitle = new System.Windows.Forms.Label();
			this.lblLogIdentification = new System.Windows.Forms.Label();
			this.picBxPreview = new LibDccUI.PictureBoxLocoFile();
			this.locoFileListView = new LibDccUI.LocoFileListView();
			this.label7 = new System.Windows.Forms.Label();
			this.txtBxPreviewSpeedMax = new System.Windows.Forms.TextBox();
			this.flowLayoutPanBottomButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBxPreview)).BeginInit();
			this.SuspendLayout();
			// 
			// lblPreviewDccFileTitle
			// 
			this.lblPreviewDccFileTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblPreviewDccFileTitle.AutoSize = true;
			this.lblPreviewDccFileTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblPreviewDccFileTitle.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.lblPreviewDccFileTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblPreviewDccFileTitle.Location = new System.Drawing.Point(579, 70);
			this.lblPreviewDccFileTitle.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.lblPreviewDccFileTitle.Name = "lblPreviewDccFileTitle";
			this.lblPreviewDccFileTitle.Size = new System.Drawing.Size(134, 14);
			this.lblPreviewDccFileTitle.TabIndex = 34;
			this.lblPreviewDccFileTitle.Text = "Aperçu de la fiche :";
			this.lblPreviewDccFileTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.label2.Location = new System.Drawing.Point(579, 230);
			this.label2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(60, 14);
			this.label2.TabIndex = 35;
			this.label2.Text = "Auteur :";
			// 
			// txtBxPreviewAuthor
			// 
			this.txtBxPreviewAuthor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtBxPreviewAuthor.BackColor = System.Drawing.Color.White;
			this.txtBxPreviewAuthor.Font = new System.Drawing.Font("Verdana", 9F);
			this.txtBxPreviewAuthor.Location = new System.Drawing.Point(580, 248);
			this.txtBxPreviewAuthor.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.txtBxPreviewAuthor.Name = "txtBxPreviewAuthor";
			this.txtBxPreviewAuthor.ReadOnly = true;
			this.txtBxPreviewAuthor.Size = new System.Drawing.Size(171, 22);
			this.txtBxPreviewAuthor.TabIndex = 9;
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.label3.Location = new System.Drawing.Point(579, 331);
			this.label3.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(104, 14);
			this.label3.TabIndex = 37;
			this.label3.Text = "Commentaire :";
			// 
			// txtBxPreviewComment
			// 
			this.txtBxPreviewComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtBxPreviewComment.BackColor = System.Drawing.Color.White;
			this.txtBxPreviewComment.Font = new System.Drawing.Font("Verdana", 9F);
			this.txtBxPreviewComment.Location = new System.Drawing.Point(580, 349);
			this.txtBxPreviewComment.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.txtBxPreviewComment.Multiline = true;
			this.txtBxPreviewComment.Name = "txtBxPreviewComment";
			this.txtBxPreviewComment.ReadOnly = true;
			this.txtBxPreviewComment.Size = new System.Drawing.Size(171, 71);
			this.txtBxPreviewComment.TabIndex = 11;
			// 
			// txtBxSearch
			// 
			this.txtBxSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtBxSearch.Font = new System.Drawing.Font("Verdana", 9F);
			this.txtBxSearch.Location = new System.Drawing.Point(110, 8);
			this.txtBxSearch.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.txtBxSearch.Name = "txtBxSearch";
			this.txtBxSearch.Size = new System.Drawing.Size(460, 22);
			this.txtBxSearch.TabIndex = 1;
			this.txtBxSearch.TextChanged += new System.EventHandler(this.txtBxSearch_TextChanged);
			this.txtBxSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBxSearch_KeyDown);
			// 
			// btnSearch
			// 
			this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSearch.BackColor = System.Drawing.Color.White;
			this.btnSearch.ColorDown = System.Drawing.Color.Black;
			this.btnSearch.ColorMiddle = System.Drawing.Color.White;
			this.btnSearch.ColorUp = System.Drawing.Color.Gray;
			this.btnSearch.DisableOnPushed = true;
			this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSearch.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.btnSearch.ForeColor = System.Drawing.Color.Black;
			this.btnSearch.HeightRatio = 25;
			this.btnSearch.Image = global::DccCenter.Properties.Resources.imgSearch16;
			this.btnSearch.Location = new System.Drawing.Point(577, 37);
			this.btnSearch.MouseDownColorDown = System.Drawing.Color.Gray;
			this.btnSearch.MouseDownColorMiddle = System.Drawing.Color.White;
			this.btnSearch.MouseDownColorUp = System.Drawing.Color.DarkGray;
			this.btnSearch.MouseDownForeColor = System.Drawing.Color.Black;
			this.btnSearch.MouseDownHeightRatio = 50;
			this.btnSearch.MouseDownTransparentLvlDown = 75;
			this.btnSearch.MouseDownTransparentLvlMiddle = 75;
			this.btnSearch.MouseDownTransparentLvlUp = 75;
			this.btnSearch.MouseOverColorDown = System.Drawing.Color.Gray;
			this.btnSearch.MouseOverColorMiddle = System.Drawing.Color.White;
			this.btnSearch.MouseOverColorUp = System.Drawing.Color.Gainsboro;
			this.btnSearch.MouseOverForeColor = System.Drawing.Color.DarkGray;
			this.btnSearch.MouseOverHeightRatio = 25;
			this.btnSearch.MouseOverTransparentLvlDown = 75;
			this.btnSearch.MouseOverTransparentLvlMiddle = 75;
			this.btnSearch.MouseOverTransparentLvlUp = 75;
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Pushed = false;
			this.btnSearch.PushedColorDown = System.Drawing.Color.Gray;
			this.btnSearch.PushedColorMiddle = System.Drawing.Color.White;
			this.btnSearch.PushedColorUp = System.Drawing.Color.DarkGray;
			this.btnSearch.PushedForeColor = System.Drawing.Color.Black;
			this.btnSearch.PushedHeightRatio = 50;
			this.btnSearch.PushedTransparentLvlDown = 75;
			this.btnSearch.PushedTransparentLvlMiddle = 75;
			this.btnSearch.PushedTransparentLvlUp = 75;
			this.btnSearch.Size = new System.Drawing.Size(82, 26);
			this.btnSearch.TabIndex = 3;
			this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSearch.TransparentLvlDown = 75;
			this.btnSearch.TransparentLvlMiddle = 75;
			this.btnSearch.TransparentLvlUp = 75;
			this.btnSearch.UseVisualStyleBackColor = false;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// btnDeleteDccFile
			// 
			this.btnDeleteDccFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDeleteDccFile.BackColor = System.Drawing.Color.White;
			this.btnDeleteDccFile.ColorDown = System.Drawing.Color.Black;
			this.btnDeleteDccFile.ColorMiddle = System.Drawing.Color.White;
			this.btnDeleteDccFile.ColorUp = System.Drawing.Color.Gray;
			this.btnDeleteDccFile.DisableOnPushed = true;
			this.btnDeleteDccFile.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDeleteDccFile.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.btnDeleteDccFile.ForeColor = System.Drawing.Color.Black;
			this.btnDeleteDccFile.HeightRatio = 25;
			this.btnDeleteDccFile.Image = global::DccCenter.Properties.Resources.imgCvRemove;
			this.btnDeleteDccFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDeleteDccFile.Location = new System.Drawing.Point(0, 0);
			this.btnDeleteDccFile.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			this.btnDeleteDccFile.MouseDownColorDown = System.Drawing.Color.Gray;
			this.btnDeleteDccFile.MouseDownColorMiddle = System.Drawing.Color.White;
			this.btnDeleteDccFile.MouseDownColorUp = System.Drawing.Color.DarkGray;
			this.btnDeleteDccFile.MouseDownForeColor = System.Drawing.Color.Black;
			this.btnDeleteDccFile.MouseDownHeightRatio = 50;
			this.btnDeleteDccFile.MouseDownTransparentLvlDown = 75;
			this.btnDeleteDccFile.MouseDownTransparentLvlMiddle = 75;
			this.btnDeleteDccFile.MouseDownTransparentLvlUp = 75;
			this.btnDeleteDccFile.MouseOverColorDown = System.Drawing.Color.Gray;
			this.btnDeleteDccFile.MouseOverColorMiddle = System.Drawing.Color.White;
			this.btnDeleteDccFile.MouseOverColorUp = System.Drawing.Color.Gainsboro;
			this.btnDeleteDccFile.MouseOverForeColor = System.Drawing.Color.DarkGray;
			this.btnDeleteDccFile.MouseOverHeightRatio = 25;
			this.btnDeleteDccFile.MouseOverTransparentLvlDown = 75;
			this.btnDeleteDccFile.MouseOverTransparentLvlMiddle = 75;
			this.btnDeleteDccFile.MouseOverTransparentLvlUp = 75;
			this.btnDeleteDccFile.Name = "btnDeleteDccFile";
			this.btnDeleteDccFile.Pushed = false;
			this.btnDeleteDccFile.PushedColorDown = System.Drawing.Color.Gray;
			this.btnDeleteDccFile.PushedColorMiddle = System.Drawing.Color.White;
			this.btnDeleteDccFile.PushedColorUp = System.Drawing.Color.DarkGray;
			this.btnDeleteDccFile.PushedForeColor = System.Drawing.Color.Black;
			this.btnDeleteDccFile.PushedHeightRatio = 50;
			this.btnDeleteDccFile.PushedTransparentLvlDown = 75;
			this.btnDeleteDccFile.PushedTransparentLvlMiddle = 75;
			this.btnDeleteDccFile.PushedTransparentLvlUp = 75;
			this.btnDeleteDccFile.Size = new System.Drawing.Size(123, 26);
			this.btnDeleteDccFile.TabIndex = 12;
			this.btnDeleteDccFile.Text = "Supprimer";
			this.btnDeleteDccFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnDeleteDccFile.TransparentLvlDown = 75;
			this.btnDeleteDccFile.TransparentLvlMiddle = 75;
			this.btnDeleteDccFile.TransparentLvlUp = 75;
			this.btnDeleteDccFile.UseVisualStyleBackColor = false;
			this.btnDeleteDccFile.Click += new System.EventHandler(this.btnDeleteLocoFile_Click);
			// 
			// btnLoadDccFile
			// 
			this.btnLoadDccFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnLoadDccFile.BackColor = System.Drawing.Color.White;
			this.btnLoadDccFile.ColorDown = System.Drawing.Color.Black;
			this.btnLoadDccFile.ColorMiddle = System.Drawing.Color.White;
			this.btnLoadDccFile.ColorUp = System.Drawing.Color.Gray;
			this.btnLoadDccFile.DisableOnPushed = true;
			this.btnLoadDccFile.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnLoadDccFile.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.btnLoadDccFile.ForeColor = System.Drawing.Color.Black;
			this.btnLoadDccFile.HeightRatio = 25;
			this.btnLoadDccFile.Image = global::DccCenter.Properties.Resources.imgOK16;
			this.btnLoadDccFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnLoadDccFile.Location = new System.Drawing.Point(129, 0);
			this.btnLoadDccFile.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.btnLoadDccFile.MouseDownColorDown = System.Drawing.Color.Gray;
			this.btnLoadDccFile.MouseDownColorMiddle = System.Drawing.Color.White;
			this.btnLoadDccFile.MouseDownColorUp = System.Drawing.Color.DarkGray;
			this.btnLoadDccFile.MouseDownForeColor = System.Drawing.Color.Black;
			this.btnLoadDccFile.MouseDownHeightRatio = 50;
			this.btnLoadDccFile.MouseDownTransparentLvlDown = 75;
			this.btnLoadDccFile.MouseDownTransparentLvlMiddle = 75;
			this.btnLoadDccFile.MouseDownTransparentLvlUp = 75;
			this.btnLoadDccFile.MouseOverColorDown = System.Drawing.Color.Gray;
			this.btnLoadDccFile.MouseOverColorMiddle = System.Drawing.Color.White;
			this.btnLoadDccFile.MouseOverColorUp = System.Drawing.Color.Gainsboro;
			this.btnLoadDccFile.MouseOverForeColor = System.Drawing.Color.DarkGray;
			this.btnLoadDccFile.MouseOverHeightRatio = 25;
			this.btnLoadDccFile.MouseOverTransparentLvlDown = 75;
			this.btnLoadDccFile.MouseOverTransparentLvlMiddle = 75;
			this.btnLoadDccFile.MouseOverTransparentLvlUp = 75;
			this.btnLoadDccFile.Name = "btnLoadDccFile";
			this.btnLoadDccFile.Pushed = false;
			this.btnLoadDccFile.PushedColorDown = System.Drawing.Color.Gray;
			this.btnLoadDccFile.PushedColorMiddle = System.Drawing.Color.White;
			this.btnLoadDccFile.PushedColorUp = System.Drawing.Color.DarkGray;
			this.btnLoadDccFile.PushedForeColor = System.Drawing.Color.Black;
			this.btnLoadDccFile.PushedHeightRatio = 50;
			this.btnLoadDccFile.PushedTransparentLvlDown = 75;
			this.btnLoadDccFile.PushedTransparentLvlMiddle = 75;
			this.btnLoadDccFile.PushedTransparentLvlUp = 75;
			this.btnLoadDccFile.Size = new System.Drawing.Size(102, 26);
			this.btnLoadDccFile.TabIndex = 13;
			this.btnLoadDccFile.Text = "Charger";
			this.btnLoadDccFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnLoadDccFile.TransparentLvlDown = 75;
			this.btnLoadDccFile.TransparentLvlMiddle = 75;
			this.btnLoadDccFile.TransparentLvlUp = 75;
			this.btnLoadDccFile.UseVisualStyleBackColor = false;
			this.btnLoadDccFile.Click += new System.EventHandler(this.btnLoadLocoFile_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label4.Location = new System.Drawing.Point(2, 11);
			this.label4.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(85, 14);
			this.label4.TabIndex = 45;
			this.label4.Text = "Recherche :";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label5.Location = new System.Drawing.Point(574, 11);
			this.label5.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(95, 14);
			this.label5.TabIndex = 46;
			this.label5.Text = "Par adresse :";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// numBxSearchID
			// 
			this.numBxSearchID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numBxSearchID.BackColor = System.Drawing.SystemColors.Window;
			this.numBxSearchID.ErrorBackgroundColor = System.Drawing.Color.DarkGray;
			this.numBxSearchID.Font = new System.Drawing.Font("Verdana", 9F);
			this.numBxSearchID.Location = new System.Drawing.Point(696, 8);
			this.numBxSearchID.MaximumValue = 100;
			this.numBxSearchID.MinimumValue = 0;
			this.numBxSearchID.Name = "numBxSearchID";
			this.numBxSearchID.Size = new System.Drawing.Size(55, 22);
			this.numBxSearchID.TabIndex = 2;
			this.numBxSearchID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numBxSearchID.UseMinMaxChecking = false;
			this.numBxSearchID.TextChanged += new System.EventHandler(this.numBxSearchID_TextChanged);
			this.numBxSearchID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numBxSearchID_KeyDown);
			// 
			// btnDccFileListViewView
			// 
			this.btnDccFileListViewView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDccFileListViewView.BackColor = System.Drawing.Color.White;
			this.btnDccFileListViewView.ColorDown = System.Drawing.Color.Black;
			this.btnDccFileListViewView.ColorMiddle = System.Drawing.Color.White;
			this.btnDccFileListViewView.ColorUp = System.Drawing.Color.Gray;
			this.btnDccFileListViewView.DisableOnPushed = true;
			this.btnDccFileListViewView.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDccFileListViewView.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.btnDccFileListViewView.ForeColor = System.Drawing.Color.Black;
			this.btnDccFileListViewView.HeightRatio = 25;
			this.btnDccFileListViewView.Location = new System.Drawing.Point(669, 37);
			this.btnDccFileListViewView.MouseDownColorDown = System.Drawing.Color.Gray;
			this.btnDccFileListViewView.MouseDownColorMiddle = System.Drawing.Color.White;
			this.btnDccFileListViewView.MouseDownColorUp = System.Drawing.Color.DarkGray;
			this.btnDccFileListViewView.MouseDownForeColor = System.Drawing.Color.Black;
			this.btnDccFileListViewView.MouseDownHeightRatio = 50;
			this.btnDccFileListViewView.MouseDownTransparentLvlDown = 75;
			this.btnDccFileListViewView.MouseDownTransparentLvlMiddle = 75;
			this.btnDccFileListViewView.MouseDownTransparentLvlUp = 75;
			this.btnDccFileListViewView.MouseOverColorDown = System.Drawing.Color.Gray;
			this.btnDccFileListViewView.MouseOverColorMiddle = System.Drawing.Color.White;
			this.btnDccFileListViewView.MouseOverColorUp = System.Drawing.Color.Gainsboro;
			this.btnDccFileListViewView.MouseOverForeColor = System.Drawing.Color.DarkGray;
			this.btnDccFileListViewView.MouseOverHeightRatio = 25;
			this.btnDccFileListViewView.MouseOverTransparentLvlDown = 75;
			this.btnDccFileListViewView.MouseOverTransparentLvlMiddle = 75;
			this.btnDccFileListViewView.MouseOverTransparentLvlUp = 75;
			this.btnDccFileListViewView.Name = "btnDccFileListViewView";
			this.btnDccFileListViewView.Pushed = false;
			this.btnDccFileListViewView.PushedColorDown = System.Drawing.Color.Gray;
			this.btnDccFileListViewView.PushedColorMiddle = System.Drawing.Color.White;
			this.btnDccFileListViewView.PushedColorUp = System.Drawing.Color.DarkGray;
			this.btnDccFileListViewView.PushedForeColor = System.Drawing.Color.Black;
			this.btnDccFileListViewView.PushedHeightRatio = 50;
			this.btnDccFileListViewView.PushedTransparentLvlDown = 75;
			this.btnDccFileListViewView.PushedTransparentLvlMiddle = 75;
			this.btnDccFileListViewView.PushedTransparentLvlUp = 75;
			this.btnDccFileListViewView.Size = new System.Drawing.Size(82, 26);
			this.btnDccFileListViewView.TabIndex = 4;
			this.btnDccFileListViewView.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnDccFileListViewView.TransparentLvlDown = 75;
			this.btnDccFileListViewView.TransparentLvlMiddle = 75;
			this.btnDccFileListViewView.TransparentLvlUp = 75;
			this.btnDccFileListViewView.UseVisualStyleBackColor = false;
			this.btnDccFileListViewView.Click += new System.EventHandler(this.btnLocoFileListViewView_Click);
			// 
			// lblPreviewDecoderName
			// 
			this.lblPreviewDecoderName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblPreviewDecoderName.AutoSize = true;
			this.lblPreviewDecoderName.BackColor = System.Drawing.Color.Transparent;
			this.lblPreviewDecoderName.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.lblPreviewDecoderName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblPreviewDecoderName.Location = new System.Drawing.Point(579, 136);
			this.lblPreviewDecoderName.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.lblPreviewDecoderName.Name = "lblPreviewDecoderName";
			this.lblPreviewDecoderName.Size = new System.Drawing.Size(79, 14);
			this.lblPreviewDecoderName.TabIndex = 50;
			this.lblPreviewDecoderName.Text = "Décodeur :";
			this.lblPreviewDecoderName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtBxPreviewDecoderName
			// 
			this.txtBxPreviewDecoderName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtBxPreviewDecoderName.BackColor = System.Drawing.Color.White;
			this.txtBxPreviewDecoderName.Font = new System.Drawing.Font("Verdana", 9F);
			this.txtBxPreviewDecoderName.Location = new System.Drawing.Point(580, 154);
			this.txtBxPreviewDecoderName.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.txtBxPreviewDecoderName.Name = "txtBxPreviewDecoderName";
			this.txtBxPreviewDecoderName.ReadOnly = true;
			this.txtBxPreviewDecoderName.Size = new System.Drawing.Size(171, 22);
			this.txtBxPreviewDecoderName.TabIndex = 7;
			// 
			// txtBxPreviewDccFileName
			// 
			this.txtBxPreviewDccFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtBxPreviewDccFileName.BackColor = System.Drawing.Color.White;
			this.txtBxPreviewDccFileName.Font = new System.Drawing.Font("Verdana", 9F);
			this.txtBxPreviewDccFileName.Location = new System.Drawing.Point(580, 108);
			this.txtBxPreviewDccFileName.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.txtBxPreviewDccFileName.Name = "txtBxPreviewDccFileName";
			this.txtBxPreviewDccFileName.ReadOnly = true;
			this.txtBxPreviewDccFileName.Size = new System.Drawing.Size(171, 22);
			this.txtBxPreviewDccFileName.TabIndex = 6;
			// 
			// lblPreviewDccFileName
			// 
			this.lblPreviewDccFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblPreviewDccFileName.AutoSize = true;
			this.lblPreviewDccFileName.BackColor = System.Drawing.Color.Transparent;
			this.lblPreviewDccFileName.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.lblPreviewDccFileName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblPreviewDccFileName.Location = new System.Drawing.Point(579, 90);
			this.lblPreviewDccFileName.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.lblPreviewDccFileName.Name = "lblPreviewDccFileName";
			this.lblPreviewDccFileName.Size = new System.Drawing.Size(118, 14);
			this.lblPreviewDccFileName.TabIndex = 53;
			this.lblPreviewDccFileName.Text = "Nom de la fiche :";
			this.lblPreviewDccFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtBxPreviewCreationDate
			// 
			this.txtBxPreviewCreationDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtBxPreviewCreationDate.BackColor = System.Drawing.Color.White;
			this.txtBxPreviewCreationDate.Font = new System.Drawing.Font("Verdana", 9F);
			this.txtBxPreviewCreationDate.Location = new System.Drawing.Point(580, 201);
			this.txtBxPreviewCreationDate.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.txtBxPreviewCreationDate.Name = "txtBxPreviewCreationDate";
			this.txtBxPreviewCreationDate.ReadOnly = true;
			this.txtBxPreviewCreationDate.Size = new System.Drawing.Size(171, 22);
			this.txtBxPreviewCreationDate.TabIndex = 8;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(579, 183);
			this.label1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(125, 14);
			this.label1.TabIndex = 54;
			this.label1.Text = "Date de création :";
			// 
			// btnErrorReport
			// 
			this.btnErrorReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnErrorReport.BackColor = System.Drawing.Color.White;
			this.btnErrorReport.ColorDown = System.Drawing.Color.Black;
			this.btnErrorReport.ColorMiddle = System.Drawing.Color.White;
			this.btnErrorReport.ColorUp = System.Drawing.Color.Gray;
			this.btnErrorReport.DisableOnPushed = true;
			this.btnErrorReport.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnErrorReport.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.btnErrorReport.ForeColor = System.Drawing.Color.Black;
			this.btnErrorReport.HeightRatio = 25;
			this.btnErrorReport.Image = global::DccCenter.Properties.Resources.imgErrors16;
			this.btnErrorReport.Location = new System.Drawing.Point(472, 0);
			this.btnErrorReport.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.btnErrorReport.MouseDownColorDown = System.Drawing.Color.Gray;
			this.btnErrorReport.MouseDownColorMiddle = System.Drawing.Color.White;
			this.btnErrorReport.MouseDownColorUp = System.Drawing.Color.DarkGray;
			this.btnErrorReport.MouseDownForeColor = System.Drawing.Color.Black;
			this.btnErrorReport.MouseDownHeightRatio = 50;
			this.btnErrorReport.MouseDownTransparentLvlDown = 75;
			this.btnErrorReport.MouseDownTransparentLvlMiddle = 75;
			this.btnErrorReport.MouseDownTransparentLvlUp = 75;
			this.btnErrorReport.MouseOverColorDown = System.Drawing.Color.Gray;
			this.btnErrorReport.MouseOverColorMiddle = System.Drawing.Color.White;
			this.btnErrorReport.MouseOverColorUp = System.Drawing.Color.Gainsboro;
			this.btnErrorReport.MouseOverForeColor = System.Drawing.Color.DarkGray;
			this.btnErrorReport.MouseOverHeightRatio = 25;
			this.btnErrorReport.MouseOverTransparentLvlDown = 75;
			this.btnErrorReport.MouseOverTransparentLvlMiddle = 75;
			this.btnErrorReport.MouseOverTransparentLvlUp = 75;
			this.btnErrorReport.Name = "btnErrorReport";
			this.btnErrorReport.Pushed = false;
			this.btnErrorReport.PushedColorDown = System.Drawing.Color.Gray;
			this.btnErrorReport.PushedColorMiddle = System.Drawing.Color.White;
			this.btnErrorReport.PushedColorUp = System.Drawing.Color.DarkGray;
			this.btnErrorReport.PushedForeColor = System.Drawing.Color.Black;
			this.btnErrorReport.PushedHeightRatio = 50;
			this.btnErrorReport.PushedTransparentLvlDown = 75;
			this.btnErrorReport.PushedTransparentLvlMiddle = 75;
			this.btnErrorReport.PushedTransparentLvlUp = 75;
			this.btnErrorReport.Size = new System.Drawing.Size(35, 26);
			this.btnErrorReport.TabIndex = 15;
			this.btnErrorReport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnErrorReport.TransparentLvlDown = 75;
			this.btnErrorReport.TransparentLvlMiddle = 75;
			this.btnErrorReport.TransparentLvlUp = 75;
			this.btnErrorReport.UseVisualStyleBackColor = false;
			this.btnErrorReport.Click += new System.EventHandler(this.btnErrorReport_Click);
			// 
			// label6
			// 
			this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.label6.Location = new System.Drawing.Point(693, 280);
			this.label6.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(36, 14);
			this.label6.TabIndex = 56;
			this.label6.Text = "Ep. :";
			// 
			// txtBxPreviewLocomotiveTime
			// 
			this.txtBxPreviewLocomotiveTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtBxPreviewLocomotiveTime.BackColor = System.Drawing.Color.White;
			this.txtBxPreviewLocomotiveTime.Font = new System.Drawing.Font("Verdana", 9F);
			this.txtBxPreviewLocomotiveTime.Location = new System.Drawing.Point(696, 298);
			this.txtBxPreviewLocomotiveTime.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.txtBxPreviewLocomotiveTime.Name = "txtBxPreviewLocomotiveTime";
			this.txtBxPreviewLocomotiveTime.ReadOnly = true;
			this.txtBxPreviewLocomotiveTime.Size = new System.Drawing.Size(55, 22);
			this.txtBxPreviewLocomotiveTime.TabIndex = 10;
			this.txtBxPreviewLocomotiveTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// flowLayoutPanBottomButtons
			// 
			this.flowLayoutPanBottomButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.flowLayoutPanBottomButtons.Controls.Add(this.btnDeleteDccFile);
			this.flowLayoutPanBottomButtons.Controls.Add(this.btnLoadDccFile);
			this.flowLayoutPanBottomButtons.Controls.Add(this.btnDccFileIdentification);
			this.flowLayoutPanBottomButtons.Controls.Add(this.btnExportDccList);
			this.flowLayoutPanBottomButtons.Controls.Add(this.btnErrorReport);
			this.flowLayoutPanBottomButtons.Location = new System.Drawing.Point(3, 552);
			this.flowLayoutPanBottomButtons.Name = "flowLayoutPanBottomButtons";
			this.flowLayoutPanBottomButtons.Size = new System.Drawing.Size(567, 26);
			this.flowLayoutPanBottomButtons.TabIndex = 58;
			// 
			// btnDccFileIdentification
			// 
			this.btnDccFileIdentification.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDccFileIdentification.BackColor = System.Drawing.Color.White;
			this.btnDccFileIdentification.ColorDown = System.Drawing.Color.Black;
			this.btnDccFileIdentification.ColorMiddle = System.Drawing.Color.White;
			this.btnDccFileIdentification.ColorUp = System.Drawing.Color.Gray;
			this.btnDccFileIdentification.DisableOnPushed = true;
			this.btnDccFileIdentification.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDccFileIdentification.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.btnDccFileIdentification.ForeColor = System.Drawing.Color.Black;
			this.btnDccFileIdentification.HeightRatio = 25;
			this.btnDccFileIdentification.Image = global::DccCenter.Properties.Resources.imgUpload16;
			this.btnDccFileIdentification.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDccFileIdentification.Location = new System.Drawing.Point(237, 0);
			this.btnDccFileIdentification.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.btnDccFileIdentification.MouseDownColorDown = System.Drawing.Color.Gray;
			this.btnDccFileIdentification.MouseDownColorMiddle = System.Drawing.Color.White;
			this.btnDccFileIdentification.MouseDownColorUp = System.Drawing.Color.DarkGray;
			this.btnDccFileIdentification.MouseDownForeColor = System.Drawing.Color.Black;
			this.btnDccFileIdentification.MouseDownHeightRatio = 50;
			this.btnDccFileIdentification.MouseDownTransparentLvlDown = 75;
			this.btnDccFileIdentification.MouseDownTransparentLvlMiddle = 75;
			this.btnDccFileIdentification.MouseDownTransparentLvlUp = 75;
			this.btnDccFileIdentification.MouseOverColorDown = System.Drawing.Color.Gray;
			this.btnDccFileIdentification.MouseOverColorMiddle = System.Drawing.Color.White;
			this.btnDccFileIdentification.MouseOverColorUp = System.Drawing.Color.Gainsboro;
			this.btnDccFileIdentification.MouseOverForeColor = System.Drawing.Color.DarkGray;
			this.btnDccFileIdentification.MouseOverHeightRatio = 25;
			this.btnDccFileIdentification.MouseOverTransparentLvlDown = 75;
			this.btnDccFileIdentification.MouseOverTransparentLvlMiddle = 75;
			this.btnDccFileIdentification.MouseOverTransparentLvlUp = 75;
			this.btnDccFileIdentification.Name = "btnDccFileIdentification";
			this.btnDccFileIdentification.Pushed = false;
			this.btnDccFileIdentification.PushedColorDown = System.Drawing.Color.Gray;
			this.btnDccFileIdentification.PushedColorMiddle = System.Drawing.Color.White;
			this.btnDccFileIdentification.PushedColorUp = System.Drawing.Color.DarkGray;
			this.btnDccFileIdentification.PushedForeColor = System.Drawing.Color.Black;
			this.btnDccFileIdentification.PushedHeightRatio = 50;
			this.btnDccFileIdentification.PushedTransparentLvlDown = 75;
			this.btnDccFileIdentification.PushedTransparentLvlMiddle = 75;
			this.btnDccFileIdentification.PushedTransparentLvlUp = 75;
			this.btnDccFileIdentification.Size = new System.Drawing.Size(112, 26);
			this.btnDccFileIdentification.TabIndex = 59;
			this.btnDccFileIdentification.Text = "Identifier";
			this.btnDccFileIdentification.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnDccFileIdentification.TransparentLvlDown = 75;
			this.btnDccFileIdentification.TransparentLvlMiddle = 75;
			this.btnDccFileIdentification.TransparentLvlUp = 75;
			this.btnDccFileIdentification.UseVisualStyleBackColor = false;
			this.btnDccFileIdentification.Click += new System.EventHandler(this.btnDccFileIdentification_Click);
			// 
			// btnExportDccList
			// 
			this.btnExportDccList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnExportDccList.BackColor = System.Drawing.Color.White;
			this.btnExportDccList.ColorDown = System.Drawing.Color.Black;
			this.btnExportDccList.ColorMiddle = System.Drawing.Color.White;
			this.btnExportDccList.ColorUp = System.Drawing.Color.Gray;
			this.btnExportDccList.DisableOnPushed = true;
			this.btnExportDccList.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnExportDccList.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.btnExportDccList.ForeColor = System.Drawing.Color.Black;
			this.btnExportDccList.HeightRatio = 25;
			this.btnExportDccList.Image = global::DccCenter.Properties.Resources.imgExport;
			this.btnExportDccList.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnExportDccList.Location = new System.Drawing.Point(355, 0);
			this.btnExportDccList.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.btnExportDccList.MouseDownColorDown = System.Drawing.Color.Gray;
			this.btnExportDccList.MouseDownColorMiddle = System.Drawing.Color.White;
			this.btnExportDccList.MouseDownColorUp = System.Drawing.Color.DarkGray;
			this.btnExportDccList.MouseDownForeColor = System.Drawing.Color.Black;
			this.btnExportDccList.MouseDownHeightRatio = 50;
			this.btnExportDccList.MouseDownTransparentLvlDown = 75;
			this.btnExportDccList.MouseDownTransparentLvlMiddle = 75;
			this.btnExportDccList.MouseDownTransparentLvlUp = 75;
			this.btnExportDccList.MouseOverColorDown = System.Drawing.Color.Gray;
			this.btnExportDccList.MouseOverColorMiddle = System.Drawing.Color.White;
			this.btnExportDccList.MouseOverColorUp = System.Drawing.Color.Gainsboro;
			this.btnExportDccList.MouseOverForeColor = System.Drawing.Color.DarkGray;
			this.btnExportDccList.MouseOverHeightRatio = 25;
			this.btnExportDccList.MouseOverTransparentLvlDown = 75;
			this.btnExportDccList.MouseOverTransparentLvlMiddle = 75;
			this.btnExportDccList.MouseOverTransparentLvlUp = 75;
			this.btnExportDccList.Name = "btnExportDccList";
			this.btnExportDccList.Pushed = false;
			this.btnExportDccList.PushedColorDown = System.Drawing.Color.Gray;
			this.btnExportDccList.PushedColorMiddle = System.Drawing.Color.White;
			this.btnExportDccList.PushedColorUp = System.Drawing.Color.DarkGray;
			this.btnExportDccList.PushedForeColor = System.Drawing.Color.Black;
			this.btnExportDccList.PushedHeightRatio = 50;
			this.btnExportDccList.PushedTransparentLvlDown = 75;
			this.btnExportDccList.PushedTransparentLvlMiddle = 75;
			this.btnExportDccList.PushedTransparentLvlUp = 75;
			this.btnExportDccList.Size = new System.Drawing.Size(111, 26);
			this.btnExportDccList.TabIndex = 14;
			this.btnExportDccList.Text = "Exporter";
			this.btnExportDccList.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnExportDccList.TransparentLvlDown = 75;
			this.btnExportDccList.TransparentLvlMiddle = 75;
			this.btnExportDccList.TransparentLvlUp = 75;
			this.btnExportDccList.UseVisualStyleBackColor = false;
			this.btnExportDccList.Click += new System.EventHandler(this.btnExportDccList_Click);
			// 
			// lblLogIdentificationTitle
			// 
			this.lblLogIdentificationTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblLogIdentificationTitle.AutoSize = true;
			this.lblLogIdentificationTitle.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.lblLogIdentificationTitle.Location = new System.Drawing.Point(579, 478);
			this.lblLogIdentificationTitle.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.lblLogIdentificationTitle.Name = "lblLogIdentificationTitle";
			this.lblLogIdentificationTitle.Size = new System.Drawing.Size(104, 14);
			this.lblLogIdentificationTitle.TabIndex = 59;
			this.lblLogIdentificationTitle.Text = "Identification :";
			// 
			// lblLogIdentification
			// 
			this.lblLogIdentification.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblLogIdentification.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblLogIdentification.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLogIdentification.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLogIdentification.Location = new System.Drawing.Point(582, 500);
			this.lblLogIdentification.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.lblLogIdentification.Name = "lblLogIdentification";
			this.lblLogIdentification.Size = new System.Drawing.Size(169, 78);
			this.lblLogIdentification.TabIndex = 60;
			this.lblLogIdentification.Text = "-";
			this.lblLogIdentification.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// picBxPreview
			// 
			this.picBxPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picBxPreview.BackColor = System.Drawing.Color.White;
			this.picBxPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picBxPreview.Location = new System.Drawing.Point(581, 90);
			this.picBxPreview.Name = "picBxPreview";
			this.picBxPreview.ReadOnly = true;
			this.picBxPreview.Size = new System.Drawing.Size(170, 86);
			this.picBxPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picBxPreview.TabIndex = 20;
			this.picBxPreview.TabStop = false;
			// 
			// locoFileListView
			// 
			this.locoFileListView.AllowColumnReorder = true;
			this.locoFileListView.AllowDrop = true;
			this.locoFileListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.locoFileListView.ColumnsWidthPercentage = ((System.Collections.Generic.List<double>)(resources.GetObject("locoFileListView.ColumnsWidthPercentage")));
			this.locoFileListView.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.locoFileListView.FullRowSelect = true;
			this.locoFileListView.GridLines = true;
			this.locoFileListView.Location = new System.Drawing.Point(3, 36);
			this.locoFileListView.LocoFileImageFolderPath = null;
			this.locoFileListView.Name = "locoFileListView";
			this.locoFileListView.Size = new System.Drawing.Size(567, 513);
			this.locoFileListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.locoFileListView.TabIndex = 5;
			this.locoFileListView.UseCompatibleStateImageBehavior = false;
			this.locoFileListView.DropLocoFile += new LibDccUI.DropLocoFileEventHandler(this.locoFileListView_DropLocoFile);
			this.locoFileListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.dccFileListView_ItemSelectionChanged);
			this.locoFileListView.SelectedIndexChanged += new System.EventHandler(this.dccFileListView_SelectedIndexChanged);
			this.locoFileListView.DoubleClick += new System.EventHandler(this.dccFileListView_DoubleClick);
			this.locoFileListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dccFileListView_KeyDown);
			// 
			// label7
			// 
			this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.label7.Location = new System.Drawing.Point(579, 279);
			this.label7.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(100, 14);
			this.label7.TabIndex = 61;
			this.label7.Text = "Vitesse max. :";
			// 
			// txtBxPreviewSpeedMax
			// 
			this.txtBxPreviewSpeedMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtBxPreviewSpeedMax.BackColor = System.Drawing.Color.White;
			this.txtBxPreviewSpeedMax.Font = new System.Drawing.Font("Verdana", 9F);
			this.txtBxPreviewSpeedMax.Location = new System.Drawing.Point(580, 298);
			this.txtBxPreviewSpeedMax.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.txtBxPreviewSpeedMax.Name = "txtBxPreviewSpeedMax";
			this.txtBxPreviewSpeedMax.ReadOnly = true;
			this.txtBxPreviewSpeedMax.Size = new System.Drawing.Size(103, 22);
			this.txtBxPreviewSpeedMax.TabIndex = 62;
			this.txtBxPreviewSpeedMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// PanelLocoFileExplorer
			// 
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.txtBxPreviewSpeedMax);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.lblLogIdentification);
			this.Controls.Add(this.lblLogIdentificationTitle);
			this.Controls.Add(this.flowLayoutPanBottomButtons);
			this.Controls.Add(this.txtBxPreviewLocomotiveTime);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.txtBxPreviewCreationDate);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblPreviewDccFileName);
			this.Controls.Add(this.txtBxPreviewDccFileName);
			this.Controls.Add(this.txtBxPreviewDecoderName);
			this.Controls.Add(this.lblPreviewDecoderName);
			this.Controls.Add(this.btnDccFileListViewView);
			this.Controls.Add(this.numBxSearchID);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.txtBxSearch);
			this.Controls.Add(this.txtBxPreviewComment);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtBxPreviewAuthor);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lblPreviewDccFileTitle);
			this.Controls.Add(this.picBxPreview);
			this.Controls.Add(this.locoFileListView);
			this.DoubleBuffered = true;
			this.Name = "PanelLocoFileExplorer";
			this.Size = new System.Drawing.Size(755, 584);
			this.flowLayoutPanBottomButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picBxPreview)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

    }
}
