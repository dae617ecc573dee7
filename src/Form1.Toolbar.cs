/*
 * Handles the main window's toolbar buttons, menu items, zoom slider and folder tree. Each image
 * handler looks up its labels by key in Class1.Message, reads the text at the same index in
 * Class1.Msg_String, and falls back to English when the key is missing. It then clones the shared
 * Class1.ImageFile, changes the clone, scales it by DspRatio percent into pictureBox1 and
 * refreshes the size and ratio labels. Flip, flop and rotate also write the changed full-size
 * image back to Class1.ImageFile, so later zoom steps start from it. The list buttons move the
 * selection in listView1, and the tree loads subfolders only when a node is expanded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ImageMagick;

namespace AVIF_WebP_Image_Viewer
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Zooms out by five percentage points, or shows a warning and leaves the picture unchanged
		/// once the next step would reach 2 % or less.
		/// </summary>
		private void toolStripButton5_Click(object sender, EventArgs e)
		{
			// Array.IndexOf returns -1 when the key is absent, for example when no language table
			// was loaded, so each label falls back to its built-in English text.
			int idx = Array.IndexOf(Class1.Message, "Msg1");
			string Err1;
			if (idx != -1)
			{
				Err1 = Class1.Msg_String[idx];
			}
			else
			{
				Err1 = "Error";
			}

			idx = Array.IndexOf(Class1.Message, "Msg5");
			string Msg5;
			if (idx != -1)
			{
				Msg5 = Class1.Msg_String[idx];
			}
			else
			{
				Msg5 = "The minimum image reduction limit has been reached.";
			}

			idx = Array.IndexOf(Class1.Message, "Msg6");
			string Cap6;
			if (idx != -1)
			{
				Cap6 = Class1.Msg_String[idx];
			}
			else
			{
				Cap6 = "Minimum image reduction limit";
			}

			idx = Array.IndexOf(Class1.Message, "Msg7");
			string Msg7;
			if (idx != -1)
			{
				Msg7 = Class1.Msg_String[idx];
			}
			else
			{
				Msg7 = "Display size :";
			}

			idx = Array.IndexOf(Class1.Message, "Msg11");
			string Msg11;
			if (idx != -1)
			{
				Msg11 = Class1.Msg_String[idx];
			}
			else
			{
				Msg11 = "Display ratio :";
			}

			try
			{
				// The clone is the only copy that gets resized, so Class1.ImageFile stays at full
				// size and every zoom is computed from the original pixels.
				using (var magickImage = Class1.ImageFile.Clone())
				{
					// Worked example: from 10 the check 5 > 2 passes and DspRatio becomes 5; from
					// 5 the check -0 > 2 fails and the warning appears. The lowest value reached
					// depends on the start, but it is always between 3 and 7.
					if (DspRatio - 5 > 2)
					{
						DspRatio = DspRatio - 5;
					}
					else
					{
						MessageBox.Show(Msg5,
							Cap6,
							MessageBoxButtons.OK,
							MessageBoxIcon.Warning);

						// Returning inside the using block still disposes the clone, and nothing
						// on screen has changed at this point.
						return;
					}

					// The percentage applies to the full-size clone, not to the bitmap already on
					// screen, so steps do not compound: 40 % of a 2000-pixel-wide image always
					// gives 800 pixels.
					magickImage.Resize(new Percentage(DspRatio));
					// The old bitmap is disposed before it is replaced so that its GDI resources
					// are released now and not left for the finalizer.
					pictureBox1.Image?.Dispose();
					pictureBox1.Image = magickImage.ToBitmap();
					// The slider is moved to match the new ratio. A value outside its Minimum to
					// Maximum range raises ArgumentOutOfRangeException, which the
					// ArgumentException handler below reports.
					trackBar1.Value = DspRatio;
					toolStripStatusLabel3.Text = Msg7 + " " + magickImage.Width.ToString() + " x " + magickImage.Height.ToString();
					// DspRatio is an integer, so the "0.00" format always ends in ".00", as in
					// "45.00 %".
					toolStripStatusLabel4.Text = Msg11 + " " + DspRatio.ToString("0.00") + " %";
					label17.Text = magickImage.Width.ToString() + " x " + magickImage.Height.ToString() + " " + DspRatio.ToString("0.00") + " %";
				}
			}
			catch (FileNotFoundException ee)
			{
				// Every handler reports the exception text under the localized error caption.
				// FileNotFoundException must stay above IOException because it derives from it and
				// would otherwise be unreachable.
				MessageBox.Show(ee.Message, Err1);
			}
			catch (IOException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (UnauthorizedAccessException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (ArgumentException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (OutOfMemoryException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (Exception ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
		}

		/// <summary>
		/// Fits the image to panel4 and works out the resulting zoom ratio from the change in
		/// width.
		/// </summary>
		private void toolStripButton6_Click(object sender, EventArgs e)
		{
			int idx = Array.IndexOf(Class1.Message, "Msg1");
			string Err1;
			if (idx != -1)
			{
				Err1 = Class1.Msg_String[idx];
			}
			else
			{
				Err1 = "Error";
			}

			idx = Array.IndexOf(Class1.Message, "Msg7");
			string Msg7;
			if (idx != -1)
			{
				Msg7 = Class1.Msg_String[idx];
			}
			else
			{
				Msg7 = "Display size :";
			}

			idx = Array.IndexOf(Class1.Message, "Msg11");
			string Msg11;
			if (idx != -1)
			{
				Msg11 = Class1.Msg_String[idx];
			}
			else
			{
				Msg11 = "Display ratio :";
			}

			try
			{
				using (var magickImage = Class1.ImageFile.Clone())
				{
					// The width is read before Resize because Resize changes the clone in place,
					// and the ratio below needs the original width.
					int maxWidth = (int)magickImage.Width;

					// Only images larger than the panel are shrunk. A smaller image stays as it
					// is, and the ratio computes to 100.
					if (magickImage.Width > panel4.Width || magickImage.Height > panel4.Height)
					{
						// Magick.NET keeps the aspect ratio by default, so the image fits inside
						// the box. Example: 4000x2000 in an 800x600 panel becomes 800x400.
						magickImage.Resize((uint)panel4.Width, (uint)panel4.Height);
					}

					pictureBox1.Image?.Dispose();
					pictureBox1.Image = magickImage.ToBitmap();
					// Integer division truncates. For the 4000-to-800 example, 800*100/4000 gives
					// 20; a width of 333 from 1000 gives 33, not 33.3.
					DspRatio = (int)(magickImage.Width * 100 / maxWidth);

					toolStripStatusLabel3.Text = Msg7 + " " + magickImage.Width.ToString() + " x " + magickImage.Height.ToString();
					toolStripStatusLabel4.Text = Msg11 + " " + DspRatio.ToString("0.00") + " %";
					label17.Text = magickImage.Width.ToString() + " x " + magickImage.Height.ToString() + " " + DspRatio.ToString("0.00") + " %";
				}
			}
			catch (FileNotFoundException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (IOException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (UnauthorizedAccessException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (ArgumentException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (OutOfMemoryException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (Exception ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
		}

		/// <summary>
		/// Mirrors the image top to bottom and keeps the result as the new full-size source.
		/// </summary>
		private void toolStripButton7_Click(object sender, EventArgs e)
		{
			int idx = Array.IndexOf(Class1.Message, "Msg1");
			string Err1;
			if (idx != -1)
			{
				Err1 = Class1.Msg_String[idx];
			}
			else
			{
				Err1 = "Error";
			}

			idx = Array.IndexOf(Class1.Message, "Msg7");
			string Msg7;
			if (idx != -1)
			{
				Msg7 = Class1.Msg_String[idx];
			}
			else
			{
				Msg7 = "Display size :";
			}

			idx = Array.IndexOf(Class1.Message, "Msg11");
			string Msg11;
			if (idx != -1)
			{
				Msg11 = Class1.Msg_String[idx];
			}
			else
			{
				Msg11 = "Display ratio :";
			}

			try
			{
				using (var magickImage = Class1.ImageFile.Clone())
				{
					magickImage.Flip();
					// The old shared image is disposed before the reference is replaced, so the
					// unmanaged pixel memory is not held twice.
					Class1.ImageFile.Dispose();
					// A separate MagickImage is built from the clone because the clone is disposed
					// at the end of the using block. It is built before the Resize below, so the
					// stored copy keeps full resolution.
					Class1.ImageFile = new MagickImage(magickImage);
					magickImage.Resize(new Percentage(DspRatio));
					pictureBox1.Image?.Dispose();
					pictureBox1.Image = magickImage.ToBitmap();
					toolStripStatusLabel3.Text = Msg7 + " " + magickImage.Width.ToString() + " x " + magickImage.Height.ToString();
					toolStripStatusLabel4.Text = Msg11 + " " + DspRatio.ToString("0.00") + " %";
					label17.Text = magickImage.Width.ToString() + " x " + magickImage.Height.ToString() + " " + DspRatio.ToString("0.00") + " %";
				}
			}
			catch (FileNotFoundException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (IOException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (UnauthorizedAccessException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (ArgumentException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (OutOfMemoryException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (Exception ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
		}

		/// <summary>
		/// Mirrors the image left to right and stores it back in the same way as the vertical flip.
		/// </summary>
		private void toolStripButton8_Click(object sender, EventArgs e)
		{
			int idx = Array.IndexOf(Class1.Message, "Msg1");
			string Err1;
			if (idx != -1)
			{
				Err1 = Class1.Msg_String[idx];
			}
			else
			{
				Err1 = "Error";
			}

			idx = Array.IndexOf(Class1.Message, "Msg7");
			string Msg7;
			if (idx != -1)
			{
				Msg7 = Class1.Msg_String[idx];
			}
			else
			{
				Msg7 = "Display size :";
			}

			idx = Array.IndexOf(Class1.Message, "Msg11");
			string Msg11;
			if (idx != -1)
			{
				Msg11 = Class1.Msg_String[idx];
			}
			else
			{
				Msg11 = "Display ratio :";
			}

			try
			{
				using (var magickImage = Class1.ImageFile.Clone())
				{
					magickImage.Flop();
					Class1.ImageFile.Dispose();
					Class1.ImageFile = new MagickImage(magickImage);
					magickImage.Resize(new Percentage(DspRatio));
					pictureBox1.Image?.Dispose();
					pictureBox1.Image = magickImage.ToBitmap();
					toolStripStatusLabel3.Text = Msg7 + " " + magickImage.Width.ToString() + " x " + magickImage.Height.ToString();
					toolStripStatusLabel4.Text = Msg11 + " " + DspRatio.ToString("0.00") + " %";
					label17.Text = magickImage.Width.ToString() + " x " + magickImage.Height.ToString() + " " + DspRatio.ToString("0.00") + " %";
				}
			}
			catch (FileNotFoundException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (IOException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (UnauthorizedAccessException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (ArgumentException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (OutOfMemoryException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (Exception ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
		}

		/// <summary>
		/// Rotates the full-size image 90 degrees clockwise and stores the result. Width and height
		/// swap, so the image-size label is refreshed as well.
		/// </summary>
		private void toolStripButton9_Click(object sender, EventArgs e)
		{
			int idx = Array.IndexOf(Class1.Message, "Msg1");
			string Err1;
			if (idx != -1)
			{
				Err1 = Class1.Msg_String[idx];
			}
			else
			{
				Err1 = "Error";
			}

			idx = Array.IndexOf(Class1.Message, "Msg7");
			string Msg7;
			if (idx != -1)
			{
				Msg7 = Class1.Msg_String[idx];
			}
			else
			{
				Msg7 = "Display size :";
			}

			idx = Array.IndexOf(Class1.Message, "Msg9");
			string Msg9;
			if (idx != -1)
			{
				Msg9 = Class1.Msg_String[idx];
			}
			else
			{
				Msg9 = "Image size :";
			}

			idx = Array.IndexOf(Class1.Message, "Msg11");
			string Msg11;
			if (idx != -1)
			{
				Msg11 = Class1.Msg_String[idx];
			}
			else
			{
				Msg11 = "Display ratio :";
			}

			try
			{
				// The wait cursor covers the rotation and conversion, which can take a while on
				// large images.
				Cursor.Current = Cursors.WaitCursor;

				using (var magickImage = Class1.ImageFile.Clone())
				{
					magickImage.Rotate(90);
					Class1.ImageFile.Dispose();
					Class1.ImageFile = new MagickImage(magickImage);
					// This label is written before Resize, so it shows the full-size dimensions
					// rather than the display size.
					toolStripStatusLabel2.Text = Msg9 + " " + magickImage.Width.ToString() + " x " + magickImage.Height.ToString();
					magickImage.Resize(new Percentage(DspRatio));
					pictureBox1.Image?.Dispose();
					pictureBox1.Image = magickImage.ToBitmap();
					toolStripStatusLabel3.Text = Msg7 + " " + magickImage.Width.ToString() + " x " + magickImage.Height.ToString();
					toolStripStatusLabel4.Text = Msg11 + " " + DspRatio.ToString("0.00") + " %";
					label17.Text = magickImage.Width.ToString() + " x " + magickImage.Height.ToString() + " " + DspRatio.ToString("0.00") + " %";
				}

				Cursor.Current = Cursors.Default;

			}
			catch (FileNotFoundException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (IOException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (UnauthorizedAccessException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (ArgumentException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (OutOfMemoryException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (Exception ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
		}

		/// <summary>
		/// Rotates 90 degrees anticlockwise. Otherwise it matches the clockwise handler, including
		/// the refresh of the image-size label after the swap.
		/// </summary>
		private void toolStripButton10_Click(object sender, EventArgs e)
		{
			int idx = Array.IndexOf(Class1.Message, "Msg1");
			string Err1;
			if (idx != -1)
			{
				Err1 = Class1.Msg_String[idx];
			}
			else
			{
				Err1 = "Error";
			}

			idx = Array.IndexOf(Class1.Message, "Msg9");
			string Msg9;
			if (idx != -1)
			{
				Msg9 = Class1.Msg_String[idx];
			}
			else
			{
				Msg9 = "Image size :";
			}

			idx = Array.IndexOf(Class1.Message, "Msg7");
			string Msg7;
			if (idx != -1)
			{
				Msg7 = Class1.Msg_String[idx];
			}
			else
			{
				Msg7 = "Display size :";
			}

			idx = Array.IndexOf(Class1.Message, "Msg11");
			string Msg11;
			if (idx != -1)
			{
				Msg11 = Class1.Msg_String[idx];
			}
			else
			{
				Msg11 = "Display ratio :";
			}

			try
			{
				Cursor.Current = Cursors.WaitCursor;

				using (var magickImage = Class1.ImageFile.Clone())
				{
					magickImage.Rotate(-90);
					Class1.ImageFile.Dispose();
					Class1.ImageFile = new MagickImage(magickImage);
					toolStripStatusLabel2.Text = Msg9 + " " + magickImage.Width.ToString() + " x " + magickImage.Height.ToString();
					magickImage.Resize(new Percentage(DspRatio));
					pictureBox1.Image?.Dispose();
					pictureBox1.Image = magickImage.ToBitmap();
					toolStripStatusLabel3.Text = Msg7 + " " + magickImage.Width.ToString() + " x " + magickImage.Height.ToString();
					toolStripStatusLabel4.Text = Msg11 + " " + DspRatio.ToString("0.00") + " %";
					label17.Text = magickImage.Width.ToString() + " x " + magickImage.Height.ToString() + " " + DspRatio.ToString("0.00") + " %";
				}

				Cursor.Current = Cursors.Default;

			}
			catch (FileNotFoundException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (IOException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (UnauthorizedAccessException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (ArgumentException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (OutOfMemoryException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (Exception ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
		}

		/// <summary>
		/// A 180-degree turn keeps width and height the same, so unlike the 90-degree handlers this
		/// one leaves the image-size label alone.
		/// </summary>
		private void toolStripButton11_Click(object sender, EventArgs e)
		{
			int idx = Array.IndexOf(Class1.Message, "Msg1");
			string Err1;
			if (idx != -1)
			{
				Err1 = Class1.Msg_String[idx];
			}
			else
			{
				Err1 = "Error";
			}

			idx = Array.IndexOf(Class1.Message, "Msg7");
			string Msg7;
			if (idx != -1)
			{
				Msg7 = Class1.Msg_String[idx];
			}
			else
			{
				Msg7 = "Display size :";
			}

			idx = Array.IndexOf(Class1.Message, "Msg11");
			string Msg11;
			if (idx != -1)
			{
				Msg11 = Class1.Msg_String[idx];
			}
			else
			{
				Msg11 = "Display ratio :";
			}

			try
			{
				Cursor.Current = Cursors.WaitCursor;

				using (var magickImage = Class1.ImageFile.Clone())
				{
					magickImage.Rotate(180);
					Class1.ImageFile.Dispose();
					Class1.ImageFile = new MagickImage(magickImage);
					magickImage.Resize(new Percentage(DspRatio));
					pictureBox1.Image?.Dispose();
					pictureBox1.Image = magickImage.ToBitmap();
					toolStripStatusLabel3.Text = Msg7 + " " + magickImage.Width.ToString() + " x " + magickImage.Height.ToString();
					toolStripStatusLabel4.Text = Msg11 + " " + DspRatio.ToString("0.00") + " %";
					label17.Text = magickImage.Width.ToString() + " x " + magickImage.Height.ToString() + " " + DspRatio.ToString("0.00") + " %";
				}

				Cursor.Current = Cursors.Default;
			}
			catch (FileNotFoundException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (IOException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (UnauthorizedAccessException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (ArgumentException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (OutOfMemoryException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (Exception ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
		}

		/// <summary>
		/// Sorts the file list ascending and resets ListItemsNum to 0. The two sort buttons are
		/// toggled so that only the opposite order can be chosen next.
		/// </summary>
		private void toolStripButton12_Click(object sender, EventArgs e)
		{
			listView1.Sorting = SortOrder.Ascending;
			ListItemsNum = 0;
			toolStripButton12.Enabled = false;
			toolStripButton13.Enabled = true;
			listView1.Focus();
		}

		/// <summary>
		/// Mirror of the ascending handler: descending order, with the ascending button re-enabled.
		/// </summary>
		private void toolStripButton13_Click(object sender, EventArgs e)
		{
			listView1.Sorting = SortOrder.Descending;
			ListItemsNum = 0;
			toolStripButton12.Enabled = true;
			toolStripButton13.Enabled = false;
			listView1.Focus();
		}

		private void toolStripButton15_Click(object sender, EventArgs e)
		{
			// With no selected item it starts before the first one.
			int position = listView1.SelectedItems.Count > 0 ? listView1.SelectedItems[0].Index : -1;

			// Wraps from the last item back to the first. With 5 items and index 4 selected, 5 < 5
			// fails and the position becomes 0.
			if (position + 1 < listView1.Items.Count)
			{
				position++;
			}
			else
			{
				position = 0;
			}

			// The list scrolls to the target row before selecting it, so the newly selected item
			// is on screen.
			listView1.EnsureVisible(position);
			listView1.Items[position].Selected = true;
			listView1.Focus();
		}

		private void toolStripButton16_Click(object sender, EventArgs e)
		{
			int position = listView1.SelectedItems.Count > 0 ? listView1.SelectedItems[0].Index : -1;

			// Steps back and wraps from the first item to the last, which is also where it starts
			// with no selected item.
			if (position - 1 > -1)
			{
				// Example: with index 0 selected, -1 > -1 fails and the position wraps to Count -
				// 1.
				position--;
			}
			else
			{
				position = listView1.Items.Count - 1;
			}

			listView1.EnsureVisible(position);
			listView1.Items[position].Selected = true;
			listView1.Focus();
		}

		/// <summary>
		/// Jumps to the first item in the list's current sort order.
		/// </summary>
		private void toolStripButton17_Click(object sender, EventArgs e)
		{
			listView1.EnsureVisible(0);
			listView1.Items[0].Selected = true;
			listView1.Focus();
		}

		/// <summary>
		/// Jumps to the last item, at index Count - 1.
		/// </summary>
		private void toolStripButton18_Click(object sender, EventArgs e)
		{
			listView1.EnsureVisible(listView1.Items.Count - 1);
			listView1.Items[listView1.Items.Count - 1].Selected = true;
			listView1.Focus();
		}

		/// <summary>
		/// Reselects the node that is already selected so the control treats it as a new selection.
		/// </summary>
		private void toolStripButton19_Click(object sender, EventArgs e)
		{
			var selectedNode = treeView1.SelectedNode;

			if (selectedNode == null)
			{
				return;
			}

			// 選択ノードのリセット
			treeView1.SelectedNode = null;

			// 再度選択させる
			treeView1.SelectedNode = selectedNode;
			treeView1.Focus();
		}

		/// <summary>
		/// Modal dialogs are not disposed when they close, so each menu handler disposes its form
		/// after ShowDialog returns.
		/// </summary>
		private void toolStripMenuItem14_Click(object sender, EventArgs e)
		{
			Form2 f2 = new Form2();
			f2.ShowDialog(this);
			f2.Dispose();
		}

		private void toolStripMenuItem15_Click(object sender, EventArgs e)
		{
			Form3 f3 = new Form3();
			f3.ShowDialog(this);
			f3.Dispose();
		}

		private void toolStripMenuItem16_Click(object sender, EventArgs e)
		{
			Form4 f4 = new Form4();
			f4.ShowDialog(this);
			f4.Dispose();
		}

		private void toolStripMenuItem44_Click(object sender, EventArgs e)
		{
			Form6 f6 = new Form6();
			f6.ShowDialog(this);
			f6.Dispose();
		}

		/// <summary>
		/// Opens Form7 with a copy of the current image shrunk to fit its panel2, plus a copy of
		/// this form's listBox1 entries.
		/// </summary>
		private void toolStripButton20_Click(object sender, EventArgs e)
		{
			Form7 f7 = new Form7();

			// A separate copy is resized so that the shared full-size image is not changed.
			var magickImage = new MagickImage(Class1.ImageFile);

			if (magickImage.Width > f7.panel2.Width || magickImage.Height > f7.panel2.Height)
			{
				magickImage.Resize((uint)f7.panel2.Width, (uint)f7.panel2.Height);
			}

			f7.pictureBox1.Image = magickImage.ToBitmap();
			// ToBitmap produces a separate System.Drawing bitmap, so the Magick copy can be
			// disposed while the dialog keeps its picture.
			magickImage.Dispose();
			f7.listBox1.Items.Clear();

			// When there is nothing to copy, the dialog's list is disabled instead of being left
			// empty and selectable. Otherwise the first entry is preselected.
			if (listBox1.Items.Count > 0)
			{
				f7.listBox1.Items.AddRange(listBox1.Items.Cast<object>().ToArray());
				f7.listBox1.SelectedIndex = 0;
			}
			else
			{
				f7.listBox1.Enabled = false;
			}

			f7.ShowDialog(this);
			f7.Dispose();
		}

		/// <summary>
		/// Applies the slider position as the new zoom ratio when the mouse button is released.
		/// </summary>
		private void trackBar1_MouseUp(object sender, MouseEventArgs e)
		{
			// With no image loaded, releasing the slider does nothing.
			if (Class1.ImageFile == null)
			{
				return;
			}

			int idx = Array.IndexOf(Class1.Message, "Msg1");
			string Err1;
			if (idx != -1)
			{
				Err1 = Class1.Msg_String[idx];
			}
			else
			{
				Err1 = "Error";
			}

			idx = Array.IndexOf(Class1.Message, "Msg7");
			string Msg7;
			if (idx != -1)
			{
				Msg7 = Class1.Msg_String[idx];
			}
			else
			{
				Msg7 = "Display size :";
			}

			idx = Array.IndexOf(Class1.Message, "Msg11");
			string Msg11;
			if (idx != -1)
			{
				Msg11 = Class1.Msg_String[idx];
			}
			else
			{
				Msg11 = "Display ratio :";
			}

			try
			{
				Cursor.Current = Cursors.WaitCursor;

				using (var magickImage = Class1.ImageFile.Clone())
				{
					// The slider value is taken directly as a percentage of full size, so a value
					// of 50 shows a 2000x1000 image at 1000x500.
					DspRatio = trackBar1.Value;
					magickImage.Resize(new Percentage(DspRatio));
					pictureBox1.Image?.Dispose();
					pictureBox1.Image = magickImage.ToBitmap();
					toolStripStatusLabel3.Text = Msg7 + " " + magickImage.Width.ToString() + " x " + magickImage.Height.ToString();
					toolStripStatusLabel4.Text = Msg11 + " " + DspRatio.ToString("0.00") + " %";
					label17.Text = magickImage.Width.ToString() + " x " + magickImage.Height.ToString() + " " + DspRatio.ToString("0.00") + " %";
				}

				Cursor.Current = Cursors.Default;

			}
			catch (FileNotFoundException ee)
			{
				// Each handler here restores the normal cursor before showing the message, so the
				// wait cursor does not stay up behind the dialog.
				Cursor.Current = Cursors.Default;
				MessageBox.Show(ee.Message, Err1);
			}
			catch (IOException ee)
			{
				Cursor.Current = Cursors.Default;
				MessageBox.Show(ee.Message, Err1);
			}
			catch (UnauthorizedAccessException ee)
			{
				Cursor.Current = Cursors.Default;
				MessageBox.Show(ee.Message, Err1);
			}
			catch (ArgumentException ee)
			{
				Cursor.Current = Cursors.Default;
				MessageBox.Show(ee.Message, Err1);
			}
			catch (OutOfMemoryException ee)
			{
				Cursor.Current = Cursors.Default;
				MessageBox.Show(ee.Message, Err1);
			}
			catch (Exception ee)
			{
				Cursor.Current = Cursors.Default;
				MessageBox.Show(ee.Message, Err1);
			}
		}

		/// <summary>
		/// Fills an expanding folder node with its subfolders, one level at a time.
		/// </summary>
		private void treeView1_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			int idx = Array.IndexOf(Class1.Message, "Msg1");
			string Err1;
			if (idx != -1)
			{
				Err1 = Class1.Msg_String[idx];
			}
			else
			{
				Err1 = "Error";
			}

			idx = Array.IndexOf(Class1.Message, "Msg21");
			string Msg21;
			if (idx != -1)
			{
				Msg21 = Class1.Msg_String[idx];
			}
			else
			{
				// The drive's root name is placed directly in front of this text in the warning
				// below.
				Msg21 = "Insert the disc into";
			}

			try
			{
				// TreeViewの描画を停止
				treeView1.BeginUpdate();

				// Any placeholder or earlier children are dropped, so every expand rescans the
				// disk.
				var current = e.Node;

				// 子ノードのクリア
				current.Nodes.Clear();

				// ディレクトリ階層を取得
				DirectoryInfo directory = new DirectoryInfo(current.FullPath);

				// ディレクトリが存在したら
				if (directory.Exists)
				{
					// An error in this outer GetDirectories, such as access denied, goes to the
					// outer handlers and leaves the node empty, because its children were already
					// cleared.
					foreach (DirectoryInfo childDirectory in directory.GetDirectories())
					{
						try
						{
							// Each child is added before its own subfolders are checked. A folder
							// that cannot be read still appears, and its error only goes to the
							// status bar so the loop continues.
							var child = current.Nodes.Add(childDirectory.Name);

							// These are indexes into the tree's image list: one for the normal
							// state and one for the selected state.
							child.ImageIndex = 8;
							child.SelectedImageIndex = 9;

							// 子ノードを取得
							if (childDirectory.GetDirectories().Length > 0)
							{
								// The "dummy" child makes the node show an expand glyph without
								// scanning deeper now. The next BeforeExpand on that node clears
								// it.
								child.Nodes.Add("dummy");
							}
						}
						catch (Exception ex1)
						{
							toolStripStatusLabel1.Text = ex1.Message;
						}
					}
				}
				else
				{
					// A missing path usually means an unavailable drive. The root name is shown in
					// the message, and the form's title is used as the caption.
					MessageBox.Show(directory.Root.Name + Msg21,
						this.Text,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
				}
			}
			catch (FileNotFoundException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (IOException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (UnauthorizedAccessException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (ArgumentException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (OutOfMemoryException ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			catch (Exception ee)
			{
				MessageBox.Show(ee.Message, Err1);
			}
			finally
			{
				// TreeViewの描画を有効（例外のときも）
				treeView1.EndUpdate();
			}
		}
	}

}
