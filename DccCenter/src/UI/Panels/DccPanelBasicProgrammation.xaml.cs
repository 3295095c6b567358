/*
 * A WPF panel that sets a locomotive's address and CV29 option bits, or picks one of the decoder's
 * factory resets, and turns those choices into DccAction lists. The host window (IMainWindow)
 * supplies the current decoder type and the shared action list. OpenPanel fills the controls from
 * registry defaults and from the decoder's CV29 variables. CalculateAndGetListDccActions reads the
 * controls back into actions, and InitDccPanelWithDccActions does the reverse from existing
 * actions. The reset combo box holds a no-reset entry at index 0 and then one entry per factory
 * reset in decoder order, so entry i maps to ListFactoryResets[i - 1].
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using LibWPF.Controls;
using LibDccDomain;

namespace DccCenter.UI.Panels
{
    public partial class DccPanelBasicProgrammation : UserControl, IPanelDcc
    {
        IMainWindow _uiMainWindow;

        /// <summary>
        /// Maps factory reset labels as written in the decoder definition to translated text; the
        /// full-reset and hard-reset labels share one translation key, and any label not listed is
        /// shown unchanged.
        /// </summary>
        private Dictionary<string, string> _dicFactResetTranslation;

        public DccPanelBasicProgrammation(IMainWindow mainWindow)
        {
            InitializeComponent();
            numBxLocoAddress.MaximumValue = DccTranslator.MAX_ID;
            _uiMainWindow = mainWindow;
            _dicFactResetTranslation = new Dictionary<string, string>();
            _dicFactResetTranslation.Add("Reset All CVs", App.Tr("panelBasicProgResetAll"));
            _dicFactResetTranslation.Add("Reset All CVs except speed table", App.Tr("panelBasicProgResetAllExceptSpeedTable"));
            _dicFactResetTranslation.Add("HARD RESET all CVs reset to default values", App.Tr("panelBasicProgResetAll"));
        }

        private void InitResetComboBox(JmriDccDecoder dccDecoder)
        {
            cbBxResetMode.Items.Add(App.Tr("panelBasicProgNoResetMode"));
            // With no factory resets the box is disabled and only the no-reset entry stays
            // selectable.
            cbBxResetMode.IsEnabled = (dccDecoder.ListFactoryResets.Count != 0);
            foreach (JmriFactReset jmriFactReset in dccDecoder.ListFactoryResets)
            {
                cbBxResetMode.Items.Add(TranslateFactoryResetMode(jmriFactReset.Label));
            }
            // Selecting entry 0 raises SelectionChanged, which collapses the reset warning.
            cbBxResetMode.SelectedIndex = 0;
        }

        private string TranslateFactoryResetMode(string strResetLabel)
        {
            if (_dicFactResetTranslation.ContainsKey(strResetLabel))
            {
                return _dicFactResetTranslation[strResetLabel];
            }
            return strResetLabel;
        }

        private void ApplyCV29ValueToBitOptionControl(int value)
        {
            // Only bits 0 to 4 of the translated CV29 byte have radio buttons; higher bits are
            // ignored here.
            bool[] bits = new DccTranslator(_uiMainWindow.CurrentDecoderType).InvertTranslationCvOptionByte(value);
            ApplyCV29BitOnLine(rdBtnBit0False, rdBtnBit0True, bits[0]);
            ApplyCV29BitOnLine(rdBtnBit1False, rdBtnBit1True, bits[1]);
            ApplyCV29BitOnLine(rdBtnBit2False, rdBtnBit2True, bits[2]);
            ApplyCV29BitOnLine(rdBtnBit3False, rdBtnBit3True, bits[3]);
            ApplyCV29BitOnLine(rdBtnBit4False, rdBtnBit4True, bits[4]);
        }

        /// <summary>
        /// A default GridLength is Auto, so the row sizes to its content; a height of 0 pixels
        /// hides the row while keeping its controls.
        /// </summary>
        private void ShowHideBitLineSetting(RowDefinition row, bool show)
        {
            if (show)
            {
                row.Height = new GridLength();
            }
            else
            {
                row.Height = new GridLength(0);
            }
        }

        private void ApplyCV29BitOnLine(RadioButton rdBtnFalse, RadioButton rdBtnTrue, bool value)
        {
            rdBtnFalse.IsChecked = !value;
            rdBtnTrue.IsChecked = value;
        }

        public bool MustHaveDecoderLoaded
        {
            get
            {
                return true;
            }
        }

        public void OpenPanel()
        {
            // The address is reset to 3 on each opening, before any existing actions are applied.
            numBxLocoAddress.Text = "3";

            RegEditDccCenter regEdit = new RegEditDccCenter();
            // CV29 bits start from the default value stored in the registry.
            ApplyCV29ValueToBitOptionControl(regEdit.GetKeyValue<int>(RegKey.DefValCV29));

            // Collects the first bit index, as reported by Utils.GetFirstBitUsedIndex, of each
            // CV29 variable the decoder declares; for example, variables on bits 0 and 1 show rows
            // 0 and 1 and hide rows 2 to 4.
            List<JmriVariable> listCv29Variables = _uiMainWindow.CurrentDecoderType.ListVariablesCV.FindAll(JmriVariable.ByCvNumber(29));
            List<int> listBitIndexInCv29 = new List<int>();
            foreach (JmriVariable jmriVar in listCv29Variables)
            {
                listBitIndexInCv29.Add(Utils.GetFirstBitUsedIndex(jmriVar.BitUsed));
            }
            // The non-standard warning appears only when the decoder declares no CV29 variable at
            // all.
            this.lblWarningNonStandardCV29.Visibility = listBitIndexInCv29.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
            ShowHideBitLineSetting(rowBit0, listBitIndexInCv29.Contains(0));
            ShowHideBitLineSetting(rowBit1, listBitIndexInCv29.Contains(1));
            ShowHideBitLineSetting(rowBit2, listBitIndexInCv29.Contains(2));
            ShowHideBitLineSetting(rowBit3, listBitIndexInCv29.Contains(3));
            ShowHideBitLineSetting(rowBit4, listBitIndexInCv29.Contains(4));
            // This appends entries, so ClosePanel must have emptied the box first, or the entries
            // are doubled and indexes no longer match ListFactoryResets.
            InitResetComboBox(_uiMainWindow.CurrentDecoderType);
        }

        public void ClosePanel()
        {
            this.cbBxResetMode.Items.Clear();
        }

        public List<DccAction> CalculateAndGetListDccActions()
        {
            List<DccAction> listTmp = new List<DccAction>();
            // Index 0 is the no-reset entry, so any other index selects a factory reset.
            if (cbBxResetMode.SelectedIndex != 0)
            {
                /// RESET MODE option chosen
                JmriFactReset factReset = _uiMainWindow.CurrentDecoderType.ListFactoryResets[cbBxResetMode.SelectedIndex - 1];
                listTmp.Add(factReset.DccAction);
                // The host's action list is replaced with an empty one, so the single reset action
                // returned here is the only pending action.
                _uiMainWindow.SetCurrentDccActionList(new List<DccAction>()); /// We reset the current DCC Action list.
                return listTmp;
            }
            else
            {
                /// STANDARD LOCO ID option
                if (!numBxLocoAddress.Value.HasValue)
                {
                    // An empty address box yields an empty list and leaves the host list
                    // untouched.
                    return listTmp; /// We forgot to set the loco address !
                }

                /// We remove all actions that exists in the list and setup a reset
                bool bAtScreenListModified = false;
                // Drops pending reset actions that match a factory reset by full CV address, so an
                // address change is not queued with a reset; Find removes only the first match per
                // reset.
                List<DccAction> listCurrentActions = _uiMainWindow.GetCurrentDccActionList();
                foreach (JmriFactReset jmriFR in _uiMainWindow.CurrentDecoderType.ListFactoryResets)
                {
                    DccAction dccAction = listCurrentActions.Find(DccAction.ByCvAddressFull(jmriFR.DccAction));
                    if (dccAction != null)
                    {
                        listCurrentActions.Remove(dccAction);
                        bAtScreenListModified = true;
                    }
                }
                // The host list is written back only when something was actually removed.
                if (bAtScreenListModified)
                {
                    _uiMainWindow.SetCurrentDccActionList(listCurrentActions);
                }

                // Bits 5 to 7 are always sent as false, and bits on hidden rows still pass on
                // whatever their radio buttons hold.
                bool[] bits = new bool[] { rdBtnBit0True.IsChecked.Value, rdBtnBit1True.IsChecked.Value,
                                    rdBtnBit2True.IsChecked.Value, rdBtnBit3True.IsChecked.Value,
                                    rdBtnBit4True.IsChecked.Value, false, false, false };

                RegEditDccCenter regEdit = new RegEditDccCenter();
                // The last short address stored in the registry is passed on so the translator can
                // restore the locomotive after a reset.
                int lastCV1Value = regEdit.GetKeyValue<int>(RegKey.LastShortAddress); // To restore the initial locomotive after a reset
                DccTranslator dccTranslator = new DccTranslator(_uiMainWindow.CurrentDecoderType);
                // The bit array goes through the CV29 option-byte translation, and only the
                // resulting CvValue is kept for the address translation.
                int cv29value = dccTranslator.TranslateCvOptionByte(bits, DccTools.CV_NUMBER_29).CvValue;
                return dccTranslator.TranslateLocomotiveID(numBxLocoAddress.Value.Value, cv29value, lastCV1Value);
            }
        }

        public List<DccAction> GetListDccActionsImpacted()
        {
            // CV1 is the short address, CV17 and CV18 are the extended address pair and CV29 is
            // the configuration byte; these are the CVs this panel writes.
            return new List<DccAction>() { new DccAction(DccTools.CV_NUMBER_1, 0),
                                            new DccAction(DccTools.CV_NUMBER_17, 0),
                                            new DccAction(DccTools.CV_NUMBER_18, 0),
                                            new DccAction(DccTools.CV_NUMBER_29, 0)};
        }

        public void InitDccPanelWithDccActions(List<DccAction> listDccActions)
        {
            // With an empty list the controls keep the values OpenPanel set.
            if (listDccActions.Count == 0)
            {
                return;
            }
            /// Locomotive ID search
            int iLocoId;
            // The address box changes only when the translator can recover an address from the
            // actions.
            if (new DccTranslator(_uiMainWindow.CurrentDecoderType).InvertLocomotiveID(listDccActions, out iLocoId))
            {
                numBxLocoAddress.Text = iLocoId.ToString();
            }

            /// CV29 bits search
            DccAction dccActionCv29 = listDccActions.Find(DccAction.ByCvAddress(DccTools.CV_NUMBER_29));
            if (dccActionCv29 != null)
            {
                ApplyCV29ValueToBitOptionControl(dccActionCv29.CvValue);
            }

            /// Reset mode search
            int iReset = 1;
            foreach (JmriFactReset jmriFR in _uiMainWindow.CurrentDecoderType.ListFactoryResets)
            {
                DccAction dccAction = listDccActions.Find(DccAction.ByCvAddressFull(jmriFR.DccAction));
                if (dccAction != null && dccAction.CvValue == jmriFR.DccAction.CvValue && iReset < cbBxResetMode.Items.Count)
                {
                    cbBxResetMode.SelectedIndex = iReset;
                }
                iReset++;
            }
        }

        private void CbBxResetMode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Any real reset choice shows the warning.
            this.lblWarningReset.Visibility = (this.cbBxResetMode.SelectedIndex == 0) ? Visibility.Collapsed : Visibility.Visible;
        }

        private void BtnHelpAddressRange_Click(object sender, RoutedEventArgs e)
        {
            // Shows the valid address range, from 1 to DccTranslator.MAX_ID.
            _uiMainWindow.DisplayPopupMessage(PopupMessageType.Info, App.TrFormat("panelBasicProgAddressRange", 1, DccTranslator.MAX_ID));
        }
    }
}
