/*
 * Runs the file list of the main viewer window. Selecting an entry in listView1 checks the file
 * and then does one of two things: it lists the file's frames or layers in listBox1 and selects
 * the first, or it draws a green "unsupported" or pink "not found" banner into pictureBox1 with
 * ImageMagick. Thumbnail_Set fills listView1's icons in time-limited slices. It resumes from
 * ListItemsNum when mouse-up, key-up or downward wheel events arrive on listView1. It records each
 * path with its cached PNG, or "*" for a failure, in the paired arrays Class1.Thumbnail_Path and
 * Class1.Thumbnail_FileName. The selection handler reads that same table, so a "*" entry is shown
 * as unsupported without reopening the file. Control_False disables the toolbar, menu and list
 * controls before each load, and Control_True turns them back on afterwards outside auto-play.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ImageMagick;

namespace AVIF_WebP_Image_Viewer {
/* ====================================================================

    AVIF WebP Image Viewer

    Form1         Main screen

 ==================================================================== */
    public partial class Form1 : Form {
        // listViewで選択を変更
        // =============================================================
        private void listView1_SelectedIndexChanged(object sender, EventArgs e) {
            // WinForms also raises SelectedIndexChanged when an item is only deselected, so both
            // guards stop SelectedItems[0] from being read when nothing is selected.
            if (listView1.Items.Count == 0) { return; }
            if (listView1.SelectedItems.Count == 0) { return; }

            // メッセージ
            int Message_No = Array.IndexOf(Class1.Message, "Msg1");
            // Each text is found by its key in Class1.Message and read from the same index of
            // Class1.Msg_String. A missing key (index -1) falls back to built-in English. Msg1
            // becomes the caption of every error box in the catch blocks below.
            string Message_Str = "";
            if (Message_No != -1) {
                Message_Str = Class1.Msg_String[Message_No];
            } else {
                Message_Str = "Error";
            }

            Message_No = Array.IndexOf(Class1.Message, "Msg8");
            string Layer_Str = "";
            if (Message_No != -1) {
                Layer_Str = Class1.Msg_String[Message_No];
            } else {
                Layer_Str = "Layer";
            }

            // Msg23 is the text of the green unsupported-format banner and Msg24 that of the pink
            // not-found banner. Msg8 is the word put before each layer number.
            Message_No = Array.IndexOf(Class1.Message, "Msg23");
            string NotSupport_Str = "";
            if (Message_No != -1) {
                NotSupport_Str = Class1.Msg_String[Message_No];
            } else {
                NotSupport_Str = "The file may be in an unsupported format or may be corrupted.";
            }

            Message_No = Array.IndexOf(Class1.Message, "Msg24");
            string FNF_Str = "";
            if (Message_No != -1) {
                FNF_Str = Class1.Msg_String[Message_No];
            } else {
                FNF_Str = "File not found.";
            }

            try {
                // The wait cursor is reset to Default on every way out of this method: the normal
                // end, the Ghostscript early return and each catch block.
                Cursor.Current = Cursors.WaitCursor;
                // 非表示
                Control_False();
                // 表示初期化
                Display_Clear();
                listBox1.Items.Clear();
                listBox2.Items.Clear();
                // 選択したファイルが存在するか
                Class1.ImageFilePath = listView1.SelectedItems[0].SubItems[1].Text;
                // Column 1 of the selected row holds the full path. An existing file registered as
                // "*" gets the unsupported banner. Any other existing file is opened and its
                // frames are listed. A path that no longer exists gets the not-found banner.
                if (System.IO.File.Exists(Class1.ImageFilePath)) {
                    // listBox1 stays disabled until at least one layer has been listed and it is
                    // enabled further down. During auto-play it is left as it is.
                    if (Auto_Play != true) { listBox1.Enabled = false; }
                    // 登録済みのサムネイルを検索
                    int Thumbnail_No = Array.IndexOf(Class1.Thumbnail_Path, Class1.ImageFilePath);
                    // 非対応形式のファイル
                    if (Thumbnail_No != -1 && Class1.Thumbnail_FileName[Thumbnail_No] == "*") {
                        // Thumbnail_Set writes "*" when it failed to build a thumbnail, so the
                        // file is treated as unreadable here without opening it again.
                        if (Auto_Play == true) {
                            // 自動再生中なので、次の表示に移動
                            sel_Index = listView1.SelectedItems[0].Index;
                            // The next index wraps around. For example, with 10 items and item 9
                            // selected, sel_Index becomes 0. Setting Selected on that item raises
                            // this handler again, so auto-play steps past unreadable files by
                            // itself. Controls stay disabled in this branch because Control_True
                            // is not called.
                            if (sel_Index + 1 < listView1.Items.Count) {
                                sel_Index++;
                            } else {
                                sel_Index = 0;
                            }
                            // 次のファイルが可視範囲に存在するか確認して、次のファイルを表示
                            listView1.EnsureVisible(sel_Index);
                            listView1.Items[sel_Index].Selected = true;
                            listView1.Focus();
                        } else {
                            // The banner font defaults to Arial. For Japanese, the MS Gothic font
                            // file in the Windows Fonts folder is used when it exists, so Japanese
                            // text can be rendered. In any other language the localized text is
                            // replaced by the fixed English sentence.
                            string Font_Name = "Arial";
                            if (Class1.Language == "Japanese") {
                                string winpath = Environment.GetFolderPath(Environment.SpecialFolder.Windows);
                                if (System.IO.File.Exists(winpath + "\\Fonts\\msgothic.ttc")) {
                                    Font_Name = winpath + "\\Fonts\\msgothic.ttc";
                                }
                            } else {
                                NotSupport_Str = "The file may be in an unsupported format or may be corrupted.";
                            }
                            // A 600 x 100 white canvas gets a light green rectangle inset 10 px on
                            // each side with a 2 px black outline. Gravity Center makes Text(0, 0)
                            // an offset from the middle, so the 14 pt message is centred.
                            using (var image = new ImageMagick.MagickImage(ImageMagick.MagickColors.White, 600, 100)) {
                                // 背景色
                                var Bg_Drawables = new ImageMagick.Drawing.Drawables()
                                                       .FillColor(ImageMagick.MagickColors.LightGreen)
                                                       .StrokeColor(ImageMagick.MagickColors.Black).StrokeWidth(2)
                                                       .Rectangle(10, 10, 590, 90);
                                // The background is drawn first so the text drawn next lies on top
                                // of it.
                                Bg_Drawables.Draw(image);
                                // 文字
                                var Drawables = new ImageMagick.Drawing.Drawables()
                                                    .Font(Font_Name)
                                                    .FontPointSize(14)
                                                    .FillColor(ImageMagick.MagickColors.Black)
                                                    .Gravity(ImageMagick.Gravity.Center)
                                                    .Text(0, 0, NotSupport_Str);
                                Drawables.Draw(image);
                                // 表示
                                pictureBox1.Image = image.ToBitmap();
                            }
                            // Control_True enables toolStripButton20 and toolStripMenuItem45
                            // whenever the list has items, so they must be switched off after this
                            // call, not before.
                            Control_True();
                            // サムネイル ファイルなしを示すため
                            // 情報ボタンとメニューを使用不可
                            toolStripButton20.Enabled = false;
                            toolStripMenuItem45.Enabled = false;
                        }
                    } else {
                        // 拡張子が.ai/.eps/.pdfのファイルは、Ghostscriptを使用
                        if (Class1.Ghostscript_confirmation == false &&
                              Class1.ImageExtensions_vector.Contains(Path.GetExtension(listView1.SelectedItems[0].Text).ToUpperInvariant())) {
                            // The extension comes from the item's display text (column 0),
                            // upper-cased with its dot kept, e.g. "map.pdf" gives ".PDF", and is
                            // looked up in that form. Form6 is shown modally and disposed as soon
                            // as it closes.
                            Form6 F6 = new Form6();
                            F6.ShowDialog(this); F6.Dispose();
                            // This returns without loading the file, with the controls usable again.
                            // The dialog appears again each time while Ghostscript_confirmation
                            // stays false.
                            if (Auto_Play != true) { Control_True(); }
                            Cursor.Current = Cursors.Default;
                            return;
                        } else {
                            try {
                                // レイヤー情報を表示する
                                using (var images = new ImageMagick.MagickImageCollection(Class1.ImageFilePath)) {
                                    // Each frame adds one line, e.g. with the fallback word,
                                    // "Layer 0  (800 x 600)". The double space comes from joining
                                    // " " and " (".
                                    int Num = 0;
                                    while (Num < images.Count) {
                                        // Frame n of the file, e.g. n = 2 gives the third layer's
                                        // size of a PSD.
                                        ImageMagick.IMagickImage<byte> m = images[Num];
                                        listBox1.Items.Add(Layer_Str + " " + Num.ToString("0") + " " +
                                                           " (" + m.Width.ToString() + " x " + m.Height.ToString() + ")");
                                        Num++;
                                    }
                                }
                            } catch (Exception) {
                                // Any load failure, including ImageMagick's own exceptions, is
                                // handled here rather than by the outer catch blocks, so the user
                                // sees the banner instead of a message box. Unlike Thumbnail_Set,
                                // this path does not register the file as "*", so the file is
                                // opened again on its next selection.
                                string Font_Name = "Arial";
                                if (Class1.Language == "Japanese") {
                                    string winpath = Environment.GetFolderPath(Environment.SpecialFolder.Windows);
                                    if (System.IO.File.Exists(winpath + "\\Fonts\\msgothic.ttc")) {
                                        Font_Name = winpath + "\\Fonts\\msgothic.ttc";
                                    }
                                } else {
                                    NotSupport_Str = "The file may be in an unsupported format or may be corrupted.";
                                }
                                // This is the same 600 x 100 green banner as for a "*" entry. The
                                // info button and menu item are disabled inside the using block,
                                // so a later Control_True call re-enables them unless it is
                                // followed by the check further down.
                                using (var image = new ImageMagick.MagickImage(ImageMagick.MagickColors.White, 600, 100)) {
                                    // 背景色
                                    var Bg_Drawables = new ImageMagick.Drawing.Drawables()
                                                           .FillColor(ImageMagick.MagickColors.LightGreen)
                                                           .StrokeColor(ImageMagick.MagickColors.Black).StrokeWidth(2)
                                                           .Rectangle(10, 10, 590, 90);
                                    Bg_Drawables.Draw(image);
                                    // 文字
                                    var Drawables = new ImageMagick.Drawing.Drawables()
                                                        .Font(Font_Name)
                                                        .FontPointSize(14)
                                                        .FillColor(ImageMagick.MagickColors.Black)
                                                        .Gravity(ImageMagick.Gravity.Center)
                                                        .Text(0, 0, NotSupport_Str);

                                    Drawables.Draw(image);
                                    // 表示
                                    pictureBox1.Image = image.ToBitmap();
                                    // サムネイル ファイルなしを示すため
                                    // 情報ボタンとメニューを使用不可
                                    toolStripButton20.Enabled = false;
                                    toolStripMenuItem45.Enabled = false;
                                }
                                // 非対応形式の場合、自動再生中なら
                                if (Auto_Play == true) {
                                    // 次のファイルが可視範囲に存在するか確認して、次のファイルを表示
                                    sel_Index = listView1.SelectedItems[0].Index;
                                    // This is the same wrap-around advance as above. Because this
                                    // runs after the banner is drawn, the banner is briefly
                                    // visible before the next item's handler clears it.
                                    if (sel_Index + 1 < listView1.Items.Count) {
                                        sel_Index++;
                                    } else {
                                        sel_Index = 0;
                                    }
                                    listView1.EnsureVisible(sel_Index);
                                    listView1.Items[sel_Index].Selected = true;
                                    listView1.Focus();
                                }
                            }
                            // listBoxに項目があれば先頭を選択
                            if (listBox1.Items.Count > 0) {
                                // listBox1 was cleared earlier, so its SelectedIndex is -1 and
                                // setting it to 0 always raises listBox1's SelectedIndexChanged
                                // event for the first layer. Enabling it first undoes
                                // Control_False and the disable above.
                                listBox1.Enabled = true;
                                listBox1.SelectedIndex = 0;
                            }
                            // During auto-play the controls stay disabled between files; only
                            // manual selection re-enables them here.
                            if (Auto_Play != true) {
                                Control_True();
                                // レイヤーを読めなかったファイルは情報ボタンとメニューを使用不可のまま
                                if (listBox1.Items.Count == 0) { toolStripButton20.Enabled = false; toolStripMenuItem45.Enabled = false; }
                            }
                        }
                    }
                } else {
                    // This is the not-found branch. The font choice and the English fallback
                    // follow the same rules as the unsupported banner.
                    string Font_Name = "Arial";
                    if (Class1.Language == "Japanese") {
                        string winpath = Environment.GetFolderPath(Environment.SpecialFolder.Windows);
                        if (System.IO.File.Exists(winpath + "\\Fonts\\msgothic.ttc")) {
                            Font_Name = winpath + "\\Fonts\\msgothic.ttc";
                        }
                    } else {
                        FNF_Str = "File not found.";
                    }
                    // The not-found banner is 300 x 100, with its light pink rectangle again inset
                    // 10 px on each side (10 to 290 and 10 to 90).
                    using (var image = new ImageMagick.MagickImage(ImageMagick.MagickColors.White, 300, 100)) {
                        // 背景色
                        var Bg_Drawables = new ImageMagick.Drawing.Drawables()
                                               .FillColor(ImageMagick.MagickColors.LightPink)
                                               .StrokeColor(ImageMagick.MagickColors.Black).StrokeWidth(2)
                                               .Rectangle(10, 10, 290, 90);
                        Bg_Drawables.Draw(image);
                        // 文字
                        var Drawables = new ImageMagick.Drawing.Drawables()
                                            .Font(Font_Name)
                                            .FontPointSize(14)
                                            .FillColor(ImageMagick.MagickColors.Black)
                                            .Gravity(ImageMagick.Gravity.Center)
                                            .Text(0, 0, FNF_Str);
                        Drawables.Draw(image);
                        // 表示
                        pictureBox1.Image = image.ToBitmap();
                    }
                    // During auto-play a missing file is skipped with the same wrap-around
                    // advance. Otherwise the controls are re-enabled so the user can choose
                    // another item.
                    if (Auto_Play == true) {
                        // 自動再生中なので、次の表示に移動
                        sel_Index = listView1.SelectedItems[0].Index;
                        if (sel_Index + 1 < listView1.Items.Count) {
                            sel_Index++;
                        } else {
                            sel_Index = 0;
                        }
                        // 次のファイルが可視範囲に存在するか確認して、次のファイルを表示
                        listView1.EnsureVisible(sel_Index);
                        listView1.Items[sel_Index].Selected = true;
                        listView1.Focus();
                    } else {
                        Control_True();
                    }
                }
                Cursor.Current = Cursors.Default;
            } catch (System.IO.FileNotFoundException Fil_ex) {
                // FileNotFoundException must stay ahead of IOException, from which it derives, or
                // it would never be reached. Every handler resets the cursor and shows the
                // exception text under the Msg1 caption. Controls disabled by Control_False are
                // not re-enabled in these handlers.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(Fil_ex.Message, Message_Str);
            } catch (IOException IO_ex) {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(IO_ex.Message, Message_Str);
            } catch (UnauthorizedAccessException UnA_ex) {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(UnA_ex.Message, Message_Str);
            } catch (ArgumentException Arg_ex) {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(Arg_ex.Message, Message_Str);
            } catch (OutOfMemoryException oom_ex) {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(oom_ex.Message, Message_Str);
            } catch (Exception Err) {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(Err.Message, Message_Str);
            }
        }

        // listView1でマウスボタンを離す
        // =============================================================
        private void listView1_MouseUp(object sender, MouseEventArgs e) {
            // ListItemsNum is the index where Thumbnail_Set stopped. While it is below the item
            // count and Set_Thumbnail is not true, another 200 ms slice of thumbnail building
            // starts.
            if (ListItemsNum < listView1.Items.Count && Set_Thumbnail != true) {
                Thumbnail_Set(200); // サムネイル表示処理を開始
            }
        }

        // listView1でキーボード操作
        // =============================================================
        private void listView1_KeyUp(object sender, KeyEventArgs e) {
            // Key-up, for example after arrow or Page Down keys, resumes thumbnail building under
            // the same condition as mouse-up.
            if (ListItemsNum < listView1.Items.Count && Set_Thumbnail != true) {
                Thumbnail_Set(200); // サムネイル表示処理を開始
            }
        }

        // listView1でホイール操作
        // =============================================================
        private void listView1_MouseWheel(object sender, MouseEventArgs e) {
            // Delta is negative when the wheel turns toward the user, which scrolls down. For
            // example, Delta -120 with 3 scroll lines gives -3, so a slice starts. Scrolling up
            // gives a positive value and never starts one.
            if (e.Delta * SystemInformation.MouseWheelScrollLines / 120 < 0 &&
                ListItemsNum < listView1.Items.Count && Set_Thumbnail != true) {
                // サムネイル表示
                Thumbnail_Set(200);
            }
        }

        // リサイズのたびに表示位置を修正して、画像を中央に置く
        // =============================================================
        private void pictureBox1_Resize(object sender, EventArgs e) {
            // This centres the picture inside panel4. For example, a 600 x 400 picture in an 800 x
            // 600 panel gets Left 100 and Top 100. A picture larger than the panel gets negative
            // offsets, so its overflow is split evenly on both sides.
            pictureBox1.Left = (panel4.ClientSize.Width - pictureBox1.Width) / 2;
            pictureBox1.Top = (panel4.ClientSize.Height - pictureBox1.Height) / 2;
        }

        // サムネイル表示処理
        // =============================================================
        private void Thumbnail_Set(int Thumbnail_Settime) {
            // When every item has already been visited there is nothing left to do. Each caller
            // checks the same condition, but this guard also covers direct calls.
            if (ListItemsNum >= listView1.Items.Count) { return; }

            // メッセージ
            string Message_Str = "";
            int Message_No = Array.IndexOf(Class1.Message, "Msg1");
            if (Message_No != -1) {
                Message_Str = Class1.Msg_String[Message_No];
            } else {
                Message_Str = "Error";
            }
            try {
                Cursor.Current = Cursors.WaitCursor;
                // 処理時間計測を開始
                System.Diagnostics.Stopwatch csw = new System.Diagnostics.Stopwatch();
                // The stopwatch measures only this call, so Thumbnail_Settime is a budget per
                // slice, e.g. 200 ms for each mouse, key or wheel event.
                csw.Start();
                // ファイル一覧に表示処理
                int ListItems;
                // The loop resumes at ListItemsNum, so items finished in earlier slices are not
                // visited again.
                for (ListItems = ListItemsNum; ListItems < listView1.Items.Count; ListItems++) {
                    // The time check runs before an item is handled, so the item at which the loop
                    // breaks is the first one handled in the next slice.
                    if (csw.ElapsedMilliseconds > Thumbnail_Settime) {
                        break;  // 経過時間を越えたら、表示処理を中止して、
                                // 再度、バックグラウンドで続行
                    }
                    // Only items whose ImageIndex is below imageList3's image count are processed;
                    // any other item is passed over.
                    if (listView1.Items[ListItems].ImageIndex < imageList3.Images.Count) {
                        // 既に登録しているサムネイルが存在するかチェック
                        int Thumbnail_No = Array.IndexOf(Class1.Thumbnail_Path, listView1.Items[ListItems].SubItems[1].Text);
                        if (Thumbnail_No != -1) {
                            if (Class1.Thumbnail_FileName[Thumbnail_No] != "*") {
                                // サムネイルのファイルを登録してあるので、
                                // サムネイルのファイルを表示する
                                System.Drawing.Image img = System.Drawing.Image.FromFile(Class1.Thumbnail_FileName[Thumbnail_No].Replace('\\', Path.DirectorySeparatorChar));
                                imageList2.Images.Add(img);
                                listView1.Items[ListItems].ImageIndex = imageList2.Images.Count - 1;
                            } else {
                                // 非対応形式のファイルなので非対応のサムネイルを表示
                                imageList2.Images.Add(imageList3.Images[41]); // 41 - 非対応
                                listView1.Items[ListItems].ImageIndex = imageList2.Images.Count - 1;
                            }
                        } else {
                            // サムネイルのファイルを登録してないので、
                            // サムネイルを表示して、登録する
                            // =====================================================
                            // 存在して、画像サイズが1MBより小さい画像はサムネイルを確認
                            if (File.Exists(listView1.Items[ListItems].SubItems[1].Text) && new FileInfo(listView1.Items[ListItems].SubItems[1].Text).Length < 1000000) {
                                try {
                                    // MagickImageで開く (軽量)
                                    using (var img = new ImageMagick.MagickImage(listView1.Items[ListItems].SubItems[1].Text)) {
                                        // 画像の縮小が必要な場合、有無を計算
                                        int Th_Width;
                                        // A small image, e.g. 40 x 30 in a 100 x 100 cell, is
                                        // given its own size as the target, so it is not enlarged.
                                        int Th_Height;
                                        // The image is shrunk when either side exceeds the
                                        // cell. It is then fitted into 90% of the cell. For
                                        // example, in a 100 x 100 cell a 1920 x 1080 image is
                                        // fitted into 90 x 90, and Thumbnail keeps the aspect
                                        // ratio, giving about 90 x 51.
                                        if (img.Width > imageList2.ImageSize.Width || img.Height > imageList2.ImageSize.Height) {
                                            Th_Width = (int)(imageList2.ImageSize.Width * 0.9);
                                            Th_Height = (int)(imageList2.ImageSize.Height * 0.9);
                                        } else {
                                            Th_Width = (int)img.Width;
                                            Th_Height = (int)img.Height;
                                        }
                                        // Strip removes profiles and comments from the decoded
                                        // image before it is shrunk.
                                        img.Strip();                        // 余分なメタ削除
                                        img.Quality = 70;                   // 品質を70%に抑える
                                        img.Thumbnail((uint)Th_Width, (uint)Th_Height);
                                        // 背景を入れるのでコピーする
                                        using (var imgBg = new ImageMagick.MagickImage(ImageMagick.MagickColors.White,
                                                                                       (uint)imageList2.ImageSize.Width,
                                                                                       (uint)imageList2.ImageSize.Height)) {
                                            // Border(1) adds one pixel on every side, so a 100 x
                                            // 100 canvas becomes 102 x 102 before the thumbnail is
                                            // centred on it. The ImageList scales each added
                                            // bitmap to its ImageSize.
                                            imgBg.BorderColor = ImageMagick.MagickColors.Black;
                                            imgBg.Border(1);
                                            imgBg.Composite(img, ImageMagick.Gravity.Center, ImageMagick.CompositeOperator.Over);
                                            imageList2.Images.Add(imgBg.ToBitmap());
                                            // ファイルの登録確認
                                            Thumbnail_No = Array.IndexOf(Class1.Thumbnail_Path, listView1.Items[ListItems].SubItems[1].Text);
                                            if (Thumbnail_No == -1) {
                                                // サムネイルは今まで登録されていないので、
                                                // 登録して、表示位置を修正
                                                Class1.Thumbnail_Count++; // リストを使う位置を移動
                                                // The PNG name is the item's display name without
                                                // its extension plus the counter. For example,
                                                // "photo.avif" with counter 12 becomes
                                                // "photo12.png", so equal names from different
                                                // folders get different files.
                                                imgBg.Write((Class1.LocalAppData + "\\" + Class1.ThumbnailFolder + "\\" +
                                                                  Path.GetFileNameWithoutExtension(listView1.Items[ListItems].Text) +
                                                                  Class1.Thumbnail_Count.ToString() + ".png").Replace('\\', Path.DirectorySeparatorChar));
                                                listView1.Items[ListItems].ImageIndex = imageList2.Images.Count - 1;
                                                // 登録したサムネイル数を確認して、配列Countを増やす
                                                if (Class1.Thumbnail_Count >= Class1.Thumbnail_FileName.Length) {
                                                    System.Array.Resize(ref Class1.Thumbnail_FileName, Class1.Thumbnail_Count + 100);
                                                    System.Array.Resize(ref Class1.Thumbnail_Path, Class1.Thumbnail_Count + 100);
                                                }
                                                // サムネイルの記憶
                                                Class1.Thumbnail_FileName[Class1.Thumbnail_Count] =
                                                                                    Class1.LocalAppData + "\\" + Class1.ThumbnailFolder + "\\" +
                                                                                    Path.GetFileNameWithoutExtension(listView1.Items[ListItems].Text) +
                                                                                    Class1.Thumbnail_Count.ToString() + ".png";
                                                Class1.Thumbnail_Path[Class1.Thumbnail_Count] = listView1.Items[ListItems].SubItems[1].Text;
                                            }
                                        }
                                    }
                                } catch (Exception) {
                                    // サムネイル作成に失敗したので、非対応を示すサムネイルを作成
                                    imageList2.Images.Add(imageList3.Images[41]); // 41 - 非対応
                                    listView1.Items[ListItems].ImageIndex = imageList2.Images.Count - 1;
                                    // ファイルの登録確認
                                    Thumbnail_No = Array.IndexOf(Class1.Thumbnail_Path, listView1.Items[ListItems].SubItems[1].Text);
                                    if (Thumbnail_No == -1) {
                                        // サムネイルは今まで登録されていないので、
                                        // 登録して、表示位置を修正
                                        Class1.Thumbnail_Count++; // リストを使う位置を移動
                                        listView1.Items[ListItems].ImageIndex = imageList2.Images.Count - 1;
                                        // 登録したサムネイル数を確認して、配列Countを増やす
                                        if (Class1.Thumbnail_Count >= Class1.Thumbnail_FileName.Length) {
                                            System.Array.Resize(ref Class1.Thumbnail_FileName, Class1.Thumbnail_Count + 100);
                                            System.Array.Resize(ref Class1.Thumbnail_Path, Class1.Thumbnail_Count + 100);
                                        }
                                        // サムネイルの記憶
                                        Class1.Thumbnail_FileName[Class1.Thumbnail_Count] = "*";
                                        Class1.Thumbnail_Path[Class1.Thumbnail_Count] = listView1.Items[ListItems].SubItems[1].Text;
                                    }
                                }
                                // 表示更新
                                if ((ListItems % 5) == 0) {
                                    listView1.Refresh();
                                }
                            }
                        }
                    }
                }
                // 処理時間計測を停止
                csw.Stop();
                // 表示する項目数を記録
                ListItemsNum = ListItems;
                // 表示更新
                listView1.Refresh();

                Cursor.Current = Cursors.Default;
            } catch (System.IO.FileNotFoundException Fil_ex) {
                // The catch order and handling are the same as in the selection handler: the
                // cursor is reset and the text is shown under the Msg1 caption.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(Fil_ex.Message, Message_Str);
            } catch (IOException IO_ex) {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(IO_ex.Message, Message_Str);
            } catch (UnauthorizedAccessException UnA_ex) {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(UnA_ex.Message, Message_Str);
            } catch (ArgumentException Arg_ex) {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(Arg_ex.Message, Message_Str);
            } catch (OutOfMemoryException oom_ex) {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(oom_ex.Message, Message_Str);
            } catch (Exception Err) {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(Err.Message, Message_Str);
            }
        }

        // =============================================================
        // ボタンなどの
        // 動作制御
        // =============================================================

        // 表示前に非表示
        private void Control_False() {
            // ツールバー制御
            toolStripButton1.Enabled = false;
            // Every toolbar button from 1 to 20 except 3 is switched off, as are menu items 1 to
            // 40 and 45 below. Control_True turns them back on.
            toolStripButton2.Enabled = false;
            toolStripButton4.Enabled = false;
            toolStripButton5.Enabled = false;
            toolStripButton6.Enabled = false;
            toolStripButton7.Enabled = false;
            toolStripButton8.Enabled = false;
            toolStripButton9.Enabled = false;
            toolStripButton10.Enabled = false;
            toolStripButton11.Enabled = false;
            toolStripButton12.Enabled = false;
            toolStripButton13.Enabled = false;
            toolStripButton14.Enabled = false;
            toolStripButton15.Enabled = false;
            toolStripButton16.Enabled = false;
            toolStripButton17.Enabled = false;
            toolStripButton18.Enabled = false;
            toolStripButton19.Enabled = false;
            toolStripButton20.Enabled = false;
            // メニューバー制御
            toolStripMenuItem1.Enabled = false;
            toolStripMenuItem2.Enabled = false;
            toolStripMenuItem3.Enabled = false;
            toolStripMenuItem4.Enabled = false;
            toolStripMenuItem5.Enabled = false;
            toolStripMenuItem6.Enabled = false;
            toolStripMenuItem7.Enabled = false;
            toolStripMenuItem8.Enabled = false;
            toolStripMenuItem9.Enabled = false;
            toolStripMenuItem10.Enabled = false;
            toolStripMenuItem11.Enabled = false;
            toolStripMenuItem12.Enabled = false;
            toolStripMenuItem13.Enabled = false;
            toolStripMenuItem14.Enabled = false;
            toolStripMenuItem15.Enabled = false;
            toolStripMenuItem16.Enabled = false;
            toolStripMenuItem17.Enabled = false;
            toolStripMenuItem18.Enabled = false;
            toolStripMenuItem19.Enabled = false;
            toolStripMenuItem20.Enabled = false;
            toolStripMenuItem21.Enabled = false;
            toolStripMenuItem22.Enabled = false;
            toolStripMenuItem23.Enabled = false;
            toolStripMenuItem24.Enabled = false;
            toolStripMenuItem25.Enabled = false;
            toolStripMenuItem26.Enabled = false;
            toolStripMenuItem27.Enabled = false;
            toolStripMenuItem28.Enabled = false;
            toolStripMenuItem29.Enabled = false;
            toolStripMenuItem30.Enabled = false;
            toolStripMenuItem31.Enabled = false;
            toolStripMenuItem32.Enabled = false;
            toolStripMenuItem33.Enabled = false;
            toolStripMenuItem34.Enabled = false;
            toolStripMenuItem35.Enabled = false;
            toolStripMenuItem36.Enabled = false;
            toolStripMenuItem37.Enabled = false;
            toolStripMenuItem38.Enabled = false;
            toolStripMenuItem39.Enabled = false;
            toolStripMenuItem40.Enabled = false;
            // Menu item 45 is the one paired with toolStripButton20. Callers switch both off
            // together when there is no layer information.
            toolStripMenuItem45.Enabled = false;
            // 画面制御
            button1.Enabled = false;
            button2.Enabled = false;
            trackBar1.Enabled = false;
            listBox1.Enabled = false;
            listBox2.Enabled = false;
            treeView1.Enabled = false;
            // listView1 and treeView1 are disabled too, so the user cannot change the selection or
            // folder until Control_True runs.
            listView1.Enabled = false;
        }
        // =============================================================
        // 表示後に表示
        private void Control_True() {
            // ツールバー制御
            toolStripButton1.Enabled = true;
            // Navigation controls and menu items 2 and 14 are always re-enabled. Every other
            // control is re-enabled only when the file list is not empty.
            treeView1.Enabled = true;
            listView1.Enabled = true;
            listBox1.Enabled = true;
            listBox2.Enabled = true;
            // メニューバー制御
            toolStripMenuItem2.Enabled = true;
            toolStripMenuItem14.Enabled = true;
            // 画面制御
            if (listView1.Items.Count > 0) {
                // ツールバー制御
                toolStripButton2.Enabled = true;
                // These buttons and the menu items below are enabled only while listView1 has at
                // least one item.
                toolStripButton4.Enabled = true;
                toolStripButton5.Enabled = true;
                toolStripButton6.Enabled = true;
                toolStripButton7.Enabled = true;
                toolStripButton8.Enabled = true;
                toolStripButton9.Enabled = true;
                toolStripButton10.Enabled = true;
                toolStripButton11.Enabled = true;
                toolStripButton13.Enabled = true;
                toolStripButton14.Enabled = true;
                toolStripButton15.Enabled = true;
                toolStripButton16.Enabled = true;
                toolStripButton17.Enabled = true;
                toolStripButton18.Enabled = true;
                toolStripButton19.Enabled = true;
                toolStripButton20.Enabled = true;
                // メニューバー制御
                toolStripMenuItem1.Enabled = true;
                toolStripMenuItem3.Enabled = true;
                toolStripMenuItem4.Enabled = true;
                toolStripMenuItem5.Enabled = true;
                toolStripMenuItem6.Enabled = true;
                toolStripMenuItem7.Enabled = true;
                toolStripMenuItem8.Enabled = true;
                toolStripMenuItem9.Enabled = true;
                toolStripMenuItem10.Enabled = true;
                toolStripMenuItem11.Enabled = true;
                toolStripMenuItem12.Enabled = true;
                toolStripMenuItem13.Enabled = true;
                toolStripMenuItem15.Enabled = true;
                toolStripMenuItem16.Enabled = true;
                toolStripMenuItem17.Enabled = true;
                toolStripMenuItem18.Enabled = true;
                toolStripMenuItem19.Enabled = true;
                toolStripMenuItem20.Enabled = true;
                toolStripMenuItem21.Enabled = true;
                toolStripMenuItem22.Enabled = true;
                toolStripMenuItem23.Enabled = true;
                toolStripMenuItem24.Enabled = true;
                toolStripMenuItem25.Enabled = true;
                toolStripMenuItem26.Enabled = true;
                toolStripMenuItem27.Enabled = true;
                toolStripMenuItem28.Enabled = true;
                toolStripMenuItem29.Enabled = true;
                toolStripMenuItem30.Enabled = true;
                toolStripMenuItem31.Enabled = true;
                toolStripMenuItem32.Enabled = true;
                toolStripMenuItem33.Enabled = true;
                toolStripMenuItem34.Enabled = true;
                toolStripMenuItem35.Enabled = true;
                toolStripMenuItem36.Enabled = true;
                toolStripMenuItem37.Enabled = true;
                toolStripMenuItem38.Enabled = true;
                toolStripMenuItem39.Enabled = true;
                toolStripMenuItem40.Enabled = true;
                // toolStripButton20 and toolStripMenuItem45 are turned on here. Callers that must
                // keep them off switch them off after calling this method.
                toolStripMenuItem45.Enabled = true;
                // 画面制御
                button1.Enabled = true;
                button2.Enabled = true;
                trackBar1.Enabled = true;
            }
        }

        // 表示クリア
        private void Display_Clear() {
            // This resets the labels, status text, layer lists, listView2 with its groups, the
            // progress bar and the picture before a new file is shown.
            label17.Text = "";
            toolStripStatusLabel1.Text = "";
            toolStripStatusLabel2.Text = "";
            toolStripStatusLabel3.Text = "";
            toolStripStatusLabel4.Text = "";
            toolStripStatusLabel5.Text = "";
            listBox1.Items.Clear();
            listBox2.Items.Clear();
            listView2.Items.Clear();
            listView2.Groups.Clear();
            toolStripProgressBar1.Value = 0;
            pictureBox1.Image = null; pictureBox1.Refresh();
            // Class1.ImageFile is disposed only when it is set, so the first call, with no image
            // loaded yet, is allowed.
            if (Class1.ImageFile != null) {
                Class1.ImageFile.Dispose();
            }
        }

        // ファイルの種類をチェック
        private void getFileType(string fileName, ref int fileIndex) {
            // The extension is upper-cased with its dot removed. For example, "photo.jpeg" gives
            // "JPEG" and index 5, and a name without an extension gives "" and falls to the
            // default.
            string Ext = Path.GetExtension(fileName).ToUpper().Replace(".", "");
            switch (Ext) {
                // Each index selects the matching type icon. Several extensions of one format
                // share an index, e.g. JPG, JPE, JPEG and JFIF all give 5.
                case "WEBP":
                    fileIndex = 0;
                    break;
                case "AVIF":
                    fileIndex = 1;
                    break;
                case "JP2":
                case "JPX":
                case "J2K":
                case "J2C":
                case "JPF":
                    fileIndex = 2;
                    break;
                case "JXL":
                    fileIndex = 3;
                    break;
                case "PSD":
                case "PSB":
                case "PDD":
                    fileIndex = 4;
                    break;

                case "JPG":
                case "JPE":
                case "JPEG":
                case "JFIF":
                    fileIndex = 5;
                    break;

                case "BMP":
                    fileIndex = 6;
                    break;
                case "GIF":
                    fileIndex = 7;
                    break;

                case "PNG":
                    fileIndex = 8;
                    break;

                case "TIFF":
                case "TIF":
                    fileIndex = 9;
                    break;

                case "TGA":
                case "ICB":
                case "VDA":
                case "VST":
                    fileIndex = 10;
                    break;

                case "ICO":
                    fileIndex = 11;
                    break;

                case "PFM":
                    fileIndex = 12;
                    break;
                case "XCF":
                    fileIndex = 13;
                    break;
                case "XPM":
                    fileIndex = 14;
                    break;

                case "HEIC":
                    fileIndex = 15;
                    break;
                case "CUR":
                    fileIndex = 16;
                    break;
                case "DDS":
                    fileIndex = 17;
                    break;
                case "EXR":
                    fileIndex = 18;
                    break;
                case "HDR":
                    fileIndex = 19;
                    break;
                case "HEIF":
                    fileIndex = 20;
                    break;
                case "MNG":
                    fileIndex = 21;
                    break;
                case "PCX":
                    fileIndex = 22;
                    break;
                case "PES":
                    fileIndex = 23;
                    break;
                case "PAM":
                    fileIndex = 24;
                    break;
                case "PICT":
                    fileIndex = 25;
                    break;
                case "PNM":
                    fileIndex = 26;
                    break;
                case "PPM":
                    fileIndex = 27;
                    break;
                case "CR2":
                case "CR3":
                case "CRW":
                    fileIndex = 28;
                    break;
                case "RAF":
                    fileIndex = 29;
                    break;
                case "RWL":
                    fileIndex = 30;
                    break;
                case "NEF":
                case "NRW":
                    fileIndex = 31;
                    break;
                case "ORF":
                    fileIndex = 32;
                    break;
                case "RW2":
                    fileIndex = 33;
                    break;
                case "PEF":
                    fileIndex = 34;
                    break;
                case "ARW":
                case "SR2":
                case "SRF":
                    fileIndex = 35;
                    break;
                case "DNG":
                    fileIndex = 36;
                    break;
                case "AI":
                    fileIndex = 37;
                    break;
                case "EPS":
                    fileIndex = 38;
                    break;
                case "PDF":
                    fileIndex = 39;
                    break;
                case "SVG":
                    fileIndex = 40;
                    break;

                default:
                    // 上記以外は非対応形式
                    fileIndex = 41;
                    break;
            }
        }

        // ファイルサイズを実サイズから単位付のサイズに変換
        private string getFileSize(long fileSize) {
            // The comparisons are strict. For example, 1024 gives "1024 Byte", while 1536 gives
            // 1.5 KB, which rounds to "2 KB".
            string Sizestr = fileSize.ToString() + " Byte";
            if (fileSize > 1024 * 1024 * 1024) {
                // GB and MB keep two decimals. For example, 1,572,864 bytes gives "1.5 MB". The
                // decimal separator follows the current culture.
                Sizestr = Math.Round(fileSize / 1024f / 1024f / 1024f, 2).ToString() + " GB";
            } else if (fileSize > 1024 * 1024) {
                Sizestr = Math.Round(fileSize / 1024f / 1024f, 2).ToString() + " MB";
            } else if (fileSize > 1024) {
                // KB is rounded to a whole number with no decimals.
                Sizestr = Math.Round(fileSize / 1024f).ToString() + " KB";
            }
            return Sizestr;
        }

        // statusBarにファイルパスを表示
        private void statusBarTextShow(TreeViewEventArgs e) {
            // For example, a root node "C:\" with a child "Users" gives the full path "C:\\Users"
            // with the default separator. Dropping the fourth character leaves "C:\Users".
            string Fpath1 = "";
            string Fpath2 = "";
            // A path of three characters or fewer, such as a bare drive root, is shown unchanged,
            // which also keeps Substring(4, ...) from running on it.
            if (e.Node.FullPath.Length <= 3) {
                Fpath1 = e.Node.FullPath;
            } else {
                Fpath1 = e.Node.FullPath.Substring(0, 3);
                Fpath2 = e.Node.FullPath.Substring(4, e.Node.FullPath.Length - 4);
            }
            toolStripStatusLabel1.Text = Fpath1 + Fpath2;
        }
    }
}
