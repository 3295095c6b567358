/*
 * Shows a one-shot activity indicator. StartAnimationCycle makes the control visible and plays the
 * animCycle storyboard, and the storyboard's Completed handler hides it again. The _isRunning flag
 * makes calls during a running cycle do nothing, so a burst of triggers gives one cycle instead of
 * restarting it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace DccCenter.UI.Controls
{
    /// <summary>
    /// Interaction logic for TcpSmartIndicator.xaml
    /// </summary>
    public partial class TcpSmartIndicator : UserControl
    {
        Storyboard _animCycle;
        bool _isRunning;

        public TcpSmartIndicator()
        {
            InitializeComponent();
            // FindResource throws if animCycle is not found, and the cast fails if the resource is
            // not a Storyboard.
            _animCycle = (Storyboard)this.FindResource("animCycle");
            _animCycle.Completed += AnimCycle_Completed;
            // Hidden rather than Collapsed, so the indicator keeps its layout space.
            this.Visibility = Visibility.Hidden;
            _isRunning = false;
        }

        /*************************************************************/
        //END OF THE ANIM CYCLE : RESET THE INDICATOR
        private void AnimCycle_Completed(object sender, EventArgs e)
        {
            this.Visibility = Visibility.Hidden;
            // Clearing the flag allows the next StartAnimationCycle call to play again.
            _isRunning = false;
        }

        /*************************************************************/
        public void StartAnimationCycle()
        {
            if(!_isRunning)
            {
                this.Visibility = Visibility.Visible;
                _animCycle.Begin();
                _isRunning = true;
            }
        }
    }
}
