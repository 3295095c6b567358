/*
 * Drives WinForms controls placed on a real shown form: a speed curve of sliders dragged with
 * mouse events, a function pad's buttons, a row of bit checkboxes, and the device log list.
 * Protected mouse handlers are reached through Ui.Call. The LibDccUI collection keeps these tests
 * from running alongside the other UI test classes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElviMex.Utils;
using LibDccUI;
using Xunit;

namespace DccSuite.Tests.LibDccUI
{
	[Collection("LibDccUI")]
	public class ControlsTests
	{
		private static Form ShowInForm(Control ctrl)
		{
			// The form is shown so the control gets a window handle and a screen position, which
			// PointToScreen in Drag needs.
			var form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(0, 0), ClientSize = new Size(400, 250) };
			form.Controls.Add(ctrl);
			form.Show();
			return form;
		}

		/// <summary>
		/// Drags the slider's point with the mouse to the given height in the slider.
		/// </summary>
		private static void Drag(DccSpeedSlider slider, int fromY, int toY)
		{
			// The cursor is moved to the same point that each event reports, so the slider sees
			// matching positions whether it reads the event or Cursor.Position.
			Cursor.Position = slider.PointToScreen(new Point(slider.Width / 2, fromY));
			Ui.Call(slider, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, slider.Width / 2, fromY, 0));
			Cursor.Position = slider.PointToScreen(new Point(slider.Width / 2, toY));
			Ui.Call(slider, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, slider.Width / 2, toY, 0));
			Ui.Call(slider, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, slider.Width / 2, toY, 0));
		}

		[Theory]
		[InlineData(true, "50,50,100,50,50,0,50,50,50,50")]
		[InlineData(false, "0,0,0,0,0,0,100,100,100,100")]
		public void SpeedCurveGivesBackTheDraggedPoints(bool allowDecreasing, string expected)
		{
			// Sliders 100 px high: the bar runs from y 90 (value 0) up to y 10 (value 100).
			var curve = new DccSpeedCurve { Size = new Size(300, 154), AllowDecreasingCurve = allowDecreasing };
			using (ShowInForm(curve))
			{
				DccSpeedSlider[] sliders = curve.Controls.OfType<DccSpeedSlider>().ToArray();
				Assert.Equal(10, sliders.Length);

				// Slider 2 goes from the middle (value 50) to the top (100), and slider 5 goes
				// below the bar (0). When decreasing is allowed, only these two change. Otherwise,
				// raising slider 2 lifts every later slider to 100, and lowering slider 5 then
				// drops every earlier one to 0, which leaves 6 to 9 at 100.
				Drag(sliders[2], 50, 10);
				Drag(sliders[5], 50, 200);

				Assert.Equal(expected, string.Join(",", Enumerable.Range(0, 10).Select(curve.GetSliderValue)));
			}
		}

		[Theory]
		[InlineData(true, "1:True,2:True,1:False", 2)]
		[InlineData(false, "1:True,2:True,1:True", 1)]
		public void FunctionPadTogglesFunctions(bool multiActivation, string expectedEvents, int expectedActivated)
		{
			var pad = new DccFunctionPad { MultiActivation = multiActivation, Size = new Size(400, 100) };
			using (ShowInForm(pad))
			{
				pad.BuildFonctionPad();
				var events = new List<string>();
				pad.FunctionButtonClick += (s, e) => events.Add(e.FunctionNumber + ":" + e.Activate);
				Button[] buttons = pad.Controls.Cast<Button>().ToArray();
				Assert.Equal(new[] { "Éclairage", "F1", "F2", "F3", "F4" }, buttons.Select(b => b.Text));

				// Button 0 is the lighting button, so button 1 is F1. With several functions
				// allowed, the second F1 press turns F1 off and F2 stays active. With one at a
				// time, F2 has taken over, so F1 turns on again.
				buttons[1].PerformClick();
				buttons[2].PerformClick();
				buttons[1].PerformClick();

				Assert.Equal(expectedEvents, string.Join(",", events));
				Assert.Equal(expectedActivated, pad.ActivatedFunctionNumber);
			}
		}

		[Fact]
		public void BitArrayCheckBoxesGiveBackTheCheckedBits()
		{
			var bits = new BitArrayCheckBoxes();
			using (ShowInForm(bits))
			{
				var senders = new List<object>();
				bits.CheckedChanged += (s, e) => senders.Add(s);

				Ui.Find<CheckBox>(bits, "chkBxBit0").Checked = true;
				Ui.Find<CheckBox>(bits, "chkBxBit7").Checked = true;
				// Bits 0 and 7 give 1 + 128 = 129, and the sender is the whole control, not the
				// checkbox that changed.
				Assert.Equal(129, bits.Value);
				Assert.Equal(new object[] { bits, bits }, senders);

				bits.Value = 300;
				// Only the low eight bits of 300 are kept: 300 - 256 = 44.
				Assert.Equal(44, bits.Value);

				bits.ReadOnly = true;
				Assert.False(Ui.Find<CheckBox>(bits, "chkBxBit3").Enabled);
			}
		}

		[Theory]
		[InlineData(LogMsgType.LOG_COMMAND, "Black", true)]
		[InlineData(LogMsgType.LOG_WARNING, "DarkOrange", false)]
		[InlineData(LogMsgType.LOG_ERROR, "Red", false)]
		[InlineData(LogMsgType.LOG_INFO, "Green", false)]
		public void DeviceLogShowsTheNewestMessageInItsColour(LogMsgType type, string colour, bool bold)
		{
			var log = new DeviceLogListView { Size = new Size(400, 200) };
			ILogDisplay display = log;
			display.LogAddMsg("premier", LogMsgType.LOG_INFO);
			display.LogAddMsg("CV1 = 3", type);

			// The newest message is inserted at the top, and its text sits in the second column.
			ListViewItem top = log.Items[0];
			Assert.Equal("CV1 = 3", top.SubItems[1].Text);
			Assert.Equal(Color.FromName(colour), top.ForeColor);
			Assert.Equal(bold, top.Font.Bold);
			Assert.Equal("premier", log.Items[1].SubItems[1].Text);
		}

		[Fact]
		public void DeviceLogShowsAnErrorAboveItsDetails()
		{
			var log = new DeviceLogListView();
			log.LogAddErrMsg("Pas de réponse", "délai dépassé");
			Assert.Equal(new[] { "Pas de réponse", "    > délai dépassé" }, log.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
			Assert.All(log.Items.Cast<ListViewItem>(), i => Assert.Equal(Color.Red, i.ForeColor));

			log.LogReset();
			Assert.Empty(log.Items);
			Assert.Equal(2, log.Columns.Count);
		}
	}
}
