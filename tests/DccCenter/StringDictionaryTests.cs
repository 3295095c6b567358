using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace DccSuite.Tests.DccCenter
{
	/// <summary>
	/// The sources of DccCenter, read from the repository: WPF does not run here, so the
	/// resources are checked against the code that names them.
	/// </summary>
	internal static class DccCenterSource
	{
		public static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";
		public static readonly string Root = FindRepositoryRoot();
		public static readonly string Src = Path.Combine(Root, "DccCenter", "src");

		private static string FindRepositoryRoot()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(dir, "DccSuite.sln")))
				dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
			return dir;
		}

		/// <summary>
		/// Text of the files matching pattern under src/, comment lines left out.
		/// </summary>
		public static string Code(string pattern, string folder = null)
		{
			return string.Join("\n", Directory.GetFiles(folder ?? Src, pattern, SearchOption.AllDirectories)
				.SelectMany(File.ReadAllLines)
				.Where(l => !l.TrimStart().StartsWith("//") && !l.TrimStart().StartsWith("<!--")));
		}

		public static IEnumerable<string> Groups(string text, string regex, int group = 1)
		{
			return Regex.Matches(text, regex).Cast<Match>().Select(m => m.Groups[group].Value);
		}
	}

	public class StringDictionaryTests
	{
		/// <summary>
		/// Every key of App.Tr / App.TrFormat, and the locoStatus key of each LocoStatus value
		/// (PanelLocoFileExplorer.FillComboBoxWithDefinedLocoStatus).
		/// </summary>
		private static SortedSet<string> KeysAskedByTheCode()
		{
			var keys = new SortedSet<string>(DccCenterSource.Groups(DccCenterSource.Code("*.cs"), @"\bTr(Format)?\(\s*""([^""]+)""", 2));

			string domain = DccCenterSource.Code("*.cs", Path.Combine(DccCenterSource.Root, "LibDccDomain", "src"));
			Match locoStatus = Regex.Match(domain, @"enum\s+LocoStatus\s*\{([^}]*)\}");
			Assert.True(locoStatus.Success, "enum LocoStatus not found in LibDccDomain");
			foreach (string value in locoStatus.Groups[1].Value.Split(',').Select(v => v.Split('=')[0].Trim()).Where(v => v != ""))
				keys.Add("locoStatus" + value);
			return keys;
		}

		private static Dictionary<string, string> ReadDictionary(string fileName)
		{
			return XDocument.Load(Path.Combine(DccCenterSource.Src, "Resources", "Strings", fileName)).Root.Elements()
				.ToDictionary(e => (string)e.Attribute(DccCenterSource.Xaml + "Key"), e => e.Value);
		}

		private static string Placeholders(string text)
		{
			return string.Join(",", Regex.Matches(text, @"\{\d+\}").Cast<Match>().Select(m => m.Value).OrderBy(p => p));
		}

		[Fact]
		public void EachDictionaryAppLoadsHoldsEveryKeyTheCodeAsksForWithItsPlaceholders()
		{
			// the files SetLanguageDictionaryFromRegistryOrCulture picks from, e.g. ..\Resources\Strings\Strings.it-IT.xaml
			string app = File.ReadAllText(Path.Combine(DccCenterSource.Src, "DccCenter.cs"));
			List<string> files = DccCenterSource.Groups(app, @"@""\.\.\\Resources\\Strings\\([^""]+)""").ToList();
			Assert.Equal(4, files.Count);

			SortedSet<string> keys = KeysAskedByTheCode();
			Dictionary<string, string> french = ReadDictionary("Strings.xaml");
			foreach (string file in files)
			{
				Dictionary<string, string> dictionary = ReadDictionary(file);
				Assert.Equal(new string[0], keys.Where(k => !dictionary.ContainsKey(k)).Select(k => file + ": " + k));
				// a translation keeps the {n} items that TrFormat / string.Format fill
				Assert.Equal(new string[0], french.Keys.Where(k => !dictionary.ContainsKey(k) || Placeholders(dictionary[k]) != Placeholders(french[k]))
					.Select(k => file + ": " + k));
			}
		}
	}
}
