/*
 * Exercises Form1's start-up through the Viewer harness, which writes the given IWAconv.ini into a
 * fresh working folder, resets Class1's shared fields and closes each modal dialog with No while
 * recording its type, caption and message. Each test then reads the result: the settings file, the
 * texts of the chosen language, the folder tree's root nodes, and the dialogs shown. No update
 * server runs for these tests, so the starts that get that far record a connection error.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AVIF_WebP_Image_Viewer.Tests
{
	public class StartTests
	{
		[Fact]
		public void Start_writes_settings_reads_English_texts_and_builds_the_tree()
		{
			// With ini null the harness writes no IWAconv.ini, so the two lines read back are ones
			// that start-up wrote itself.
			using (var viewer = new Viewer(ini: null))
			{
				Assert.Equal(new[] { "Language,English", "Display_time,10" }, File.ReadAllLines(Path.Combine(viewer.Work, "IWAconv.ini")));
				Assert.Equal("Refresh the folder", viewer.Get<ToolStripButton>("toolStripButton19").ToolTipText);
				Assert.Equal("Full path", viewer.List.Columns[1].Text);
				string home = Viewer.Home;
				// The roots come in this order: Pictures, the home folder, Videos, Music, then the
				// file system root.
				Assert.Equal(new[] { home + "/Pictures", home, home + "/Videos", home + "/Music", "/" },
					viewer.Get<TreeView>("treeView1").Nodes.Cast<TreeNode>().Select(node => node.Text).ToArray());
				Assert.True(Directory.Exists(Path.Combine(Class1.LocalAppData, Class1.ThumbnailFolder)));
				// Nothing serves the update check here: it says it can't connect.
				Assert.Equal(new[] { "MessageBoxForm: Error" }, viewer.Dialogs);
				Assert.StartsWith("Unable to connect to the server.", viewer.Messages[0]);
				Assert.False(Class1.Internet_connection);
			}
		}

		[Fact]
		public void Start_passes_over_a_missing_profile_folder_and_draws_the_tree_after_one_it_cannot_read()
		{
			string home = Viewer.Home;
			string videos = Path.Combine(home, "Videos");
			// The before action runs after Form1 is constructed but before it is shown, so Videos
			// is already gone when the tree is built, and the other roots keep their order.
			using (var viewer = new Viewer(before: () => Directory.Delete(videos)))
			{
				Assert.Equal(new[] { home + "/Pictures", home, home + "/Music", "/" },
					viewer.Get<TreeView>("treeView1").Nodes.Cast<TreeNode>().Select(node => node.Text).ToArray());
				Assert.Equal(new[] { "MessageBoxForm: Error" }, viewer.Dialogs);
			}
			// Gives Pictures a subfolder, so its node has a first child to measure.
			Viewer.Folder();
			try
			{
				// The constructor recreates Videos, then it is set to mode 000 and the form is
				// shown as the user nobody, so reading Videos fails.
				using (var viewer = new Viewer(before: () => Viewer.Readable(videos, false), asUser: true))
				{
					Assert.StartsWith("Access to the path", viewer.Messages.Last());
					TreeNode pictures = viewer.Get<TreeView>("treeView1").Nodes[0];
					// Pictures' first child sits directly under it, so the tree was still laid out
					// with Pictures open after the error.
					Assert.Equal(pictures.Bounds.Bottom, pictures.Nodes[0].Bounds.Top);
				}
			}
			finally
			{
				// Restores mode 755 even on failure so later harnesses can use Videos.
				Viewer.Readable(videos, true);
			}
		}

		[Fact]
		public void Start_in_Japanese_reads_Japanese_texts()
		{
			using (var viewer = new Viewer("Language,Japanese\nDisplay_time,10"))
			{
				Assert.Equal("ファイル", viewer.Get<ToolStripMenuItem>("toolStripMenuItem1").Text);
				Assert.Equal("フォルダを更新", viewer.Get<ToolStripButton>("toolStripButton19").ToolTipText);
				Assert.StartsWith("サーバーに接続できません。", viewer.Messages[0]);
			}
		}

		[Fact]
		public void Start_without_the_Language_folder_says_so_and_closes()
		{
			using (var viewer = new Viewer(language: false))
			{
				Assert.Equal(new[] { "MessageBoxForm: Critical error" }, viewer.Dialogs);
				Assert.StartsWith("Language file folder not found", viewer.Messages[0]);
				Assert.False(viewer.Form.Visible);
			}
		}

		[Fact]
		public void Start_with_a_language_that_has_no_file_says_so_and_closes()
		{
			using (var viewer = new Viewer("Language,Klingon"))
			{
				Assert.StartsWith("Language file not found", viewer.Messages[0]);
				// The message came from the dialog itself, while Class1.Message stays at the null
				// the harness set.
				Assert.Null(Class1.Message);
				Assert.False(viewer.Form.Visible);
			}
		}

		[Fact]
		public void Start_falls_back_to_English_and_10_seconds_for_empty_or_bad_values()
		{
			// An empty language and a non-numeric display time.
			using (var viewer = new Viewer("Language,\nDisplay_time,abc"))
			{
				Assert.Equal("English", Class1.Language);
				Assert.Equal(10, Class1.Display_time);
				Assert.Equal("Refresh the folder", viewer.Get<ToolStripButton>("toolStripButton19").ToolTipText);
			}
		}
	}
}
