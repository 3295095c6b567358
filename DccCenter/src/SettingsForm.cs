/*
 * Settings dialog that loads the application's stored options into its controls when the form
 * loads, lets the user edit them, and writes them all back when OK is clicked. SettingsForm_Load
 * reads each key through RegEditDccCenter and fills the combo boxes before selecting saved values
 * in them, and btnApply_Click compares a few old values with the new ones before overwriting
 * everything. The form starts collapsed, showing only the directory and SPROG panels; the advanced
 * button toggles between the two heights computed in the constructor. A caller can pass the
 * current decoder in with SetCurrentDecoder before showing the form, and after an OK result it can
 * read IsNewSprogSerialPort to learn whether the SPROG port changed.
 */
using ElviMex.MyControls;
using ElviMex.Utils;
using LibDccUI;

using DccCenter.Properties;

using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace DccCenter
{
    public partial class SettingsForm : System.Windows.Forms.Form
    {
        #region Constants

        /// <summary>
        /// Extra height added below the OK button when the advanced panels are shown.
        /// </summary>
        private const int MARGIN_BOTTOM_EXPANDED = 40;
        /// <summary>
        /// Extra height added below the directories panel and one button height when the form is
        /// collapsed.
        /// </summary>
        private const int MARGIN_BOTTOM_COLLAPSED = 60;
        
        #endregion
        
        #region Variables

        /// <summary>
        /// Both heights are fixed once in the constructor from designer positions and are only
        /// applied by SetFormMode.
        /// </summary>
        private int _heightFormCollapsed;
        private int _heigthFormExpanded;

        /// <summary>
        /// True while panSettings and panExport are shown; reset to false on every load.
        /// </summary>
        private bool _bIsAdvancedMode;
        /// <summary>
        /// Set only by btnApply_Click, so it stays false when the dialog is cancelled.
        /// </summary>
        private bool _bIsNewSprogSerialPort;

        /// <summary>
        /// Index 0 holds the family and index 1 the manufacturer, as stored by SetCurrentDecoder;
        /// both stay null if that method is never called.
        /// </summary>
        private string[] _astrCurrDecoderFamilyMfg;

        /// <summary>
        /// Colour-set string kept outside any control, loaded from settings, edited through
        /// FormSettingsOutputCurrentColors and saved as-is on OK.
        /// </summary>
        private string _strOutputCurrentColorsUsed;

        /// <summary>
        /// Single balloon tooltip shared by the two info picture boxes.
        /// </summary>
        private System.Windows.Forms.ToolTip _toolTipImgInfo;

        #endregion

        #region Constructors
        
        public SettingsForm()
        {
            _bIsNewSprogSerialPort = false;
            _astrCurrDecoderFamilyMfg = new string[2];
            _strOutputCurrentColorsUsed = "";

            // The skins and size calculations below need the controls created here, so this call
            // must come first.
            InitializeComponent();
            Singleton<DccButtonCylinderSkinApplier>.Instance.SetSkinsOnButton(this.btnTestSprog);
            Singleton<DccButtonCylinderSkinApplier>.Instance.SetSkinsOnButton(this.btnAdvanced);
            Singleton<DccButtonCylinderSkinApplier>.Instance.SetSkinsOnButton(this.btnApply);
            Singleton<DccButtonCylinderSkinApplier>.Instance.SetSkinsOnButton(this.btnCancel);

            _toolTipImgInfo = new System.Windows.Forms.ToolTip();
            _toolTipImgInfo.IsBalloon = true;
            _toolTipImgInfo.SetToolTip(picBxInfoDefaultAddressForSPROG, DccCenter.Properties.Resources.toolTipDefaultAddressForSPROG);
            _toolTipImgInfo.SetToolTip(picBxInfoDccSpeedCurveWarning, DccCenter.Properties.Resources.toolTipWarningSpeedCurve);
            
            // With the designer values this gives 556 + 27 + 40 = 623 pixels.
            _heigthFormExpanded = btnApply.Location.Y + btnApply.Height + MARGIN_BOTTOM_EXPANDED;
            // With the designer values this gives 3 + 213 + 27 + 60 = 303 pixels, enough for the
            // directory panel and the button row.
            _heightFormCollapsed = panDirectories.Location.Y + panDirectories.Height + btnApply.Height + MARGIN_BOTTOM_COLLAPSED;
        }

        #endregion

        #region Methodes privees
        
        /// <summary>
        /// Rebuilds the list from the ports the system reports, normalising each name to a
        /// COM-prefixed form.
        /// </summary>
        private void FillComboBoxWithSerialPort(ComboBox comboBox)
        {
            comboBox.Items.Clear();

            string strPortNumber;
            foreach (string strPortName in SerialPort.GetPortNames())
            {
                // Each run of non-digits around a digit group is stripped, so "COM3" becomes
                // "COM3" again, and a name with two digit groups such as "COM12X3" becomes
                // "COM123"; a name without digits is kept whole behind the prefix.
                strPortNumber = "COM" + Regex.Replace(strPortName, @"\D*(\d+)\D*", "$1");
                comboBox.Items.Add(strPortNumber);
            }

            // Guarantees at least one item, so selecting index 0 and reading SelectedItem later
            // always find something.
            if (comboBox.Items.Count == 0)
            {
                comboBox.Items.Add("Aucun port :(");
            }
        }

        /// <summary>
        /// Items follow the enum names in Enum.GetNames order; the saved setting is the
        /// SelectedIndex, so the index must match the enum's integer value.
        /// </summary>
        private void FillComboBoxWithExportFormat()
        {
            cbBxLocoFileExportFormat.Items.Clear();
            foreach (string strItem in Enum.GetNames(typeof(LibDccDomain.ExporterFormat)))
            {
                cbBxLocoFileExportFormat.Items.Add(strItem);
            }
        }
        
        private void FillComboBoxWithRelayBoardType()
        {
            cbBxRelayBoardType.Items.Clear();
            cbBxRelayBoardType.Items.Add("RLY02");
            cbBxRelayBoardType.Items.Add("X220");
        }
        
        /// <summary>
        /// Falls back to the first item when the saved text is not in the list, such as a port that
        /// is no longer present; the combo box must hold at least one item or setting index 0
        /// fails.
        /// </summary>
        private void SelectItemInComboBox(String itemText, ComboBox comboBox)
        {
            if (comboBox.Items.Contains(itemText))
            {
                comboBox.SelectedItem = itemText;
            }
            else 
            {
                comboBox.SelectedIndex = 0;
            }
        }
        
        /// <summary>
        /// Besides the SPROG panel itself, this also enables the current-colour and ignore-reset-CV
        /// options in the settings panel, which only matter when a SPROG is used.
        /// </summary>
        private void SetSprogPanelMode(Boolean bEnable)
        {
            cbBxSprogSerialPort.Enabled = bEnable;
            btnTestSprog.Enabled = bEnable;
            listViewSprogTest.Enabled = bEnable;
            ledTestSprog.Enabled = bEnable;
            lblSelectSprogSerialPort.Enabled = bEnable;

            lblBrowseOutputReadingColors.Enabled = bEnable;
            btnBrowseOutputReadingColors.Enabled = bEnable;
            chkBxIgnoreResetCV.Enabled = bEnable;
        }
        
        /// <summary>
        /// The title label is a child of the panel, so hiding the panel already hides it.
        /// </summary>
        private void SetRelayBoardPanelMode(Boolean bEnable)
        {
            lblTitleSprogRelayBoard.Visible = bEnable;
            panSprogRelayBoard.Visible = bEnable;
        }
        
        private void SetSprogTestResult(bool bIsOK)
        {
            if (bIsOK) { ledTestSprog.LedColor = Led.LedColors.Green; }
            else { ledTestSprog.LedColor = Led.LedColors.Red; }
        }

        /// <summary>
        /// Only the height changes; the relay board panel keeps whatever visibility
        /// SetRelayBoardPanelMode gave it.
        /// </summary>
        private void SetFormMode(Boolean bIsAdvancedMode)
        {
            if (bIsAdvancedMode)
            {
                btnAdvanced.Text = Resources.btnSettingsAdvancedModeHide;
                this.Size = new System.Drawing.Size(this.Width, _heigthFormExpanded);
            }
            else
            {
                this.btnAdvanced.Text = Resources.btnSettingsAdvancedModeShow;
                this.Size = new System.Drawing.Size(this.Width, _heightFormCollapsed);
            }

            panSettings.Visible = bIsAdvancedMode;
            panExport.Visible = bIsAdvancedMode;
        }

        /// <summary>
        /// A stored value of -1 means no forced address: the box is unchecked and the number box is
        /// disabled and reset to 3; any other value must lie within the number box's 0 to 255
        /// range.
        /// </summary>
        private void SetSprogDefaultAddressCtrl(int value)
        {
            if (value == -1)
            {
                chkBxApplyDefaultAddressForSPROG.Checked = false;
                numBxDefaultAddressForSPROG.Enabled = false;
                numBxDefaultAddressForSPROG.Value = 3;
            }
            else
            {
                chkBxApplyDefaultAddressForSPROG.Checked = true;
                numBxDefaultAddressForSPROG.Enabled = true;
                numBxDefaultAddressForSPROG.Value = value;
            }
        }

        /// <summary>
        /// Inverse of SetSprogDefaultAddressCtrl, so an unchecked box saves -1 whatever the number
        /// box shows.
        /// </summary>
        private int GetSprogDefaultAddressFromCtrl()
        {
            if(chkBxApplyDefaultAddressForSPROG.Checked == false)
            {
                return -1;
            }
            return (int)numBxDefaultAddressForSPROG.Value;
        }
        #endregion
        
        #region Delegates
        
        /// <summary>
        /// Each browse handler below opens the shared folder dialog on the current text and
        /// replaces the text only when the user confirms with OK.
        /// </summary>
        private void btnBrowseDccDecoderJmriFolder_Click(object sender, EventArgs e)
        {
            folderBrowserDlg.Description = DccCenter.Properties.Resources.dlgBrowserDecoderJmriFolder;
            folderBrowserDlg.SelectedPath = txtBxDccDecoderJmriFolder.Text;
            if (folderBrowserDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtBxDccDecoderJmriFolder.Text = folderBrowserDlg.SelectedPath;
            }
        }

        private void btnBrowseDccFileFolder_Click(object sender, EventArgs e)
        {
            folderBrowserDlg.Description = DccCenter.Properties.Resources.dlgBrowserDccFileFolder;
            folderBrowserDlg.SelectedPath = txtBxDccFileFolder.Text;
            if (folderBrowserDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtBxDccFileFolder.Text = folderBrowserDlg.SelectedPath;
            }
        }

        private void btnBrowseDccImageFolder_Click(object sender, EventArgs e)
        {
            folderBrowserDlg.Description = DccCenter.Properties.Resources.dlgBrowserDccFileImageFolder;
            folderBrowserDlg.SelectedPath = txtBxDccImageFolder.Text;
            if (folderBrowserDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtBxDccImageFolder.Text = folderBrowserDlg.SelectedPath;
            }
        }
        
        private void btnBrowseLocoFileExportFolder_Click(object sender, EventArgs e)
        {
            folderBrowserDlg.Description = DccCenter.Properties.Resources.dlgBrowserLocoFileExportFolder;
            folderBrowserDlg.SelectedPath = txtBxLocoFileExportFolder.Text;
            if (folderBrowserDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtBxLocoFileExportFolder.Text = folderBrowserDlg.SelectedPath;
            }
        }

        /// <summary>
        /// Splits the stored decoder string into manufacturer and decoder, opens the editor on
        /// them, and stores a rebuilt string in the label only on OK; the label text is what
        /// btnApply_Click saves.
        /// </summary>
        private void btnBrowseDefaultDecoder_Click(object sender, EventArgs e)
        {
            String strCurrDecoderManufacturer;
            String strCurrDecoder;
            FormDecoderEditor frmDecEditor = new FormDecoderEditor();

            RegEditDccCenter.GetDecoderFromRegString(lblDefaultDecoder.Text, out strCurrDecoderManufacturer, out strCurrDecoder);            
            // Passes the decoder given by SetCurrentDecoder, family first then manufacturer.
            frmDecEditor.SetCurrentDecoder(_astrCurrDecoderFamilyMfg[0], _astrCurrDecoderFamilyMfg[1]);
            frmDecEditor.DecoderManufacturer = strCurrDecoderManufacturer;
            frmDecEditor.DecoderFamily = strCurrDecoder;

            if (frmDecEditor.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                lblDefaultDecoder.Text = RegEditDccCenter.BuildRegStringDecoder(frmDecEditor.DecoderManufacturer, frmDecEditor.DecoderFamily);
            }

        }

        /// <summary>
        /// The edited colour string is kept only on OK, and reaches the settings store only when
        /// the main dialog is applied.
        /// </summary>
        private void btnBrowseOutputReadingColors_Click(object sender, EventArgs e)
        {
            FormSettingsOutputCurrentColors frmColor = new FormSettingsOutputCurrentColors();
            frmColor.OutputCurrentColorsString = _strOutputCurrentColorsUsed;
            if (frmColor.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                _strOutputCurrentColorsUsed = frmColor.OutputCurrentColorsString;
            }
        }

        /// <summary>
        /// Starts collapsed, fills every combo box, then loads each saved value; the combo boxes
        /// must be filled before SelectItemInComboBox can find the saved entries.
        /// </summary>
        private void SettingsForm_Load(object sender, EventArgs e)
        {
            _bIsAdvancedMode = false;
            this.SetFormMode(_bIsAdvancedMode);

            FillComboBoxWithSerialPort(cbBxSprogSerialPort);
            FillComboBoxWithSerialPort(cbBxRelayBordSerialPort);
            FillComboBoxWithExportFormat();
            FillComboBoxWithRelayBoardType();

            //#### Get & Set Current Default Settings ####
            RegEditDccCenter regedit = new RegEditDccCenter();

            txtBxDccDecoderJmriFolder.Text = regedit.GetKeyValue<string>(RegKey.DecodersJmriFolderPath);
            txtBxDccFileFolder.Text = regedit.GetKeyValue<string>(RegKey.LocoFileFolderPath);
            txtBxDccImageFolder.Text = regedit.GetKeyValue<string>(RegKey.LocoFileImageFolderPath);
            txtBxLocoFileExportFolder.Text = regedit.GetKeyValue<string>(RegKey.ExportLocoFileFolderPath);
            chkBxDccSpeedCurveAllowDecreasing.Checked = regedit.GetKeyValue<bool>(RegKey.AllowDecreasingSpeedCurves);
            chkBxIgnoreResetCV.Checked = regedit.GetKeyValue<bool>(RegKey.IgnoreResetCV);
            chkBxDisplaySeepdPercent.Checked = regedit.GetKeyValue<bool>(RegKey.PanelSprogTestBenchSpeedPercent);
            chkBxOpenEditPanelOnLoadLocoFile.Checked = regedit.GetKeyValue<bool>(RegKey.OpenEditPanelOnLoadLocoFile);
            chkBxUpdateCVListOnWriteInDccPanelDecoderExplorer.Checked = regedit.GetKeyValue<bool>(RegKey.UpdateCVListOnWriteInDccPanelDecoderExplorer);
            chkBxExportFileWithSubfolder.Checked = regedit.GetKeyValue<bool>(RegKey.LocoFileExportWithSubfolder);
            lblDefaultDecoder.Text = regedit.GetKeyValue<string>(RegKey.DefDccDecoder);
            numBxDefaultValueCV29.Value = regedit.GetKeyValue<int>(RegKey.DefValCV29);
            numBxPdfNumColumn.Value = regedit.GetKeyValue<int>(RegKey.LocoFileExporterPdfNumColumn);
            SetSprogDefaultAddressCtrl(regedit.GetKeyValue<int>(RegKey.SprogDefaultAddress));

            // The stored integer is mapped back to an enum name; an undefined value gives no name,
            // so the selection falls back to the first format.
            LibDccDomain.ExporterFormat currExportFormat = (LibDccDomain.ExporterFormat)regedit.GetKeyValue<int>(RegKey.LocoFileExporterFormat);
            String strCurrExportFormat = Enum.GetName(typeof(LibDccDomain.ExporterFormat), currExportFormat);
            // Selecting an item raises SelectedIndexChanged, which sets the enabled state of the
            // PDF column controls.
            SelectItemInComboBox(strCurrExportFormat, cbBxLocoFileExportFormat);

            // CheckedChanged fires only when the value really changes, so the panel state is also
            // set explicitly below.
            chkBxUseSprog.Checked = regedit.GetKeyValue<bool>(RegKey.SprogActivated);

            String strPortName = regedit.GetKeyValue<string>(RegKey.SprogSerialPortName);
            SelectItemInComboBox(strPortName, cbBxSprogSerialPort);
            _strOutputCurrentColorsUsed = regedit.GetKeyValue<string>(RegKey.SprogOutputCurrentColors);

            this.SetSprogPanelMode(chkBxUseSprog.Checked);

            this.BackgroundImageLayout = ImageLayout.None;
            this.BackgroundImage = Resources.BackgroundMain;

            // The relay board controls are loaded only when the relay board setting is active, and
            // btnApply_Click saves them only while the panel is visible.
            Boolean bEnableRelayBoardPanel = regedit.GetKeyValue<bool>(RegKey.SprogRelayBoardActivated);
            this.SetRelayBoardPanelMode(bEnableRelayBoardPanel);
            if (bEnableRelayBoardPanel)
            {
                // The stored index is zero-based while the box shows 1 or 2, so a stored 0
                // displays as 1.
                numBxRelayIndex.Value = regedit.GetKeyValue<int>(RegKey.SprogRelayIndex) + 1;
                strPortName = regedit.GetKeyValue<string>(RegKey.SprogRelayBoardPortName);
                SelectItemInComboBox(strPortName, cbBxRelayBordSerialPort);

                strPortName = regedit.GetKeyValue<string>(RegKey.SprogRelayBoardType);
                SelectItemInComboBox(strPortName, cbBxRelayBoardType);
            }
        }

        /// <summary>
        /// Old values are read before any write so that changes can be detected; the Cancel button
        /// has DialogResult.Cancel and closes the form without saving anything.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            String strLastDecodersJmriFolder;
            Boolean bMustReload;

            RegEditDccCenter regedit = new RegEditDccCenter();
            bMustReload = false;

            regedit.GetKeyValue<string>(RegKey.DecodersJmriFolderPath, out strLastDecodersJmriFolder);
            // Only a change of the decoder definitions folder triggers the reload notice below.
            bMustReload = bMustReload || (strLastDecodersJmriFolder != txtBxDccDecoderJmriFolder.Text);

            // The same string variable is reused here to hold the previously saved SPROG port
            // name.
            regedit.GetKeyValue<string>(RegKey.SprogSerialPortName, out strLastDecodersJmriFolder);
            _bIsNewSprogSerialPort = strLastDecodersJmriFolder != cbBxSprogSerialPort.SelectedItem.ToString();

            regedit.SetKeyValue(RegKey.DecodersJmriFolderPath, txtBxDccDecoderJmriFolder.Text);
            regedit.SetKeyValue(RegKey.LocoFileFolderPath, txtBxDccFileFolder.Text);
            regedit.SetKeyValue(RegKey.LocoFileImageFolderPath, txtBxDccImageFolder.Text);
            regedit.SetKeyValue(RegKey.ExportLocoFileFolderPath, txtBxLocoFileExportFolder.Text);
            regedit.SetKeyValue(RegKey.DefDccDecoder, lblDefaultDecoder.Text);
            regedit.SetKeyValue(RegKey.DefValCV29, (int)numBxDefaultValueCV29.Value);
            regedit.SetKeyValue(RegKey.AllowDecreasingSpeedCurves, chkBxDccSpeedCurveAllowDecreasing.Checked);
            regedit.SetKeyValue(RegKey.UpdateCVListOnWriteInDccPanelDecoderExplorer, chkBxUpdateCVListOnWriteInDccPanelDecoderExplorer.Checked);
            regedit.SetKeyValue(RegKey.IgnoreResetCV, chkBxIgnoreResetCV.Checked);
            regedit.SetKeyValue(RegKey.PanelSprogTestBenchSpeedPercent, chkBxDisplaySeepdPercent.Checked);
            regedit.SetKeyValue(RegKey.OpenEditPanelOnLoadLocoFile, chkBxOpenEditPanelOnLoadLocoFile.Checked);
            // Saves the position in the list, which equals the enum value under the ordering rule
            // of FillComboBoxWithExportFormat.
            regedit.SetKeyValue(RegKey.LocoFileExporterFormat, cbBxLocoFileExportFormat.SelectedIndex);
            regedit.SetKeyValue(RegKey.LocoFileExporterPdfNumColumn, (int)numBxPdfNumColumn.Value);
            regedit.SetKeyValue(RegKey.LocoFileExportWithSubfolder, chkBxExportFileWithSubfolder.Checked);
            regedit.SetKeyValue(RegKey.SprogActivated, chkBxUseSprog.Checked);
            regedit.SetKeyValue(RegKey.SprogSerialPortName, cbBxSprogSerialPort.SelectedItem.ToString());
            regedit.SetKeyValue(RegKey.SprogOutputCurrentColors, _strOutputCurrentColorsUsed);
            regedit.SetKeyValue(RegKey.SprogDefaultAddress, GetSprogDefaultAddressFromCtrl());

            if (panSprogRelayBoard.Visible)
            {
                regedit.SetKeyValue(RegKey.SprogRelayBoardPortName, cbBxRelayBordSerialPort.SelectedItem.ToString());
                regedit.SetKeyValue(RegKey.SprogRelayBoardType, cbBxRelayBoardType.SelectedItem.ToString());
                // Converts the one-based value shown back to the zero-based stored index.
                regedit.SetKeyValue(RegKey.SprogRelayIndex, (int)numBxRelayIndex.Value - 1);
            }
            
            if (bMustReload)
            {
                DialogBox dlg = new DialogBox(DccCenter.Properties.Resources.dlgSettingsMustReloadTitle, DccCenter.Properties.Resources.dlgSettingsMustReloadTxt, DialogBoxButtons.Ok, DialogBoxIcon.Attention);
                dlg.ShowDialog();
            }

            // btnApply has no DialogResult set in the designer, so the result is set here before
            // closing.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
        
        /// <summary>
        /// Tests the port selected in the combo box, which may not be saved yet, and reports the
        /// result in the LED and the list view.
        /// </summary>
        private void btnTestSprog_Click(object sender, EventArgs e)
        {
            // Clear also removes the columns, so a single column is added again on each test.
            listViewSprogTest.Clear();
            listViewSprogTest.View = View.Details;
            listViewSprogTest.Columns.Add("", listViewSprogTest.Width - 10);
            this.Cursor = Cursors.WaitCursor;

            BrireNex.Sprog.SprogDevice device = new BrireNex.Sprog.SprogDevice();
            device.PortName = cbBxSprogSerialPort.SelectedItem.ToString();

            // Zero means success; any other code is turned into a message by the device.
            long lErr = device.Init(); 
            
            SetSprogTestResult(lErr == 0);
            
            if (lErr != 0)
            {
                ListViewItem item1 = new ListViewItem("Echec d'initialisation :");
                item1.ForeColor = System.Drawing.Color.Red;
                ListViewItem item2 = new ListViewItem(device.GetErrMsgFor(lErr));
                item2.ForeColor = System.Drawing.Color.Red;
                item2.ToolTipText = item2.Text;

                listViewSprogTest.Items.Add(item1);
                listViewSprogTest.Items.Add(item2);

                // For this error code the device identification is listed as well, as on success.
                if (lErr == -400)
                {
                    listViewSprogTest.Items.Add(device.DeviceIdentification);
                }
            }
            else
            {
                ListViewItem item = new ListViewItem(Resources.settingsFormSprogDeviceOk);
                item.ForeColor = System.Drawing.Color.Green;
                listViewSprogTest.Items.Add(item);
                listViewSprogTest.Items.Add(device.DeviceIdentification);
            }
            // The device is closed on both the success and failure paths before the cursor is
            // restored.
            device.Close();
            this.Cursor = Cursors.Default;
        }

        private void btnAdvanced_Click(object sender, EventArgs e)
        {
            _bIsAdvancedMode = !_bIsAdvancedMode;
            SetFormMode(_bIsAdvancedMode);
        }

        private void chkBxUseSprog_CheckedChanged(object sender, EventArgs e)
        {
            this.SetSprogPanelMode(chkBxUseSprog.Checked);
        }

        /// <summary>
        /// Also runs when SettingsForm_Load selects the saved format, which sets the initial state;
        /// it compares the list index with the Pdf enum value.
        /// </summary>
        private void cbBxLocoFileExportFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            Boolean bIsPdf = (cbBxLocoFileExportFormat.SelectedIndex == (int)LibDccDomain.ExporterFormat.Pdf);
            numBxPdfNumColumn.Enabled = bIsPdf;
            lblPdfNumColumn.Enabled = bIsPdf;
        }

        private void chkBxApplyDefaultAddressForSPROG_CheckedChanged(object sender, EventArgs e)
        {
            numBxDefaultAddressForSPROG.Enabled = chkBxApplyDefaultAddressForSPROG.Checked;
        }

        #endregion

        #region Properties
        
        /// <summary>
        /// Meaningful only after the dialog closed with OK, since the value is computed in
        /// btnApply_Click.
        /// </summary>
        public Boolean IsNewSprogSerialPort
        {
            get { return _bIsNewSprogSerialPort; }
        }
        
        #endregion

        #region Methods

        /// <summary>
        /// Must be called before the default-decoder browse button is used for the editor to
        /// receive the current decoder.
        /// </summary>
        public void SetCurrentDecoder(String strFamily, String strMfg)
        {
            _astrCurrDecoderFamilyMfg[0] = strFamily;
            _astrCurrDecoderFamilyMfg[1] = strMfg;
        }
        #endregion
    }
}
