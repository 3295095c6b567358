/*
 * Shows the dialog box modally for each button set and icon, presses one button through
 * Ui.ShowDialogAndDo, then checks the DialogResult, which buttons were visible and that an icon
 * image was set.
 */
using System.Linq;
using System.Windows.Forms;
using LibDccUI;
using Xunit;

namespace DccSuite.Tests.LibDccUI
{
	[Collection("LibDccUI")]
	public class DialogBoxTests
	{
		[Theory]
		[InlineData(DialogBoxButtons.NoButtons, DialogBoxIcon.Information, "btnOK", "btnOK", DialogResult.OK)]
		[InlineData(DialogBoxButtons.OkCancel, DialogBoxIcon.Warning, "btnOKWithCancel,btnCancel", "btnOKWithCancel", DialogResult.OK)]
		[InlineData(DialogBoxButtons.OkCancel, DialogBoxIcon.Error, "btnOKWithCancel,btnCancel", "btnCancel", DialogResult.Cancel)]
		[InlineData(DialogBoxButtons.YesNo, DialogBoxIcon.Question, "btnOKWithCancel,btnCancel", "btnOKWithCancel", DialogResult.Yes)]
		[InlineData(DialogBoxButtons.YesNo, DialogBoxIcon.Success, "btnOKWithCancel,btnCancel", "btnCancel", DialogResult.No)]
		public void ReturnsTheButtonPressed(DialogBoxButtons buttons, DialogBoxIcon icon, string shown, string pressed, DialogResult expected)
		{
			string visible = null;
			using (var dlg = new DialogBox("Titre", "Message", buttons, icon))
			{
				DialogResult res = Ui.ShowDialogAndDo(dlg, f =>
				{
					// Visibility is read while the dialog is up. NoButtons still shows a lone OK,
					// and YesNo reuses the OK/Cancel pair, returning Yes and No.
					visible = string.Join(",", new[] { "btnOK", "btnOKWithCancel", "btnCancel" }.Where(n => Ui.Find<Button>(f, n).Visible));
					Ui.Find<Button>(f, pressed).PerformClick();
				});

				Assert.Equal(expected, res);
				Assert.Equal(shown, visible);
				Assert.NotNull(Ui.Find<PictureBox>(dlg, "picBox").Image);
			}
		}
	}
}
