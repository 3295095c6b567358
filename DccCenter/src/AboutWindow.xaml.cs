/*
 * Shows an about window that, once loaded, feeds pileImageAnimator an image list and starts it.
 * When the animator raises its last-animation-completed event, the window starts the
 * "animFinalZoom" storyboard from its resources. Hyperlinks open their target URI through
 * Process.Start.
 */
using DccCenter.UI.Controls;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Media.Animation;

namespace DccCenter {
  /// <summary>
  /// AboutWindow.xaml
  /// </summary>
  public partial class AboutWindow : Window {
    #region Variables
    private Storyboard _animFinalZoom;
    #endregion
    #region Constructors
    public AboutWindow() {
      InitializeComponent();
      // The storyboard is looked up once here so the completion handler can reuse it; FindResource
      // throws if the key is absent.
      _animFinalZoom = (Storyboard)FindResource("animFinalZoom");
    }
    #endregion
    #region Controls events
    private void BtnClose_Click(object sender, RoutedEventArgs e) => Close();
    private void Hyperlink_Click(object sender, RoutedEventArgs e)
      => Process.Start((sender as System.Windows.Documents.Hyperlink).NavigateUri.AbsoluteUri);
    #endregion
    #region Window events
    private void Window_Loaded(object sender, RoutedEventArgs e) {
      pileImageAnimator.BuildImagesList("Resources/Images/Animated232U1", "232U1", "JPG", 1, 10);
      pileImageAnimator.StartAnimation();
    }
    #endregion
    #region PileImageAnimator events
    /// <summary>
    /// Runs only after the animator started in Window_Loaded reports its final animation, so the
    /// zoom always plays last.
    /// </summary>
    private void PileImageAnimator_LastAnimationCompleted(object sender, EventArgs e)
      => _animFinalZoom.Begin();
    #endregion
  }
}
