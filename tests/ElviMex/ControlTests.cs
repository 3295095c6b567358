/*
 * Tests three ElviMex WinForms controls by driving them directly. WizardSimple's hover messages
 * are triggered through a subclass that raises the protected mouse-enter event.
 * ProgressBarWaitLed's LED row is polled while its cycling runs. PanelWithBorder's repaint after a
 * resize is observed by pumping messages and recording which thread raises Invalidated.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ElviMex.MyControls;
using Xunit;

namespace DccSuite.Tests.ElviMex
{
	public class ControlTests
	{
		/// <summary>
		/// Exposes the protected OnMouseEnter so a test can raise MouseEnter without a real mouse
		/// pointer.
		/// </summary>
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
			// Ordering by Left puts the LEDs in screen order, so index 0 is the leftmost, which
			// the lit-prefix check below relies on.
			Led[] leds = bar.Controls.OfType<Led>().OrderBy(l => l.Left).ToArray();
			bool allLit = false, clearedAfter = false;
			Stopwatch watch = Stopwatch.StartNew();

			bar.Start();
			try
			{
				// The loop ends once the row has been seen fully lit and later fully dark, or
				// after 10 s; clearedAfter tells which.
				while (!clearedAfter && watch.ElapsedMilliseconds < 10000)
				{
					// One reading of the row: only the first ones are ever lit, from left to right.
					bool[] red = leds.Select(l => l.LedColor == Led.LedColors.Red).ToArray();
					int lit = red.Count(r => r);
					// With 3 of 6 lit, the red ones must be indices 0 to 2; a lit LED after a dark
					// one fails here.
					Assert.All(red.Take(lit), Assert.True);
					allLit |= (lit == leds.Length);
					// Only a dark row seen after a full one counts, so the dark row before the
					// first LED lights does not end the loop.
					clearedAfter = allLit && lit == 0;
					Thread.Sleep(2);
				}
			}
			finally
			{
				// Stopping in finally keeps a failed assertion from leaving the cycling running.
				bar.Stop();
			}
			Assert.Equal(6, leds.Length);
			Assert.True(clearedAfter);
		}

		[Fact]
		public void PanelWithBorderRepaintsOnTheUiThreadAfterAResize()
		{
			using (var form = new Form())
			{
				var panel = new PanelWithBorder();
				form.Controls.Add(panel);
				form.Show();
				var threads = new System.Collections.Concurrent.ConcurrentBag<Thread>();
				// A concurrent bag, because Invalidated may be raised on any thread; each raising
				// thread is recorded.
				panel.Invalidated += (s, e) => threads.Add(Thread.CurrentThread);

				panel.Width += 20;
				// The repaint comes about 50 ms after the last resize.
				Stopwatch watch = Stopwatch.StartNew();
				// The full second is pumped, not just until the first repaint, so a later
				// invalidation from another thread is caught too.
				while (watch.ElapsedMilliseconds < 1000)
				{
					Application.DoEvents();
					Thread.Sleep(2);
				}

				Assert.NotEmpty(threads);
				Assert.All(threads, t => Assert.Same(Thread.CurrentThread, t));
			}
		}
	}
}
