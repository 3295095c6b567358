/*
 * Task that redirects a running sequence. It stores a 1-based target task number as its single
 * parameter and, when performed, checks the range and then writes the 0-based index into the
 * context's SequenceNextTaskNumber.
 */
using System.Windows.Media;
using LibDccDomain;

namespace DccCenter
{
  public class GoToValidTask : ValidTask
  {
    public GoToValidTask()
    {
      _strTaskName = App.Tr("validTaskParamGoToTask");
      // The default target is task 1, stored as a boxed int at index 0.
      _listTaskParams.Add(1);
    }

    public override string TaskName
    {
      get
      {
        // The number is appended with no separator, so target 4 shows as the base name followed
        // directly by 4.
        return base.TaskName + ParamValidationTaskNumberToGo.ToString(); ;
      }
    }

    public override ImageSource TaskImage
    {
      get
      {
        return CreateImageWithResource("Icons/btnValidTaskLoop.png");
      }
    }

    /// <summary>
    /// Accepts targets from 1 to SequenceTaskMaxNumber; e.g. with 5 tasks, 1 to 5 pass and
    /// anything else fails without jumping.
    /// </summary>
    public override PerformTaskReturn PerformTask(IPerformTaskContext context)
    {
      // Sanity check
      if (ParamValidationTaskNumberToGo >= 1 && ParamValidationTaskNumberToGo <= context.SequenceTaskMaxNumber)
      {
        // Stored numbers are 1-based for display, so target 3 becomes index 2 here.
        context.SequenceNextTaskNumber = ParamValidationTaskNumberToGo - 1;      // 0 based task numbering
        return new PerformTaskReturn(true, "");
      }
      else
        return new PerformTaskReturn(false, string.Format(App.Tr("sprogLogSequenceGoToNotValid"), ParamValidationTaskNumberToGo));
    }

    public int ParamValidationTaskNumberToGo
    {
      get
      {
        // Unboxes parameter 0, which must hold an int.
        return (int)_listTaskParams[0];
      }
      set
      {
        _listTaskParams[0] = value;
      }
    }
  }
}
