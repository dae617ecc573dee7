/*
 * Checks PDF handling with and without Ghostscript on the Path variable at start-up. Start sets
 * Path only while the Viewer is constructed and restores it in finally, so later tests see the
 * previous value even if construction throws.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AVIF_WebP_Image_Viewer.Tests
{
	public class GhostscriptTests
	{
		/// <summary>
		/// This folder is resolved relative to the test output directory. It is placed after
		/// /usr/bin in Path for the test where Ghostscript must be found.
		/// </summary>
		static readonly string Stand_in = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/ghostscript"));

		static Viewer Start(string path)
		{
			string before = Environment.GetEnvironmentVariable("Path");
			Environment.SetEnvironmentVariable("Path", path);
			try
			{
				return new Viewer();
			}
			finally
			{
				Environment.SetEnvironmentVariable("Path", before);
			}
		}

		[Fact]
		public void With_Ghostscript_on_the_Path_a_PDF_is_listed_chosen_and_shown_with_its_pages()
		{
			string folder = Viewer.Frames("doc.pdf", 60, 40);
			using (var viewer = Start("/usr/bin;" + Stand_in))
			{
				Assert.True(Class1.Ghostscript_confirmation);
				viewer.Choose(folder);
				Assert.Equal(new[] { "doc.pdf" }, viewer.Names);
				Assert.True(viewer.List.Items[0].Selected);
				Assert.Equal(2, viewer.Get<ListBox>("listBox1").Items.Count);
				// Two entries in listBox1 mean both pages were loaded as layers. Red 255 and blue
				// 0 at (5, 5) show that the first page is displayed.
				Assert.Equal(new[] { 255, 0 }, new int[] { viewer.Shown.GetPixel(5, 5).R, viewer.Shown.GetPixel(5, 5).B });
			}
		}

		[Fact]
		public void Without_Ghostscript_a_PDF_is_left_unchosen_and_choosing_it_opens_Form6()
		{
			string folder = Viewer.Frames("doc.pdf", 60, 40);
			using (var viewer = Start("/usr/bin"))
			{
				Assert.False(Class1.Ghostscript_confirmation);
				viewer.Choose(folder);
				// The PDF is listed but left unselected. Selecting it by hand opens Form6 instead
				// of loading it. Afterwards the list and tree must stay enabled, nothing is shown
				// and no layers are listed.
				Assert.Empty(viewer.List.SelectedItems);
				viewer.Select(0);
				Assert.Equal("Form6: Ghostscript", viewer.Dialogs.Last());
				Assert.True(viewer.List.Enabled && viewer.Get<TreeView>("treeView1").Enabled);
				Assert.Null(viewer.Shown);
				Assert.Empty(viewer.Get<ListBox>("listBox1").Items);
			}
		}
	}
}
