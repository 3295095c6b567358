/*
 * Writes values through a RegEdit subclass and reads them back under HKCU. Each test instance gets
 * its own application name, so tests share no values, and Dispose deletes that tree. The
 * constructor registers each key with a default, and Flag goes under a sub path.
 */
using System;
using ElviMex.Utils;
using Microsoft.Win32;
using Xunit;

namespace DccSuite.Tests.ElviMexUtils
{
	public class RegEditTests : IDisposable
	{
		/// <summary>
		/// Missing is registered but never written.
		/// </summary>
		private enum TestKey { Text, Number, BigNumber, Ratio, Flag, Missing }

		private class TestRegEdit : RegEdit
		{
			public TestRegEdit(string appName) : base(appName)
			{
				AddRegData(TestKey.Text, "default");
				AddRegData(TestKey.Number, 1);
				AddRegData(TestKey.BigNumber, 2L);
				AddRegData(TestKey.Ratio, 0.5);
				AddRegData(TestKey.Flag, @"Sub\Flag", false);
				AddRegData(TestKey.Missing, 42);
			}
		}

		private readonly string _appName = "DccSuiteTests" + Guid.NewGuid().ToString("N");

		public void Dispose()
		{
			// Passing false means no exception when the test wrote nothing.
			Registry.CurrentUser.DeleteSubKeyTree(@"Software\QuareVan\" + _appName, false);
		}

		[Fact]
		public void EachTypeIsWrittenAndReadBack()
		{
			var reg = new TestRegEdit(_appName);
			Assert.True(reg.SetKeyValue(TestKey.Text, "hello"));
			Assert.True(reg.SetKeyValue(TestKey.Number, 1234));
			// 5000000000 is beyond int range, so a long has to round-trip whole.
			Assert.True(reg.SetKeyValue(TestKey.BigNumber, 5000000000L));
			Assert.True(reg.SetKeyValue(TestKey.Ratio, 312.75));
			Assert.True(reg.SetKeyValue(TestKey.Flag, true));

			// A new instance reads from the registry rather than from the first one's memory.
			var fresh = new TestRegEdit(_appName);
			Assert.Equal("hello", fresh.GetKeyValue<string>(TestKey.Text));
			Assert.Equal(1234, fresh.GetKeyValue<int>(TestKey.Number));
			Assert.Equal(5000000000L, fresh.GetKeyValue<long>(TestKey.BigNumber));
			Assert.Equal(312.75, fresh.GetKeyValue<double>(TestKey.Ratio));
			Assert.True(fresh.GetKeyValue<bool>(TestKey.Flag));
		}

		[Fact]
		public void MissingKeyGivesItsDefaultAndReportsNotFound()
		{
			var reg = new TestRegEdit(_appName);
			int value;
			bool flag;
			// The key was never written, so the call returns false and still gives the registered
			// default, 42.
			Assert.False(reg.GetKeyValue<int>(TestKey.Missing, out value));
			Assert.Equal(42, value);
			// Flag was not written under this test's name, so it reports not found with its
			// default, false.
			Assert.False(reg.GetKeyValue<bool>(TestKey.Flag, out flag));
			Assert.False(flag);
		}
	}
}
