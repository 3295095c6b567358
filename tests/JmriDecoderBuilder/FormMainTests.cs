using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using JmriDecoderBuilder;
using LibDccDomain;
using Microsoft.Win32;
using DccSuite.Tests.LibDccUI;
using Xunit;

namespace DccSuite.Tests.JmriDecoderBuilder
{
	/// <summary>
	/// Each job of JmriDecoderBuilder through FormMain's own handlers, on a shown form (Xvfb).
	/// Modal dialogs are answered by a timer, which also ticks inside their modal loop.
	/// </summary>
	[Collection("JmriDecoderBuilder UI")]
	public class FormMainTests : IDisposable
	{
		private static readonly string DataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "JmriDecoderBuilder");
		private static readonly int[] DefaultCVs = { 1, 2, 3, 4, 5, 7, 8, 29, 29, 29 };

		private readonly string _tempDir = Path.Combine(Path.GetTempPath(), "JmriDecoderBuilderTests" + Guid.NewGuid().ToString("N"));
		private FormMain _form;

		public FormMainTests()
		{
			Directory.CreateDirectory(_tempDir);
			// The start reads the default file from the current folder, as the program does when
			// started from its own folder.
			Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
			_form = Start();
		}

		public void Dispose()
		{
			_form.Dispose();
			Directory.Delete(_tempDir, true);
			// The key is named after the product of the assembly that asks for it (JmriDecoderBuilder).
			// It is deleted by the very name RegEdit opens it by, closing backslash included: Mono keeps
			// each opened key by that name, and a key deleted under another spelling stays there,
			// giving its old values to the next test and failing when it saves them.
			Registry.CurrentUser.DeleteSubKeyTree(@"Software\QuareVan\" + new RegEditJmriDecoderBuilder().AppNameKey, false);
		}

		#region Helpers

		private static FormMain Start()
		{
			var form = new FormMain();
			form.Show();
			WaitLoaded(form);
			return form;
		}

		private static T Get<T>(FormMain form, string field)
		{
			return (T)typeof(FormMain).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		private T Get<T>(string field)
		{
			return Get<T>(_form, field);
		}

		private static void PumpUntil(Func<bool> done)
		{
			var watch = Stopwatch.StartNew();
			while (!done())
			{
				Assert.True(watch.Elapsed < TimeSpan.FromSeconds(60), "timed out");
				Application.DoEvents();
				Thread.Sleep(2);
			}
		}

		/// <summary>Pumps messages until the worker has filled the rows and loading mode is off.</summary>
		private static void WaitLoaded(FormMain form)
		{
			PumpUntil(() => Get<Thread>(form, "_threadfillUiWithJmriVariableList") == null && !Get<Control>(form, "progBarLoading").Visible);
		}

		/// <summary>Clicks a button of the form, answering the modal dialog it opens with <paramref name="answer"/>.</summary>
		private void Click(string button, Action<Form> answer = null)
		{
			var timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				// The dialog the click opens is shown on this thread. Open forms are those of the whole
				// process, also a box left open on another thread (a worker's error) or another test's.
				Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && !f.InvokeRequired);
				if (dialog != null)
				{
					timer.Stop();
					(answer ?? (d => d.Close()))(dialog);
				}
			};
			timer.Start();
			Get<Button>(button).PerformClick();
			timer.Dispose();
		}

		private static IEnumerable<Control> AllControls(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				yield return c;
				foreach (Control child in AllControls(c))
					yield return child;
			}
		}

		/// <summary>Answers Mono's file dialog: types the path into the file name box and accepts.</summary>
		private static Action<Form> FileDialogAnswer(string path)
		{
			return dialog =>
			{
				AllControls(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox)).Text = path;
				((Button)dialog.AcceptButton).PerformClick();
			};
		}

		private List<JmriVarCtrlBuilder> Rows
		{
			get { return Get<FlowLayoutPanel>("flowLayoutPan").Controls.Cast<JmriVarCtrlBuilder>().ToList(); }
		}

		private int[] RowCVs
		{
			get { return Rows.Select(r => r.CvAddress).ToArray(); }
		}

		#endregion

		[Fact]
		public void StartLoadsTheDefaultFileIntoRows()
		{
			Assert.Equal(DefaultCVs, RowCVs);
			Assert.Equal("NMRA", Get<TextBox>("txtBxDecoderFamily").Text);
			Assert.Equal("8", Get<TextBox>("numBxResetCV").Text);
			Assert.False(Get<Label>("lblErrorWarning").Visible);
		}

		[Theory]
		[InlineData("JmriDecoder.xml", new[] { 1, 3, 33 }, true)]
		[InlineData("CvList.txt", new[] { 1, 29, 7 }, false)]
		public void OpeningAFileFillsTheRowsAndWarnsForAJmriFile(string file, int[] cvs, bool warned)
		{
			string path = Path.Combine(DataDir, file);
			List<JmriVarCtrlBuilder> oldRows = Rows;

			Click("btnReadFile", FileDialogAnswer(path));
			WaitLoaded(_form);

			Assert.Equal(cvs, RowCVs);
			Assert.All(oldRows, row => Assert.True(row.IsDisposed));
			Assert.Equal(cvs.Length, Get<global::ElviMex.MyControls.ProgressBar>("progBarLoading").Value);
			Assert.Equal(warned, Get<Label>("lblErrorWarning").Visible);
			Assert.Equal(path, new RegEditJmriDecoderBuilder().GetKeyValue<string>(RegKey.LastXmlFilePath));
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void AFileThatCannotBeLoadedLeavesAnEmptyFormAndAMessage(bool exists)
		{
			string path = Path.Combine(_tempDir, "broken.xml");
			if (exists)
				File.WriteAllText(path, "<decoder-config/>");
			new RegEditJmriDecoderBuilder().SetKeyValue(RegKey.LastXmlFilePath, path);

			_form.Dispose();
			_form = Start();

			Assert.Empty(Rows);
			Assert.Equal("", Get<TextBox>("txtBxDecoderFamily").Text);
			Assert.True(Get<Label>("lblErrorWarning").Visible);
			Assert.Contains(exists ? "broken.xml :" : path, Get<Label>("lblErrorWarning").Text);
			// A load that throws forgets the file, so the next start does not fail on it again.
			Assert.Equal(exists ? "" : path, new RegEditJmriDecoderBuilder().GetKeyValue<string>(RegKey.LastXmlFilePath));
		}

		[Fact]
		public void AbortStopsALongLoadAndKeepsTheRowsAlreadyAdded()
		{
			var variables = Enumerable.Range(100, 1000).Select(cv => new JmriVariable(cv)).ToList();
			// The abort button is clicked as soon as the first row is in.
			Get<FlowLayoutPanel>("flowLayoutPan").ControlAdded += (s, e) => Click("btnAbordLoading");

			typeof(FormMain).GetMethod("FillUiWithJmriVariableList", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_form, new object[] { variables });
			WaitLoaded(_form);

			Assert.InRange(Rows.Count, 1, variables.Count - 1);
			Assert.True(Get<Button>("btnReadFile").Enabled);
		}

		[Fact]
		public void ARowThatFailsEndsTheLoadWithItsMessageAndEnablesTheButtons()
		{
			var variables = new List<JmriVariable> { new JmriVariable(1), null };

			typeof(FormMain).GetMethod("FillUiWithJmriVariableList", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_form, new object[] { variables });
			// The worker shows the error box on its own thread.
			Form box = null;
			PumpUntil(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.InvokeRequired)) != null);
			string caption = (string)box.Invoke(new Func<string>(() => box.Text));
			box.Invoke(new Action(box.Close));
			PumpUntil(() => Get<Button>("btnReadFile").Enabled);

			Assert.Equal("Erreur chargement décodeur :(", caption);
			Assert.False(Get<Control>("progBarLoading").Visible);
			Assert.Equal(new[] { 1 }, RowCVs);
		}

		[Fact]
		public void AddingARowAndRemovingSelectedRows()
		{
			Click("btnAddJmriVar");
			Assert.Equal(-1, Rows.Last().CvAddress);

			// The dialog lists the rows that have an address; the second and fourth are picked.
			Click("btnRemoveJmriVar", dialog =>
			{
				var list = Ui.Find<ListBox>(dialog, "listBoxCV");
				Assert.Equal(DefaultCVs.Length, list.Items.Count);
				list.SetSelected(3, true);
				list.SetSelected(1, true);
				Ui.Find<Button>(dialog, "btnApply").PerformClick();
			});

			Assert.Equal(new[] { 1, 3, 5, 7, 8, 29, 29, 29, -1 }, RowCVs);
		}

		[Fact]
		public void RemovingRowsBelowAnEmptyRowRemovesTheChosenOnes()
		{
			// The emptied row of CV 2 is not in the dialog's list, so the lines below it stand one
			// place higher there than their rows in the form.
			Ui.Find<TextBox>(Rows[1], "numBxAddress").Text = "";

			Click("btnRemoveJmriVar", dialog =>
			{
				var list = Ui.Find<ListBox>(dialog, "listBoxCV");
				list.SetSelected(list.Items.IndexOf("CV 4"), true);
				list.SetSelected(list.Items.IndexOf("CV 7"), true);
				Ui.Find<Button>(dialog, "btnApply").PerformClick();
			});

			Assert.Equal(new[] { 1, -1, 3, 5, 8, 29, 29, 29 }, RowCVs);
		}

		[Fact]
		public void DefiningOutputsAndAssigningOneToACV()
		{
			Click("btnDefineDecoderOutputs", dialog =>
			{
				Ui.Find<DataGridView>(dialog, "dataGridOutputs").Rows.Add("1", "Feux avant", "100 mA");
				Ui.Find<Button>(dialog, "btnApply").PerformClick();
			});
			JmriOutput output = Get<JmriModel>("_decoderUniqueModel").ListOutput.Single();
			Assert.Equal(new[] { "1", "Feux avant", "100 mA" }, new[] { output.Name, output.Label, output.MaxCurrent });

			Click("btnSetOutputsOnCV", dialog =>
			{
				var list = Ui.Find<ListView>(dialog, "listViewJmriVariable");
				// The Bit column shows the CV's bit number: mask "XXXXXXXV" of CV 29 is bit 0.
				Assert.Equal("0", list.Items[7].SubItems[2].Text);
				list.Items[2].Selected = true;
				var box = Ui.Find<TextBox>(dialog, "txtBxEditOutput");
				Action<string> enter = text =>
				{
					box.Text = text;
					typeof(FormAssignOutputs).GetMethod("txtBxEditOutput_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
						.Invoke(dialog, new object[] { box, new KeyEventArgs(Keys.Return) });
				};
				// Text that is not a number is refused: the row keeps its empty output.
				enter("un");
				Assert.Equal("", list.Items[2].SubItems[3].Text);
				enter("1");
				Ui.Find<Button>(dialog, "btnApply").PerformClick();
			});
			WaitLoaded(_form);

			Assert.Equal(DefaultCVs, RowCVs);
			Assert.Equal(new[] { -1, -1, 1, -1 }, Rows.Take(4).Select(r => r.JmriVariable.DecoderOutput));
		}

		[Theory]
		[InlineData("txtBxDecoderFamily")]
		[InlineData("txtBxDecoderMfg")]
		[InlineData("txtBxDecoderModel")]
		public void WritingWithAnEmptyRequiredFieldMarksItAndWritesNothing(string field)
		{
			bool dialogOpened = false;
			Get<TextBox>(field).Text = "";

			Click("btnWriteFile", dialog => { dialogOpened = true; dialog.Close(); });

			Assert.False(dialogOpened);
			Assert.Equal(Color.OrangeRed, Get<TextBox>(field).BackColor);
		}

		[Fact]
		public void WrittenFileHoldsTheFormAndLoadsBackWithTheSameCVsAndModelCode()
		{
			string path = Path.Combine(_tempDir, "written.xml");
			Get<TextBox>("txtBxDecoderModel").Text = "Modèle écrit";
			Get<TextBox>("numBxFirstCvSpeedTable").Text = "5";
			Get<TextBox>("numBxDecoderModelCode").Text = "12";

			Click("btnWriteFile", FileDialogAnswer(path));

			var xml = new XmlDocument();
			xml.Load(path);
			XmlNode family = xml.SelectSingleNode("decoder-config/decoder/family[@name='NMRA'][@mfg='NMRA']");
			Assert.Equal("12", family.Attributes["lowVersionID"].Value);
			Assert.Equal("Modèle écrit", family.SelectSingleNode("model/@model").Value);
			Assert.Equal("5", xml.SelectSingleNode("//variable[speedTableVal]/@CV").Value);
			Assert.Equal("XXXXXXXV", xml.SelectSingleNode("//variable[@label='Sens de marche inversé']/@mask").Value);
			XmlNode reset = xml.SelectSingleNode("//resets/factReset");
			Assert.Equal(new[] { "Reset", "8", "8" }, new[] { reset.Attributes["label"].Value, reset.Attributes["CV"].Value, reset.Attributes["default"].Value });
			Assert.Equal(_tempDir, new RegEditJmriDecoderBuilder().GetKeyValue<string>(RegKey.LastOutputFolder));

			JmriDccDecoder loaded = new DALJmriDccDecoder(_tempDir, null).LoadFile(path);
			Assert.Equal(DefaultCVs, loaded.ListVariablesCV.Select(v => v.CV));
			Assert.Equal(Rows.Select(r => r.JmriVariable.Label), loaded.ListVariablesCV.Select(v => v.Label));

			// Opened in the form, the file gives its model code back to the box it was typed in.
			Click("btnReadFile", FileDialogAnswer(path));
			WaitLoaded(_form);
			Assert.Equal("12", Get<TextBox>("numBxDecoderModelCode").Text);
		}

		[Fact]
		public void ClosingSavesTheWindowSizeAndPlaceForTheNextStart()
		{
			_form.Bounds = new Rectangle(40, 50, 1000, 600);
			_form.Close();

			_form = Start();

			Assert.Equal(new Rectangle(40, 50, 1000, 600), _form.Bounds);
		}
	}

	[CollectionDefinition("JmriDecoderBuilder UI", DisableParallelization = true)]
	public class JmriDecoderBuilderUiCollection
	{
	}
}
