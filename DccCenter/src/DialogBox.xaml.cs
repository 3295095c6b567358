/*
 * Message window that builds its look from constructor arguments: title and text, which buttons
 * show and their captions, and a background brush and icon chosen per DialogBoxIcon. The exception
 * constructor forces an Ok/Error box and adds a Details button that reveals the exception
 * messages. Each button sets DialogResult before closing, so the box must be opened with
 * ShowDialog, since setting DialogResult otherwise throws.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace DccCenter {
  /// <summary>
  /// DialogBox.xaml
  /// </summary>
  public partial class DialogBox : Window {
    #region Constructors
    public DialogBox() => InitializeComponent();
    #endregion
    #region Methods
    /// <summary>
    /// Ok shows only btnOnlyOK; every other value shows the OK/Yes and Cancel/No pair instead.
    /// Hidden, not Collapsed, keeps their layout space.
    /// </summary>
    private void InitButtons(DialogBoxButtons buttonsConfig) {
      btnOKOrYes.Visibility = (buttonsConfig != DialogBoxButtons.Ok)
        ? Visibility.Visible : Visibility.Hidden;
      btnCancelOrNo.Visibility = (buttonsConfig != DialogBoxButtons.Ok)
        ? Visibility.Visible : Visibility.Hidden;
      btnOnlyOK.Visibility = (buttonsConfig == DialogBoxButtons.Ok)
        ? Visibility.Visible : Visibility.Hidden;
      // Captions change only for OkCancel and YesNo; any other non-Ok value keeps the captions
      // defined in XAML.
      if (buttonsConfig == DialogBoxButtons.OkCancel) {
        txtBlkButtonOkOrYes.Text = App.Tr("btnOk");
        txtBlkButtonCancelOrNo.Text = App.Tr("btnCancel");
      } else if (buttonsConfig == DialogBoxButtons.YesNo) {
        txtBlkButtonOkOrYes.Text = App.Tr("btnYes");
        txtBlkButtonCancelOrNo.Text = App.Tr("btnNo");
      }
    }
    /// <summary>
    /// Any value without its own case, including an undefined one, falls back to the main brush and
    /// the about icon. The as cast yields null if a resource is not a SolidColorBrush.
    /// </summary>
    private void InitImageAndBackground(DialogBoxIcon icon) {
      SolidColorBrush brush;
      string imagePath;
      switch (icon) {
        case DialogBoxIcon.Question:
          brush = FindResource("brushAppMain") as SolidColorBrush;
          imagePath = "/DccCenter;component/Resources/Images/Icons/btnHelpWhite.png";
          break;
        case DialogBoxIcon.Success:
          brush = FindResource("brushAppSuccess") as SolidColorBrush;
          imagePath = "/DccCenter;component/Resources/Images/Icons/btnListOKAlpha.png";
          break;
        case DialogBoxIcon.Warning:
          brush = FindResource("brushAppWarning") as SolidColorBrush;
          imagePath = "/DccCenter;component/Resources/Images/Icons/imgWarningWhite.png";
          break;
        case DialogBoxIcon.Error:
          brush = FindResource("brushAppError") as SolidColorBrush;
          imagePath = "/DccCenter;component/Resources/Images/Icons/imgErrorWhite.png";
          break;
        default:
          brush = FindResource("brushAppMain") as SolidColorBrush;
          imagePath = "/DccCenter;component/Resources/Images/Icons/btnMainAboutWhite.png";
          break;
      }
      backgroundImage.Fill = brush;
      // The path is a relative component URI resolved against this assembly's resources.
      imageMain.Source = new BitmapImage(new Uri(imagePath, UriKind.Relative));
    }
    #endregion
    #region Constructors
    public DialogBox(string title, string text, DialogBoxButtons buttons, DialogBoxIcon icon) : this() {
      txtBlkTitle.Text = title;
      txtBlkMessage.Text = text;
      InitButtons(buttons);
      InitImageAndBackground(icon);
    }
    /// <summary>
    /// Only one inner level is read: message "A" with inner "B" gives details "A. B".
    /// </summary>
    public DialogBox(string title, string text, Exception excep)
      : this(title, text, DialogBoxButtons.Ok, DialogBoxIcon.Error) {
      // The button becomes visible, but the details text stays hidden until BtnDetails_Click shows
      // it.
      btnDetails.Visibility = Visibility.Visible;
      txtBlkDetails.Text = excep.Message;
      if (excep.InnerException != null) {
        txtBlkDetails.Text += ". " + excep.InnerException.Message;
      }
    }
    #endregion
    #region Controls events
    private void BtnOKOrYes_Click(object sender, RoutedEventArgs e) {
      DialogResult = true;
      Close();
    }
    private void BtnCancelOrNo_Click(object sender, RoutedEventArgs e) {
      DialogResult = false;
      Close();
    }
    /// <summary>
    /// The lone OK button returns true, the same result as OK/Yes in the paired layout.
    /// </summary>
    private void BtnOnlyOK_Click(object sender, RoutedEventArgs e) {
      DialogResult = true;
      Close();
    }
    private void BtnDetails_Click(object sender, RoutedEventArgs e) {
      txtBlkDetails.Visibility = Visibility.Visible;
    }
    #endregion
  }
}
