using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using JmriDecoderBuilder;
using LibDccDomain;
using Xunit;

namespace DccSuite.Tests.JmriDecoderBuilder
{
	public class DALDefaultListCVTests
	{
		private static readonly string DataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "JmriDecoderBuilder");

		[Fact]
		public void CvListGivesOneVariablePerNumberedLine()
		{
			List<JmriVariable> list;

			Assert.True(new DALDefaultListCV().LoadDefaultList(Path.Combine(DataDir, "CvList.txt"), out list));

			// Comments, the empty line and the line without a CV number are skipped; tabs are
			// dropped; a missing or empty column gives -1; the sixth column sets one bit.
			Assert.Equal(new[] { "1|Adresse courte|1|127|3", "29|Sens de marche inversé|-1|-1|0", "7|Version du décodeur|-1|-1|-1" },
				list.Select(v => string.Join("|", v.CV, v.Label, v.MinimumValue, v.MaximumValue, v.DefaultValue)));
			Assert.Equal(new[] { false, true, false }, list.Select(v => v.BitUsed[0]));
		}

		[Fact]
		public void MissingFileGivesFalse()
		{
			List<JmriVariable> list;
			Assert.False(new DALDefaultListCV().LoadDefaultList(Path.Combine(DataDir, "NoSuchList.txt"), out list));
			Assert.Empty(list);
		}
	}
}
