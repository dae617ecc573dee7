/*
 * Checks how Form1 fills imageList2 with list thumbnails, tracked by its ListItemsNum count: which
 * list events make more, how a very wide picture is fitted, and what happens when a file vanishes
 * before its turn. The pictures are made with ImageMagick in new folders under Pictures and listed
 * through Viewer.Choose.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ImageMagick;
using Xunit;

namespace AVIF_WebP_Image_Viewer.Tests
{
	public class ThumbnailTests
	{
		[Fact]
		public void Mouse_up_key_up_and_a_downward_wheel_make_the_thumbnails_the_first_pass_left()
		{
			string folder = Viewer.Folder();
			// A large 4000 x 3000 gradient, copied 23 times below, so one pass cannot make
			// thumbnails for all 24.
			using (var image = new MagickImage("gradient:red-blue", 4000, 3000))
			{
				image.Quality = 60;
				image.Write(Path.Combine(folder, "00.jpg"));
			}
			for (int i = 1; i < 24; i++)
			{
				// The "00" format names the copies 01.jpg to 23.jpg.
				File.Copy(Path.Combine(folder, "00.jpg"), Path.Combine(folder, i.ToString("00") + ".jpg"));
			}
			using (var viewer = new Viewer())
			{
				viewer.Choose(folder);
				// A left mouse up, a Down key up and a downward wheel turn of -120, cycled in
				// turn.
				var events = new Action[]
				{
					() => Viewer.Raise(viewer.List, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)),
					() => Viewer.Raise(viewer.List, "OnKeyUp", new KeyEventArgs(Keys.Down)),
					() => Viewer.Raise(viewer.List, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120)),
				};
				// The first pass had no time for all; sorting sent the next pass back to the top.
				Assert.Contains(viewer.List.Items.Cast<ListViewItem>(), item => item.ImageIndex <= 40);
				int made = viewer.Get<int>("ListItemsNum");
				Assert.Equal(0, made);
				// An upward turn of the wheel makes none.
				Viewer.Raise(viewer.List, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
				Assert.Equal(made, viewer.Get<int>("ListItemsNum"));
				// Each round must raise the count or the assert fails, so the loop ends with all
				// 24 made or stops on the first event that made none.
				for (int round = 0; viewer.Get<int>("ListItemsNum") < 24; round++)
				{
					events[round % 3]();
					Assert.True(viewer.Get<int>("ListItemsNum") > made, "event " + round % 3 + " made no thumbnail " + string.Join("; ", viewer.Messages));
					made = viewer.Get<int>("ListItemsNum");
				}
				Assert.All(viewer.List.Items.Cast<ListViewItem>(), item => Assert.True(item.ImageIndex > 40));
			}
		}

		[Fact]
		public void A_panorama_is_fitted_whole_into_its_thumbnail_whichever_pass_makes_it()
		{
			string folder = Viewer.Folder();
			// a.bmp, of 1 MB or more, gets its thumbnail when it is chosen; b.png from the first pass.
			using (var image = new MagickImage(MagickColors.Red, 3000, 200))
			{
				image.Write(Path.Combine(folder, "a.bmp"));
			}
			using (var image = new MagickImage(MagickColors.Red, 1000, 50))
			{
				image.Write(Path.Combine(folder, "b.png"));
			}
			using (var viewer = new Viewer())
			{
				viewer.Choose(folder);
				ImageList thumbnails = viewer.Get<ImageList>("imageList2");
				foreach (ListViewItem item in viewer.List.Items)
				{
					var thumbnail = (System.Drawing.Bitmap)thumbnails.Images[item.ImageIndex];
					// The middle pixel must come from the red picture, while the pixel 3 from the
					// left on the same row must not, its green being full; a red crop filling the
					// whole width would fail this.
					Assert.Equal(255, thumbnail.GetPixel(50, 50).R);
					Assert.Equal(255, thumbnail.GetPixel(3, 50).G);
				}
			}
		}

		[Fact]
		public void A_file_gone_before_its_thumbnail_is_passed_over()
		{
			string folder = Viewer.Folder("a.png");
			using (var big = new MagickImage("plasma:", 1200, 1200))
			{
				big.Write(Path.Combine(folder, "b.png"));
			}
			using (var viewer = new Viewer())
			{
				viewer.Choose(folder);
				// b.png is removed after it is listed but before anything asks for its thumbnail.
				File.Delete(Path.Combine(folder, "b.png"));
				Viewer.Raise(viewer.List, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
				// The count still reaches 2, and the missing file's error is the only dialog.
				Assert.Equal(2, viewer.Get<int>("ListItemsNum"));
				Assert.Equal(new[] { "MessageBoxForm: Error" }, viewer.Dialogs);
			}
		}
	}
}
