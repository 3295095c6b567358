/*
 * Fills the error report form with a title and three file entries, then checks the tree it builds
 * and its text export. The export is checked both when it is written to the desktop and when it
 * fails and shows the form's error panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElviMex.Utils;
using LibDccUI;
using Xunit;

namespace DccSuite.Tests.LibDccUI
{
	[Collection("LibDccUI")]
	public class FormErrReportTests
	{
		private static FormErrReport BuildReport()
		{
			var form = new FormErrReport();
			form.AddTitle("Décodeurs");
			// a.xml has two detail lines, b.xml none and c.xml one; the details become child nodes
			// and indented export lines.
			form.AddErrors(new List<TreeViewReportStructure>
			{
				new TreeViewReportStructure("a.xml", TreeViewReportStatus.Error, "CV1 manquant", "ligne 12"),
				new TreeViewReportStructure("b.xml", TreeViewReportStatus.Selected),
				new TreeViewReportStructure("c.xml", TreeViewReportStatus.Warning, "ancien format"),
			});
			return form;
		}

		[Fact]
		public void FillsTheTreeAndExportsItToATextFile()
		{
			using (FormErrReport form = BuildReport())
			{
				TreeView tree = Ui.Find<TreeView>(form, "treeViewError");
				Assert.Equal(new[] { "Décodeurs", "a.xml", "b.xml", "c.xml" }, new[] { tree.Nodes[0].Text, tree.Nodes[1].Text, tree.Nodes[2].Text, tree.Nodes[3].Text });
				// The title and the warning use image 0, the error and the selected entry use
				// image 2, and only the selected node is bold.
				Assert.Equal(new[] { 0, 2, 2, 0 }, new[] { tree.Nodes[0].ImageIndex, tree.Nodes[1].ImageIndex, tree.Nodes[2].ImageIndex, tree.Nodes[3].ImageIndex });
				Assert.True(tree.Nodes[2].NodeFont.Bold);
				Assert.False(tree.Nodes[1].NodeFont.Bold);
				Assert.Equal(Color.Red, tree.Nodes[0].ForeColor);
				Assert.Equal(2, tree.Nodes[1].Nodes.Count);
				Assert.Empty(tree.Nodes[2].Nodes);

				form.ExportReportFileName = "Rapport " + Guid.NewGuid().ToString("N");
				string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
				// The desktop folder may not exist on a test machine, so it is created if needed
				// and removed afterwards only when this test made it.
				bool desktopMade = !Directory.Exists(desktop);
				Directory.CreateDirectory(desktop);
				string path = Path.Combine(desktop, form.ExportReportFileName + ".txt");
				form.Show();
				Ui.Find<Button>(form, "btnExport").PerformClick();
				try
				{
					string[] lines = File.ReadAllLines(path);
					Assert.StartsWith("Date de création : ", lines[0]);
					Assert.Equal(new[] { "Décodeurs", "a.xml", "  CV1 manquant", "  ligne 12", "b.xml", "c.xml", "  ancien format" }, lines.Skip(1));
					Assert.False(Ui.Find<Panel>(form, "panErrorMessage").Visible);
				}
				finally
				{
					File.Delete(path);
					if (desktopMade)
						Directory.Delete(desktop);
				}
			}
		}

		[Fact]
		public void ShowsTheErrorWhenTheExportFails()
		{
			using (FormErrReport form = BuildReport())
			{
				// A name inside a folder that does not exist makes the export fail, and the form
				// shows this as a red message instead of throwing.
				form.ExportReportFileName = Path.Combine("dossier-absent-" + Guid.NewGuid().ToString("N"), "rapport");
				form.Show();
				Ui.Find<Button>(form, "btnExport").PerformClick();

				Assert.True(Ui.Find<Panel>(form, "panErrorMessage").Visible);
				Label msg = Ui.Find<Label>(form, "lblMessageError");
				Assert.StartsWith("Le rapport n'a pas pu être enregistré", msg.Text);
				Assert.Equal(Color.Red, msg.ForeColor);
			}
		}
	}
}
