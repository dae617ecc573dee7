/*
 * Handles two viewer events: choosing a folder in the tree and choosing a frame of the current
 * image. treeView1_AfterSelect lists the folder's image files in listView1, rebuilds imageList2
 * from the base icons in imageList3, starts a thumbnail pass through Thumbnail_Set and selects the
 * first item. listBox1_SelectedIndexChanged reads one frame of Class1.ImageFilePath with
 * ImageMagick, fills listBox2 with EXIF lines and listView2 with grouped file details, and shows a
 * fitted bitmap. For frame 0 it also draws a thumbnail and saves it as a PNG, recording it in the
 * parallel arrays Class1.Thumbnail_FileName and Class1.Thumbnail_Path. Set_Thumbnail is raised at
 * the start of listing and cleared afterwards, so the frame handler returns at once while a folder
 * is being listed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ImageMagick;
using ImageMagick.Formats;


namespace AVIF_WebP_Image_Viewer
{
  public partial class Form1 : Form
  {
    /// <summary>
    /// Builds the file list for the selected tree node, reports progress in the status bar and in a
    /// Form5 window for large folders, then picks which item, if any, is selected first.
    /// </summary>
    private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
    {
      // Class1.Message holds message keys parallel to Class1.Msg_String, so a key's index gives
      // its text; when the key is missing, the English fallback is used.
      int idx = Array.IndexOf(Class1.Message, "Msg1");
      string Msg_1; if (idx != -1) Msg_1 = Class1.Msg_String[idx]; else Msg_1 = "Error";
      idx = Array.IndexOf(Class1.Message, "Msg19");
      string Msg_19; if (idx != -1) Msg_19 = Class1.Msg_String[idx]; else Msg_19 = "Loading file:";
      idx = Array.IndexOf(Class1.Message, "Msg20");
      string Msg_20; if (idx != -1) Msg_20 = Class1.Msg_String[idx]; else Msg_20 = "Updating list:";

      // While this is true, listBox1_SelectedIndexChanged returns without loading, so listing does
      // not trigger image reads.
      Set_Thumbnail = true;

      try
      {
        Control_False();
        Display_Clear();



        // The node's FullPath is used directly as a directory path, so the tree's path text must
        // match the file system.
        DirectoryInfo DI = new DirectoryInfo(e.Node.FullPath);
        ListViewItem LVI;
        List<ListViewItem> LVI_List = new List<ListViewItem>();
        Form5 f5 = new Form5();


        listView1.Items.Clear();
        listView1.Sorting = SortOrder.None;
        // This is paired with EndUpdate after the items are added, with the else branch when
        // nothing is listed, or with the catch when listing fails.
        listView1.BeginUpdate();
        var Cnt = 0;



        // The A:\ node and missing directories are not listed; the else branch only closes the
        // BeginUpdate.
        if (e.Node.Text != "A:\\" && DI.Exists)
        {

          {
            try
            {
              Cursor.Current = Cursors.WaitCursor;
              // fileCount counts every file, not only images, matching the loop below, which also
              // counts every file. For 40 files, the 10th file gives 10 * 100 / 40 = 25 %. An
              // empty folder never enters the loop, so there is no division by zero.
              var fileCount = Directory.GetFiles(e.Node.FullPath, "*", SearchOption.TopDirectoryOnly).Length;

              // The separate progress window appears only for folders with more than 20 files; the
              // same test is repeated for updating and for closing it.
              if (fileCount > 20)
              {
                f5.Show();
                f5.Refresh();
              }

              foreach (FileInfo file in DI.GetFiles())
              {

                Cnt += 1;
                toolStripStatusLabel1.Text = Msg_19 + "  " + Cnt.ToString() + " / " + fileCount;
                toolStripProgressBar1.Value = Cnt * 100 / fileCount;

                if (fileCount > 20)
                {
                  f5.toolStripStatusLabel1.Text = Msg_19 + "  " + Cnt.ToString() + " / " + fileCount;
                  f5.statusStrip1.Refresh();
                }

                statusStrip1.Refresh();

                // The extension is upper-cased before the lookup, so ".avif" is checked as
                // ".AVIF".
                if (Class1.ImageExtensions.Contains(System.IO.Path.GetExtension(file.Name).ToUpperInvariant()))
                {
                  // getFileType sets idx by reference to the icon index for this file type.
                  getFileType(file.Name, ref idx);
                  // The item text is the bare name and the first subitem holds the full path.
                  LVI = new ListViewItem(file.Name);
                  LVI.ImageIndex = idx;
                  LVI.SubItems.Add(file.FullName);
                  LVI_List.Add(LVI);
                }
              }

              // All items are added in one call after the loop, while updates are still suspended.
              listView1.Items.AddRange(LVI_List.ToArray());
              listView1.EndUpdate();

              toolStripStatusLabel1.Text = Msg_20;
              toolStripProgressBar1.Value = 100;
              statusStrip1.Refresh();
              toolStripProgressBar1.Value = 0;

              statusBarTextShow(e);

              this.Refresh();


              // imageList2 starts again with only the type icons from imageList3. Thumbnails are
              // appended after them, so any index at or above imageList3's count points to a
              // thumbnail.
              imageList2.Images.Clear();
              for (int i = 0; i < imageList3.Images.Count; i++)
              {
                imageList2.Images.Add(imageList3.Images[i]);
              }

              ListItemsNum = 0;

              Thumbnail_Set(500);

              if (fileCount > 20)
              {
                f5.Close();
                f5.Dispose();
              }


            }
            catch (Exception ex1)
            {
              // After a listing failure, the list update is ended, the progress form is released
              // and controls are re-enabled; execution then continues to the common clean-up
              // below.
              listView1.EndUpdate();
              f5.Dispose();
              Control_True();
              Cursor.Current = Cursors.Default;
              MessageBox.Show(ex1.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
          }
        }
        else
        {
          listView1.EndUpdate();
        }

        // Runs after the listed and the skipped cases alike, and clears the flag so frame
        // selection works again.
        Control_True();
        Cursor.Current = Cursors.Default;
        Set_Thumbnail = false;


        //--------------------------------
        // 選択の初期化
        //--------------------------------

        if (listView1.Items.Count == 0)
        {
          // With nothing listed, the picture is cleared and the previous ImageFile is disposed.
          pictureBox1.Image = null;
          if (Class1.ImageFile != null)
          {
            Class1.ImageFile.Dispose();
            toolStripButton12.Enabled = false;
            toolStripButton13.Enabled = false;
          }

        }
        else if (Class1.Ghostscript_confirmation == true)
        {

          // When Class1.Ghostscript_confirmation is true, the first item is selected even if it is
          // a vector file.
          listView1.Sorting = SortOrder.Ascending;
          // Sorting moves the items, so the next thumbnail pass starts again from the top.
          ListItemsNum = 0;
          toolStripButton12.Enabled = false;
          toolStripButton13.Enabled = true;
          listView1.Items[0].Selected = true;
          listView1.Items[0].Focused = true;
          listView1.Focus();
          listView1.Select();
          listView1.EnsureVisible(0);

        }
        else if (Class1.ImageExtensions_vector.Contains(System.IO.Path.GetExtension(listView1.Items[0].Text).ToUpperInvariant()))
        {
          // A vector file first in the list, without Ghostscript_confirmation, leaves nothing
          // selected and clears the picture.
          pictureBox1.Image = null;
          if (Class1.ImageFile != null)
          {
            Class1.ImageFile.Dispose();
            toolStripButton12.Enabled = false;
            toolStripButton13.Enabled = false;
          }
        }
        else
        {

          // Any other first item is sorted, selected, focused and scrolled into view, as in the
          // Ghostscript branch.
          listView1.Sorting = SortOrder.Ascending;
          // Sorting moves the items, so the next thumbnail pass starts again from the top.
          ListItemsNum = 0;
          toolStripButton12.Enabled = false;
          toolStripButton13.Enabled = true;
          listView1.Items[0].Selected = true;
          listView1.Items[0].Focused = true;
          listView1.Focus();
          listView1.Select();
          listView1.EnsureVisible(0);

        }
      }
      catch (FileNotFoundException FNFE)
      {
        // Each outer handler restores the cursor and shows the message under the Msg_1 caption.
        Cursor.Current = Cursors.Default;
        MessageBox.Show(FNFE.Message, Msg_1);
      }
      catch (IOException IOE)
      {
        Cursor.Current = Cursors.Default;
        MessageBox.Show(IOE.Message, Msg_1);
      }
      catch (UnauthorizedAccessException UAE)
      {
        Cursor.Current = Cursors.Default;
        MessageBox.Show(UAE.Message, Msg_1);
      }
      catch (ArgumentException AE)
      {
        Cursor.Current = Cursors.Default;
        MessageBox.Show(AE.Message, Msg_1);
      }
      catch (OutOfMemoryException OME)
      {
        Cursor.Current = Cursors.Default;
        MessageBox.Show(OME.Message, Msg_1);
      }
      catch (Exception EX)
      {
        Cursor.Current = Cursors.Default;
        MessageBox.Show(EX.Message, Msg_1);
      }
    }


    /// <summary>
    /// Loads frame listBox1.SelectedIndex of Class1.ImageFilePath. It shows the frame scaled to
    /// panel4, sets the zoom track bar, lists the file details, and for frame 0 replaces the item's
    /// type icon with a saved thumbnail.
    /// </summary>
    private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Returns early when the list is disabled, empty, or while treeView1_AfterSelect is listing
      // a folder.
      if (listBox1.Enabled == false)
      {
        return;
      }

      if (listBox1.Items.Count == 0)
      {
        return;
      }

      if (Set_Thumbnail == true)
      {
        return;
      }

      int idx = Array.IndexOf(Class1.Message, "Msg1");
      string Msg_1; if (idx != -1) Msg_1 = Class1.Msg_String[idx]; else Msg_1 = "Error";
      idx = Array.IndexOf(Class1.Message, "Msg9");
      string Msg_9; if (idx != -1) Msg_9 = Class1.Msg_String[idx]; else Msg_9 = "Image size :";
      idx = Array.IndexOf(Class1.Message, "Msg7");
      string Msg_7; if (idx != -1) Msg_7 = Class1.Msg_String[idx]; else Msg_7 = "Display size :";
      idx = Array.IndexOf(Class1.Message, "Msg10");
      string Msg_10; if (idx != -1) Msg_10 = Class1.Msg_String[idx]; else Msg_10 = "File name :";
      idx = Array.IndexOf(Class1.Message, "Msg11");
      string Msg_11; if (idx != -1) Msg_11 = Class1.Msg_String[idx]; else Msg_11 = "Display ratio :";
      idx = Array.IndexOf(Class1.Message, "Msg27");
      string Msg_27; if (idx != -1) Msg_27 = Class1.Msg_String[idx]; else Msg_27 = "File Size:";
      idx = Array.IndexOf(Class1.Message, "Msg28");
      string Msg_28; if (idx != -1) Msg_28 = Class1.Msg_String[idx]; else Msg_28 = "Density:";
      idx = Array.IndexOf(Class1.Message, "Msg29");
      string Msg_29; if (idx != -1) Msg_29 = Class1.Msg_String[idx]; else Msg_29 = "Color space:";
      idx = Array.IndexOf(Class1.Message, "Msg30");
      string Msg_30; if (idx != -1) Msg_30 = Class1.Msg_String[idx]; else Msg_30 = "Image Quality (Compression Level):";
      idx = Array.IndexOf(Class1.Message, "Msg31");
      string Msg_31; if (idx != -1) Msg_31 = Class1.Msg_String[idx]; else Msg_31 = "Color depth:";
      idx = Array.IndexOf(Class1.Message, "Msg32");
      string Msg_32; if (idx != -1) Msg_32 = Class1.Msg_String[idx]; else Msg_32 = "Created:";
      idx = Array.IndexOf(Class1.Message, "Msg33");
      string Msg_33; if (idx != -1) Msg_33 = Class1.Msg_String[idx]; else Msg_33 = "Modified:";
      idx = Array.IndexOf(Class1.Message, "Msg34");
      string Msg_34; if (idx != -1) Msg_34 = Class1.Msg_String[idx]; else Msg_34 = "Accessed:";

      Form5 f5 = new Form5();


      listView2.Items.Clear();
      listView2.Groups.Clear();

      try
      {

        //--------------------------------
        // ファイルのサイズがある程度大きかったらフォームを表示する
        //--------------------------------

        var progressShown = false;
        // The file length decides whether the progress window is shown before the read.
        var F1 = new FileInfo(Class1.ImageFilePath);

        // The progress form is shown for files over 1000000 bytes, and progressShown records that
        // it must be closed.
        if (F1.Length > 1000000)
        {
          f5.toolStripStatusLabel1.Text = Msg_10 + Class1.ImageFilePath + "  " + Msg_27 + getFileSize(F1.Length);
          f5.Show();
          f5.Refresh();
          progressShown = true;
        }

        // The "[n]" suffix makes ImageMagick read only frame n, so "a.gif[2]" reads the third
        // frame.
        using (var image = new MagickImage(Class1.ImageFilePath + "[" + listBox1.SelectedIndex + "]"))
        {
        // Orientation is applied before any size is read, so the sizes shown match the image as
        // displayed.
        image.AutoOrient();
        var exifProfile = image.GetExifProfile();

        try
        {
          if (exifProfile != null)
          {
            // Each EXIF value becomes one "Tag : value" line in listBox2.
            foreach (var value in exifProfile.Values)
            {
              listBox2.Items.Add(value.Tag + " : " + value);
            }
          }
        }
        catch (Exception)
        {
          if (exifProfile != null)
          {
            foreach (var value in exifProfile.Values)
            {
              listBox2.Items.Add(value.Tag + " : " + value);
            }
          }
        }

        // The previous image is disposed before being replaced. The copy is taken before the
        // resize and thumbnail steps below, so Class1.ImageFile keeps the full-size frame after
        // image is disposed at the end of the using block.
        Class1.ImageFile?.Dispose();
        Class1.ImageFile = new MagickImage(image);

        var FI1 = new FileInfo(Class1.ImageFilePath);

        // Each property gets its own group, whose header is the label, holding a single item that
        // is the value.
        ListViewGroup FileName = new ListViewGroup(Msg_10, HorizontalAlignment.Left);
        listView2.Groups.Add(FileName);
        // If listView1 has no selected item, this index throws ArgumentOutOfRangeException, which
        // the ArgumentException handler reports.
        ListViewItem FileName1 = new ListViewItem(listView1.SelectedItems[0].Text);
        FileName1.Group = FileName;
        listView2.Items.Add(FileName1);
        ListViewGroup FileSize = new ListViewGroup(Msg_27, HorizontalAlignment.Left);
        listView2.Groups.Add(FileSize);
        ListViewItem FileSize1 = new ListViewItem(getFileSize(FI1.Length));
        FileSize1.Group = FileSize;
        listView2.Items.Add(FileSize1);
        ListViewGroup ImageSize = new ListViewGroup(Msg_9, HorizontalAlignment.Left);
        listView2.Groups.Add(ImageSize);
        ListViewItem ImageSize1 = new ListViewItem(image.Width.ToString("0") + " x " + image.Height.ToString("0"));
        ImageSize1.Group = ImageSize;
        listView2.Items.Add(ImageSize1);
        ListViewGroup Density = new ListViewGroup(Msg_28, HorizontalAlignment.Left);
        listView2.Groups.Add(Density);
        ListViewItem Density1 = new ListViewItem(image.Density.X.ToString() + "x" + image.Density.Y.ToString() + " " + image.Density.Units.ToString());
        Density1.Group = Density;
        listView2.Items.Add(Density1);
        ListViewGroup ColorSpace = new ListViewGroup(Msg_29, HorizontalAlignment.Left);
        listView2.Groups.Add(ColorSpace);
        ListViewItem ColorSpace1 = new ListViewItem(image.ColorSpace.ToString());
        ColorSpace1.Group = ColorSpace;
        listView2.Items.Add(ColorSpace1);

        ListViewGroup Quality = new ListViewGroup(Msg_30, HorizontalAlignment.Left);
        listView2.Groups.Add(Quality);
        ListViewItem Quality1 = new ListViewItem(image.Quality.ToString());
        Quality1.Group = Quality;
        listView2.Items.Add(Quality1);
        ListViewGroup Depth = new ListViewGroup(Msg_31, HorizontalAlignment.Left);
        listView2.Groups.Add(Depth);
        ListViewItem Depth1 = new ListViewItem(image.Depth.ToString());
        Depth1.Group = Depth;
        listView2.Items.Add(Depth1);
        ListViewGroup CreationTime = new ListViewGroup(Msg_32, HorizontalAlignment.Left);
        listView2.Groups.Add(CreationTime);
        // In a custom format, "/" is replaced by the current culture's date separator.
        ListViewItem CreationTime1 = new ListViewItem(FI1.CreationTime.ToString("yyyy/MM/dd"));
        CreationTime1.Group = CreationTime;
        listView2.Items.Add(CreationTime1);
        ListViewGroup LastWriteTime = new ListViewGroup(Msg_33, HorizontalAlignment.Left);
        listView2.Groups.Add(LastWriteTime);
        ListViewItem LastWriteTime1 = new ListViewItem(FI1.LastWriteTime.ToString("yyyy/MM/dd"));
        LastWriteTime1.Group = LastWriteTime;
        listView2.Items.Add(LastWriteTime1);
        ListViewGroup LastAccessTime = new ListViewGroup(Msg_34, HorizontalAlignment.Left);
        listView2.Groups.Add(LastAccessTime);
        ListViewItem LastAccessTime1 = new ListViewItem(FI1.LastAccessTime.ToString("yyyy/MM/dd"));
        LastAccessTime1.Group = LastAccessTime;
        listView2.Items.Add(LastAccessTime1);

        // W1 keeps the width before fitting and is the base of the display ratio.
        var W1 = (int)image.Width;

        toolStripStatusLabel1.Text = Msg_10 + " " + Class1.ImageFilePath;
        toolStripStatusLabel2.Text = Msg_9 + " " + image.Width + " x " + image.Height;

        if (image.Width > panel4.Width || image.Height > panel4.Height)
        {
          // The aspect ratio is kept and the frame fits inside the panel. W1 holds the width
          // before this.
          image.Resize((uint)panel4.Width, (uint)panel4.Height);
        }

        pictureBox1.Image = image.ToBitmap();
        // The integer percentage of the fitted width, for example 4000 wide fitted to 1000 gives
        // 1000 * 100 / 4000 = 25. An unresized frame gives 100.
        DspRatio = (int)(image.Width * 100 / W1);

        // Uses the fitted width: below 3334 pixels, 300 % zoom stays under 1000000 pixels wide.
        // For example, 3000 * 300 = 900000 allows 300, while 4000 * 300 = 1200000 allows only 100.
        if (image.Width * 300 < 1000000)
        {
          Maxrate = 300;
        }
        else
        {
          Maxrate = 100;
        }

        trackBar1.Maximum = Maxrate;
        // DspRatio is at most 100 because fitting only shrinks, so it always lies within the
        // maximum of 100 or 300.
        trackBar1.Value = DspRatio;
        toolStripStatusLabel3.Text = Msg_7 + " " + image.Width + " x " + image.Height;
        // DspRatio is an integer, so "0.00" always prints zero decimals, as in "25.00 %".
        toolStripStatusLabel4.Text = Msg_11 + " " + DspRatio.ToString("0.00") + " %";
        label17.Text = image.Width + " x " + image.Height + " " + DspRatio.ToString("0.00") + " %";

        // A thumbnail is made only for frame 0 and only while the item still shows a type icon, so
        // each item gets at most one thumbnail per listing.
        if (listBox1.SelectedIndex == 0 && listView1.SelectedItems[0].ImageIndex < imageList3.Images.Count)
        {
          //--------------------------------
          // サムネイルの作成
          //--------------------------------

          double W2;
          double H2;

          // When either side exceeds the cell the target is 90 % of it, e.g. a 100 x 100 cell
          // gives 90 x 90. Otherwise the image's own size is used, so small images are not
          // enlarged.
          if (image.Width > imageList2.ImageSize.Width || image.Height > imageList2.ImageSize.Height)
          {
            W2 = imageList2.ImageSize.Width * 0.9;
            H2 = imageList2.ImageSize.Height * 0.9;
          }
          else
          {
            W2 = image.Width;
            H2 = image.Height;
          }

          // Profiles are stripped and the frame is shrunk to fit W2 x H2 with its aspect ratio
          // kept.
          image.Strip();
          image.Quality = 70;
          image.Thumbnail((uint)W2, (uint)H2);

          // A white cell-sized canvas with a one-pixel black border added around it; the thumbnail
          // is centred on top and the result goes into imageList2.
          using (var canvas = new MagickImage(MagickColors.White, (uint)imageList2.ImageSize.Width, (uint)imageList2.ImageSize.Height))
          {
            canvas.BorderColor = MagickColors.Black;
            canvas.Border(1);
            canvas.Composite(image, Gravity.Center, CompositeOperator.Over);

            imageList2.Images.Add(canvas.ToBitmap());

            //--------------------------------
            // サムネール用の画像の保存
            //--------------------------------

            idx = Array.IndexOf(Class1.Thumbnail_Path, Class1.ImageFilePath);
            // No cache entry exists for this file path, so the PNG is written and recorded.
            if (idx == -1)  // なければ作る
            {
              // The count is raised before use, so the number in the file name and the array slot
              // match.
              Class1.Thumbnail_Count += 1;
              // ImageMagick takes the path as it is: outside Windows the backslashes become the system's separator.
              canvas.Write((Class1.LocalAppData + "\\" + Class1.ThumbnailFolder + "\\" + Path.GetFileNameWithoutExtension(listView1.SelectedItems[0].Text) + Class1.Thumbnail_Count + ".png").Replace('\\', Path.DirectorySeparatorChar));

              // Both arrays grow together by 100 slots once the count reaches their length, so
              // they stay parallel and the slot at Thumbnail_Count always exists.
              if (Class1.Thumbnail_Count >= Class1.Thumbnail_FileName.Length)
              {
                Array.Resize(ref Class1.Thumbnail_FileName, Class1.Thumbnail_Count + 100);
                Array.Resize(ref Class1.Thumbnail_Path, Class1.Thumbnail_Count + 100);
              }

              Class1.Thumbnail_FileName[Class1.Thumbnail_Count] = Class1.LocalAppData + "\\" + Class1.ThumbnailFolder + "\\" + Path.GetFileNameWithoutExtension(Class1.ImageFilePath) + Class1.Thumbnail_Count + ".png";
              Class1.Thumbnail_Path[Class1.Thumbnail_Count] = Class1.ImageFilePath;
            }
          }

          // The thumbnail was just appended, so it is the last index in imageList2.
          listView1.SelectedItems[0].ImageIndex = imageList2.Images.Count - 1;
          listView1.Refresh();
        }

        }

        // progressShown is true only when the window was opened above for a large file.
        if (progressShown)
        {
          f5.Close();
          f5.Dispose();
        }
        Cursor.Current = Cursors.Default;

      }
      catch (FileNotFoundException FNFE)
      {
        MessageBox.Show(FNFE.Message, Msg_1);
      }
      catch (IOException IOE)
      {
        MessageBox.Show(IOE.Message, Msg_1);
      }
      catch (UnauthorizedAccessException UAE)
      {
        MessageBox.Show(UAE.Message, Msg_1);
      }
      catch (ArgumentException AE)
      {
        MessageBox.Show(AE.Message, Msg_1);
      }
      catch (OutOfMemoryException OME)
      {
        MessageBox.Show(OME.Message, Msg_1);
      }
      catch (Exception EX)
      {
        MessageBox.Show(EX.Message, Msg_1);
      }
      finally
      {
        // The progress form is also closed when reading fails.
        f5.Dispose();
      }
    }



    /// <summary>
    /// Copies the selected EXIF line to the fifth status label unless the list is disabled.
    /// </summary>
    private void listBox2_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (listBox2.Enabled == false)
      {
        return;
      }

      toolStripStatusLabel5.Text = listBox2.Text;

    }
  }
}
