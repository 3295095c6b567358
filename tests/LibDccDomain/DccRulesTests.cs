/*
 * Checks the DCC translation rules against fixed numbers: a locomotive address going into CV1 or
 * the CV17/CV18 pair and back through CV29, percentages mapped into each decoder variable's range,
 * JMRI label translation and its file, decoder data files, and speed steps. Each test builds its
 * own translator or data object. File tests write to a uniquely named temporary file that is
 * deleted in a finally block, and shared sample files are read from Data/LibDccDomain under the
 * test output folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LibDccDomain;
using Xunit;

namespace DccSuite.Tests.LibDccDomain
{
	public class DccRulesTests
	{
		private static readonly string DataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "LibDccDomain");

		/// <summary>
		/// Writes each action as address=value, joined by single spaces, so a whole list compares
		/// as one string and an empty list gives an empty string.
		/// </summary>
		private static string Cvs(IEnumerable<DccAction> actions)
		{
			return string.Join(" ", actions.Select(a => a.CvAddressFull + "=" + a.CvValue));
		}

		/// <summary>
		/// Worked for 1234: 1234 / 256 = 4 and 4 + 192 = 196 in CV17, 1234 % 256 = 210 in CV18, and
		/// CV29 6 + 32 = 38. For 50, 38 - 32 leaves 6. For 120, the last short address decides: 127
		/// keeps it in CV1, while 99 moves it to 192 and 120.
		/// </summary>
		[Theory]
		[InlineData(1234, 6, 99, "17=196 18=210 29=38")]   // long address sets CV29 bit 5, keeps the other bits
		[InlineData(50, 38, 99, "1=50 29=6")]              // short address clears bit 5
		[InlineData(120, 0, 127, "1=120 29=0")]            // up to the last short address set by the user
		[InlineData(120, 0, 99, "17=192 18=120 29=32")]
		[InlineData(10240, 0, 99, "")]                     // above MAX_ID: nothing
		public void AddressGoesToCv1OrCv17Cv18AndBackFromCv29(int id, int cv29, int lastShortAddress, string expected)
		{
			var translator = new DccTranslator();
			List<DccAction> actions = translator.TranslateLocomotiveID(id, cv29, lastShortAddress);

			Assert.Equal(expected, Cvs(actions));
			// An empty result has nothing to invert, so the round trip is checked only when
			// actions came out.
			if (actions.Count != 0)
			{
				Assert.True(translator.InvertLocomotiveID(actions, out int back));
				Assert.Equal(id, back);
			}
		}

		[Fact]
		public void AddressWithoutCv29CannotBeRead()
		{
			// A CV1 action alone is not enough: with no CV29 action the inversion fails and the
			// out value is -1.
			Assert.False(new DccTranslator().InvertLocomotiveID(new List<DccAction> { new DccAction(1, 3) }, out int id));
			Assert.Equal(-1, id);
		}

		[Fact]
		public void StepIntervalsAndSpeedCurveFollowTheDecoderRanges()
		{
			var decoder = new JmriDccDecoder();
			decoder.ListVariablesCV.Add(new JmriVariable(3));
			decoder.ListVariablesCV.Add(new JmriVariable(5) { MinimumValue = 100, MaximumValue = 200 });
			decoder.ListVariablesCV.Add(new JmriVariable(6));
			var translator = new DccTranslator(decoder);

			// 50 % of 0..255 is 127.5, rounded to even: 128.
			Assert.Equal("3=128", Cvs(new[] { translator.TranslateAccelerationStepInterval(50) }));
			// CV2 is not defined by the decoder, so it is left out.
			List<DccAction> curve = translator.TranslateBasicSpeedCurve(10, 50, 20);
			// CV5 gets 50 % of its 100..200 range, which is 150, and CV6 gets 20 % of 0..255,
			// which is 51.
			Assert.Equal("5=150 6=51", Cvs(curve));

			// The inversion reports failure, yet it still fills what it found: -1 for the minimum
			// voltage, and 50 and 20 for the two speeds.
			Assert.False(translator.InvertBasicSpeedCurve(curve, out int minVoltage, out int speedMax, out int speedAverage));
			Assert.Equal(new[] { -1, 50, 20 }, new[] { minVoltage, speedMax, speedAverage });
			Assert.True(translator.InvertAccelerationStepInterval(new List<DccAction> { new DccAction(3, 128) }, out int acceleration));
			Assert.Equal(50, acceleration);
			Assert.False(translator.InvertBreakingStepInterval(curve, out int breaking));
		}

		[Theory]
		[InlineData("Speed", "Vitesse")]
		[InlineData("Speed Table", "Table de vitesse")]         // the key covering most of the text wins
		[InlineData("speed table", "Table de vitesse")]         // keys are found and replaced whatever their case
		[InlineData("Sound Volume", "Volume sonore")]           // ">>" hands on to another key
		[InlineData("Brake", "Brake")]
		public void JmriLabelsAreTranslated(string label, string expected)
		{
			var translator = new JmriTranslator();
			translator.LoadDictionaryFromFile(Path.Combine(DataFolder, "translation.txt"));

			Assert.Equal(expected, translator.Translate(label));
		}

		[Fact]
		public void TranslationFileKeepsItsVersionAndRefusesADuplicateKey()
		{
			string filePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
			try
			{
				Dictionary<string, string> dic = DALJmriTranslator.LoadDictionaryFromFile(Path.Combine(DataFolder, "translation.txt"), out string version);
				Assert.Equal("2024-01-05", version);
				DALJmriTranslator.SaveDictionaryInFile(dic, "2", filePath);
				Assert.Equal(dic, DALJmriTranslator.LoadDictionaryFromFile(filePath, out version));
				Assert.Equal("2", version);
			}
			finally
			{
				File.Delete(filePath);
			}
			Assert.Throws<ArgumentException>(() => DALJmriTranslator.LoadDictionaryFromFile(Path.Combine(DataFolder, "translation-duplicate.txt"), out string _));
		}

		[Fact]
		public void DecoderDataFileIsWrittenAndReadBack()
		{
			string filePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
			var dal = new DALJmriDecoderData();
			try
			{
				Assert.True(dal.WriteFile(new Dictionary<int, int> { { 29, 6 }, { 1, 3 } }, filePath));
				// These appended lines test the reader: the malformed CVx line is skipped, and the
				// second CV29 does not replace the first value, 6.
				File.AppendAllLines(filePath, new[] { "CVx=1", "CV29=7" });
				Assert.Equal(new Dictionary<int, int> { { 29, 6 }, { 1, 3 } }, dal.ReadFile(filePath));

				File.WriteAllLines(filePath, new[] { "[DecoderData]" });
				Assert.Null(dal.ReadFile(filePath));
			}
			finally
			{
				File.Delete(filePath);
			}
		}

		// The test bench's speed in 128-step mode (126 running steps), and its +/- buttons: the
		// percentage of the next step gives that step back.
		[Fact]
		public void SpeedPercentageGoesToAStepAndBack()
		{
			int step = Utils.CalculateSpeedStep(50, SpeedSteps.Steps128);

			// Step 64, turned into a percentage and back, must give 64 again, so no step is lost
			// to rounding either way.
			Assert.Equal(63, step);
			Assert.Equal(step + 1, Utils.CalculateSpeedStep(Utils.CalculateSpeedPercentage(step + 1, SpeedSteps.Steps128), SpeedSteps.Steps128));
		}
	}
}
