using System;
using System.Windows;
using System.Windows.Controls;

namespace DccCenter.UI.Controls
{
    /// <summary>
    /// Interaction logic for AlphaButtonMain.xaml : a main window action button with a text,
    /// made narrower in collapsed mode.
    /// </summary>
    public partial class AlphaButtonMain : UserControl
    {
        /// <summary>
        /// Dependency property so Text can be set or bound in XAML; the callback copies it into the
        /// title block.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(AlphaButtonMain), new PropertyMetadata("", OnTextPropertyChanged));

        private bool _collapsedMode;

        /************************************************************/
        private static void OnTextPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            (source as AlphaButtonMain).txtBlkTitle.Text = e.NewValue as string;
        }

        /************************************************************/
        //CONSTRUCTOR
        public AlphaButtonMain()
        {
            InitializeComponent();
        }

        /************************************************************/
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            //Fire Event
            Click?.Invoke(this, e);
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
        //COLLAPSED MODE : the text wraps and the margins shrink when the buttons lack room
        public bool CollapsedMode
        {
            get { return _collapsedMode; }
            set
            {
                _collapsedMode = value;
                txtBlkTitle.TextWrapping = value ? TextWrapping.Wrap : TextWrapping.NoWrap;
                button.Padding = value ? new Thickness(2) : new Thickness(10, 5, 10, 5);
            }
        }

        /*********************************************************/
        //CLICK EVENT
        public event EventHandler Click;
    }
}
