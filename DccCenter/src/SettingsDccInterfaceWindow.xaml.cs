/*
 * A modal dialog that edits a SprogMode value through the embedded sprogSettings control. Setting
 * SprogMode initialises the control, and reading it returns the control's current value. OK and
 * Cancel set DialogResult to true or false, so the caller of ShowDialog knows whether to read the
 * edited value back.
 */
using System.Windows;

using System.Windows.Controls;

using BrireNex.Sprog;

namespace DccCenter
{
	public partial class SettingsDccInterfaceWindow : Window
	{
		#region Constructor

		public SettingsDccInterfaceWindow( )
		{
			InitializeComponent( );
			_regAccess = new RegEditDccCenter( );
		}

		#endregion

		#region Methods

		private void DisplayErrorMessage( string msg )
		{
			this.txtBlkErrorMessage.Text = msg;
			this.txtBlkErrorMessage.Visibility = Visibility.Visible;
		}

		#endregion


		#region Event handlers

		private void BtnOK_Click( object sender, RoutedEventArgs e )
		{
			// In a window opened with ShowDialog, setting DialogResult gives ShowDialog its return
			// value.
			DialogResult = true;
			Close( );
		}

		private void BtnCancel_Click( object sender, RoutedEventArgs e )
		{
			DialogResult = false;
			Close( );
		}

		#endregion

		#region Public properties

		public SprogMode SprogMode
		{
			get { return this.sprogSettings.SprogMode; }
			set { this.sprogSettings.Init( value ); }
		}

		#endregion

		#region Private member fields

		private RegEditDccCenter _regAccess;

		#endregion
	}
}
