/*
 * Checks what Form1 does with a listed picture: zoom buttons and slider, flips and rotations,
 * sorting, stepping through the list, showing again and the slideshow. Results are read from
 * label17, which gives the shown size then the ratio, from the status labels and from
 * Class1.ImageFile, the stored picture; Folder makes 64 x 48 blue pictures.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ImageMagick;
using Xunit;

namespace AVIF_WebP_Image_Viewer.Tests
{
	public class ViewTests
	{
		static string Ratio(Viewer viewer) => viewer.Get<Label>("label17").Text;

		[Fact]
		public void Zoom_steps_by_5_stops_at_its_limits_fits_and_follows_the_slider()
		{
			string folder = Viewer.Folder();
			using (var image = new MagickImage(MagickColors.Blue, 200, 100))
			{
				image.Write(Path.Combine(folder, "a.png"));
			}
			using (var viewer = new Viewer())
			{
				viewer.Choose(folder);
				viewer.Click("toolStripButton4");
				// One step in from 100 % gives 105 %, so 200 x 100 shows as 210 x 105.
				Assert.Equal("210 x 105 105.00 %", Ratio(viewer));
				Assert.Equal("Display ratio : 105.00 %", viewer.Status(4));
				Assert.Equal(105, viewer.Get<TrackBar>("trackBar1").Value);
				viewer.Click("toolStripButton5");
				viewer.Click("toolStripButton5");
				// Two steps out from 105 % give 95 %, so 190 x 95.
				Assert.Equal("190 x 95 95.00 %", Ratio(viewer));

				TrackBar slider = viewer.Get<TrackBar>("trackBar1");
				slider.Value = 298;
				// The slider's value is applied on its mouse up, so the event is raised by hand.
				Viewer.Raise(slider, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
				Assert.Equal("596 x 298 298.00 %", Ratio(viewer));
				// 298 + 5 = 303 is refused with a dialog and the view stays at 298 %.
				viewer.Click("toolStripButton4");
				Assert.Equal("MessageBoxForm: Maximum expansion value", viewer.Dialogs.Last());
				Assert.Equal("596 x 298 298.00 %", Ratio(viewer));

				viewer.Click("toolStripButton6");
				Assert.Equal("200 x 100 100.00 %", Ratio(viewer));

				slider.Value = 7;
				Viewer.Raise(slider, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
				// 7 - 5 = 2 is refused with a dialog and the view stays at 14 x 7.
				viewer.Click("toolStripButton5");
				Assert.Equal("MessageBoxForm: Minimum image reduction limit", viewer.Dialogs.Last());
				Assert.Equal("14 x 7 7.00 %", Ratio(viewer));
			}
		}

		/// <summary>
		/// Reads the stored picture, not what is on screen.
		/// </summary>
		static bool Red(int x, int y)
		{
			IMagickColor<byte> color = Class1.ImageFile.GetPixels().GetPixel(x, y).ToColor();
			return color.R == 255 && color.G == 0;
		}

		[Fact]
		public void Flip_flop_and_rotations_change_the_stored_picture()
		{
			string folder = Viewer.Folder();
			using (var image = new MagickImage(MagickColors.White, 40, 20))
			{
				// One red pixel at (0, 0) on white is followed through each change.
				image.GetPixels().SetPixel(0, 0, new byte[] { 255, 0, 0 });
				image.Write(Path.Combine(folder, "a.png"));
			}
			using (var viewer = new Viewer())
			{
				viewer.Choose(folder);
				Assert.True(Red(0, 0));
				MagickImage before = Class1.ImageFile;
				viewer.Click("toolStripButton7");
				// The button replaces ImageFile with a new image and disposes the old one.
				Assert.Throws<ObjectDisposedException>(() => before.Width);
				Assert.True(Red(0, 19));
				viewer.Click("toolStripButton8");
				Assert.True(Red(39, 19));
				// A clockwise turn of 40 x 20 maps (x, y) to (19 - y, x), so (39, 19) becomes (0,
				// 39).
				viewer.Click("toolStripButton9");
				Assert.Equal("Image size : 20 x 40", viewer.Status(2));
				Assert.True(Red(0, 39));
				// The opposite turn maps (0, 39) in 20 x 40 back to (39, 19).
				viewer.Click("toolStripButton10");
				Assert.Equal("Image size : 40 x 20", viewer.Status(2));
				Assert.True(Red(39, 19));
				viewer.Click("toolStripButton11");
				Assert.True(Red(0, 0));
				Assert.Equal("40 x 20 100.00 %", Ratio(viewer));
			}
		}

		[Fact]
		public void Sort_orders_each_way_and_turns_the_other_button_on()
		{
			string folder = Viewer.Folder("a.png", "b.png", "c.png");
			using (var viewer = new Viewer())
			{
				viewer.Choose(folder);
				// Descending order; the two sort buttons swap enabled states each time.
				viewer.Click("toolStripButton13");
				Assert.Equal(new[] { "c.png", "b.png", "a.png" }, viewer.Names);
				Assert.True(viewer.Get<ToolStripButton>("toolStripButton12").Enabled);
				Assert.False(viewer.Get<ToolStripButton>("toolStripButton13").Enabled);
				viewer.Click("toolStripButton12");
				Assert.Equal(new[] { "a.png", "b.png", "c.png" }, viewer.Names);
				Assert.False(viewer.Get<ToolStripButton>("toolStripButton12").Enabled);
				Assert.True(viewer.Get<ToolStripButton>("toolStripButton13").Enabled);
			}
		}

		[Fact]
		public void Next_and_previous_wrap_around_and_first_and_last_jump()
		{
			string folder = Viewer.Folder("a.png", "b.png", "c.png");
			using (var viewer = new Viewer())
			{
				viewer.Choose(folder);
				var shown = new List<string>();
				// From a, chosen by Choose: next thrice wraps to a, previous from a wraps to c,
				// then first and last.
				foreach (string button in new[] { "toolStripButton15", "toolStripButton15", "toolStripButton15", "toolStripButton16", "toolStripButton17", "toolStripButton18" })
				{
					viewer.Click(button);
					shown.Add(Path.GetFileName(viewer.Status(1)));
				}
				Assert.Equal(new[] { "b.png", "c.png", "a.png", "c.png", "a.png", "c.png" }, shown);

				// With none chosen, next starts at the first and previous at the last.
				shown.Clear();
				foreach (string button in new[] { "toolStripButton15", "toolStripButton16" })
				{
					// Nothing selected before each click.
					viewer.List.SelectedItems.Clear();
					viewer.Click(button);
					shown.Add(Path.GetFileName(viewer.Status(1)));
				}
				Assert.Equal(new[] { "a.png", "c.png" }, shown);
			}
		}

		[Fact]
		public void Show_again_from_its_button_and_menus_reloads_the_picture()
		{
			string folder = Viewer.Folder("a.png");
			using (var viewer = new Viewer())
			{
				viewer.Choose(folder);
				foreach (string entry in new[] { "toolStripButton14", "toolStripMenuItem27", "toolStripMenuItem28", "toolStripMenuItem40" })
				{
					// 64 x 48 at 105 % shows as 67 x 50; each entry must bring it back to 100 %.
					viewer.Click("toolStripButton4");
					Assert.Equal("67 x 50 105.00 %", Ratio(viewer));
					viewer.Click(entry);
					Assert.Equal("64 x 48 100.00 %", Ratio(viewer));
				}
			}
		}

		[Fact]
		public void Slideshow_shows_each_picture_and_ends_where_it_started_and_Escape_stops_it()
		{
			string folder = Viewer.Folder("a.png", "b.png", "c.png");
			// One second a picture keeps the slideshow short.
			using (var viewer = new Viewer("Language,English\nDisplay_time,1"))
			{
				viewer.Choose(folder);
				// Starts from b, so the show runs c, a, then back to b and ends.
				viewer.Select(1);
				var shown = new List<string>();
				viewer.List.SelectedIndexChanged += (sender, e) => shown.AddRange(viewer.List.SelectedItems.Cast<ListViewItem>().Select(item => item.Text));
				viewer.Click("toolStripButton2");
				Assert.Equal(new[] { "c.png", "a.png", "b.png" }, shown);
				Assert.True(viewer.Get<ToolStripButton>("toolStripButton2").Enabled);
				Assert.False(viewer.Get<ToolStripButton>("toolStripButton3").Enabled);

				shown.Clear();
				// Fires once after 1.5 s, while the slideshow is running.
				var escape = new Timer { Interval = 1500 };
				escape.Tick += (sender, e) =>
				{
					escape.Stop();
					Viewer.Raise(viewer.Form, "OnKeyDown", new KeyEventArgs(Keys.Escape));
				};
				escape.Start();
				viewer.Click("toolStripButton2");
				// Escape, half way through c's second, ends the wait: the slideshow steps on once more and stops.
				Assert.Equal(new[] { "c.png", "a.png" }, shown);
				// The zoom button is enabled again once the slideshow stops.
				Assert.True(viewer.Get<ToolStripButton>("toolStripButton4").Enabled);

				// With none chosen it starts at the first.
				shown.Clear();
				viewer.List.SelectedItems.Clear();
				viewer.Click("toolStripButton2");
				Assert.Equal(new[] { "a.png", "b.png", "c.png" }, shown);
			}
		}
	}
}
