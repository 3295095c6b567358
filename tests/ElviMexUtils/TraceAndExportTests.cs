/*
 * Checks that TraceMgr appends lines of the form " - LEVEL - message" to its log file, and that an
 * unwritable path makes Add return false with an error message.
 */
using System;
using System.IO;
using ElviMex.Utils;
using Xunit;

namespace DccSuite.Tests.ElviMexUtils
{
	public class TraceAndExportTests
	{
		[Fact]
		public void TraceMgrAppendsTypedLinesToItsLogFile()
		{
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			// The singleton is shared by the whole process, and Initialization points it at this
			// test's new folder.
			TraceMgr trace = Singleton<TraceMgr>.Instance;
			trace.Initialization(folder, "trace.txt", false);

			try
			{
				Assert.True(trace.AddStartMessage());
				Assert.True(trace.Add(TraceType.Warning, "low voltage"));
				Assert.True(trace.AddWithStackTrace(TraceType.Err_Fatal, new InvalidOperationException("boom")));

				string[] lines = File.ReadAllLines(trace.LogFilePath);
				Assert.Contains(lines, l => l.EndsWith(" - INFO - START APPLICATION : Let's go !"));
				Assert.Contains(lines, l => l.EndsWith(" - WARNING - low voltage"));
				// The stack trace variant adds more text after the message, so only the middle is
				// matched.
				Assert.Contains(lines, l => l.Contains(" - FATAL ERROR - boom - "));
			}
			finally
			{
				// The log path is joined with a backslash: outside Windows it names a file beside the folder.
				File.Delete(trace.LogFilePath);
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void TraceMgrReportsAnUnwritableLogFile()
		{
			// A separate instance is used so the shared singleton's path is left alone.
			TraceMgr trace = new TraceMgr();
			// The parent folders do not exist, so the write fails.
			trace.LogFilePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "no", "log.txt");
			Assert.False(trace.Add(TraceType.Info, "lost"));
			Assert.False(string.IsNullOrEmpty(trace.LastErrorMessage));
		}
	}
}
