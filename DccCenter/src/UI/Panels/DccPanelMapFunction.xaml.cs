/*
 * Shows a function-mapping grid for the loaded decoder, with column headers taken from the
 * selected model's outputs. Each row comes from a DccMapFunctionLine for one CV, starting at CV 33
 * and moving upward while function-named variables exist. Rows are filled from a DccAction list,
 * and their values are read back as DccActions. The last list is kept so that choosing another
 * model in the combo box rebuilds the grid and reapplies those values. Hovering over a header or a
 * row shows its description in the information text block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DccCenter.UI.Controls;
using LibDccDomain;



namespace DccCenter.UI.Panels
{
    public partial class DccPanelMapFunction : UserControl, IPanelDcc
    {
        /// <summary>
        /// Scanning starts here and moves up one CV at a time until it reaches a CV that has no
        /// function-named variable.
        /// </summary>
        private const int                   FIRST_CV_ADDRESS_FUNCTION_MAP = 33;

        private const int                   UI_FCT_LINE_LBL_WIDTH = 200;        // constant
        private const int                   UI_CHK_BX_WIDTH = 30;             // constant

        private IMainWindow                 _uiMainWindow;

        /// <summary>
        /// Holds the last list that was given or computed; CbBxModelSelection_SelectionChanged
        /// reapplies it after rebuilding the grid.
        /// </summary>
        private List<DccAction>             _currentListDccActions;

        public DccPanelMapFunction(IMainWindow mainWindow)
        {
            InitializeComponent();
            
            _uiMainWindow = mainWindow;
            _currentListDccActions = new List<DccAction>();
        }
        /// <summary>
        /// With zero models only the items are cleared and the visibility of the combo box and
        /// label stays as it was; with several models the combo box is shown, and with exactly one
        /// model its name is shown in the label.
        /// </summary>
        private void InitModelSelectionComboBox(JmriDccDecoder decoder)
        {
            cbBxModelSelection.Items.Clear();
            if (decoder.ListModels.Count == 0)
                return;
            
            if (decoder.ListModels.Count > 1)
            {
                cbBxModelSelection.IsEnabled = true;
                cbBxModelSelection.Visibility = Visibility.Visible;
                lblModelSelected.Visibility = Visibility.Hidden;

                foreach (JmriModel model in decoder.ListModels)
                {
                    cbBxModelSelection.Items.Add(model.Name);
                }
            }
            else
            {
                cbBxModelSelection.IsEnabled = false;
                cbBxModelSelection.Visibility = Visibility.Hidden;
                lblModelSelected.Visibility = Visibility.Visible;
                lblModelSelected.Text = decoder.ListModels[0].Name;
            }
        }
        /// <summary>
        /// Expects a non-empty list, all for one CV; the CV address and row text come from the
        /// first variable. Only the first variable for each output sets that output's value, and
        /// the column count is the highest output index found. For example, variables for outputs 1
        /// and 3 give a maximum of 3, and the dictionary has no entry for output 2.
        /// </summary>
        private DccMapFunctionLine BuildDccMapFunctionLine(List<JmriVariable> jmriVarForOneCV)
        {
            int iMaxOutputIndex;
            Dictionary<int, int> dicOutputAndCvValue = new Dictionary<int, int>();

            // Compute max index on output, and check for each, the associated value to fill CV for this output
            iMaxOutputIndex = 0;
            foreach (JmriVariable jmriVar in jmriVarForOneCV)
            {
                if (dicOutputAndCvValue.ContainsKey(jmriVar.DecoderOutput) == false)
                    dicOutputAndCvValue.Add(jmriVar.DecoderOutput, Utils.GetCvValueForFirstBitUsed(jmriVar.BitUsed));

                if (iMaxOutputIndex < jmriVar.DecoderOutput)
                    iMaxOutputIndex = jmriVar.DecoderOutput;
            }

            // Create line for CV, with missing output checkboxes
            DccMapFunctionLine dccMapFctLine = new DccMapFunctionLine();

            dccMapFctLine.CvAddress = jmriVarForOneCV[0].CV;
            dccMapFctLine.Text = jmriVarForOneCV[0].FunctionName;
            dccMapFctLine.TextWidth = UI_FCT_LINE_LBL_WIDTH;
            
            dccMapFctLine.BuildControl(iMaxOutputIndex, UI_CHK_BX_WIDTH, dicOutputAndCvValue);
            
            dccMapFctLine.MouseEnterOnText += MapFctLine_MouseEnterOnText;
            dccMapFctLine.MouseEnterOnCheckBox += MapFctLine_MouseEnterOnCheckBox;

            return dccMapFctLine;
        }
        private TextBlock BuildHeaderLabel(string name, string text)
        {
            TextBlock txtBlk = new TextBlock();

            // The header is given a width of 30.25, slightly wider than the 30 used for each row
            // checkbox.
            txtBlk.Style = this.FindResource("regularText") as Style;
            txtBlk.FontSize = 16;
            txtBlk.Width = UI_CHK_BX_WIDTH + 0.25;
            txtBlk.Text = name;
            txtBlk.Margin = new Thickness(0);
            txtBlk.TextAlignment = TextAlignment.Center;
            // The description is stored in Tag so that LblHeaders_MouseEnter can show it on hover.
            txtBlk.Tag = text;

            txtBlk.MouseEnter += LblHeaders_MouseEnter;
            return txtBlk;
        }
        /// <summary>
        /// Hover handlers are removed before the old headers are cleared; each header is lettered
        /// from its index as a character code, so 0 becomes "A" and 1 becomes "B".
        /// </summary>
        private void BuildMapColumnHeaders(JmriModel model)
        {                        
            // Unregister controls
            foreach (object uiChild in stackPanelHeaders.Children)
            {
                ((UIElement)uiChild).MouseEnter -= LblHeaders_MouseEnter;
            }
            stackPanelHeaders.Children.Clear();
            
            for (int iIndex=0; iIndex < model.ListOutput.Count; iIndex++)
            {
                JmriOutput output = model.ListOutput[iIndex];
                stackPanelHeaders.Children.Add(BuildHeaderLabel(String.Format("{0}", (char.ConvertFromUtf32(iIndex + 65))), output.Label));
            }
        }
        private void ClearMapFunctionGrid()
        {
            // Unregister controls
            foreach (UIElement uiElement in stackPanelForLines.Children)
                if (uiElement is DccMapFunctionLine)
                {
                    (uiElement as DccMapFunctionLine).MouseEnterOnText -= MapFctLine_MouseEnterOnText;
                    (uiElement as DccMapFunctionLine).MouseEnterOnCheckBox -= MapFctLine_MouseEnterOnCheckBox;
                }

            stackPanelForLines.Children.Clear();
        }
        /// <summary>
        /// Only the headers depend on the model; the rows always come from the decoder's whole
        /// variable list. Example: if function-named variables exist for CVs 33 to 40 and none for
        /// 41, eight rows are built, and if CV 33 has none the grid stays empty.
        /// </summary>
        private void BuildMapFunctionGrid(JmriModel model)
        {
            // Set column header name and info
            BuildMapColumnHeaders(model);

            // Clear content
            ClearMapFunctionGrid();
            
            // Find all CV for function map (start at first function map CV)
            // Stop at first unknown CV, because the list should be ordered by CV
            bool bContinue = true;
            int iCvAddress = FIRST_CV_ADDRESS_FUNCTION_MAP;
            while (bContinue == true)
            {
                List<JmriVariable> jmriVarListForOneCv = _uiMainWindow.CurrentDecoderType.ListVariablesCV.FindAll(JmriVariable.ByCvNumber(iCvAddress));
                if (jmriVarListForOneCv.Count > 0 && jmriVarListForOneCv[0].FunctionName != null)
                {
                    stackPanelForLines.Children.Add(BuildDccMapFunctionLine(jmriVarListForOneCv));
                    iCvAddress++;
                }
                else
                    bContinue = false;
            }

        }
        /// <summary>
        /// Rows are matched by CV address; rows with no matching action keep their current value.
        /// </summary>
        private void FillMapFunctionGrid(List<DccAction> listDccActions)
        {
            // Update CV for all output found
            foreach (UIElement ctrl in stackPanelForLines.Children)
                if (ctrl is DccMapFunctionLine)
                {
                    DccMapFunctionLine dccMapFctLine = (ctrl as DccMapFunctionLine);

                    DccAction dccAction = listDccActions.Find(DccAction.ByCvAddress(dccMapFctLine.CvAddress));
                    if (dccAction != null)
                        dccMapFctLine.CvValue = dccAction.CvValue;
                }
        }
        #region IPanelDcc methods

        /// <summary>
        /// The rows are built from the first model even when the combo box shows a single name in
        /// the label instead.
        /// </summary>
        public void OpenPanel()
        {
            // Update Model Box Content of current decoder loaded
            InitModelSelectionComboBox(_uiMainWindow.CurrentDecoderType);

            // Select front model
            if (cbBxModelSelection.IsEnabled == true)
                cbBxModelSelection.SelectedIndex = 0;

            // Update grid content
            if (_uiMainWindow.CurrentDecoderType.ListModels.Count > 0)
                BuildMapFunctionGrid(_uiMainWindow.CurrentDecoderType.ListModels[0]);
        }
        public void ClosePanel()
        {
            // Nothing to do        
        }
        public bool MustHaveDecoderLoaded
        {
            get { return true; }
        }
        /// <summary>
        /// Reads back the current value of every row and stores the result, so a later model change
        /// reapplies these values.
        /// </summary>
        public List<DccAction> CalculateAndGetListDccActions()
        {
            // Update CV list
            List<DccAction> listDccAction = new List<DccAction>();

            foreach (UIElement uiElement in stackPanelForLines.Children)
                if (uiElement is DccMapFunctionLine)
                {
                    listDccAction.Add(new DccAction((uiElement as DccMapFunctionLine).CvAddress, (uiElement as DccMapFunctionLine).CvValue));
                }

            _currentListDccActions = listDccAction;

            return listDccAction;
        }
        public void InitDccPanelWithDccActions(List<DccAction> listDccActions)
        {
            FillMapFunctionGrid(listDccActions);

            // The list reference itself is kept rather than a copy of it.
            _currentListDccActions = listDccActions;          // may be modified and returned with good content...
        }
        /// <summary>
        /// Every row's CV is listed with value 0, whatever value the grid currently shows.
        /// </summary>
        public List<DccAction> GetListDccActionsImpacted()
        {
            // Compute list of ALL CV impacted
            List<DccAction> listDccAction = new List<DccAction>();

            foreach (UIElement uiElement in stackPanelForLines.Children)
                if (uiElement is DccMapFunctionLine)
                {
                    listDccAction.Add(new DccAction((uiElement as DccMapFunctionLine).CvAddress, 0));
                }
            
            return listDccAction;
        }
        #endregion IPanelDcc methods

        #region UI Events
        private void BtnHelpMouseOver_Click(object sender, RoutedEventArgs e)
        {
            _uiMainWindow.DisplayPopupMessage(PopupMessageType.Info, App.Tr("panelMapFuncOverWithMouseHelpMessage"));
        }
        private void LblHeaders_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            txtBlkMouseOverInformation.Text = (string)((sender as TextBlock).Tag);
        }
        private void MapFctLine_MouseEnterOnCheckBox(object sender, string e)
        {
            txtBlkMouseOverInformation.Text = e;
        }

        private void MapFctLine_MouseEnterOnText(object sender, string e)
        {
            txtBlkMouseOverInformation.Text = e;
        }

        private void CbBxModelSelection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string selectedName = (string)cbBxModelSelection.SelectedItem;
            // While the combo box is being cleared its selected item can be null, so no model
            // matches and nothing is rebuilt.
            JmriModel selected = _uiMainWindow.CurrentDecoderType.ListModels.FirstOrDefault(m => m.Name == selectedName);
            if (selected != null)
            {
                BuildMapFunctionGrid(selected);
                FillMapFunctionGrid(_currentListDccActions);
            }
        }
        #endregion UI Events
    }
}
