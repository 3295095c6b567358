/*
 * Shows file-load errors as a tree that callers fill through ClearErrors, AddTitle and AddErrors,
 * and can save that tree as a text file on the desktop. Each error entry becomes a top-level node
 * with one child per detail string. All nodes pick their icons by index from the image list built
 * in the constructor. Export failures are shown in the bottom message panel, which stays hidden
 * until then.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ElviMex.MyControls;
using ElviMex.Utils;
using LibDccUI.Properties;

namespace LibDccUI
{

	public partial class FormErrReport : Form
	{
		private string _errReportExportedFileName;


		public FormErrReport()
		{
			InitializeComponent();

			_errReportExportedFileName = "Rapport Erreurs";

			// The order of these images fixes the indices used below: 0 is the blank icon, 1 the
			// selected-node icon and 2 the critical-error icon.
			ImageList imageList = new ImageList();
			imageList.Images.Add(Resources.imgErrTreeViewEmpty);
			imageList.Images.Add(Resources.imgSelected16);
			imageList.Images.Add(Resources.imgErrCrit16);
			treeViewError.ImageList = imageList;
			treeViewError.SelectedImageIndex = 1;


			// On défini le skin des boutons
			DccButtonCylinderSkinApplier.Instance.SetSkinsOnForm(this);

			// The message panel sits over the lower part of the tree, so it starts hidden.
			ClearMessage();
		}



		#region Management of the TreeView

		private TreeNode CreateNodeError(string strMessage, int iImageIndex, FontStyle fontStyle)
		{
			TreeNode treenode;

			treenode = new TreeNode(strMessage);
			treenode.NodeFont = new Font(treeViewError.Font, fontStyle);
			treenode.ImageIndex = iImageIndex;

			return treenode;

		}

		private TreeNode CreateNodeError(TreeViewReportStructure errorInfo)
		{
			// Any status other than Error or Selected keeps the blank icon and regular font; Error
			// and Selected share icon 2 and differ only in boldness.
			int iImageIndex = 0;
			FontStyle fontStyle = FontStyle.Regular;

			switch (errorInfo.Status)
			{
				case TreeViewReportStatus.Error:
					{
						iImageIndex = 2;
						fontStyle = FontStyle.Regular;
						break;
					}
				case TreeViewReportStatus.Selected:
					{
						iImageIndex = 2;
						fontStyle = FontStyle.Bold;
						break;
					}
			}


			return CreateNodeError(errorInfo.Title, iImageIndex, fontStyle);
		}

		private void AddNodeErrorToTreeView(TreeViewReportStructure errorInfo)
		{
			TreeNode treenodeError = CreateNodeError(errorInfo);
			// Details must not be null; an empty list gives an error node with no children.
			foreach (var strDetails in errorInfo.Details)
			{
				TreeNode treenodeErrorDetails = new TreeNode(strDetails);
				treenodeErrorDetails.ImageIndex = 0;

				treenodeError.Nodes.Add(treenodeErrorDetails);
			}


			treeViewError.Nodes.Add(treenodeError);
		}

		#endregion


		#region Management of the error message area

		private void DispMessage(bool bIsError, string message)
		{
			lblMessageError.Text = message;
			if (bIsError)
				lblMessageError.ForeColor = Color.Red;
			else
				lblMessageError.ForeColor = Color.Black;


			panErrorMessage.Visible = true;
		}

		private void ClearMessage()
		{
			panErrorMessage.Visible = false;
		}

		#endregion



		#region Events management

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}


		private void btnExport_Click(object sender, EventArgs e)
		{
			try
			{
				// With the default name the file is "Rapport Erreurs.txt" on the current user's
				// desktop.
				TreeViewTextFileExporter txtExporter = new TreeViewTextFileExporter(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + System.IO.Path.DirectorySeparatorChar + _errReportExportedFileName + ".txt");

				txtExporter.ExportTreeView(treeViewError);
			}
			catch (Exception exc)
			{
				DispMessage(true, string.Format(Resources.msgErrorReportExport, exc.Message));
				return;
			}

		}

		private void btnExpandAll_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;

			// Hiding the tree while ExpandAll runs keeps it from repainting as each node opens.
			treeViewError.Visible = false;

			treeViewError.ExpandAll();

			treeViewError.Visible = true;

			Cursor = Cursors.Default;
		}

		#endregion



		#region Control exposed methods

		public string ExportReportFileName
		{
			get
			{
				return _errReportExportedFileName;
			}
			set
			{
				// Set this without the ".txt" extension, which btnExport_Click appends.
				_errReportExportedFileName = value;
			}
		}


		public void ClearErrors()
		{
			treeViewError.Nodes.Clear();
		}

		/// <summary>
		/// Appends to existing nodes, so call ClearErrors first to replace the report.
		/// </summary>
		public void AddErrors(List<TreeViewReportStructure> listErrors)
		{
			foreach (var errorInfos in listErrors)
			{
				AddNodeErrorToTreeView(errorInfos);
			}
		}

		public void AddTitle(string strTitle)
		{
			TreeNode node = new TreeNode(strTitle);
			node.NodeFont = new Font(treeViewError.Font, FontStyle.Bold);
			// Title nodes are bold red, have no children and use the blank icon.
			node.ForeColor = Color.Red;
			node.ImageIndex = 0;

			treeViewError.Nodes.Add(node);
		}


		#endregion



	}

}
