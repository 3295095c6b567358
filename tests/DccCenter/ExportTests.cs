using System;
using System.IO;
using System.Linq;
using LibDccDomain;
using Xunit;

namespace DccSuite.Tests.DccCenter
{
	/// <summary>
	/// The exporters DccCenter's LocoFileExportMgr hands a loco file to (CSV and HTML need no WPF at
	/// run time; the PDF one calls App.Tr, so it is not reachable under Mono).
	/// </summary>
	public class ExportTests : IDisposable
	{
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "DccSuiteExport" + Guid.NewGuid().ToString("N"));
		private readonly LocoFile _loco = new DALJmriLocoFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "LibDccDomain", "Locos")).LoadAllLocoFiles().Single();

		public ExportTests()
		{
			Directory.CreateDirectory(_folder);
		}

		public void Dispose()
		{
			// The exporters join the folder and the file name with a backslash (DccCenter runs on Windows).
			foreach (string file in Directory.GetFiles(Path.GetTempPath(), Path.GetFileName(_folder) + "*"))
				File.Delete(file);
			Directory.Delete(_folder, true);
		}

		[Fact]
		public void CsvExportWritesTheFieldsThenOneRowPerCv()
		{
			_loco.Comment = "Record\n1955";	// a bare line feed does not break the comment's row
			new global::DccCenter.LocoFileCsvExporter().ExportLocoFile(_loco, _folder);

			string[] lines = File.ReadAllLines(_folder + @"\BB 9004.csv");
			Assert.Equal("Donnée;Valeur", lines[0]);
			Assert.Contains("Commentaire;Record 1955", lines);
			Assert.Contains("Adresse décodeur;1234", lines);
			Assert.Equal(new[] { "1;3", "17;196", "18;210", "29;38", "257.3;12" }, lines.Skip(lines.Length - 5));
		}

		[Fact]
		public void HtmlExportWritesThePageAndNamesTheLocoFile()
		{
			new global::DccCenter.LocoFileHtmlExporter().ExportLocoFile(_loco, _folder);

			Assert.Equal("BB 9004.htm", _loco.FileFileName);
			string html = File.ReadAllText(_folder + @"\BB 9004.htm");
			Assert.Contains("<font size=7><b>BB 9004</b></font>", html);
			Assert.Contains("<b>Adresse décodeur : </b>1234<br>", html);
			Assert.Contains("257.3 : 12<br>", html);
		}
	}
}
