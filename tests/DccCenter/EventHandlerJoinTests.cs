/*
 * Checks that every method shaped like an event handler, with an object and one more parameter, in
 * the files DccCenter compiles is named somewhere besides its own declaration. The project file's
 * Compile Remove entries decide which src files count. Each handler name must appear in the joined
 * text of those files plus every XAML file.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace DccSuite.Tests.DccCenter
{
	public class EventHandlerJoinTests
	{
		/// <summary>
		/// Handlers whose control the program shows nowhere: they stay unjoined.
		/// </summary>
		private static readonly string[] HandlersWithoutControl = { "btnPrintDccFile_Click" };

		[Fact]
		public void EveryEventHandlerOfTheBuiltCodeIsSubscribedOrCalled()
		{
			// the files DccCenter.csproj leaves out of the build (<Compile Remove="src\A.cs;src\B.cs" />)
			string project = File.ReadAllText(Path.Combine(DccCenterSource.Root, "DccCenter", "DccCenter.csproj"));
			// Backslashes become slashes so GetFileName works on any OS. Only the bare file name
			// is kept, so a removed name leaves out every src file with that name, whatever its
			// folder.
			var removed = new HashSet<string>(DccCenterSource.Groups(project, @"Compile Remove=""([^""]+)""")
				.SelectMany(g => g.Split(';')).Select(f => Path.GetFileName(f.Replace('\\', '/'))));
			Dictionary<string, string> built = Directory.GetFiles(DccCenterSource.Src, "*.cs", SearchOption.AllDirectories)
				.Where(f => !removed.Contains(Path.GetFileName(f))).ToDictionary(f => f, File.ReadAllText);
			// Code drops XAML comment lines, but the .cs texts are joined whole, so a name inside
			// a C# comment still counts.
			string all = string.Join("\n", built.Values) + "\n" + DccCenterSource.Code("*.xaml");

			var unjoined = new List<string>();
			foreach (KeyValuePair<string, string> file in built)
				foreach (string handler in DccCenterSource.Groups(file.Value, @"\bvoid\s+(\w+)\s*\(\s*object\s+\w+\s*,\s*[\w.<>]+\s+\w+\s*\)"))
					if (Regex.Matches(all, @"\b" + handler + @"\b").Count < 2 && !HandlersWithoutControl.Contains(handler))
						unjoined.Add(Path.GetFileName(file.Key) + ": " + handler);

			// Comparing with an empty array makes a failure print every unjoined "file: handler"
			// pair.
			Assert.Equal(new string[0], unjoined);
		}
	}
}
