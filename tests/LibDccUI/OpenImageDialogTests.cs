/*
 * Runs OpenImageDialog on temporary folders of generated PNG files. It covers listing the images
 * with a no-image choice, importing a picture whose name is taken, picking one through
 * PictureBoxLocoFile's click, and reporting a missing folder or a file that is not an image. Each
 * test class instance deletes its temporary root on Dispose.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LibDccUI;
using Xunit;

namespace DccSuite.Tests.LibDccUI
{
	[Collection("LibDccUI")]
	public class OpenImageDialogTests : IDisposable
	{
		private readonly string _root = Path.Combine(Path.GetTempPath(), "DccSuiteImages" + Guid.NewGuid().ToString("N"));

		public void Dispose()
		{
			if (Directory.Exists(_root))
				Directory.Delete(_root, true);
		}

		private string NewFolder()
		{
			string folder = Path.Combine(_root, Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			return folder;
		}

		private static void SaveImage(string path, int width, int height)
		{
			using (var bmp = new Bitmap(width, height))
				bmp.Save(path, ImageFormat.Png);
		}

		private static Button[] ImageButtons(OpenImageDialog dlg)
		{
			return Ui.Find<FlowLayoutPanel>(dlg, "flowLayoutPanImages").Controls.Cast<Button>().ToArray();
		}

		[Fact]
		public void ListsTheFolderImagesAndImportsOneRenamedOnANameClash()
		{
			string folder = NewFolder();
			SaveImage(Path.Combine(folder, "cat.png"), 300, 100);
			SaveImage(Path.Combine(folder, "dog.png"), 300, 100);
			string source = Path.Combine(NewFolder(), "cat.png");
			SaveImage(source, 400, 100);

			using (var dlg = new OpenImageDialog(folder))
			{
				// Button tags hold the file names plus NoImage; they are sorted before comparing
				// because the button order is not what is tested.
				Assert.Equal(new[] { "NoImage", "cat.png", "dog.png" }, ImageButtons(dlg).Select(b => (string)b.Tag).OrderBy(t => t, StringComparer.Ordinal));

				// cat.png already exists, so the import is stored as cat_002.png, and the 400 x
				// 100 source comes out 800 x 200, keeping its proportions.
				Ui.Call(dlg, "ImportNewImage", source);

				string imported = Path.Combine(folder, "cat_002.png");
				using (Image img = Image.FromFile(imported))
					Assert.Equal(new Size(800, 200), img.Size);
				Button last = ImageButtons(dlg).Last();
				Assert.Equal("cat_002.png", last.Tag);
				Assert.False(Ui.Find<Label>(dlg, "lblErrorMsg").Visible);

				dlg.Show();
				last.PerformClick();
				Assert.Equal(DialogResult.OK, dlg.DialogResult);
				// SelectedImagePath holds the bare file name, not a full path.
				Assert.Equal("cat_002.png", dlg.SelectedImagePath);
			}
		}

		[Fact]
		public void PictureBoxClickedPicksAnImageThroughTheDialog()
		{
			string folder = NewFolder();
			SaveImage(Path.Combine(folder, "br218.png"), 200, 100);
			using (var form = new Form())
			{
				var picBox = new PictureBoxLocoFile { LocoFileImageMainFolder = folder, ReadOnly = false };
				form.Controls.Add(picBox);
				form.Show();

				// The handler is armed before the click because OnClick opens the dialog modally
				// and does not return until the timer's action has pressed a button.
				Ui.WhenShown<OpenImageDialog>(dlg => ImageButtons(dlg).First(b => (string)b.Tag == "br218.png").PerformClick());
				Ui.Call(picBox, "OnClick", EventArgs.Empty);
				Assert.Equal("br218.png", picBox.ImageSelected);
				Assert.Equal(new Size(200, 100), picBox.Image.Size);

				Ui.WhenShown<OpenImageDialog>(dlg => ImageButtons(dlg).First(b => (string)b.Tag == OpenImageDialog.NO_IMAGE_CODE).PerformClick());
				Ui.Call(picBox, "OnClick", EventArgs.Empty);
				Assert.Equal("", picBox.ImageSelected);
				Assert.Null(picBox.Image);
			}
		}

		[Fact]
		public void ReportsAMissingFolderAndAnUnreadableImage()
		{
			string missing = Path.Combine(_root, "missing");
			using (var dlg = new OpenImageDialog(missing))
			{
				// A missing folder gives no buttons at all, not even the no-image one, and the
				// error label names the path.
				Assert.Empty(ImageButtons(dlg));
				Assert.Contains(missing, Ui.Find<Label>(dlg, "lblErrorMsg").Text);
			}

			string folder = NewFolder();
			File.WriteAllText(Path.Combine(folder, "broken.png"), "not an image");
			using (var dlg = new OpenImageDialog(folder))
			{
				// The unreadable file still gets a button, with a null Tag; clicking it keeps the
				// dialog open and selects nothing.
				Button placeholder = ImageButtons(dlg).Single(b => b.Tag == null);
				Assert.StartsWith("Impossible de lire l'image", Ui.Find<Label>(dlg, "lblErrorMsg").Text);

				dlg.Show();
				placeholder.PerformClick();
				Assert.True(dlg.Visible);
				Assert.Null(dlg.SelectedImagePath);
			}
		}
	}
}
