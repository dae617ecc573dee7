/*
 * Starts a stub update server from a bash script, starts Form1 against it and checks whether the
 * served version brings the update confirmation dialog, stopping the server in a finally block.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace AVIF_WebP_Image_Viewer.Tests
{
	/// <summary>
	/// The update check at start against stubs/update-server (nothing serving is the start test's case).
	/// </summary>
	public class UpdateTests
	{
		static readonly string Script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/update-server/serve.sh"));

		static string Serve(params string[] arguments)
		{
			var start = new ProcessStartInfo("bash", Script + " " + string.Join(" ", arguments)) { UseShellExecute = false, RedirectStandardOutput = true };
			// The child bash does not inherit the test process's LD_PRELOAD setting.
			start.EnvironmentVariables.Remove("LD_PRELOAD");
			using (Process process = Process.Start(start))
			{
				// Serve returns the script's trimmed output; what start prints is handed back to
				// stop.
				string output = process.StandardOutput.ReadToEnd().Trim();
				process.WaitForExit();
				return output;
			}
		}

		[Theory]
		[InlineData("1.0.0.0", new string[0], true)]
		[InlineData("1.0.0.1", new[] { "MessageBoxForm: Update confirmation" }, false)]
		public void Start_asks_to_update_only_for_a_newer_version(string served, string[] dialogs, bool unconfirmed)
		{
			Assert.Equal("1.0.0.0", Class1.AssemblyVersion.ToString());
			string server = Serve(served);
			try
			{
				using (var viewer = new Viewer())
				{
					Assert.Equal(dialogs, viewer.Dialogs);
					// The harness sets this true before start; answering No to the confirmation
					// leaves it false.
					Assert.Equal(unconfirmed, Class1.Update_confirmation);
					Assert.True(Class1.Internet_connection);
					Assert.True(viewer.Form.Visible);
				}
			}
			finally
			{
				Serve("stop", server);
			}
		}
	}
}
