using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace DccSuite.Tests.LibDccUI
{
	/// <summary>
	/// Drives WinForms controls from test code: finds a child by its designer name, calls a
	/// control's own non-public handler, and runs an action once a modal form is shown.
	/// </summary>
	internal static class Ui
	{
		public static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true)[0];
		}

		public static object Call(object target, string method, params object[] args)
		{
			for (Type t = target.GetType(); t != null; t = t.BaseType)
			{
				MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (m != null)
					return m.Invoke(target, args);
			}
			throw new MissingMethodException(target.GetType().Name, method);
		}

		/// <summary>
		/// Shows the form modally and runs the action on it once it is up; a form still open after
		/// the action is closed so that a failing test cannot hang.
		/// </summary>
		public static DialogResult ShowDialogAndDo(Form form, Action<Form> action)
		{
			form.Shown += (s, e) => form.BeginInvoke(new Action(() =>
			{
				action(form);
				if (form.Visible && form.DialogResult == DialogResult.None)
					form.Close();
			}));
			return form.ShowDialog();
		}

		/// <summary>
		/// Runs the action on the first form of type T that opens while the test goes on (a modal
		/// dialog that the code under test shows), then closes it if the action left it open.
		/// </summary>
		public static void WhenShown<T>(Action<T> action) where T : Form
		{
			var timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
				if (form == null)
					return;
				timer.Stop();
				try
				{
					action(form);
				}
				finally
				{
					if (form.Visible && form.DialogResult == DialogResult.None)
						form.Close();
				}
			};
			timer.Start();
		}
	}
}
