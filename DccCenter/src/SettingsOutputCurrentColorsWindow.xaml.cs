/*
 * A dialog that edits three threshold and colour pairs: normal, warning and danger. Setting
 * OutputCurrentColorsString parses the string through RegEditDccCenter and fills the number boxes
 * and background colours. Reading it builds the string again from the controls. If parsing fails
 * or returns an empty list, the defaults are used: 0 green, 200 orange and 800 red.
 */
using System;

using System.Windows;

using System.Windows.Media;

using System.Collections.Generic;

namespace DccCenter
{
	/// <summary>
	/// Interaction logic for SettingsOutputCurrentColorsWindow.xaml
	/// </summary>
	public partial class SettingsOutputCurrentColorsWindow : Window
	{
		#region Constructor

		public SettingsOutputCurrentColorsWindow( )
		{
			InitializeComponent( );
		}

		#endregion

		#region Methods

		/// <summary>
		/// The list order is normal, warning, danger, which matches the indexes 0 to 2 that
		/// SetUiFromColorsString uses.
		/// </summary>
		private List<OutputCurrentValueColor> CreateDefaultColors()
		{
			List<OutputCurrentValueColor> listColors = new List<OutputCurrentValueColor>( );
			listColors.Add( new OutputCurrentValueColor( "0", Colors.Green ) );
			listColors.Add( new OutputCurrentValueColor( "200", Colors.Orange ) );
			listColors.Add( new OutputCurrentValueColor( "800", Colors.Red ) );

			return listColors;
		}

		private string BuildColorsStringFromUI( )
		{
			List<OutputCurrentValueColor> listColors = new List<OutputCurrentValueColor> ( );

			// The colours are read back from the text box backgrounds, which SetUiFromColorsString
			// sets as SolidColorBrush.
			Color normalColor = (this.txtBxNormal.Background as SolidColorBrush).Color;
			Color warningColor = (this.txtBxWarning.Background as SolidColorBrush).Color;
			Color dangerColor = (this.txtBxDanger.Background as SolidColorBrush).Color;

			// Value.Value needs each number box to hold a value. BtnOK_Click checks this before
			// the dialog can close with true.
			listColors.Add( new OutputCurrentValueColor( this.numBxNormal.Value.Value.ToString( ), normalColor ) );
			listColors.Add( new OutputCurrentValueColor( this.numBxWarning.Value.Value.ToString( ), warningColor ) );
			listColors.Add( new OutputCurrentValueColor( this.numBxDanger.Value.Value.ToString( ), dangerColor ) );

			return RegEditDccCenter.BuildRegStringColors( listColors );
		}

		private void SetUiFromColorsString( string strSettings )
		{
			List<OutputCurrentValueColor> listColors;

			try
			{
				listColors = RegEditDccCenter.GetColorsFromRegString( strSettings );
				// An empty parse result is treated the same way as a parse failure.
				if( 0 == listColors.Count )
				{
					listColors = CreateDefaultColors( );
				}
			}
			catch( Exception ) 
			{
				listColors = CreateDefaultColors( );
			}
			// At least three entries are needed here. Only an empty list is replaced by the
			// defaults, so a parsed list of one or two entries reaches these indexes unchanged.
			this.numBxNormal.Text = listColors[0].ValueString;
			this.numBxWarning.Text = listColors[1].ValueString;
			this.numBxDanger.Text = listColors[2].ValueString;

			this.txtBxNormal.Background = new SolidColorBrush( listColors[0].Color );
			this.txtBxWarning.Background = new SolidColorBrush( listColors[1].Color );
			this.txtBxDanger.Background = new SolidColorBrush( listColors[2].Color );
		}
		#endregion


		#region Event handlers

		private void BtnOK_Click( object sender, RoutedEventArgs e )
		{
			// If any threshold is empty, the dialog stays open and shows no message.
			if( this.numBxNormal.Value.HasValue == false || this.numBxWarning.Value.HasValue == false || this.numBxDanger.Value.HasValue == false )
			{
				return;
			}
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

		public string OutputCurrentColorsString
		{
			// Each read builds the string from the controls, so it includes any edits made since
			// the value was set.
			get { return BuildColorsStringFromUI( ); }
			set { SetUiFromColorsString( value ); }
		}

		#endregion
	}
}
