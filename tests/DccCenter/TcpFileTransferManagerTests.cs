using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using global::DccCenter;
using Xunit;

namespace DccSuite.Tests.DccCenter
{
	/// <summary>
	/// The file services DccCenter's TCP server gives a remote client (MainWindow answers them through
	/// TcpFileTransferManager). SmartCommand.ParseXML, which reads the client's message, calls App.Tr,
	/// so it cannot be compiled under Mono (no PresentationFramework) and is not run here.
	/// </summary>
	public class TcpFileTransferManagerTests
	{
		[Fact]
		public void ListsTheLocoFilesAndGivesThePathOneIsReadFrom()
		{
			string folder = Path.Combine(Path.GetTempPath(), "DccSuiteTcp" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			try
			{
				File.WriteAllText(Path.Combine(folder, "BB 9004.xml"), "<locoFile />");
				File.WriteAllText(Path.Combine(folder, "CC 7107.xml"), "<locoFile name=\"CC 7107\" />");
				File.WriteAllText(Path.Combine(folder, "notes.txt"), "");
				var manager = new TcpFileTransferManager(folder, Path.Combine(folder, "Images"));

				XElement list = manager.GetLocoFilesList();

				Assert.Equal("locoFiles", list.Name.LocalName);
				Assert.Equal(new[] { "BB 9004.xml", "CC 7107.xml" }, list.Elements("locoFile").Select(e => e.Value).OrderBy(n => n));
				Assert.Equal("<locoFile name=\"CC 7107\" />", File.ReadAllText(manager.BuildLocoFilePath("CC 7107.xml")));
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}
	}
}
