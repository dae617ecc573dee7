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
			using (var viewer = new Viewer(ini: null))
			{
				Assert.Equal(new[] { "Language,English", "Display_time,10" }, File.ReadAllLines(Path.Combine(viewer.Work, "IWAconv.ini")));
				Assert.Equal("Refresh the folder", viewer.Get<ToolStripButton>("toolStripButton19").ToolTipText);
				Assert.Equal("Full path", viewer.List.Columns[1].Text);
				string home = Viewer.Home;
				Assert.Equal(new[] { home + "/Pictures", home, home + "/Videos", home + "/Music", "/" },
					viewer.Get<TreeView>("treeView1").Nodes.Cast<TreeNode>().Select(node => node.Text).ToArray());
				Assert.True(Directory.Exists(Path.Combine(Class1.LocalAppData, Class1.ThumbnailFolder)));
				// No update server here: the check says it can't connect.
				Assert.Equal(new[] { "MessageBoxForm: Error" }, viewer.Dialogs);
				Assert.False(Class1.Internet_connection);
			}
		}
	}
}
