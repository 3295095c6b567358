/*
 * Shows a list of report entries as a tree and can export that tree to a text file on the desktop.
 * Each entry becomes a top-level node, styled bold red for errors and regular black otherwise,
 * with one plain child node per detail string. Callers fill the tree through AddErrors, and
 * entries keep adding up until ClearErrors empties it. If the export fails, the error appears in
 * the window's message label instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace DccCenter
{
	/// <summary>
	/// Interaction logic for ErrorsReportWindow.xaml
	/// </summary>
	public partial class ErrorsReportWindow : Window
	{
		#region Constructor

		public ErrorsReportWindow( )
		{
			this.InitializeComponent( );
			// Making the window its own DataContext lets the XAML bindings reach its properties,
			// such as ExportReportFileName.
			this.DataContext = this;
			// This is the default export name, so the file is saved as "<Desktop>\Rapport
			// Erreurs.txt" unless the caller sets the property before exporting.
			this.ExportReportFileName = "Rapport Erreurs";
		}

		#endregion

		#region Methods

		/// <summary>
		/// The message stays visible until ClearMessage hides it. Errors are shown in red and other
		/// messages in black.
		/// </summary>
		private void DispMessage( bool bIsError, string message )
		{
			this.lblMessageError.Text = message;
			this.lblMessageError.Foreground = ( bIsError ? System.Windows.Media.Brushes.Red : System.Windows.Media.Brushes.Black );
			this.lblMessageError.Visibility = Visibility.Visible;
		}

		private void ClearMessage( )
		{
			// Hidden, unlike Collapsed, keeps the label's layout space, so the surrounding
			// controls do not move when the message goes away.
			this.lblMessageError.Visibility = Visibility.Hidden;
		}

		private System.Windows.Controls.TreeViewItem CreateNodeError( string strMessage, FontWeight fontWeight, System.Windows.Media.Brush brush )
		{
			System.Windows.Controls.TreeViewItem oTreeViewItem = new System.Windows.Controls.TreeViewItem( );
			oTreeViewItem.Header = strMessage;
			oTreeViewItem.FontWeight = fontWeight;
			oTreeViewItem.Foreground = brush;
			return oTreeViewItem;
		}

		/// <summary>
		/// Error entries get bold red. Normal, Warning and any other status get regular black, so
		/// warnings look the same as normal entries.
		/// </summary>
		private System.Windows.Controls.TreeViewItem CreateNodeError( ElviMex.Utils.TreeViewReportStructure errorInfo )
		{
			FontWeight fontWeight;
			System.Windows.Media.Brush brushForeground = System.Windows.Media.Brushes.Black;

			switch( errorInfo.Status )
			{
				case ElviMex.Utils.TreeViewReportStatus.Normal:
				case ElviMex.Utils.TreeViewReportStatus.Warning:
					brushForeground = System.Windows.Media.Brushes.Black;
					fontWeight = FontWeights.Regular;
					break;
				case ElviMex.Utils.TreeViewReportStatus.Error:
					brushForeground = System.Windows.Media.Brushes.Red;
					fontWeight = FontWeights.Bold;
					break;
				default:
					brushForeground = System.Windows.Media.Brushes.Black;
					fontWeight = FontWeights.Regular;
					break;
			}
			return CreateNodeError( errorInfo.Title, fontWeight, brushForeground );
		}

		private void AddNodeErrorToTreeView( ElviMex.Utils.TreeViewReportStructure errorInfo )
		{
			System.Windows.Controls.TreeViewItem oTreeViewItem = this.CreateNodeError( errorInfo );

			// Details become unstyled child nodes under the title. An entry with no details gives
			// a node that has no children.
			foreach( string strErrorDetail in errorInfo.Details )
			{
				System.Windows.Controls.TreeViewItem oTreeViewItemDetail = new System.Windows.Controls.TreeViewItem( );
				oTreeViewItemDetail.Header = strErrorDetail;
				oTreeViewItem.Items.Add( oTreeViewItemDetail );
			}
			// New nodes go at the end, so the tree keeps the order of the input list.
			this.treeViewError.Items.Add( oTreeViewItem );
		}

		#endregion


		#region Event handlers

		private void btnClose_Click( object sender, RoutedEventArgs e )
		{
			this.Close( );
		}

		private void btnExport_Click( object sender, RoutedEventArgs e )
		{
			try
			{
				Tools.TreeViewTextFileExporter treeToFileExporter = new Tools.TreeViewTextFileExporter( System.Environment.GetFolderPath( Environment.SpecialFolder.Desktop ) + "\\" + ExportReportFileName + ".txt" );
				treeToFileExporter.ExportTreeView( this.treeViewError );

				DialogBox oDialog = new DialogBox( App.Tr( "dlgExporterExportSuccessTitle" ), App.Tr( "dlgExporterExportSuccessTxt" ), DialogBoxButtons.Ok, DialogBoxIcon.Success );
				oDialog.ShowDialog( );
			}
			catch( Exception ex )
			{
				// Any exception from the export or from the success dialog is shown in red, with
				// its text inserted into the translated format string.
				DispMessage( true, string.Format( App.Tr( "msgErrorReportExport" ), ex.Message ) );
			}
		}

		private void btnExpandAll_Click( object sender, RoutedEventArgs e )
		{
			this.Cursor = System.Windows.Input.Cursors.Wait;
			foreach( object oTreeItem in this.treeViewError.Items )
			{
				// Nodes that are not TreeViewItem are skipped. AddNodeErrorToTreeView only ever
				// adds TreeViewItem nodes.
				System.Windows.Controls.TreeViewItem itemToExpand = oTreeItem as System.Windows.Controls.TreeViewItem;
				if( itemToExpand != null )
				{
					itemToExpand.ExpandSubtree( );
				}
			}
			this.Cursor = System.Windows.Input.Cursors.Arrow;
		}

		#endregion

		#region Public properties & methods

		public string ExportReportFileName { get; set; }
		public void ClearErrors( )
		{
			// Clears report
			this.treeViewError.Items.Clear( );
		}

		/// <summary>
		/// This appends to what is already there. Call ClearErrors first to replace the report.
		/// </summary>
		public void AddErrors( List<ElviMex.Utils.TreeViewReportStructure> listErrors )
		{
			// Build error in treeview
			foreach( ElviMex.Utils.TreeViewReportStructure errorReport in listErrors )
			{
				AddNodeErrorToTreeView( errorReport );
			}
		}

		#endregion
	}
}
