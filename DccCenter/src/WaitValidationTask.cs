/*
 * A validation step that waits a set number of seconds while filling its row's progress bar. The
 * duration is the only entry in the base parameter list. PerformTask sends every UI change through
 * BeginInvoke on the current ValidationTaskControl and sleeps between updates, so it never touches
 * the control directly.
 */
using System.Windows.Forms;
using System.Threading;

namespace DccCenter {
    public class WaitValidationTask : ValidationTask {
        
        public WaitValidationTask () {
            _strTaskName    = "Temporisation de ";
            // Adds a slot and then sets it to 1, so the default wait is one second.
            _listTaskParams.Add(0);
            _listTaskParams[0] = 1;
        }

        public override string TaskName {
            // For example, ParamTime 5 gives "Temporisation de 5 s".
            get { return _strTaskName + ParamTime + " s"; }
        }

        public override PerformTaskReturn PerformTask(IPerformTaskContext context) {
            int iCounter = 0;

            VisibleControlHandler functVisibleProgBar;
            ProgressBarValueHandler functSetMaxValueProgBar;
            ProgressBarValueHandler functIncValueProgBar;
            functVisibleProgBar = context.CurrentValidationTaskControl.ProgressBarVisible;
            functSetMaxValueProgBar = context.CurrentValidationTaskControl.ProgressBarInit;
            functIncValueProgBar    = context.CurrentValidationTaskControl.ProgressBarSetValue;

            context.CurrentValidationTaskControl.BeginInvoke(functSetMaxValueProgBar, new object [] { ParamTime });
            context.CurrentValidationTaskControl.BeginInvoke(functVisibleProgBar, new object [] {true});
            // The stop flag is checked once per second, so a stop ends the wait within about a
            // second. With ParamTime 3 the loop posts 1, 2 and 3 and sleeps for 3 s. A wait of 0
            // or less skips the loop, and success is returned even after an early stop.
            while ((context.SequenceThreadStop == false) && (iCounter < ParamTime)) {
                iCounter ++;
                context.CurrentValidationTaskControl.BeginInvoke(functIncValueProgBar, new object [] { iCounter});
                Thread.Sleep (1000);
            }

            context.CurrentValidationTaskControl.BeginInvoke(functVisibleProgBar, new object [] {false});
            return new PerformTaskReturn(true, "");
        }


        public int ParamTime {
            // The cast throws InvalidCastException if the slot holds anything other than a boxed
            // int.
            get { return (int) _listTaskParams[0];}
            set { _listTaskParams[0] = value; }
        }

        private delegate void ProgressBarValueHandler (int value);
        private delegate void VisibleControlHandler (bool bVisible);
    }
}
