/*
 * Wraps a toggle button with a title and an icon that switches to a white variant when checked.
 * Text is a dependency property whose change callback copies the value into the title block.
 * ImageName builds both icon sources from one resource path. A click cannot uncheck the button: if
 * it leaves the inner button unchecked, IsChecked is set back to true, so unchecking has to come
 * from code; Click is then raised.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace DccCenter.UI.Controls
{
    /// <summary>
    /// Interaction logic for ToggleButtonMain.xaml
    /// </summary>
    public partial class ToggleButtonMain : UserControl
    {
        /// <summary>
        /// The default is "", so the change callback first runs when Text is set to something else.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(ToggleButtonMain), new PropertyMetadata("", OnTextPropertyChanged));

        private string _imgName;
        private ImageSource _imgSrc;
        /// <summary>
        /// Both sources stay null until ImageName is set, and until then the icon shows nothing.
        /// </summary>
        private ImageSource _imgSrcChecked;


        /************************************************************/
        private static void OnTextPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            (source as ToggleButtonMain).SetText(e.NewValue as string);
        }



        /************************************************************/
        //CONSTRUCTOR
        public ToggleButtonMain()
        {
            InitializeComponent();
        }

        /************************************************************/
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            //Actions on Checkedstate
            if (this.button.IsChecked == false)
                this.IsChecked = true;

            //Fire Event
            if (Click != null)
                Click(this, e);
        }

        /************************************************************/
        private void SetImageUI(bool isChecked)
        {
            // Called from the IsChecked setter, so the icon follows the state set through that
            // property.
            if(isChecked)
                this.imgIcon.Source = _imgSrcChecked;
            else
                this.imgIcon.Source = _imgSrc;
        }


        /************************************************************/
        //PUBLIC METHODS
        public void SetText(string text)
        {
            this.txtBlkTitle.Text = text;
        }

        /************************************************************/
        //PUBLIC PROPERTIES
        /************************************************************/
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /*********************************************************/
        public string ImageName
        {
            get { return _imgName; }
            set
            {
                _imgName = value;
                // Relative pack path into this assembly's resources.
                string imgPath = $"/DccCenter;component/Resources/Images/Controls/{_imgName}";
                // "Loco.png" becomes "LocoWhite.png". Every ".png" in the path is replaced, and a
                // name without ".png" gives the same image for both states.
                string imgPath_Checked = imgPath.Replace(".png", "White.png");

                _imgSrc = new BitmapImage(new Uri(imgPath, UriKind.Relative));
                _imgSrcChecked = new BitmapImage(new Uri(imgPath_Checked, UriKind.Relative));

                // Always shows the unchecked icon, whatever the current state.
                imgIcon.Source = _imgSrc;
            }
        }

        /*********************************************************/
        //IS CHECKED : to be used as property
        public bool? IsChecked
        {
            // Reads the inner button directly, so it also reflects clicks made by the user.
            get { return this.button.IsChecked; }
            set
            {
                button.IsChecked = value;
                // Null (indeterminate) shows the unchecked icon.
                SetImageUI(value.GetValueOrDefault());
            }
        }

        /*********************************************************/
        //CLICK EVENT
        public event EventHandler Click;
    }
}
