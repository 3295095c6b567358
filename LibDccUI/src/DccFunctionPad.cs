/*
 * A flow panel that lays out one toggle button per function index, from 0 up to FunctionsNumber
 * minus one, and tracks which of them are switched on. BuildFonctionPad creates the buttons and
 * registers each one in two dictionaries: one maps an index to its button, the other maps a button
 * to its on/off state. A click, or a call to ToggleFunctionAndRaiseEvent, flips that state, swaps
 * the button's skin and raises FunctionButtonClick. Size, margin and count must be set before
 * building, because each button copies them only when it is created.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.Windows.Forms;
using System.Drawing;

using ElviMex.MyControls;
using ElviMex.Utils;
using LibDccUI.Properties;

using LibDccDomain;

namespace LibDccUI
{ 
    #region FunctionPad
 
    public class DccFunctionPad : FlowLayoutPanel {
        #region Constants
        private const int UI_FCT_BTN_HEIGHT_DEF = 28;
        private const int UI_FCT_BTN_WIDTH_DEF = 70;
        private const int UI_FCT_BTN_PADDING_DEF = 3;
        #endregion

        #region Attributes
        private int _iNumberOfFunction;
        private bool _bMultiFunctionActivation;

        private Size _sizeFunctionButton;
        private Padding _paddingFunctionButton;
        
        /// <summary>
        /// On/off state for each button, keyed by the button instances that BuildAndAddNewFctBtn
        /// creates.
        /// </summary>
        private Dictionary<ButtonCylinder, bool> _dicFctBtnActivated;
        /// <summary>
        /// Maps an index to its button. BuildFonctionPad must run only once per pad, because a
        /// repeated index makes Dictionary.Add throw.
        /// </summary>
        private Dictionary<int, ButtonCylinder> _dicFctIndexButton;
     
        private ToolTip _toolTipFctBtn;
        #endregion

        #region Constructor and destructor
        public DccFunctionPad() : base() {  
            _iNumberOfFunction = 5;
            _bMultiFunctionActivation = true;

            _sizeFunctionButton = new Size(UI_FCT_BTN_WIDTH_DEF, UI_FCT_BTN_HEIGHT_DEF);
            _paddingFunctionButton = new Padding(UI_FCT_BTN_PADDING_DEF);

            _dicFctBtnActivated = new Dictionary<ButtonCylinder, bool>();
            _dicFctIndexButton = new Dictionary<int, ButtonCylinder>();

            _toolTipFctBtn = new ToolTip();             
        }

        protected override void Dispose(bool disposing) { 
            _toolTipFctBtn.RemoveAll();           

            _dicFctIndexButton.Clear();
            _dicFctBtnActivated.Clear();

            base.Dispose(disposing);
        }
        #endregion

        #region Functions controller
        private void BuildAndAddNewFctBtn(string text, int fctNumber) { 
           ButtonCylinder newFctBtn = new ButtonCylinder();
           
           newFctBtn.Font = this.Font;
           newFctBtn.Text = text;
           newFctBtn.Size = _sizeFunctionButton;
           newFctBtn.Margin = _paddingFunctionButton;           
           newFctBtn.TextAlign = ContentAlignment.MiddleCenter;
           // Tag carries the function index, which the click handler casts back to int.
           newFctBtn.Tag = fctNumber;
           newFctBtn.BackColor =  Color.White;
           newFctBtn.Click += new EventHandler(BtnFunctionPad_Click);

           Singleton<DccButtonCylinderSkinApplier>.Instance.SetSkinsOnButton(newFctBtn);

           // The tooltip pads the index to two digits, so index 3 shows "F03" while its label
           // reads "F3".
           _toolTipFctBtn.SetToolTip(newFctBtn, String.Format("F{0:00}", fctNumber));
          
           Controls.Add(newFctBtn);

           _dicFctIndexButton.Add(fctNumber, newFctBtn);
           _dicFctBtnActivated.Add(newFctBtn, false);
        }

        /// <summary>
        /// Only the skin changes here, so callers must keep the state dictionary in step
        /// themselves.
        /// </summary>
        private void ActivateDesactivateFctBtn(ButtonCylinder btn, bool bActivated) {            
            if (bActivated) {                
                Singleton<DccButtonCylinderSkinApplier>.Instance.SetSkinsActivatedOnButton(btn);               
            }
            else {
                Singleton<DccButtonCylinderSkinApplier>.Instance.SetSkinsOnButton(btn);
            }                        
            btn.Refresh();
        }
        #endregion


        #region Events managment
        private void BtnFunctionPad_Click(object sender, EventArgs e) {
            // In single-activation mode every button is cleared first, so the clicked button ends
            // up the only one on. Clicking a button that is already on leaves it on: the reset
            // sets it to false, then the toggle sets it back to true.
            if (!_bMultiFunctionActivation) {
                ResetFunctionPad();
            }

            this.ToggleFunctionAndRaiseEvent((int)(sender as Button).Tag);  
        }
        #endregion

        #region Functions
        /// <summary>
        /// Button 0 takes its label from the functionLights resource, and the rest are labelled F1
        /// upward. The default count of 5 gives buttons 0 to 4.
        /// </summary>
        public void BuildFonctionPad() { 
            BuildFonctionPad(Resources.functionLights);
        }

        public void BuildFonctionPad(string nameF0) { 
            BuildAndAddNewFctBtn(nameF0, 0);

            for (int i = 1; i < _iNumberOfFunction; i++) {
                BuildAndAddNewFctBtn(String.Format("F{0}", i), i);
            }
        }
        
        /// <summary>
        /// An unknown index returns without raising any event. The event's sender is the button,
        /// not the pad.
        /// </summary>
        public void ToggleFunctionAndRaiseEvent(int iFunctioNumber) { 
            if(!_dicFctIndexButton.ContainsKey(iFunctioNumber)) return;

            bool bActivateFct;
            ButtonCylinder btnFct = _dicFctIndexButton[iFunctioNumber];
            
            _dicFctBtnActivated[btnFct] = !_dicFctBtnActivated[btnFct];  
            bActivateFct = _dicFctBtnActivated[btnFct];

            ActivateDesactivateFctBtn(btnFct, bActivateFct);

            if (FunctionButtonClick != null) {
                FunctionButtonClick(btnFct, new DccFunctionPadClickEventArgs(iFunctioNumber, bActivateFct));
            }  
        }

         public void ResetFunctionPad() { 
            // Every child control is treated as a pad button. Skins and states are cleared here,
            // but no event is raised.
            foreach (Control ctrl in Controls) {
                ButtonCylinder btn = ctrl as ButtonCylinder;
                Singleton<DccButtonCylinderSkinApplier>.Instance.SetSkinsOnButton(btn);               
                _dicFctBtnActivated[btn] = false;
                ctrl.Refresh();
            }
        }
        #endregion

        #region Events
        public event EventHandler<DccFunctionPadClickEventArgs> FunctionButtonClick;
        #endregion

        #region Properties
        [Category("Function Pad")]
        public int FunctionsNumber {
            get { return _iNumberOfFunction; }
            set { _iNumberOfFunction = value; }
        }

        [Category("Function Pad")]
        public Size FunctionButtonSize {
            get { return _sizeFunctionButton; }
            set { _sizeFunctionButton = value; }
        }

        [Category("Function Pad")]
        public Padding FunctionButtonMargin {
            get { return _paddingFunctionButton; }
            set { _paddingFunctionButton = value; }
        }

        [Category("Function Pad")]
        public int ActivatedFunctionNumber {
            // Controls keep their creation order, which is also index order, so this returns the
            // lowest active index, or -1 when none is on.
            get { 
                foreach(Control ctrl in Controls){
                    if(_dicFctBtnActivated[ctrl as ButtonCylinder]){
                        return (int)ctrl.Tag;
                    }                  
                }
                return -1;
            }

            // This only switches the given function on. It neither clears other buttons nor raises
            // FunctionButtonClick.
            set {
                if(!_dicFctIndexButton.ContainsKey(value))return;
                ActivateDesactivateFctBtn(_dicFctIndexButton[value], true);
                _dicFctBtnActivated[_dicFctIndexButton[value]] = true;
            }
        }

        [Category("Function Pad")]
        public bool MultiActivation {
            get { return _bMultiFunctionActivation; }
            set { _bMultiFunctionActivation = value; }
        }
        #endregion
     } 
    #endregion
    #region Parameter for FunctionButtonClick
 
    /// <summary>
    /// Carries the toggled index in FunctionNumber and its new state in Activate.
    /// </summary>
    public class DccFunctionPadClickEventArgs : EventArgs {
        public bool Activate;
        public int FunctionNumber;

        public DccFunctionPadClickEventArgs(int number, bool activate) { 
            Activate = activate;
            FunctionNumber = number;
        }
     }
    #endregion
}
