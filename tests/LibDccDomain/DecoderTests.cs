/*
 * Loads JMRI decoder definition files from Data/LibDccDomain/Decoders and checks the result: the
 * one good decoder with its xi:include variables, the broken file kept as a report entry, a
 * save-and-reload round trip, fast and full loads splitting the files between them, and loads that
 * are stopped or find no decoder. A stub progress bar records the range and position the loader
 * sets.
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
	public class DecoderTests
	{
		/// <summary>
		/// Stores whatever the loader writes so the asserts can read it back; it displays nothing.
		/// </summary>
		private class ProgressBar : IProgressBar
		{
			public int MinimumValue { get; set; }
			public int MaximumValue { get; set; }
			public int Value { get; set; }
		}

		private static readonly string DecodersFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "LibDccDomain", "Decoders");

		[Fact]
		public void FolderLoadsWithIncludedVariablesAndReportsTheBrokenFile()
		{
			// Value starts at 5, so the final check shows the loader sets its own position rather
			// than keeping the old one.
			var progBar = new ProgressBar { Value = 5 };
			var dal = new DALJmriDccDecoder(DecodersFolder, progBar);

			List<JmriDccDecoder> decoders = dal.LoadAllFiles(true, null);

			JmriDccDecoder decoder = Assert.Single(decoders);
			Assert.Equal("Acme", decoder.Manufacturer);
			// Without version IDs the decoder matches any CV7 version.
			Assert.Equal(-9999, decoder.VersionLowID);
			Assert.Equal(9999, decoder.VersionHighID);
			Assert.Equal(8, decoder.ListModels[0].NumberOfFunctions);
			// CV2 and CV5 come from nmra/speed.xml through the xi:include.
			Assert.Equal(new[] { 1, 2, 3, 4, 5, 29 }, decoder.ListVariablesCV.Select(v => v.CV));
			Assert.True(decoder.StandardBasicSpeedCurve);
			Assert.True(decoder.GetCV(29).BitUsed[7]);
			TreeViewReportStructure error = Assert.Single(dal.LoadingErrorStack);
			Assert.Contains("Broken.xml", error.Title);
			Assert.Equal(TreeViewReportStatus.Critical, error.Status);
			// Progress ends at its maximum of 2 even though only one decoder came out.
			Assert.Equal(2, progBar.MaximumValue);
			Assert.Equal(2, progBar.Value);
		}

		[Fact]
		public void SavedDecoderLoadsBack()
		{
			var dal = new DALJmriDccDecoder(DecodersFolder, null);
			JmriDccDecoder decoder = dal.LoadFile(Path.Combine(DecodersFolder, "Acme_Basic.xml"));
			string filePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
			try
			{
				// The author and the numbers 3 and 5 come back as the reloaded Author, both
				// version IDs and FirstCvForSpeedTable.
				dal.SaveFile(filePath, decoder, "Tester", 3, 5);
				JmriDccDecoder reloaded = dal.LoadFile(filePath);

				Assert.Equal("Tester", reloaded.Author);
				Assert.Equal("Basic", reloaded.Family);
				Assert.Equal(3, reloaded.VersionLowID);
				Assert.Equal(3, reloaded.VersionHighID);
				Assert.Equal(new[] { "Front", "Rear" }, reloaded.ListModels[0].ListOutput.Select(o => o.Label));
				Assert.Equal(decoder.ListVariablesCV.Select(v => v.CV), reloaded.ListVariablesCV.Select(v => v.CV));
				Assert.Equal(127, reloaded.GetCV(1).MaximumValue);
				Assert.True(reloaded.GetCV(29).BitUsed[7]);
				Assert.Equal(5, reloaded.FirstCvForSpeedTable);
				Assert.Equal(8, reloaded.ListFactoryResets[0].DccAction.CvAddress);
			}
			finally
			{
				File.Delete(filePath);
			}
		}

		[Fact]
		public void FastLoadTakesTheListedFilesAndTheFullLoadTheOthers()
		{
			var progBar = new ProgressBar();
			var dal = new DALJmriDccDecoder(DecodersFolder, progBar);
			string[] used = { Path.Combine(DecodersFolder, "Broken.xml") };

			// Broken.xml is the only listed file, so the fast load yields no decoder but still
			// advances the progress by one.
			Assert.Empty(dal.LoadFilesForFastLoad(used));
			Assert.Equal(1, progBar.Value);
			// The full load with false skips the already listed file, which leaves only
			// Acme_Basic.xml, and progress goes on from 1 to 2.
			JmriDccDecoder decoder = Assert.Single(dal.LoadAllFiles(false, used));

			Assert.Equal(Path.Combine(DecodersFolder, "Acme_Basic.xml"), decoder.FilePath);
			Assert.Equal(2, progBar.Value);
			// The error of the fast load is kept.
			Assert.Single(dal.LoadingErrorStack);
		}

		[Fact]
		public void StoppedLoaderLoadsNothingMore()
		{
			var dal = new DALJmriDccDecoder(DecodersFolder, null);
			// Stopping before the load starts is enough for the later call to return an empty
			// list.
			dal.StopLoadingFile();

			Assert.Empty(dal.LoadAllFiles(true, null));
		}

		[Fact]
		public void FileWithoutDecoderIsIgnoredWithAWarning()
		{
			var dal = new DALJmriDccDecoder(DecodersFolder, null);

			// speed.xml is the included fragment; loaded on its own it gives null and only a
			// warning.
			Assert.Null(dal.LoadFile(Path.Combine(DecodersFolder, "nmra", "speed.xml")));
			Assert.Equal(TreeViewReportStatus.Warning, Assert.Single(dal.LoadingErrorStack).Status);
		}
	}
}
