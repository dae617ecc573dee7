/*
 * Checks what choosing a picture does in the main window. The picture is fitted into panel4 with
 * its aspect kept, centred, and listed as layers. The detail groups, EXIF lines and status fields
 * are filled, and a thumbnail is made. Failures are covered too: a file that isn't a picture or
 * has vanished shows a notice image, a failure on a large file still closes Form5, and choosing
 * another layer disposes the previous Class1.ImageFile.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ImageMagick;
using Xunit;

namespace AVIF_WebP_Image_Viewer.Tests
{
	public class PictureTests
	{
		[Fact]
		public void Choosing_a_picture_shows_it_fitted_with_layers_details_EXIF_status_and_thumbnail()
		{
			string folder = Viewer.Folder();
			using (var image = new MagickImage(MagickColors.Green, 1600, 1200))
			{
				// The Make tag gives the EXIF list a known line to look for, made of the tag name,
				// " : " and the value.
				var exif = new ExifProfile();
				exif.SetValue(ExifTag.Make, "TestCam");
				image.SetProfile(exif);
				image.Write(Path.Combine(folder, "a.jpg"));
			}
			using (var viewer = new Viewer())
			{
				viewer.Choose(folder);
				Assert.Equal(new[] { "Layer 0  (1600 x 1200)" }, viewer.Get<ListBox>("listBox1").Items.Cast<string>());
				Panel panel = viewer.Get<Panel>("panel4");
				// Fitting means neither side exceeds the panel and at least one side touches it.
				// For example, a 1600 x 1200 picture in an 800 x 450 panel scales by min(0.5,
				// 0.375) to 600 x 450.
				Assert.True(viewer.Shown.Width <= panel.Width && viewer.Shown.Height <= panel.Height);
				Assert.True(viewer.Shown.Width == panel.Width || viewer.Shown.Height == panel.Height);
				ListView details = viewer.Get<ListView>("listView2");
				// Ten groups are expected, the first headed "File name :". Item 0 holds the file
				// name and item 2 the pixel size.
				Assert.Equal(10, details.Groups.Count);
				Assert.Equal("File name :", details.Groups[0].Header);
				Assert.Equal(new[] { "a.jpg", "1600 x 1200" }, new[] { details.Items[0].Text, details.Items[2].Text });
				ListBox exifLines = viewer.Get<ListBox>("listBox2");
				Assert.Contains("Make : TestCam", exifLines.Items.Cast<string>());
				Assert.Equal("File name : " + folder + "/a.jpg", viewer.Status(1));
				Assert.Equal("Image size : 1600 x 1200", viewer.Status(2));
				Assert.Equal("Display size : " + viewer.Shown.Width + " x " + viewer.Shown.Height, viewer.Status(3));
				// An index at or past imageList3's count means a generated thumbnail is used
				// rather than a type icon.
				Assert.True(viewer.List.Items[0].ImageIndex >= viewer.Get<ImageList>("imageList3").Images.Count);

				exifLines.SelectedItem = "Make : TestCam";
				// Selecting an EXIF line copies it into status field 5.
				Assert.Equal("Make : TestCam", viewer.Status(5));
			}
		}

		[Fact]
		public void A_larger_picture_after_a_small_one_is_centred()
		{
			// b.jpg, 1024 x 768, is chosen second, after the small a.png, and must still be
			// centred.
			string folder = Viewer.Folder("a.png");
			using (var image = new MagickImage(MagickColors.Green, 1024, 768))
			{
				image.Write(Path.Combine(folder, "b.jpg"));
			}
			using (var viewer = new Viewer())
			{
				viewer.Choose(folder);
				viewer.Select(1);
				Panel panel = viewer.Get<Panel>("panel4");
				PictureBox picture = viewer.Get<PictureBox>("pictureBox1");
				// Centring leaves equal space on both sides, rounded down by integer division. For
				// example, a 600-wide picture in an 801-wide panel sits at left (801 - 600) / 2 =
				// 100.
				Assert.Equal((panel.ClientSize.Width - picture.Width) / 2, picture.Left);
				Assert.Equal((panel.ClientSize.Height - picture.Height) / 2, picture.Top);
			}
		}

		[Fact]
		public void A_file_that_is_no_picture_or_is_gone_shows_a_notice()
		{
			string folder = Viewer.Folder("a.png", "b.png", "c.txt");
			// c.png is a text file under a picture extension, so it is listed but its content is
			// not a picture.
			File.Move(Path.Combine(folder, "c.txt"), Path.Combine(folder, "c.png"));
			// No thumbnail is tried for 1 MB or more, so d.png is first found unreadable when it is chosen.
			File.WriteAllBytes(Path.Combine(folder, "d.png"), new byte[1200000]);
			using (var viewer = new Viewer())
			{
				viewer.Choose(folder);
				viewer.Select(2);
				// c.png shows a 600 x 100 notice in place of a picture, and the information button
				// toolStripButton20 is turned off.
				Assert.Equal(new[] { 600, 100 }, new[] { viewer.Shown.Width, viewer.Shown.Height });
				Assert.False(viewer.Get<ToolStripButton>("toolStripButton20").Enabled);
				viewer.Select(3);
				// d.png stays selected even though it can't be read, and shows the same notice.
				Assert.True(viewer.List.Items[3].Selected);
				Assert.Equal(new[] { 600, 100 }, new[] { viewer.Shown.Width, viewer.Shown.Height });

				File.Delete(Path.Combine(folder, "b.png"));
				viewer.Select(1);
				// A file deleted after listing gives a different notice, 300 x 100.
				Assert.Equal(new[] { 300, 100 }, new[] { viewer.Shown.Width, viewer.Shown.Height });
				// Skip(1) allows one dialog from earlier in the test. None of the notices may open
				// another.
				Assert.Empty(viewer.Dialogs.Skip(1));
			}
		}

		[Fact]
		public void A_large_picture_that_fails_closes_its_progress_window()
		{
			string folder = Viewer.Folder();
			using (var big = new MagickImage("plasma:", 1200, 1200))
			{
				big.Write(Path.Combine(folder, "a.png"));
			}
			using (var viewer = new Viewer())
			{
				// Its thumbnail, made when it is chosen, can't be saved.
				Directory.Delete(Path.Combine(Class1.LocalAppData, Class1.ThumbnailFolder), true);
				viewer.Choose(folder);
				Assert.Equal("MessageBoxForm: Error", viewer.Dialogs.Last());
				// The progress window must be closed even though loading ended in the error
				// dialog.
				Assert.Empty(Application.OpenForms.OfType<Form5>());
			}
		}

		[Fact]
		public void Choosing_a_layer_shows_that_frame()
		{
			string folder = Viewer.Frames("two.gif", 40, 30);
			using (var viewer = new Viewer())
			{
				viewer.Choose(folder);
				ListBox layers = viewer.Get<ListBox>("listBox1");
				Assert.Equal(2, layers.Items.Count);
				Assert.Equal(255, viewer.Shown.GetPixel(5, 5).R);
				// The reference is kept to prove that choosing another layer disposes the old
				// image: reading Width on it afterwards throws ObjectDisposedException.
				MagickImage first = Class1.ImageFile;
				layers.SelectedIndex = 1;
				// DoEvents gives queued window messages a chance to run before the old image is
				// checked.
				Application.DoEvents();
				Assert.Throws<ObjectDisposedException>(() => first.Width);
				// Frame 1 is blue where frame 0 was red, so R 0 and B 255 at (5, 5) show the
				// second frame.
				Assert.Equal(new[] { 0, 255 }, new int[] { viewer.Shown.GetPixel(5, 5).R, viewer.Shown.GetPixel(5, 5).B });
			}
		}

		[Fact]
		public void Information_shows_the_preview_and_the_layers()
		{
			string folder = Viewer.Frames("two.gif", 800, 600);
			using (var viewer = new Viewer())
			{
				viewer.Choose(folder);
				object[] shown = null;
				// The values are read inside OnDialog, while Form7 still exists, and are compared
				// after the click returns.
				viewer.OnDialog = form =>
				{
					var information = (Form7)form;
					// The preview must fill panel2's height without exceeding its width. In the
					// designed 400 x 300 panel an 800 x 600 frame would become 400 x 300. Both
					// frames must be listed, with the first selected.
					shown = new object[] { information.pictureBox1.Image.Width <= information.panel2.Width, information.pictureBox1.Image.Height == information.panel2.Height, information.listBox1.Items.Count, information.listBox1.SelectedIndex };
				};
				viewer.Click("toolStripButton20");
				Assert.Equal(new[] { "MessageBoxForm: Error", "Form7: Image information" }, viewer.Dialogs);
				Assert.Equal(new object[] { true, true, 2, 0 }, shown);
			}
		}
	}
}
