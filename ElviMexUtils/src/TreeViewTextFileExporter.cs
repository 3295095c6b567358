/*
 * Writes a TreeView to a text file as an indented outline, overwriting any existing file. The
 * first line is a creation timestamp, followed by every node in depth-first order, each indented
 * by two spaces per level.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;

namespace ElviMex.Utils
{
	public class TreeViewTextFileExporter
	{
		private const string STR_TAB = "  ";

		private string _strTextFilePath;

		public TreeViewTextFileExporter(string strTextFilePath)
		{
			_strTextFilePath = strTextFilePath;
		}

		private string BuildTab(int iLvl)
		{
			string strRetour = "";
			for (int i = 0; i < iLvl; i++)
			{
				strRetour += STR_TAB;
			}

			return strRetour;
		}

		/// <summary>
		/// Pre-order recursion: a node's line comes before all of its descendants, and children get
		/// iLvl + 1, so a node at depth 2 starts with four spaces.
		/// </summary>
		private List<string> WriteNode(TreeNode node, int iLvl)
		{
			List<string> list = new List<string>();
			list.Add(BuildTab(iLvl) + node.Text);

			foreach (TreeNode objChild in node.Nodes)
			{
				list.AddRange(WriteNode(objChild, iLvl + 1));
			}

			return list;
		}

		public void ExportTreeView(TreeView treeView)
		{
			List<string> list = new List<string>();
			list.Add("Date de création : " + string.Format("{0:dd/MM/yyyy HH:mm:ss}", DateTime.Now));
			foreach (TreeNode objNode in treeView.Nodes)
			{
				list.AddRange(WriteNode(objNode, 0));
			}

			string[] strArray = new string[list.Count];
			list.CopyTo(strArray);

			File.WriteAllLines(_strTextFilePath, strArray);
		}
	}
}
