using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ElviMex.MyControls;
using Xunit;

namespace DccSuite.Tests.ElviMex
{
	public class ControlTests
	{
		private class HoverButton : Button
		{
			public void Hover() { OnMouseEnter(EventArgs.Empty); }
		}

		[Fact]
		public void WizardSimpleShowsTheMessageOfTheControlTheMouseEnters()
		{
			var wizard = new WizardSimple();
			var speed = new HoverButton { Name = "btnSpeed" };
			var stop = new HoverButton { Name = "btnStop" };
			wizard.AddControlAuto(speed, WizardSimple.EventMsg.MouseEnter, "Vitesse", "Règle la vitesse");
			wizard.AddControl(stop, WizardSimple.EventMsg.MouseEnter, 0, "Arrêt", "Coupe la voie");

			stop.Hover();
			Assert.Equal(new[] { "Arrêt", "Coupe la voie" }, new[] { wizard.InnerTitle, wizard.InnterText });
			speed.Hover();
			Assert.Equal(new[] { "Vitesse", "Règle la vitesse" }, new[] { wizard.InnerTitle, wizard.InnterText });

			// Messages are found by the name the control had when it was added.
			speed.Name = "btnRenamed";
			speed.Hover();
			Assert.Equal("Erreur interne de l'assistant :(", wizard.InnerTitle);
		}

		[Fact]
		public void ProgressBarWaitLedLightsItsLedsInTurnThenClearsThem()
		{
			var bar = new ProgressBarWaitLed { CyclingSleep = 50, LedColor = Led.LedColors.Red };
			Led[] leds = bar.Controls.OfType<Led>().OrderBy(l => l.Left).ToArray();
			bool allLit = false, clearedAfter = false;
			Stopwatch watch = Stopwatch.StartNew();

			bar.Start();
			try
			{
				while (!clearedAfter && watch.ElapsedMilliseconds < 10000)
				{
					// One reading of the row: only the first ones are ever lit, from left to right.
					bool[] red = leds.Select(l => l.LedColor == Led.LedColors.Red).ToArray();
					int lit = red.Count(r => r);
					Assert.All(red.Take(lit), Assert.True);
					allLit |= (lit == leds.Length);
					clearedAfter = allLit && lit == 0;
					Thread.Sleep(2);
				}
			}
			finally
			{
				bar.Stop();
			}
			Assert.Equal(6, leds.Length);
			Assert.True(clearedAfter);
		}

		// The blank placeholder images keep the LED's colour in their transparent pixels.
		[Theory]
		[InlineData(Led.LedColors.Red, Led.LightLedSize.Size16, 16, 0xff0000)]
		[InlineData(Led.LedColors.Green, Led.LightLedSize.Size30, 24, 0x00ff00)]
		[InlineData(Led.LedColors.Orange, Led.LightLedSize.Middle, 24, 0xffa500)]
		[InlineData(Led.LedColors.Disable, Led.LightLedSize.Size16, 16, 0x808080)]
		public void LedShowsTheImageOfItsColourAndSize(Led.LedColors color, Led.LightLedSize size, int pixels, int rgb)
		{
			var led = new Led { LedSize = size, LedColor = color };

			var image = (Bitmap)led.BackgroundImage;

			Assert.Equal(new Size(pixels, pixels), image.Size);
			Assert.Equal(rgb, image.GetPixel(0, 0).ToArgb() & 0xffffff);
		}

		[Fact]
		public void SwitchPanelLatchesOnlyTheSelectedButton()
		{
			var panel = new SwitchBtnCylinderPanel();
			var on = new ButtonCylinder();
			var off = new ButtonCylinder();
			panel.Controls.Add(on);
			panel.Controls.Add(off);

			panel.SelectedButton = on;
			on.Enabled = true;
			Assert.Equal(new[] { true, false }, new[] { on.Pushed, off.Pushed });
			// A latched button stays disabled while latched.
			Assert.Equal(new[] { false, true }, new[] { on.Enabled, off.Enabled });

			panel.ResetPanel();
			Assert.Equal(new[] { false, false, true }, new[] { on.Pushed, off.Pushed, on.Enabled });
		}
	}
}
