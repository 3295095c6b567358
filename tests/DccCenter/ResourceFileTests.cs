/*
 * Checks DccCenter's resources against the source that names them, with all paths taken from src.
 * Images named by component pack URIs, by Icons/ or Controls/ paths, or by BuildImagesList ranges
 * must exist as files. Each literal FindResource key must be defined in the code file's own XAML
 * or in App.xaml. Each name Resources.Designer.cs reads must be in the resx. The manufacturer list
 * named in DccCenter.cs must load one entry per data row.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using LibDccDomain;
using Xunit;

namespace DccSuite.Tests.DccCenter
{
	public class ResourceFileTests
	{
		private static string Src => DccCenterSource.Src;

		[Fact]
		public void EveryImageTheCodeNamesIsInTheProject()
		{
			string code = DccCenterSource.Code("*.cs") + "\n" + DccCenterSource.Code("*.xaml");
			// The path runs from Resources/Images/ to an image extension and stops at quotes,
			// spaces and braces. Group 1 is the whole path, because the extension is group 2.
			var paths = new SortedSet<string>(DccCenterSource.Groups(code, @"/DccCenter;component/(Resources/Images/[^""\s{}]+\.(png|jpg|gif|ico))"));
			// ValidTask.CreateImageWithResource("Icons/imgLoco.png") and the task buttons: under Resources/Images/
			paths.UnionWith(DccCenterSource.Groups(code, @"""((Icons|Controls)/[^""]+\.png)""").Select(p => "Resources/Images/" + p));
			// PileImageAnimator.BuildImagesList(folder, name, ext, 1, 10): folder/name-01.ext to folder/name-10.ext
			foreach (Match m in Regex.Matches(code, @"BuildImagesList\(""([^""]+)"",\s*""([^""]+)"",\s*""([^""]+)"",\s*(\d+),\s*(\d+)\)"))
				for (int i = int.Parse(m.Groups[4].Value); i <= int.Parse(m.Groups[5].Value); i++)
					paths.Add($"{m.Groups[1].Value}/{m.Groups[2].Value}-{i:00}.{m.Groups[3].Value}");

			// Without this, a regex that matched nothing would leave an empty set, and the next
			// check would pass on it.
			Assert.NotEmpty(paths);
			Assert.Equal(new string[0], paths.Where(p => !File.Exists(Path.Combine(Src, p))));
		}

		[Fact]
		public void EveryResourceTheCodeLooksUpIsDefinedInItsXamlOrInApp()
		{
			var missing = new List<string>();
			HashSet<string> appKeys = Keys(Path.Combine(Src, "App.xaml"));
			foreach (string file in Directory.GetFiles(Src, "*.cs", SearchOption.AllDirectories))
			{
				// FindResource in Foo.xaml.cs (or Foo.cs) finds the resources of Foo.xaml, then App.xaml's
				string xaml = Regex.Replace(file, @"(\.xaml)?\.cs$", ".xaml");
				// A code file with no XAML of its own can use only App.xaml's keys.
				HashSet<string> known = File.Exists(xaml) ? Keys(xaml) : new HashSet<string>();
				known.UnionWith(appKeys);
				// Only keys written as string literals are caught. A key passed in a variable is
				// not checked.
				missing.AddRange(DccCenterSource.Groups(File.ReadAllText(file), @"FindResource\(\s*""([^""]+)""")
					.Where(k => !known.Contains(k)).Select(k => Path.GetFileName(file) + ": " + k));
			}
			Assert.Equal(new string[0], missing);
		}

		[Fact]
		public void ResxHoldsEveryResourceItsDesignerReads()
		{
			string designer = File.ReadAllText(Path.Combine(Src, "Properties", "Resources.Designer.cs"));
			List<string> read = DccCenterSource.Groups(designer, @"ResourceManager\.Get\w+\(""([^""]+)""").ToList();
			IEnumerable<string> held = XDocument.Load(Path.Combine(Src, "Properties", "Resources.resx")).Root.Elements("data")
				.Select(d => (string)d.Attribute("name"));

			Assert.NotEmpty(read);
			// Except lets the resx hold names nobody reads. Only a name that is read but absent
			// fails.
			Assert.Equal(new string[0], read.Except(held));
		}

		[Fact]
		public void ShippedManufacturerListIsTheFileTheCodeNamesAndEveryRowLoads()
		{
			string app = File.ReadAllText(Path.Combine(Src, "DccCenter.cs"));
			// Single fails if the constant is missing or declared twice.
			string path = Path.Combine(Src, "Data", DccCenterSource.Groups(app, @"DEF_NMRA_MANUFACTURER_ID_LIST\s*=\s*""([^""]+)""").Single());
			// Blank lines and lines starting with ';' are not rows. A file with one ';' header,
			// three data lines and a blank line gives 3.
			int rows = File.ReadAllLines(path).Count(l => l != "" && !l.StartsWith(";"));

			List<NmraManufacturer> list = new DALNmraManufacturerDecoderList(path).LoadManufacturerList();

			Assert.Equal(rows, list.Count);
			// the maker of the default decoder ("Lenz;Lenz Standard +"), as CV8 gives it, with the country the decoder selection shows
			Assert.Contains(list, m => m.Code == 99 && m.Name == "Lenz" && m.Country == "Germany");
		}

		private static HashSet<string> Keys(string xamlFile)
		{
			// Elements without an x:Key are dropped, and duplicate keys collapse into one.
			return new HashSet<string>(XDocument.Load(xamlFile).Descendants()
				.Select(e => (string)e.Attribute(DccCenterSource.Xaml + "Key")).Where(k => k != null));
		}
	}
}
