/*
 * Sets Text or Value on each ElviMex numeric control and checks what it parses, whether it is
 * valid, how many events it raises and its back colour. The cases cover the decimal box with 0–100
 * bounds and the integer box refusing a fraction. They also cover the time box clamping each field
 * and the year box keeping years below its minimum as undefined.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElviMex.MyControls;
using Xunit;

namespace DccSuite.Tests.ElviMex
{
	public class NumericBoxTests
	{
		[Theory]
		[InlineData("42", true, true, 42.0)]
		[InlineData("150", true, false, null)]
		[InlineData("150", false, true, 150.0)]
		[InlineData("abc", false, false, null)]
		public void NumericTextBoxDecimalTakesNumbersWithinItsBounds(string text, bool useMinMax, bool valid, double? expected)
		{
			// The 0–100 bounds apply only when UseMinMaxChecking is set. So "150" is refused with
			// checking on and taken as 150 with it off.
			var box = new NumericTextBoxDecimal { UseMinMaxChecking = useMinMax, MinimumValue = 0, MaximumValue = 100 };
			int raised = 0;
			box.ValidValueChanged += (s, e) => raised++;

			box.Text = text;

			Assert.Equal(valid, box.ValueValid);
			Assert.Equal(expected, box.Value);
			// An accepted text raises ValidValueChanged once. A refused one raises nothing, and
			// Value stays null.
			Assert.Equal(valid ? 1 : 0, raised);
			Assert.Equal(valid ? SystemColors.Window : box.ErrorBackgroundColor, box.BackColor);
		}

		[Fact]
		public void NumericTextBoxRefusesTheFractionsTheDecimalBoxTakes()
		{
			// The current culture's separator is used, so the decimal box can parse the text under
			// any culture.
			string fraction = 2.5.ToString();
			var decimalBox = new NumericTextBoxDecimal { Text = fraction };
			var intBox = new NumericTextBox { Text = fraction };

			Assert.Equal(2.5, decimalBox.Value);
			Assert.Null(intBox.Value);
			intBox.Text = "7";
			Assert.Equal(7, intBox.Value);
		}

		[Theory]
		[InlineData("txtBxHours", "30", "23:00:00")]
		[InlineData("txtBxMin", "75", "00:59:00")]
		[InlineData("txtBxSec", "7", "00:00:07")]
		[InlineData("txtBxMin", "ab", "00:00:00")]
		public void NumericTimeBoxBringsEachFieldBackIntoItsRange(string field, string typed, string expected)
		{
			// One day, 2 h 3 min 4 s comes back as 02:03:04: the box keeps only the time of day.
			var timeBox = new NumericTimeBox { Value = new TimeSpan(1, 2, 3, 4) };
			Assert.Equal(new TimeSpan(2, 3, 4), timeBox.Value);
			// Zeroing first makes the result show only the edited field. Hours 30 become 23,
			// minutes 75 become 59, and "ab" becomes 0.
			timeBox.Value = TimeSpan.Zero;

			((TextBox)timeBox.Controls.Find(field, true)[0]).Text = typed;

			Assert.Equal(TimeSpan.Parse(expected), timeBox.Value);
		}

		[Theory]
		[InlineData(1950, 1950, 1950)]
		[InlineData(1850, null, 1899)]
		[InlineData(null, null, 1899)]
		public void NumericYearStoresYearsBelowItsMinimumAsUndefined(int? year, int? expectedYear, int expectedValue)
		{
			var box = new NumericYear { MinimumYear = 1900 };

			// A null year or one under 1900 becomes Year null, with Value 1899, one below
			// MinimumYear.
			box.Year = year;

			Assert.Equal(expectedYear, box.Year);
			Assert.Equal(expectedValue, box.Value);
		}

		[Fact]
		public void NumericYearPullsATypedValueBelowItsMinimumToTheUndefinedValue()
		{
			var box = new NumericYear { MinimumYear = 1900 };

			box.Value = 1850;

			Assert.Equal(1899, box.Value);
			Assert.Null(box.Year);
		}
	}
}
