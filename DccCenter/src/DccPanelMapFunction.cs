/*
 * Shows a DCC decoder's function mapping as a grid, with one row per CV and one check-box column
 * per physical output of the chosen model, and turns it into CV write actions and back. OpenPanel
 * loads the current decoder's models into the combo box. With several models, selecting the first
 * one fires cbBxModelSelection_SelectedIndexChanged, which builds the grid and then fills it from
 * the main form's current actions. With a single model, the grid is built directly. Rows are
 * DccMapFunctionLine children of this control, so each IPanelDcc method finds them by scanning
 * Controls. _iCurrentMapFctLinePosY carries the next row's top edge while the grid is built.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LibDccUI;
using LibDccDomain;
using System.Collections.Generic;

namespace DccCenter
{
    [ToolboxItem(false)]
    public partial class DccPanelMapFunction : UserControl, IPanelDcc, IPanel
    {
        public DccPanelMapFunction(IMainForm mainForm)
        {
            InitializeComponent();
            _iCurrentMapFctLinePosY = 0;
            _uiMainForm = mainForm;
            _toolTipOutputName = new ToolTip();

            // The header starts 4 px right of the combo box, at X = 122 + 4 = 126, so the columns
            // line up after the row labels.
            cbBxModelSelection.Width = 122;
            lbModelSelected.Width = 122;
            flowLayoutPanelHeader.Location = new Point(cbBxModelSelection.Width + 4, flowLayoutPanelHeader.Location.Y);

        }
        private void InitModelSelectionComboBox(JmriDccDecoder decoder)
        {
            cbBxModelSelection.Items.Clear();

            // With no models, the combo box is only cleared and the label keeps its text.
            if (decoder.ListModels.Count != 0)
            {
                if (decoder.ListModels.Count > 1)
                {
                    cbBxModelSelection.Enabled = true;
                    cbBxModelSelection.Visible = true;
                    // Items are added in ListModels order, so a combo index is also an index into
                    // ListModels.
                    foreach (JmriModel jmriModel in decoder.ListModels)
                    {
                        cbBxModelSelection.Items.Add(jmriModel.Name);
                    }
                }
                else
                {
                    cbBxModelSelection.Enabled = false;
                    cbBxModelSelection.Visible = false;
                    // A single model is shown in the read-only label instead of the hidden combo
                    // box.
                    lbModelSelected.Text = decoder.ListModels[0].Name;
                }
            }
        }
        private DccMapFunctionLine BuildDccMapFunctionLine(List<JmriVariable> jmriVarForOneCV)
        {
            int iNbOutput;
            Dictionary<int, int> dicOutputSlot;

            // parcours des variables jmri pour la même CV
            Dictionary<int, int> allDecoderOutput = new Dictionary<int, int>();
            iNbOutput = 0;
            // Keeps the first value met for each distinct DecoderOutput and tracks the highest
            // output number. For example, outputs 1, 3, 3 give iNbOutput = 3 and two dictionary
            // entries, one each for 1 and 3.
            foreach (JmriVariable jmriVariable in jmriVarForOneCV)
            {
                if (!allDecoderOutput.ContainsKey(jmriVariable.DecoderOutput))
                {
                    allDecoderOutput.Add(jmriVariable.DecoderOutput, Utils.GetCvValueForFirstBitUsed(jmriVariable.BitUsed));
                }
                if (iNbOutput < jmriVariable.DecoderOutput)
                {
                    iNbOutput = jmriVariable.DecoderOutput;
                }
            }
            dicOutputSlot = allDecoderOutput;

            // création d'une ligne d'affichage de la carte fonction
            DccMapFunctionLine line = new DccMapFunctionLine();
            // The caller passes only non-empty lists, so element 0 exists; all entries share the
            // same CV.
            line.CvAddress = jmriVarForOneCV[0].CV;
            line.Text = jmriVarForOneCV[0].FunctionName;
            line.TextWidth = UI_FCT_LINE_LBL_WIDTH;
            line.CheckBoxesWidth = UI_CHK_BX_WIDTH;
            line.Height = UI_FCT_LINE_HEIGHT;
            line.Location = new Point(UI_FCT_LINE_MARGIN_LEFT, _iCurrentMapFctLinePosY);

            line.BuildControl(iNbOutput, dicOutputSlot);
            // Each row advances the layout by 18 + 2 = 20 px.
            _iCurrentMapFctLinePosY += line.Height + UI_FCT_LINE_PADDING;
            return line;
        }
        private Label BuildHeaderLabel(string name, string text)
        {
            Label lb = new Label()
            {
                Font = new Font(this.Font, FontStyle.Bold),
                Size = new Size(UI_CHK_BX_WIDTH, flowLayoutPanelHeader.Height),
                Text = name,
                Margin = new Padding(0),
                TextAlign = ContentAlignment.MiddleCenter,
                Tag = text
            };
            lb.MouseEnter += HeaderLabel_MouseEnter;
            return lb;
        }
        private void BuildMapColumnHeaders(JmriModel model)
        {
            // Handlers are detached before the old labels are dropped, so each rebuild leaves no
            // stale subscriptions.
            foreach (Control control in flowLayoutPanelHeader.Controls)
            {
                control.MouseEnter -= HeaderLabel_MouseEnter;
            }
            flowLayoutPanelHeader.Controls.Clear();
            // An italic hint stays in lblOutputName until a header is hovered.
            lblOutputName.Font = new Font(lblOutputName.Font, FontStyle.Italic);
            lblOutputName.Text = Properties.Resources.panelMapFunctionHoverOutput;
            lblOutputName.BackColor = Color.WhiteSmoke;
            for (int i = 0; i < model.ListOutput.Count; i++)
            {
                JmriOutput jmriOut = model.ListOutput[i];
                // Columns are lettered by index: 65 is 'A', so index 0 gives "A" and index 1 gives
                // "B".
                flowLayoutPanelHeader.Controls.Add(BuildHeaderLabel(string.Format("{0}", char.ConvertFromUtf32(i + 65)), jmriOut.Label));
            }

        }
        private void BuildMapFunctionGrid(JmriModel model)
        {
            BuildMapColumnHeaders(model);
            // Old rows are removed before new ones are added, so switching models does not stack
            // rows.
            ClearMapFunctionGrid();

            // With the designer layout, rows start at 27 + 26 + 4 = 57 px.
            _iCurrentMapFctLinePosY = flowLayoutPanelHeader.Location.Y + flowLayoutPanelHeader.Height + UI_FCT_LINES_GRID_MARGIN_TOP;

            bool addLine = true;
            int cvAddress = FIRST_CV_ADDRESS;
            // Scans consecutive CVs from FIRST_CV_ADDRESS and stops at the first CV with no
            // variables or with a null FunctionName. If CVs 33 to 46 qualify and 47 does not,
            // there are 14 rows, and a later CV is never reached.
            while (addLine)
            {
                List<JmriVariable> varForOneCV = _uiMainForm.CurrentDecoderType.ListVariablesCV.FindAll(JmriVariable.ByCvNumber(cvAddress));
                if (varForOneCV.Count > 0 && varForOneCV[0].FunctionName != null)
                {
                    Controls.Add(BuildDccMapFunctionLine(varForOneCV));
                    cvAddress++;
                }
                else
                {
                    addLine = false;
                }
            }
        }

        #region IPanel
        private const int FIRST_CV_ADDRESS = 33;
        private const int UI_CHK_BX_WIDTH = 30;
        private const int UI_FCT_LINE_HEIGHT = 18;
        private const int UI_FCT_LINE_LBL_WIDTH = 120;
        private const int UI_FCT_LINE_MARGIN_LEFT = 7;
        private const int UI_FCT_LINE_PADDING = 2;
        private const int UI_FCT_LINES_GRID_MARGIN_TOP = 4;

        /// <summary>
        /// Top Y of the next row, reset in BuildMapFunctionGrid and advanced by
        /// BuildDccMapFunctionLine.
        /// </summary>
        private int _iCurrentMapFctLinePosY;
        /// <summary>
        /// One tooltip instance is reused for every header hover.
        /// </summary>
        private ToolTip _toolTipOutputName;
        private IMainForm _uiMainForm;

        public void OpenPanel()
        {
            InitModelSelectionComboBox(_uiMainForm.CurrentDecoderType);
            if (_uiMainForm.CurrentDecoderType.ListModels.Count == 0)
            {
                return;
            }
            // Items.Clear reset the selection, so setting index 0 raises SelectedIndexChanged,
            // which builds and fills the grid.
            if (cbBxModelSelection.Enabled)
            {
                cbBxModelSelection.SelectedIndex = 0;
            }
            else
            {
                // Unlike the combo-box path, this path builds the rows without filling them from
                // existing actions.
                BuildMapFunctionGrid(_uiMainForm.CurrentDecoderType.ListModels[0]);
            }
        }
        public void ClosePanel() { }
        public PanelResizeBehavior ResizeBehavior { get { return PanelResizeBehavior.RepositionControlsHorizontally; } }
        #endregion

        #region IPanelDcc
        public List<DccAction> CalculateAndGetListDccActions()
        {
            List<DccAction> dicDccAction = new List<DccAction>();

            // Produces one action per row, in Controls order, with the value each row currently
            // computes.
            foreach (Control control in this.Controls)
            {
                if (control is DccMapFunctionLine)
                {
                    dicDccAction.Add(new DccAction((control as DccMapFunctionLine).CvAddress, (control as DccMapFunctionLine).CvValue));
                }

            }
            return dicDccAction;
        }
        public void InitDccPanelWithDccActions(List<DccAction> listDccActions)
        {
            FillMapFunctionGrid(listDccActions);
        }
        public List<DccAction> GetListDccActionsImpacted()
        {
            List<DccAction> listDccActions = new List<DccAction>();

            foreach (Control control in this.Controls)
            {
                if (control is DccMapFunctionLine)
                {
                    // Lists every CV the panel can write, with value 0, regardless of the row
                    // contents.
                    listDccActions.Add(new DccAction((control as DccMapFunctionLine).CvAddress, 0));
                }
            }
            return listDccActions;
        }
        private void FillMapFunctionGrid(List<DccAction> listDccActions)
        {
            // parcours tous les contrôles de l'usercontrol
            // chaque ligne de la map fonction
            foreach (Control control in this.Controls)
            {
                if (control is DccMapFunctionLine)
                {
                    DccMapFunctionLine mapFunctionLine = (control as DccMapFunctionLine);

                    // Only the first action for a CV is used; rows with no matching action keep
                    // their current value.
                    DccAction dccAction = listDccActions.Find(DccAction.ByCvAddress(mapFunctionLine.CvAddress));
                    if (dccAction != null)
                    {
                        mapFunctionLine.CvValue = dccAction.CvValue;
                    }
                }
            }
        }
        private void ClearMapFunctionGrid()
        {
            // Removes from the end because RemoveAt shifts later indices down.
            for (int i = this.Controls.Count - 1; i >= 0; i--)
            {
                if (this.Controls[i] is DccMapFunctionLine)
                {
                    this.Controls.RemoveAt(i);
                }
            }
        }

        #endregion

        #region Events

        private void HeaderLabel_MouseEnter(object sender, System.EventArgs e)
        {
            lblOutputName.Text = (string)((Control)sender).Tag;
            // The tooltip repeats the full label text over lblOutputName.
            _toolTipOutputName.SetToolTip(lblOutputName, lblOutputName.Text);
            // The regular font replaces the italic hint set in BuildMapColumnHeaders.
            lblOutputName.Font = new Font(lblOutputName.Font, FontStyle.Regular);
        }
        private void cbBxModelSelection_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // This relies on the combo items being in ListModels order.
            JmriModel modelSelected = _uiMainForm.CurrentDecoderType.ListModels[this.cbBxModelSelection.SelectedIndex];
            BuildMapFunctionGrid(modelSelected);
            // Rebuilt rows start empty, so they are filled from the main form's current action
            // list.
            FillMapFunctionGrid(_uiMainForm.GetCurrentDccActionList());

        }

        #endregion


    }

}
