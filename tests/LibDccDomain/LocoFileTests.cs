/*
 * Tests DALJmriLocoFile and LocoFileSearcher. The DAL tests work on a per-instance temporary copy
 * of the sample loco folder, which holds one loadable loco and a Bad.xml that fails. The copy is
 * created in the constructor and deleted in Dispose, so saves, renames and removals never touch
 * the shared data. The searcher tests use three in-memory locos whose CV 1, 17, 18 and 29 values
 * decide which addresses they match.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ElviMex.Utils;
using LibDccDomain;
using Xunit;

namespace DccSuite.Tests.LibDccDomain
{
	public class LocoFileTests : IDisposable
	{
		/// <summary>
		/// The GUID suffix gives each test instance, which xUnit creates per test, its own folder.
		/// </summary>
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "DccSuiteLocos" + Guid.NewGuid().ToString("N"));

		public LocoFileTests()
		{
			Directory.CreateDirectory(_folder);
			foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "LibDccDomain", "Locos")))
				File.Copy(file, Path.Combine(_folder, Path.GetFileName(file)));
		}

		public void Dispose()
		{
			Directory.Delete(_folder, true);
		}

		[Fact]
		public void LocoFilesLoadSaveAndRemove()
		{
			IDALLocoFile dal = new DALJmriLocoFile(_folder);

			// The failing file is reported, not returned: one loco comes back and one error entry
			// names Bad.xml.
			LocoFile loco = Assert.Single(dal.LoadAllLocoFiles());
			TreeViewReportStructure error = Assert.Single(dal.LoadingErrorReport);
			Assert.Equal(TreeViewReportStatus.ERROR, error.Status);
			Assert.Contains("Bad.xml", error.Title);
			Assert.Equal(LocoStatus.InMaintenance, loco.Status);
			// CV17=196, CV18=210 with CV29=38 (bit 5 set) give the long address (196 − 192) × 256
			// + 210 = 1234.
			Assert.Equal(1234, loco.CalculatedIdFromCvList);

			loco.Name = "BB 9004 Record";
			loco.Comment = "Record\r\n1955";
			// Saving after the rename writes "BB 9004 Record.xml", the path reloaded below.
			dal.UpdateLocoFileStatus(loco, LocoStatus.OutOfService);
			Assert.True(dal.LocoFileAlreadyExistInMainFolder(loco));
			LocoFile reloaded = dal.LoadLocoFile(Path.Combine(_folder, "BB 9004 Record.xml"));

			Assert.Equal(LocoStatus.OutOfService, reloaded.Status);
			// The CR LF inside the comment must survive the save and reload unchanged.
			Assert.Equal("Record\r\n1955", reloaded.Comment);
			Assert.Equal("Électrique", reloaded.LocomotiveType);
			Assert.Equal("AB-1", reloaded.DccDecoderModel);
			Assert.Equal(new[] { "1", "17", "18", "29", "257.3" }, reloaded.DccActionsList.Select(a => a.CvAddressFull));

			dal.RemoveLocoFile(reloaded);
			Assert.False(dal.LocoFileAlreadyExistInMainFolder(loco));
			// The original BB9004.xml is still there: saving under the new name did not delete it.
			Assert.True(File.Exists(Path.Combine(_folder, "BB9004.xml")));
		}

		[Fact]
		public void ALocoLoadedFromASubfolderIsRemovedFromThere()
		{
			string subFolder = Path.Combine(_folder, "Sub");
			Directory.CreateDirectory(subFolder);
			// The loco is found in Sub, and removal must delete it from the folder it was read
			// from.
			File.Move(Path.Combine(_folder, "BB9004.xml"), Path.Combine(subFolder, "BB9004.xml"));
			var dal = new DALJmriLocoFile(_folder);

			dal.RemoveLocoFile(Assert.Single(dal.LoadAllLocoFiles()));

			Assert.False(File.Exists(Path.Combine(subFolder, "BB9004.xml")));
		}

		[Fact]
		public void FileWithoutLocomotiveNodeIsReportedAsWarning()
		{
			string filePath = Path.Combine(_folder, "Empty.xml");
			File.WriteAllText(filePath, "<locomotive-config/>");
			var dal = new DALJmriLocoFile(_folder);

			// A root without a locomotive node gives null and a warning, not an error.
			Assert.Null(dal.LoadLocoFile(filePath));
			Assert.Equal(TreeViewReportStatus.WARNING, Assert.Single(dal.LoadingErrorReport).Status);
		}

		[Fact]
		public void MissingFolderIsReported()
		{
			var dal = new DALJmriLocoFile(Path.Combine(_folder, "missing"));

			Assert.Empty(dal.LoadAllLocoFiles());
			Assert.Equal(TreeViewReportStatus.ERROR, Assert.Single(dal.LoadingErrorReport).Status);
		}
	}

	public class LocoFileSearcherTests
	{
		private static LocoFile Loco(string name, string type, string comment, params int[] cv1Cv17Cv18Cv29)
		{
			var loco = new LocoFile { Name = name, LocomotiveType = type, Comment = comment };
			// Values map in order onto CV 1, 17, 18 and 29; fewer values leave the later CVs out.
			int[] cvs = { 1, 17, 18, 29 };
			for (int i = 0; i < cv1Cv17Cv18Cv29.Length; i++)
				loco.DccActionsList.Add(new DccAction(cvs[i], cv1Cv17Cv18Cv29[i]));
			return loco;
		}

		private static readonly LocoFile Bb = Loco("BB 9004", "Électrique", "Record 1955", 3, 196, 210, 38);
		/// <summary>
		/// CV29=6 has bit 5 clear, so this loco's address is the short one from CV1, 3.
		/// </summary>
		private static readonly LocoFile Cc = Loco("CC 7107", "Electrique", "Record BB", 3, 0, 0, 6);
		/// <summary>
		/// Only CV1 is set; without CV29 this loco has no address, so searching for 5 finds
		/// nothing.
		/// </summary>
		private static readonly LocoFile Autorail = Loco("Picasso", "Autorail", "Électrique? non", 5);
		private static readonly List<LocoFile> All = new List<LocoFile> { Bb, Cc, Autorail };

		[Theory]
		[InlineData("bb", "BB 9004")]                         // name (4) beats comment (1)
		[InlineData("electrique", "BB 9004,CC 7107")]         // type (3) ties, accents ignored, input order kept
		[InlineData("record  7107", "CC 7107")]               // scores add up over the words
		[InlineData("diesel", "")]
		[InlineData("   ", "")]
		public void WordsGiveTheBestScoredFiles(string criterion, string expected)
		{
			List<LocoFile> found = LocoFileSearcher.ApplyResearch(All, criterion);

			Assert.Equal(expected, string.Join(",", found.Select(l => l.Name)));
		}

		[Theory]
		[InlineData(1234, "BB 9004")]   // long address from CV17/CV18 (CV29 bit 5)
		[InlineData(3, "CC 7107")]      // short address from CV1
		[InlineData(5, "")]             // no CV29: no address
		public void AddressFindsTheFilesWithThatAddress(int address, string expected)
		{
			Assert.Equal(expected, string.Join(",", LocoFileSearcher.ApplyResearch(All, address).Select(l => l.Name)));
		}
	}
}
