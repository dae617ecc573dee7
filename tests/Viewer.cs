using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ImageMagick;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AVIF_WebP_Image_Viewer.Tests
{
	/// <summary>
	/// Form1 made and shown as Program does, in a working folder of its own with Language\ and
	/// the given IWAconv.ini. Message boxes and modal dialogs are closed as they open, answering
	/// No, and recorded as "type: caption".
	/// </summary>
	public sealed class Viewer : IDisposable
	{
		public const string Root = "/tmp/avif-webp-viewer-tests";
		public static readonly string Home = Environment.GetEnvironmentVariable("HOME");
		public static readonly string Pictures = Path.Combine(Home, "Pictures");
		static int count;

		static Viewer()
		{
			if (Directory.Exists(Root))
			{
				Directory.Delete(Root, true);
			}
		}

		public readonly string Work = Path.Combine(Root, "work" + ++count);
		public readonly Form1 Form;
		public readonly List<string> Dialogs = new List<string>();
		public readonly List<string> Messages = new List<string>();
		public Action<Form> OnDialog;
		readonly Timer closer = new Timer { Interval = 50 };

		/// <param name="before">Runs just before Form1 starts.</param>
		/// <param name="asUser">Starts Form1 as <see cref="AsUser"/> does.</param>
		public Viewer(string ini = "Language,English\nDisplay_time,10", bool language = true, Action before = null, bool asUser = false)
		{
			foreach (string folder in new[] { "Pictures", "Videos", "Music" })
			{
				Directory.CreateDirectory(Path.Combine(Home, folder));
			}
			Directory.CreateDirectory(Work);
			if (language)
			{
				Directory.CreateDirectory(Path.Combine(Work, "Language"));
				foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language")))
				{
					File.Copy(file, Path.Combine(Work, "Language", Path.GetFileName(file)));
				}
			}
			if (ini != null)
			{
				File.WriteAllText(Path.Combine(Work, Class1.IWAconvini), ini);
			}
			Directory.SetCurrentDirectory(Work);

			// Program starts once per process; the tests start Form1 many times in one.
			Class1.Message = Class1.Msg_String = null;
			Class1.Message_Count = 0;
			Class1.Language = "";
			Class1.Display_time = 10;
			Class1.ImageFile = null;
			Class1.Ghostscript_confirmation = false;
			Class1.Update_confirmation = Class1.Internet_connection = true;

			closer.Tick += (sender, e) =>
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
				{
					Dialogs.Add(form.GetType().Name + ": " + form.Text);
					FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					if (text != null)
					{
						Messages.Add((string)text.GetValue(form));
					}
					OnDialog?.Invoke(form);
					form.DialogResult = DialogResult.No;
				}
			};
			closer.Start();
			Form = new Form1();
			before?.Invoke();
			Action show = () =>
			{
				Form.Show();
				Application.DoEvents();
			};
			if (asUser)
			{
				AsUser(show);
			}
			else
			{
				show();
			}
		}

		[DllImport("libc")]
		static extern uint geteuid();

		[DllImport("libc")]
		static extern int seteuid(uint euid);

		[DllImport("libc")]
		static extern int chmod(string path, uint mode);

		/// <summary>Runs an action as the user nobody where the tests run as root, whom no folder's mode stops.</summary>
		public static void AsUser(Action action)
		{
			bool root = geteuid() == 0;
			if (root)
			{
				seteuid(65534);
			}
			try
			{
				action();
			}
			finally
			{
				if (root)
				{
					seteuid(0);
				}
			}
		}

		/// <summary>Makes a folder readable by all (mode 755) or by none (mode 000).</summary>
		public static void Readable(string folder, bool readable)
		{
			chmod(folder, readable ? 493u : 0u);
		}

		public T Get<T>(string field)
		{
			return (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
		}

		public void Click(string item)
		{
			Get<ToolStripItem>(item).PerformClick();
			Application.DoEvents();
		}

		/// <summary>Raises a control's event as Windows Forms does, through its protected OnX method.</summary>
		public static void Raise(Control control, string method, EventArgs e)
		{
			control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
			Application.DoEvents();
		}

		public ListView List => Get<ListView>("listView1");

		public string[] Names => List.Items.Cast<ListViewItem>().Select(item => item.Text).ToArray();

		public string Status(int n) => Get<ToolStripStatusLabel>("toolStripStatusLabel" + n).Text;

		/// <summary>Chooses a folder under Pictures in the tree, opening Pictures again to list it.</summary>
		public void Choose(string folder)
		{
			TreeNode pictures = Get<TreeView>("treeView1").Nodes[0];
			pictures.Collapse();
			pictures.Expand();
			Get<TreeView>("treeView1").SelectedNode = pictures.Nodes.Cast<TreeNode>().Single(node => node.Text == Path.GetFileName(folder));
			Application.DoEvents();
		}

		public void Select(int index)
		{
			List.Items[index].Selected = true;
			Application.DoEvents();
		}

		/// <summary>A new folder under Pictures holding 64 x 48 blue pictures, or text, by each name's extension.</summary>
		public static string Folder(params string[] names)
		{
			string folder = Path.Combine(Pictures, Guid.NewGuid().ToString("N").Substring(0, 8));
			Directory.CreateDirectory(folder);
			foreach (string name in names)
			{
				if (name.EndsWith(".txt"))
				{
					File.WriteAllText(Path.Combine(folder, name), "not a picture");
					continue;
				}
				using (var image = new MagickImage(MagickColors.Blue, 64, 48))
				{
					image.Write(Path.Combine(folder, name));
				}
			}
			return folder;
		}

		/// <summary>A new folder under Pictures holding one file of two frames or pages, red then blue.</summary>
		public static string Frames(string name, uint width, uint height)
		{
			string folder = Folder();
			using (var frames = new MagickImageCollection())
			{
				frames.Add(new MagickImage(MagickColors.Red, width, height));
				frames.Add(new MagickImage(MagickColors.Blue, width, height));
				frames.Write(Path.Combine(folder, name));
			}
			return folder;
		}

		public void Dispose()
		{
			closer.Stop();
			if (!Form.IsDisposed)
			{
				Form.Close();
				Form.Dispose();
			}
			Application.DoEvents();
			Directory.SetCurrentDirectory(Root);
		}

		public Bitmap Shown => (Bitmap)Get<PictureBox>("pictureBox1").Image;
	}
}
