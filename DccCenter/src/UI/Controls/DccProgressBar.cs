/*
 * Wraps a WPF ProgressBar so that its range and value can be set and read through IProgressBar
 * from any thread. The setters and the interface Value getter go through the control's Dispatcher
 * with Invoke, which blocks the caller until the UI thread has applied or read the value. The
 * foreground brush comes from the "brushAppMain" resource at construction.
 */
using ElviMex.Utils;
using System;
using System.Windows.Controls;
using System.Windows.Media;

namespace DccCenter.UI.Controls {

    public class DccProgressBar : ProgressBar, IProgressBar {
        public DccProgressBar() : base() {
            Foreground = FindResource("brushAppMain") as Brush;
        }

        public int MaximumValue {
            set {
                Dispatcher.Invoke(new Action(() => { Maximum = value; })
                );
            }
            get {
                // Casting drops any fractional part, so a Maximum of 9.7 reads as 9.
                return (int)Maximum;
            }
        }

        public int MinimumValue {
            set {
                Dispatcher.Invoke(new Action(() => { Minimum = value; })
                );
            }
            get {
                return (int)Minimum;
            }
        }

        int IProgressBar.Value {
            set {
                Dispatcher.Invoke(new Action(() => { Value = value; })
                );
            }
            get {
                return Dispatcher.Invoke(new Func<int>(() => { return (int)Value; })
                );
            }
        }

        public object Invoke(Delegate method, params object[] args) {
            return Dispatcher.Invoke(method, args);
        }

    }
}
