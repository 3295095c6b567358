/*
 * Lets the user pick a decoder definition: when the panel opens, the main form's decoder list is
 * grouped by manufacturer, the manufacturers fill one list, the chosen manufacturer's families
 * fill a second list, and the chosen family's model names appear as labels. A row in the family
 * list maps to the same position in that manufacturer's group, so both must be filled in the same
 * order. Applying a choice hands the decoder to the main form, which resets user CVs unless the
 * keep box is ticked. OpenPanel creates the error report form that ClosePanel disposes, so the two
 * must be called in that order.
 */
using ElviMex;
using ElviMex.MyControls;
using ElviMex.Utils;
using LibDccDomain;
using LibDccUI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DccCenter.Properties;
using System.Linq;

namespace DccCenter {
  [ToolboxItem(false)]
  public partial class PanelDecoderSelection : UserControl, IPanel {
    #region Attributes

    /// <summary>
    /// Manufacturer name to its decoders, in the order they appear in the main form's list. This is
    /// the same order as the family list box, so SelectedIndex can index these lists directly.
    /// Filled by OpenPanel and emptied by ClosePanel.
    /// </summary>
    private Dictionary<string, List<JmriDccDecoder>> _dicDccDecoderGrouped = null;
    private FormErrReport _errReportForm;
    private IMainForm _uiMainForm;

    /// <summary>
    /// Cleared whenever the manufacturer changes, so applying does nothing until a family is picked
    /// again.
    /// </summary>
    private JmriDccDecoder _selectedDecoderJmri = null;

    /// <summary>
    /// Key into the grouping dictionary for the manufacturer whose families are currently listed.
    /// </summary>
    private string _strSelectedProducer = "";

    #endregion

    #region Constants

    private const int NUM_MAX_MODEL_DISP_IN_PANEL = 16;

    private const int WIDTH_DECODER_BUTTON = 150;

    #endregion

    #region Constructors

    public PanelDecoderSelection() {
      this.InitializeComponent();

      _uiMainForm = null;
      _dicDccDecoderGrouped = new Dictionary<string, List<JmriDccDecoder>>();
      _strSelectedProducer = "";

      // set the looks
      DccButtonCylinderSkinApplier.Instance.SetSkinsOnButton(this.btnShowLoadingError);
      DccButtonCylinderSkinApplier.Instance.SetSkinsOnButton(this.btnSelectDecoder);
      DccButtonCylinderSkinApplier.Instance.SetSkinsOnButton(this.btnOpenDecoderIdentification);
      DccButtonCylinderSkinApplier.Instance.SetSkinsOnButton(this.btnOpenJmriSite);
    }

    /// <summary>
    /// OpenPanel and EnableCheckBoxInBottomPanel read the main form without a null check, so a
    /// panel that will be opened needs this constructor.
    /// </summary>
    public PanelDecoderSelection(IMainForm uiMainForm)
      : this()
    {
      _uiMainForm = uiMainForm;
    }

    #endregion

    #region Implementations of IPanel

    public void OpenPanel() {
      RegEditDccCenter registryManager = new RegEditDccCenter();

      this.btnOpenDecoderIdentification.Visible =
          registryManager.GetKeyValue<bool>(RegKey.SprogActivated);

      // check if there is already DCC actions in decoder holder
      this.EnableCheckBoxInBottomPanel();

      // open error report
      _errReportForm = new FormErrReport();
      _errReportForm.ExportReportFileName = "Rapport Erreurs Chargement Decodeurs DCC";
      _errReportForm.AddErrors(_uiMainForm.DccDecodersLoadingError);
      // set the looks
      DccButtonCylinderSkinApplier.Instance.SetSkinsOnForm(_errReportForm);

      // group decoder by producer
      foreach (JmriDccDecoder decoderJmri in _uiMainForm.DccDecodersList) {
        // Example: decoders d1 (A), d2 (B), d3 (A) give A → [d1, d3] and B → [d2].
        if (!_dicDccDecoderGrouped.ContainsKey(decoderJmri.Manufacturer)) {
          _dicDccDecoderGrouped.Add(decoderJmri.Manufacturer,
              new List<JmriDccDecoder>());
        }
        _dicDccDecoderGrouped[decoderJmri.Manufacturer].Add(decoderJmri);
      }

      // add producer name in list
      foreach (string strProducerName in _dicDccDecoderGrouped.Keys) {
        // The manufacturer list box is sorted, so its order can differ from the dictionary's;
        // handlers therefore look groups up by name, not by index.
        this.dccListBoxManufacturer.Items.Add(strProducerName);
      }
      this.SetLabelSummaryText(string.Format(
          Resources.panelDecoderSelectionLoadingResult,
          _uiMainForm.DccDecodersList.Count));
      // Preselecting raises the list boxes' selection events, which fill the family list and the
      // models panel.
      if (_uiMainForm.CurrentDecoderType != null) {
        this.SelectDecoder(_uiMainForm.CurrentDecoderType);
      }
      this.ActiveControl = this.dccListBoxManufacturer;
    }

    /// <summary>
    /// Clearing the dictionary lets the next OpenPanel regroup from scratch instead of appending
    /// duplicates.
    /// </summary>
    public void ClosePanel() {
      // close error report
      _errReportForm.ClearErrors();
      _errReportForm.Dispose();

      this.dccListBoxDecoders.Items.Clear();
      this.dccListBoxManufacturer.Items.Clear();
      this.flowLayoutPanDecodersModels.Controls.Clear();
      _dicDccDecoderGrouped.Clear();
    }

    public PanelResizeBehavior ResizeBehavior {
      get {
        return PanelResizeBehavior.ToFitParent;
      }
    }

    #endregion

    #region Private methods

    private void AddNewLabelToDecoderModelsPanel(string strText,
        bool bBold)
    {
      Label newLabel = new Label();
      newLabel.Text = strText;
      // Takes the title's font family and size, changing only bold or regular.
      newLabel.Font = new Font(this.lblTitle.Font,
          bBold ? FontStyle.Bold : FontStyle.Regular);
      newLabel.AutoSize = true;
      newLabel.BackColor = Color.Transparent;

      this.flowLayoutPanDecodersModels.Controls.Add(newLabel);
    }

    private void FillListBoxWithDecoderNames(List<JmriDccDecoder> listDecoders) {
      this.dccListBoxDecoders.Items.Clear();
      // Clearing the models panel here keeps the previous manufacturer's model labels from showing
      // beside the new family list.
      this.flowLayoutPanDecodersModels.Controls.Clear();

      for (int i = 0; i < listDecoders.Count; ++i) {
        this.dccListBoxDecoders.Items.Add(listDecoders[i].FamilyWithModelsInfo);
      }
    }

    private void SetBtnShowErrorLoadingEnable(bool bEnable) {
      this.btnShowLoadingError.Enabled = bEnable;
    }

    private void SetLabelSummaryText(string text) {
      this.lblLoadingSummary.Text = text;
    }

    private void SetListBoxesEnable(bool bEnable) {
      this.dccListBoxManufacturer.Enabled = bEnable;
      this.dccListBoxDecoders.Enabled = bEnable;
    }

    private void SetSelectedDecoderToMainForm(JmriDccDecoder decoderType) {
      if ((decoderType != null) && (_uiMainForm != null)) {
        bool resetUserCvs;
        // The user CVs are reset exactly when the keep box is not ticked.
        if (this.chkBxKeepCvList.Checked) {
          resetUserCvs = false;
        } else {
          resetUserCvs = true;
        }
        _uiMainForm.SetCurrentDecoderType(decoderType, resetUserCvs);
      }
    }

    private void SelectDecoder(JmriDccDecoder decoder) {
      // Setting SelectedIndex raises the manufacturer selection event at once, which refills the
      // family list, so the family search that follows sees the new items. If the manufacturer or
      // family text is not found, that list's selection is left as it was.
      var manufacturerIndex = this.dccListBoxManufacturer.Items.IndexOf(decoder.Manufacturer);
      if (manufacturerIndex != -1) {
        this.dccListBoxManufacturer.SelectedIndex = manufacturerIndex;

        var decoderIndex = this.dccListBoxDecoders.Items.IndexOf(decoder.FamilyWithModelsInfo);
        if (decoderIndex != -1) {
          this.dccListBoxDecoders.SelectedIndex = decoderIndex;
        }
      }
    }

    private void EnableCheckBoxInBottomPanel() {
      // With no existing actions the box is unticked and disabled, so applying always resets CVs
      // and never shows the warning.
      if (_uiMainForm.GetCurrentDccActionList().Count == 0) {
        // disable
        this.chkBxKeepCvList.Checked = false;
        this.chkBxKeepCvList.Enabled = false;
      } else {
        // enable
        this.chkBxKeepCvList.Enabled = true;
      }
    }

    #endregion

    #region Event callbacks

    private void dccListBoxDecoders_DoubleClick(object sender, EventArgs e) {
      this.buttonApply_Click(sender, e);
    }

    private void dccListBoxDecoders_KeyDown(object sender, KeyEventArgs e) {
      // Return applies the choice directly, without the warning dialog that buttonApply_Click
      // shows when the keep box is ticked.
      if (e.KeyCode == Keys.Return) {
        // apply selection
        this.SetSelectedDecoderToMainForm(_selectedDecoderJmri);
        this.dccListBoxDecoders.Focus();
      } else if (e.KeyCode == Keys.Back) {
        // Backspace returns focus to the manufacturer list.
        this.dccListBoxManufacturer.Focus();
      }
    }

    private void dccListBoxDecoders_SelectedIndexChanged(object sender, EventArgs e) {
      if (this.dccListBoxDecoders.SelectedItem != null) {
        var listDecoders = _dicDccDecoderGrouped[_strSelectedProducer];
        // Works because the family list was filled from this same group list in order.
        _selectedDecoderJmri = listDecoders[this.dccListBoxDecoders.SelectedIndex];

        this.flowLayoutPanDecodersModels.Controls.Clear();
        foreach (JmriModel model in _selectedDecoderJmri.ListModels) {
          this.AddNewLabelToDecoderModelsPanel(model.Name, false);
        }
      }
    }

    private void dccListBoxManufacturer_KeyDown(object sender, KeyEventArgs e) {
      if (e.KeyCode == Keys.Return) {
        this.dccListBoxDecoders.Focus();
        // Selecting the first family raises its selection event, which shows that family's models.
        if (this.dccListBoxDecoders.Items.Count > 0) {
          this.dccListBoxDecoders.SelectedIndex = 0;
        }
      }
    }

    private void dccListBoxManufacturer_SelectedIndexChanged(object sender, EventArgs e) {
      if (this.dccListBoxManufacturer.SelectedItem != null) {
        _strSelectedProducer = this.dccListBoxManufacturer.SelectedItem.ToString();
        // Reset first so a family from the previous manufacturer cannot be applied.
        _selectedDecoderJmri = null;

        // fill decoder list
        this.FillListBoxWithDecoderNames(_dicDccDecoderGrouped[_strSelectedProducer]);
      }
    }

    private void buttonApply_Click(object sender, EventArgs e) {
      if (_selectedDecoderJmri != null) {
        // When CVs are to be kept, the user must confirm with OK; Cancel or closing the dialog
        // leaves the current decoder unchanged.
        if (this.chkBxKeepCvList.Checked) {
          // display warning
          if (new DialogBox(Resources.dlgPanelDecoderSelectionWarningTitle,
              Resources.dlgPanelDecoderSelectionWarningTxt,
              DialogBoxButtons.OkCancel,
              DialogBoxIcon.Warning).ShowDialog() != DialogResult.OK) {
            return;
          }
        }
        // apply to main form
        this.SetSelectedDecoderToMainForm(_selectedDecoderJmri);
      }
    }

    private void btnShowLoadingError_Click(object sender, EventArgs e) {
      _errReportForm.ShowDialog();
    }

    private void btnGetDecoderIdentification_Click(object sender, EventArgs e) {
      // The wait cursor stays on while the identification dialog is open and is restored after it
      // is disposed.
      this.Cursor = Cursors.WaitCursor;
      FormDccDecoderIdentifier formDccDecoderIdentifier = new FormDccDecoderIdentifier();
      // set the looks
      DccButtonCylinderSkinApplier.Instance.SetSkinsOnForm(formDccDecoderIdentifier);

      formDccDecoderIdentifier.SetDecoderListGroupedByManufacturer(
          _dicDccDecoderGrouped);
      if (formDccDecoderIdentifier.ShowDialog() == DialogResult.OK) {
        // The decoder returned by the identification dialog is matched by manufacturer name and
        // family text. The following apply uses whatever family ends up selected, so it can still
        // show the keep-CVs warning.
        this.SelectDecoder(formDccDecoderIdentifier.GetSelectedDecoder());
        this.buttonApply_Click(sender, e);
      }
      formDccDecoderIdentifier.Dispose();
      this.Cursor = Cursors.Default;
    }

    private void btnOpenJmriSite_Click(object sender, EventArgs e) {
      // Opens the address with the system's default handler, normally a web browser.
      Process.Start("http://jmri.tagadab.com/jenkins/job/Development/job/Packages/ws/xml/decoders/");
    }

    #endregion
  }
}
