/*
 * User control that edits a function task as a two-item list: the function number chosen on the
 * pad and whether the on button is pushed.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ElviMex.MyControls;
using ElviMex.Utils;
using LibDccUI;

namespace DccCenter
{
  public partial class ValidationTaskFunctionParamControl : UserControl, IValidationTaskParamControl
  {
    public ValidationTaskFunctionParamControl()
    {
      this.InitializeComponent();
      this.dccFunctionPad.BuildFonctionPad();
      Singleton<DccButtonCylinderSkinApplier>.Instance.SetSkinsOnControl(this.switchBtnCylinderPan);
    }

    public void ResetControl()
    {
      this.dccFunctionPad.ResetFunctionPad();
      this.switchBtnCylinderPan.ResetPanel();
    }

    public List<object> TaskParams
    {
      set
      {
        // Resetting first stops a selection left from an earlier task from surviving.
        this.ResetControl();

        this.dccFunctionPad.ActivatedFunctionNumber = (int)value[0];
        if ((bool)value[1] == true) this.switchBtnCylinderPan.SelectedButton = this.btnPowerOn;
        else this.switchBtnCylinderPan.SelectedButton = this.btnPowerOff;
      }
      get
      {
        // Returns the same [int, bool] order that the setter reads from value[0] and value[1].
        return new List<object>() { this.dccFunctionPad.ActivatedFunctionNumber, this.btnPowerOn.Pushed };
      }
    }
  }
}
