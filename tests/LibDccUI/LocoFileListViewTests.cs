/*
 * Builds LocoFile objects and small blank PNG pictures in a temporary folder, then checks how
 * LocoFileListView fills its columns, picks icons and sorts by address or by a clicked column. It
 * also checks how PictureBoxLocoFile loads a picture, a placeholder or nothing. Dispose removes
 * the whole temporary root after each test.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using LibDccDomain;
using LibDccUI;
using Xunit;

namespace DccSuite.Tests.LibDccUI
{
	[Collection("LibDccUI")]
	public class LocoFileListViewTests : IDisposable
	{
		private readonly string _root = Path.Combine(Path.GetTempPath(), "DccSuiteImages" + Guid.NewGuid().ToString("N"));

		public void Dispose()
		{
			if (Directory.Exists(_root))
				Directory.Delete(_root, true);
		}

		/// <summary>
		/// Each loco gets CV29 = 6 and CV1 = address, and the list shows that number back in its
		/// first column.
		/// </summary>
		private static LocoFile Loco(int address, string name, string owner, string image)
		{
			var loco = new LocoFile { Name = name, LocomotiveOwner = owner, LocomotiveManufacturer = "Roco", DccDecoderFamilyName = "LokPilot", LocomotiveType = "Diesel", ImageFileName = image };
			loco.DccActionsList.Add(new DccAction(29, 6));
			loco.DccActionsList.Add(new DccAction(1, address));
			return loco;
		}

		private string NewImageFolder(params string[] images)
		{
			string folder = Path.Combine(_root, Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			// The pictures are blank 220 x 120 bitmaps; only their size is checked later.
			foreach (string image in images)
				using (var bmp = new Bitmap(220, 120))
					bmp.Save(Path.Combine(folder, image), ImageFormat.Png);
			return folder;
		}

		private static string[] Column(ListView list, int column)
		{
			return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
		}

		[Fact]
		public void ListsLocoFilesAndSortsThemByColumn()
		{
			string folder = NewImageFolder("br218.png");
			using (var form = new Form())
			{
				var list = new LocoFileListView { LocoFileImageFolderPath = folder };
				form.Controls.Add(list);
				form.Show();
				list.AddRange(new[] { Loco(10, "BR 218", "Paul", "br218.png"), Loco(3, "CC 72000", "Anne", "absente.png"), Loco(7, "BB 67000", "Zoé", null) });

				Assert.Equal(new[] { "N° de série", "Propriétaire", "Nom", "Fabriquant", "Décodeur", "Type" }, list.Columns.Cast<ColumnHeader>().Select(c => c.Text));
				ListViewItem first = list.Items.Cast<ListViewItem>().Single(i => i.SubItems[2].Text == "BR 218");
				Assert.Equal(new[] { "10", "Paul", "BR 218", "Roco", "LokPilot", "Diesel" }, first.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
				// The picture found gets its own large icon; a missing one falls back to the default icon 0.
				Assert.Equal(new[] { 1, 0, 0 }, list.GetAllLocoFiles().Select(l => list.Items.Cast<ListViewItem>().First(i => i.Tag == l).ImageIndex));

				// The order is numeric (3, 7, 10), not textual, where 10 would come before 3.
				list.SortByAddress();
				Assert.Equal(new[] { "3", "7", "10" }, Column(list, 0));
				Assert.Equal(7, list.GetLocAddressAtIndex(1));

				// The first click on the owner column sorts it descending, and a second click
				// reverses it.
				Ui.Call(list, "OnColumnClick", new ColumnClickEventArgs(1));
				Assert.Equal(new[] { "Zoé", "Paul", "Anne" }, Column(list, 1));
				Ui.Call(list, "OnColumnClick", new ColumnClickEventArgs(1));
				Assert.Equal(new[] { "Anne", "Paul", "Zoé" }, Column(list, 1));
			}
		}

		[Fact]
		public void PictureBoxShowsTheLocoPictureOrThePlaceholder()
		{
			string folder = NewImageFolder("br218.png");
			using (var picBox = new PictureBoxLocoFile { LocoFileImageMainFolder = folder })
			{
				picBox.LoadImage("br218.png");
				Assert.Equal(new Size(220, 120), picBox.Image.Size);

				// A missing file shows the imgFailLoading resource while its name stays selected;
				// null clears both the image and the name.
				picBox.LoadImage("absente.png");
				Bitmap placeholder = (Bitmap)new ResourceManager("LibDccUI.Properties.Resources", typeof(PictureBoxLocoFile).Assembly).GetObject("imgFailLoading");
				Assert.Equal(placeholder.Size, picBox.Image.Size);
				Assert.Equal("absente.png", picBox.ImageSelected);

				picBox.LoadImage(null);
				Assert.Null(picBox.Image);
				Assert.Equal("", picBox.ImageSelected);
			}
		}
	}
}
