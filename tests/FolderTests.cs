/*
 * Drives the folder tree and file list of the main window through Viewer. A folder holds a single
 * placeholder child named dummy until it is expanded, and then its real subfolders replace it.
 * Expanding a deleted folder warns with a message box, and expanding an unreadable one reports the
 * exception text. Choosing a folder lists only supported files, sorted by name, with type icons or
 * thumbnails, and selects the first one. Only a folder of more than 20 files also shows Form5
 * while it loads.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ImageMagick;
using Xunit;

namespace AVIF_WebP_Image_Viewer.Tests
{
	public class FolderTests
	{
		[Fact]
		public void Expanding_a_folder_lists_its_subfolders_and_a_gone_one_warns()
		{
			// Each Viewer.Folder() call returns a separate folder. The test finds it by its name
			// among the children of the tree's first root node.
			string folder = Viewer.Folder();
			Directory.CreateDirectory(Path.Combine(folder, "one", "deeper"));
			Directory.CreateDirectory(Path.Combine(folder, "two"));
			string gone = Viewer.Folder();
			Directory.CreateDirectory(Path.Combine(gone, "sub"));
			string denied = Viewer.Folder();
			Directory.CreateDirectory(Path.Combine(denied, "sub"));
			using (var viewer = new Viewer())
			{
				TreeNode pictures = viewer.Get<TreeView>("treeView1").Nodes[0];
				// Collapse and then Expand so the root's children are listed after the three
				// folders above exist.
				pictures.Collapse();
				pictures.Expand();
				TreeNode node = pictures.Nodes.Cast<TreeNode>().Single(n => n.Text == Path.GetFileName(folder));
				// Before its own expansion the folder holds only the placeholder, which is enough
				// for the tree to draw an expand sign.
				Assert.Equal(new[] { "dummy" }, node.Nodes.Cast<TreeNode>().Select(n => n.Text));
				node.Expand();
				// Subfolder order from the file system is not fixed, so the names are sorted
				// before comparing.
				Assert.Equal(new[] { "one", "two" }, node.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(n => n));
				Assert.Equal(new[] { "dummy" }, node.Nodes.Cast<TreeNode>().Single(n => n.Text == "one").Nodes.Cast<TreeNode>().Select(n => n.Text));

				viewer.Dialogs.Clear();
				// The folder is deleted after its node was listed. Expanding it then finds nothing
				// on disk and must open exactly one message box titled with the application name.
				Directory.Delete(gone, true);
				pictures.Nodes.Cast<TreeNode>().Single(n => n.Text == Path.GetFileName(gone)).Expand();
				Assert.Equal(new[] { "MessageBoxForm: AVIF WebP Image Viewer" }, viewer.Dialogs);
				Assert.Equal("/Insert the disc into", viewer.Messages.Last());

				// A folder that can't be listed says so, and the tree is drawn as before after it.
				Viewer.Readable(denied, false);
				// Read access is given back before the assertions, so a failing assertion does not
				// leave the folder unreadable.
				Viewer.AsUser(() => pictures.Nodes.Cast<TreeNode>().Single(n => n.Text == Path.GetFileName(denied)).Expand());
				Viewer.Readable(denied, true);
				Assert.StartsWith("Access to the path", viewer.Messages.Last());
				TreeNode one = node.Nodes.Cast<TreeNode>().Single(n => n.Text == "one");
				one.Expand();
				// A child's top at its parent's bottom means the rows follow with no gap. For
				// example, a parent ending at y 40 has its first child starting at y 40.
				Assert.Equal(one.Bounds.Bottom, one.Nodes[0].Bounds.Top);
			}
		}

		[Fact]
		public void Choosing_a_folder_lists_its_pictures_sorted_with_their_type_icons_and_chooses_the_first()
		{
			// notes.txt has no supported extension, so it must not appear in the list.
			string folder = Viewer.Folder("d.webp", "notes.txt");
			// Files of 1 MB or more get no thumbnail from the first pass, so they keep their type icon.
			using (var big = new MagickImage("plasma:", 1200, 1200))
			{
				big.Write(Path.Combine(folder, "c.png"));
			}
			// a.jpg and b.tif are byte copies of the PNG, so their extensions, not their contents,
			// decide the icon indices checked below.
			File.Copy(Path.Combine(folder, "c.png"), Path.Combine(folder, "a.jpg"));
			File.Copy(Path.Combine(folder, "c.png"), Path.Combine(folder, "b.tif"));
			using (var viewer = new Viewer())
			{
				viewer.Choose(folder);
				// The list is sorted by name, a.jpg, b.tif, c.png, d.webp, even though d.webp was
				// created first.
				Assert.Equal(new[] { "a.jpg", "b.tif", "c.png", "d.webp" }, viewer.Names);
				Assert.Equal(SortOrder.Ascending, viewer.List.Sorting);
				Assert.True(viewer.List.Items[0].Selected);
				// The second column holds the full path, joined to the folder with "/".
				Assert.Equal(folder + "/b.tif", viewer.List.Items[1].SubItems[1].Text);
				Assert.Equal(new[] { 9, 8 }, new[] { viewer.List.Items[1].ImageIndex, viewer.List.Items[2].ImageIndex });
				// The first pass's thumbnail lies past all the type icons.
				Assert.True(viewer.List.Items[3].ImageIndex >= viewer.Get<ImageList>("imageList3").Images.Count);
				Assert.False(viewer.Get<ToolStripButton>("toolStripButton12").Enabled);
				Assert.True(viewer.Get<ToolStripButton>("toolStripButton13").Enabled);
			}
		}

		[Fact]
		public void Choosing_the_root_shows_its_path_and_enables_the_tree()
		{
			using (var viewer = new Viewer())
			{
				viewer.Dialogs.Clear();
				TreeView tree = viewer.Get<TreeView>("treeView1");
				// The root node is found by its text "/". DoEvents lets whatever the selection
				// posts to the message loop run before the checks.
				tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(node => node.Text == "/");
				Application.DoEvents();
				Assert.Empty(viewer.Dialogs);
				Assert.Equal("/", viewer.Status(1));
				Assert.True(tree.Enabled);
			}
		}

		[Fact]
		public void Only_a_folder_of_more_than_20_files_shows_the_progress_window()
		{
			// The small folder has exactly 20 files and must not show Form5. The large one has 21,
			// one above the limit.
			string small = Viewer.Folder(Enumerable.Range(0, 20).Select(i => i + ".txt").ToArray());
			string large = Viewer.Folder(Enumerable.Range(0, 20).Select(i => i + ".txt").Concat(new[] { "a.png" }).ToArray());
			using (var viewer = new Viewer())
			{
				var seen = new List<string>();
				// Form5's label is sampled whenever the main status label changes, because Form5
				// is closed again before Choose returns.
				viewer.Get<ToolStripStatusLabel>("toolStripStatusLabel1").TextChanged += (sender, e) =>
					seen.AddRange(Application.OpenForms.OfType<Form5>().Select(form => form.toolStripStatusLabel1.Text));
				viewer.Choose(small);
				Assert.Empty(seen);
				viewer.Choose(large);
				// Progress counts every file in the folder, not only pictures: 20 .txt files plus
				// a.png gives "21 / 21".
				Assert.Contains("Loading file:  21 / 21", seen);
				Assert.Empty(Application.OpenForms.OfType<Form5>());
				Assert.Equal(new[] { "a.png" }, viewer.Names);
			}
		}

		[Fact]
		public void Refresh_lists_the_folder_again()
		{
			string folder = Viewer.Folder("a.png");
			using (var viewer = new Viewer())
			{
				viewer.Choose(folder);
				// b.png is added after the first listing, so it can only appear through the
				// refresh button, toolStripButton19.
				File.Copy(Path.Combine(folder, "a.png"), Path.Combine(folder, "b.png"));
				viewer.Click("toolStripButton19");
				Assert.Equal(new[] { "a.png", "b.png" }, viewer.Names);
				// a.png's thumbnail comes from the file made at the first listing.
				Assert.Equal(new[] { "MessageBoxForm: Error" }, viewer.Dialogs);
				Assert.True(viewer.List.Items[0].ImageIndex > 40);
			}
		}
	}
}
