/*
 * Checks that four Help menu items each open their dialog, in click order, and that each dialog's
 * label holds the expected text. OnDialog captures label1 of every form as it opens. Dialogs is
 * cleared first so only entries from these clicks remain.
 */
using System.Collections.Generic;
using ImageMagick;
using Xunit;

namespace AVIF_WebP_Image_Viewer.Tests
{
	public class DialogTests
	{
		[Fact]
		public void Help_menu_items_open_their_dialogs()
		{
			using (var viewer = new Viewer())
			{
				var texts = new List<string>();
				viewer.OnDialog = form => texts.Add(form.Controls.Find("label1", false)[0].Text);
				viewer.Dialogs.Clear();
				foreach (string item in new[] { "toolStripMenuItem14", "toolStripMenuItem15", "toolStripMenuItem16", "toolStripMenuItem44" })
				{
					viewer.Click(item);
				}
				Assert.Equal(new[] { "Form2: Version information", "Form3: Supported file formats", "Form4: ImageMagick version", "Form6: Ghostscript" }, viewer.Dialogs);
				Assert.EndsWith("Version 1.0.0.0", texts[0]);
				Assert.Contains(".WEBP", texts[1]);
				Assert.Equal(MagickNET.Version, texts[2]);
				Assert.Contains("gswin64c.exe", texts[3]);
			}
		}
	}
}
