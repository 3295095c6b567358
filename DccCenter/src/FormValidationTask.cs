/*
 * Dialog that edits the parameters of one ValidationTask. Setting ValidationTask picks an editor
 * control from the task's runtime type, loads the task's current parameters into it and docks it
 * in the panel. OK copies the editor's parameters back onto that same task object and closes with
 * DialogResult.OK. Cancel closes through the designer-set DialogResult and writes nothing back.
 */
using System;
using System.Windows.Forms;
using ElviMex.MyControls;
using ElviMex.Utils;
using LibDccUI;
using LibDccDomain;

namespace DccCenter
{
  public partial class FormValidationTask : Form
  {
    protected ValidationTask _validationTask;



    public FormValidationTask()
    {
      _validationTask = null;

      this.InitializeComponent();

      Singleton<DccButtonCylinderSkinApplier>.Instance.SetSkinsOnForm(this);
      this.BackgroundImage = Properties.Resources.BackgroundMain;

      this.panParamTask.BackgroundImage = Properties.Resources.backgroundPanelLight;
    }



    /// <summary>
    /// Clears the panel before adding, so the panel holds at most one editor at a time; a null
    /// editor leaves it empty.
    /// </summary>
    protected void SetParamControl(IValidationTaskParamControl validTaskParamCtrl)
    {
      if (this.panParamTask == null)
        return;

      this.panParamTask.Controls.Clear();

      if (validTaskParamCtrl == null)
        return;

      this.panParamTask.Controls.Add(validTaskParamCtrl as Control);
      this.panParamTask.Controls[0].Dock = DockStyle.Fill;
    }



    /// <summary>
    /// Uses exact type equality, so a subclass of a listed task type gets no editor; any unmatched
    /// type returns null.
    /// </summary>
    protected IValidationTaskParamControl CreateParamControlFor(ValidationTask validTask)
    {
      IValidationTaskParamControl validTaskParamCtrl = null;

      if (validTask.GetType() == typeof(SetTrackPowerValidationTask))
      {
        validTaskParamCtrl = new ValidationTaskBooleanParamControl("Marche", "Arrêt");
      }
      else if (validTask.GetType() == typeof(SetSpeedValidationTask))
      {
        validTaskParamCtrl = new ValidationTaskSpeedParamControl();
      }
      else if (validTask.GetType() == typeof(SetFunctionValidationTask))
      {
        validTaskParamCtrl = new ValidationTaskFunctionParamControl();
      }
      else if (validTask.GetType() == typeof(SetAccessoryValidationTask))
      {
        validTaskParamCtrl = new ValidationTaskAccessoryParamControl();
      }

      else if (validTask.GetType() == typeof(WaitValidationTask))
      {
        // The numeric editor gets a label, a unit and an inclusive range, here 1 to 3600 seconds.
        validTaskParamCtrl = new ValidationTaskNumParamControl("Temps d'attente :", "secondes", 1, 3600);
      }
      else if (validTask.GetType() == typeof(GoToValidationTask))
      {
        validTaskParamCtrl = new ValidationTaskNumParamControl("Aller à la tâche n° :", "", 0, int.MaxValue);
      }

      if (validTaskParamCtrl != null)
        validTaskParamCtrl.TaskParams = validTask.TaskParams;

      return validTaskParamCtrl;
    }



    protected virtual void btnOK_Click(object sender, EventArgs e)
    {
      // An empty panel means no editor matched the task type, so OK does nothing and the dialog
      // stays open.
      if (this.panParamTask.Controls.Count == 0)
        return;

      // Controls[0] is the editor because SetParamControl adds exactly one control after clearing.
      this._validationTask.TaskParams = (this.panParamTask.Controls[0] as IValidationTaskParamControl).TaskParams;
      this.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.Close();
    }



    public ValidationTask ValidationTask
    {
      set
      {
        _validationTask = value;
        // Each assignment rebuilds the editor from the new task's parameters.
        SetParamControl(this.CreateParamControlFor(_validationTask));
      }
      get
      {
        return _validationTask;
      }
    }

  }

}
