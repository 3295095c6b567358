/*
 * Jumps a validation sequence to another task. The only stored parameter is the target task index.
 * PerformTask checks it against the context's task count before making it the next task number.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

namespace DccCenter
{
	public class GoToValidationTask : ValidationTask{

		public GoToValidationTask()
            : base ()
		{
            _strTaskName = @"Aller à la tâche n°";
            _listTaskParams.Add(0);
		}

		public override string TaskName
		{
            get
            {
                return base.TaskName + ParamValidationTaskNumberToGo.ToString();
            }
		}

		public override PerformTaskReturn PerformTask(IPerformTaskContext context)
		{
            // Valid targets run from 0 to SequenceTaskMaxNumber minus 1. With 5 tasks, a target of
            // 5 or -1 fails with the translated message, and the next task number is left
            // unchanged.
            if ((ParamValidationTaskNumberToGo >= 0) && (ParamValidationTaskNumberToGo < context.SequenceTaskMaxNumber))
            {
                context.SequenceNextTaskNumber = ParamValidationTaskNumberToGo;
                return new PerformTaskReturn(true, "");
            }
            else
            {
                return new PerformTaskReturn(false, string.Format(App.Tr("sprogLogSequenceGoToNotValid"), ParamValidationTaskNumberToGo));
			}
		}

		public int ParamValidationTaskNumberToGo
		{
			get
			{
				return (int)_listTaskParams[0];
			}
			set
			{
				_listTaskParams[0] = value;
			}
		}

	}
}
