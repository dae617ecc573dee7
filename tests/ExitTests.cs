/*
 * Checks that the exit menu item disposes the main form, and that Form1's private
 * Application_ApplicationExit handler, invoked through reflection, deletes the thumbnail folder
 * under LocalAppData. The first assertion requires that folder to exist as soon as the viewer is
 * constructed.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace AVIF_WebP_Image_Viewer.Tests
{
	public class ExitTests
	{
		[Fact]
		public void Exit_closes_the_window_and_the_application_exit_removes_the_thumbnails()
		{
			using (var viewer = new Viewer())
			{
				string thumbnails = Path.Combine(Class1.LocalAppData, Class1.ThumbnailFolder);
				Assert.True(Directory.Exists(thumbnails));
				viewer.Click("toolStripMenuItem2");
				Assert.True(viewer.Form.IsDisposed);
				// No control raises Application.ApplicationExit: Mono raises it when Application.Run ends.
				typeof(Form1).GetMethod("Application_ApplicationExit", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(viewer.Form, new object[] { null, EventArgs.Empty });
				Assert.False(Directory.Exists(thumbnails));
			}
		}
	}
}
