/*
 * Main window of an image viewer. The constructor binds menu items and buttons to shared click
 * handlers. Form1_Load reads or creates a comma-separated settings file into Class1, sets the
 * interface language, checks a remote version file, fills the folder tree with special folders and
 * drives, and recreates an empty thumbnail folder. Zoom-in resizes a clone of Class1.ImageFile to
 * DspRatio percent and copies the ratio to the slider and the labels. Auto-play steps through the
 * list, waiting Class1.Display_time seconds per item and pumping messages so that Escape or the
 * cancel button can set Canceled and stop it.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.IO;
using System.Text;
using System.Drawing;
using System.Reflection;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using ImageMagick;

namespace AVIF_WebP_Image_Viewer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Wires events in code rather than in the designer, so each handler here is bound once;
        /// binding one of these again in the designer would make it run twice per click.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

			// アプリケーションが終了するときに実行するメソッドをApplicationのApplicationExitイベントハンドラに追加する
            Application.ApplicationExit += new System.EventHandler(Application_ApplicationExit);
            // Menu items reuse the toolbar buttons' handlers, so changing a button handler changes
            // every menu entry bound to it. For example, items 4, 19 and 32 and button2 all run
            // toolStripButton4_Click, the zoom-in handler.
            toolStripMenuItem2.Click += new System.EventHandler(this.toolStripButton1_Click);
            toolStripMenuItem4.Click += new System.EventHandler(this.toolStripButton4_Click);
            toolStripMenuItem5.Click += new System.EventHandler(this.toolStripButton5_Click);
            toolStripMenuItem8.Click += new System.EventHandler(this.toolStripButton6_Click);
            toolStripMenuItem9.Click += new System.EventHandler(this.toolStripButton7_Click);
            toolStripMenuItem10.Click += new System.EventHandler(this.toolStripButton8_Click);
            toolStripMenuItem11.Click += new System.EventHandler(this.toolStripButton9_Click);
            toolStripMenuItem12.Click += new System.EventHandler(this.toolStripButton10_Click);
            toolStripMenuItem13.Click += new System.EventHandler(this.toolStripButton11_Click);

            toolStripMenuItem19.Click += new System.EventHandler(this.toolStripButton4_Click);
            toolStripMenuItem20.Click += new System.EventHandler(this.toolStripButton5_Click);
            toolStripMenuItem21.Click += new System.EventHandler(this.toolStripButton6_Click);
            toolStripMenuItem22.Click += new System.EventHandler(this.toolStripButton7_Click);
            toolStripMenuItem23.Click += new System.EventHandler(this.toolStripButton8_Click);
            toolStripMenuItem24.Click += new System.EventHandler(this.toolStripButton9_Click);
            toolStripMenuItem25.Click += new System.EventHandler(this.toolStripButton10_Click);
            toolStripMenuItem26.Click += new System.EventHandler(this.toolStripButton11_Click);

            // These items, item 40 and toolStripButton14 call the list's selection handler
            // directly, passing the clicked item as sender rather than the list.
            toolStripMenuItem27.Click += new System.EventHandler(this.listView1_SelectedIndexChanged);
            toolStripMenuItem28.Click += new System.EventHandler(this.listView1_SelectedIndexChanged);

            toolStripMenuItem31.Click += new System.EventHandler(this.toolStripButton1_Click);
            toolStripMenuItem32.Click += new System.EventHandler(this.toolStripButton4_Click);
            toolStripMenuItem33.Click += new System.EventHandler(this.toolStripButton5_Click);
            toolStripMenuItem34.Click += new System.EventHandler(this.toolStripButton6_Click);
            toolStripMenuItem35.Click += new System.EventHandler(this.toolStripButton7_Click);
            toolStripMenuItem36.Click += new System.EventHandler(this.toolStripButton8_Click);
            toolStripMenuItem37.Click += new System.EventHandler(this.toolStripButton9_Click);
            toolStripMenuItem38.Click += new System.EventHandler(this.toolStripButton10_Click);
            toolStripMenuItem39.Click += new System.EventHandler(this.toolStripButton11_Click);

            toolStripMenuItem40.Click += new System.EventHandler(listView1_SelectedIndexChanged);

            // Items 41 to 43 reuse the handlers of menu items 14 to 16, and item 45 reuses the
            // handler of toolbar button 20.
            toolStripMenuItem41.Click += new System.EventHandler(toolStripMenuItem14_Click);
            toolStripMenuItem42.Click += new System.EventHandler(toolStripMenuItem15_Click);
            toolStripMenuItem43.Click += new System.EventHandler(toolStripMenuItem16_Click);
            toolStripMenuItem45.Click += new System.EventHandler(this.toolStripButton20_Click);

            toolStripButton14.Click += new System.EventHandler(this.listView1_SelectedIndexChanged);

            // button1 shares toolbar button 5's handler, and button2 shares the zoom-in handler.
            button1.Click += new System.EventHandler(this.toolStripButton5_Click);
            button2.Click += new System.EventHandler(this.toolStripButton4_Click);

            // マウスホイールイベントハンドラの登録
            listView1.MouseWheel += new System.Windows.Forms.MouseEventHandler(listView1_MouseWheel);
        }

        //コンストラクタ内部でイベントを登録するならこれでOK
        //デザイナで登録したりprivate Void form1_ApplicationExitを定義すると
        //イベントが2回登録されて、2回メソッドが呼ばれることになる。
        //多分デザイナが自動的に定義したメソッドを書き換えてくれる。
        //
        //どうやらApplicationExitが起こるまでは
        //Formを閉じてもApplication全体では終了しないので実行されない。注意。

		private int Maxrate;					//画像表示の最大倍率
		private int ListItemsNum;				//リストアイテム数
		/// <summary>
		/// Percentage of the original image size. It starts at 100, and zoom-in adds 5 per step.
		/// The value is also written to trackBar1.Value, so it has to stay within the slider's
		/// range.
		/// </summary>
		private int DspRatio = 100;           //Picture BOXの大きさ、拡大率
		/// <summary>
		/// Set by Escape and by the cancel button, and cleared when auto-play starts. The auto-play
		/// loops read it after each DoEvents call.
		/// </summary>
		private bool Canceled;                //ESCキーでのキャンセル
		/// <summary>
		/// True only while the auto-play loop in toolStripButton2_Click is running.
		/// </summary>
		private bool Auto_Play;               //自動再生
		private bool Set_Thumbnail;           //サムネイル化
		/// <summary>
		/// Recomputed from the list's current selection at each auto-play step before moving to the
		/// next item.
		/// </summary>
		private int sel_Index;                //現在のファイルリストのインデックス

		private void Form1_Load(object sender, EventArgs e)
		{
			int			idx;                    //配列添字
			string		Msg1;                   //書式メッセージ
			string		Msg2;                   //ファイルメッセージ
			string		Msg25;                  //接続メッセージ
			string		Msg26;                  //接続メッセージ
			string		UpdateUrl;              //バージョンチェック用ファイル
			CookieContainer container;			//クッキー
			HttpWebRequest	webReq;					//送信用

			string			vers;					//バージョン
			DialogResult	stat;					//処理状況

			string[]		logicaldrives;			//論理ドライブ

			// The wait cursor stays until the version check is done. It is reset just before the
			// file count is shown.
			Cursor.Current = Cursors.WaitCursor;

			//ファイルリストをクリアして０件に設定
			listView1.Items.Clear();
			// The list has just been emptied, so this menu item starts out disabled.
			toolStripMenuItem3.Enabled = false;

			//表示クリア
			Display_Clear();

			// Any exception not handled by the inner try goes to the catch at the end. That catch
			// shows the message and leaves the form open.
			try
			{
				//言語データがあるかチェックする
				//（ない場合は起動できない）

				if (Directory.Exists(Directory.GetCurrentDirectory() + "\\Language") == false)
				{
					//ディレクトリがなければメッセージを出して終了

					if (CultureInfo.CurrentCulture.Name == "ja-JP")
					{
						// The Language folder is looked up under the process's current working
						// directory, which can differ from the executable's folder.
						MessageBox.Show("言語ファイルフォルダが見つかりません。" + Environment.NewLine + Environment.NewLine + "プログラムを再インストールしてください。", "重大なエラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					else
					{
						MessageBox.Show("Language file folder not found." + Environment.NewLine + Environment.NewLine + "Please reinstall the program.", "Critical error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}

					// Closing and returning here skips every later startup step.
					Close();
					return;
				}

				//ファイル読み込み
				//設定ファイルは無いなら作る

				if (File.Exists(Directory.GetCurrentDirectory() + "\\" + Class1.IWAconvini) == true)
				{
					//開く
					StreamReader sReader = new StreamReader(Directory.GetCurrentDirectory() + "\\" + Class1.IWAconvini, Encoding.GetEncoding("UTF-8"));

					// Each line is read as "key,value". Only Language and Display_time are used,
					// and lines with other keys are ignored.
					while (sReader.Peek() > -1)
					{
						// Splits on every comma. "Language,English" gives ["Language","English"],
						// and any text after a second comma is dropped.
						string[] buffer = sReader.ReadLine().Split(',');

						switch (buffer[0])
						{
							//インターフェース言語
							case "Language":
								Class1.Language = buffer[1];
								break;

							//表示時間
							case "Display_time":
								// A value that is not a whole number falls back to 10 seconds. For
								// example, "Display_time,abc" leaves 10.
								if (Int32.TryParse(buffer[1], out Class1.Display_time) == false)
								{
									Class1.Display_time = 10;
								}
								break;
						}
					}

					sReader.Close();
				}
				else
				{
					//作成
					StreamWriter file = new StreamWriter(Directory.GetCurrentDirectory() + "\\" + Class1.IWAconvini, false, Encoding.GetEncoding("UTF-8"));

					//インターフェース言語
					if (CultureInfo.CurrentCulture.Name == "ja-JP")
					{
						// On first run, the language is chosen from the current culture and
						// written out, so that the next start reads it back from the file.
						Class1.Language = "Japanese";
						file.WriteLine("Language,Japanese");
					}
					else
					{
						Class1.Language = "English";
						file.WriteLine("Language,English");
					}

					//表示時間
					file.WriteLine("Display_time,10");
					Class1.Display_time = 10;

					file.Close();
				}

				// An empty value, such as from a "Language," line, is treated as English.
				if (Class1.Language == "")
				{
					Class1.Language = "English";
				}

				//言語設定をする
				Language_Set(Class1.Language);

				//
				//エラーメッセージ配列が設定されているかチェック
				//

				if (Class1.Message == null)
				{
					// A null Message table after Language_Set means no message texts were loaded,
					// and the viewer cannot show its interface.
					if (CultureInfo.CurrentCulture.Name == "ja-JP")
					{
						MessageBox.Show("インターフェース言語が取得できませんでした。" + Environment.NewLine + Environment.NewLine + "プログラムを再インストールしてください。", "重大なエラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					else
					{
						MessageBox.Show("Failed to obtain interface language." + Environment.NewLine + Environment.NewLine + "Please reinstall the program.", "Critical error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}

					Close();
					return;
				}

				//
				//アプリケーションデーターフォルダーのパスを取得しておく
				//

				Class1.LocalAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData); 


				//メッセージの表示（エラータイトル）

				idx = Array.IndexOf(Class1.Message, "Msg1");
				// Class1.Message holds the keys, and Class1.Msg_String holds the texts at the same
				// index. A result of -1 means the key is absent, so the built-in English text is
				// used instead.
				if (idx != -1)
				{
					Msg1 = Class1.Msg_String[idx];
				}
				else
				{
					Msg1 = "Error";
				}

				//メッセージの表示（ファイルメッセージ）

				idx = Array.IndexOf(Class1.Message, "Msg2");
				if (idx != -1)
				{
					Msg2 = Class1.Msg_String[idx];
				}
				else
				{
					Msg2 = "Number of files to read :";
				}




				//
				//インターネットに接続して、バージョンチェック
				//

				idx = Array.IndexOf(Class1.Message, "Msg25");

				if (idx != -1)
				{
					Msg25 = Class1.Msg_String[idx];
				}
				else
				{
					Msg25 = "Unable to connect to the server.";
				}

				idx = Array.IndexOf(Class1.Message, "Msg26");
				if (idx != -1)
				{
					Msg26 = Class1.Msg_String[idx];
				}
				else
				{
					Msg26 = "Skip checking for updates.";
				}



				// Any failure while requesting, reading or parsing lands in the catch below. It
				// shows the connection message and clears Internet_connection.
				try
				{
					//ネットに接続されているか調べる
					if (NetworkInterface.GetIsNetworkAvailable() == true)
					{
						UpdateUrl = "https://updates.example/AVIF_WebP_Image_Viewer/Version.txt";

						container = new CookieContainer();
						// The request uses a cookie container, browser-like Accept, Referer,
						// Accept-Language and User-Agent headers, and a fixed Host header.
						webReq = (HttpWebRequest)WebRequest.Create(UpdateUrl);
						webReq.CookieContainer = container;
						webReq.Accept = "text/html, application/xhtml+xml, */*";
						webReq.Referer = "https://updates.example/";
						webReq.Headers.Add("Accept-Language: ja");
						webReq.UserAgent = "Mozilla/5.0 (compatible; MSIE 10.0; Windows NT 6.2; Trident/6.0)";
						webReq.Host = "updates.example";

						using (StreamReader sr = new StreamReader(((HttpWebResponse)webReq.GetResponse()).GetResponseStream()))
						{
							// UpdateUrl is reused to hold the downloaded text instead of the
							// address.
							UpdateUrl = sr.ReadToEnd();
						}

						vers = "";
						// Expects the text to contain "Version=" followed by the version and a
						// closing "]". For example, "[Version=1.2.3]" gives vers = "1.2.3".
						idx = UpdateUrl.IndexOf("Version=");

						if (idx != -1)
						{
							int lastIndex = UpdateUrl.IndexOf("]", idx);
							if (lastIndex != -1)
							{
								vers = UpdateUrl.Substring(idx + "Version=".Length, lastIndex - idx - "Version=".Length);

								int ver1 = 0;
								int ver2 = 0;

								// Versions are compared as whole numbers with the dots removed, so
								// "1.2.3" becomes 123. If the remote text does not parse, ver1 is
								// 0, ver2 is never filled and stays 0, and no prompt appears.
								if (Int32.TryParse(vers.Replace(".",""), out ver1) == true)
								{
									Int32.TryParse(Class1.AssemblyVersion.ToString().Replace(".", ""), out ver2);
								}

								// Only a remote number strictly greater than the local one leads
								// to the prompt.
								if (ver1 > ver2)
								{
									if (CultureInfo.CurrentCulture.Name == "ja-JP")
									{
										stat = MessageBox.Show("新しいバージョンが利用可能です。" + Environment.NewLine + Environment.NewLine + "アップデートを行いますか？" + Environment.NewLine + Environment.NewLine + vers, "アップデート確認", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
									}
									else
									{
										stat = MessageBox.Show("A new version is available." + Environment.NewLine + Environment.NewLine + "Would you like to update?", "Update confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
									}

									// Answering Yes opens the download page with the system's
									// handler for web links and closes the main form.
									if (stat == DialogResult.Yes)
									{
										//ダウンロードサイトを開く
										Process.Start("https://updates.example/AVIF_WebP_Image_Viewer/AVIF_WebP_Image_Viewer.html");

										Close();
									}

									// Cleared whenever a newer version was found, whichever button
									// the user pressed.
									Class1.Update_confirmation = false;
								}
							}
						}
					}
					else
					{
						// When no network is available, the same message is shown and the flag is
						// cleared without sending any request.
						MessageBox.Show(Msg25 + "\r\n\r\n" + Msg26, Msg1);
						Class1.Internet_connection = false;
					}
				}
				catch (Exception)
				{
					MessageBox.Show(Msg25 + "\r\n\r\n" + Msg26, Msg1);
					Class1.Internet_connection = false;
				}

				//マウスカーソルを元に戻す
				Cursor.Current = Cursors.Default;
				// The list was cleared at the start, so the status bar shows 0 here.
				toolStripStatusLabel1.Text = Msg2 + " " + listView1.Items.Count.ToString("0");

				//
				//アイテムの追加
				//

				TreeNode	tn;
				string		idir;

				// BeginUpdate holds back redrawing until EndUpdate. The catch at the end also
				// calls EndUpdate, so the tree is redrawn after a failure.
				treeView1.BeginUpdate();
				// Pictures, Documents, Videos and Music roots get image indices 10 to 13. A root
				// is added only if its folder exists.
				idir = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);

				if (Directory.Exists(idir))
				{
					tn = new TreeNode(idir);
					tn.ImageIndex = 10;
					tn.SelectedImageIndex = 10;
					treeView1.Nodes.Add(tn);

					//フォルダがあるなか
					if (Directory.GetDirectories(idir).Length != 0)
					{
						// A placeholder child makes the node show an expand mark before its
						// subfolders are listed. It is added only when the folder has subfolders.
						tn.Nodes.Add("dummy");
						// Only the Pictures root is expanded at startup.
						tn.Expand();
					}
				}

				idir = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				if (Directory.Exists(idir))
				{
					tn = new TreeNode(idir);
					tn.ImageIndex = 11;
					tn.SelectedImageIndex = 11;
					treeView1.Nodes.Add(tn);
					//フォルダがあるなか
					if (Directory.GetDirectories(idir).Length != 0)
					{
						tn.Nodes.Add("dummy");
					}
				}

				idir = Environment.GetFolderPath(Environment.SpecialFolder.MyVideos);
				if (Directory.Exists(idir))
				{
					tn = new TreeNode(idir);
					tn.ImageIndex = 12;
					tn.SelectedImageIndex = 12;
					treeView1.Nodes.Add(tn);
					//フォルダがあるなか
					if (Directory.GetDirectories(idir).Length != 0)
					{
						tn.Nodes.Add("dummy");
					}
				}

				idir = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
				if (Directory.Exists(idir))
				{
					tn = new TreeNode(idir);
					tn.ImageIndex = 13;
					tn.SelectedImageIndex = 13;
					treeView1.Nodes.Add(tn);
					//フォルダがあるなか
					if (Directory.GetDirectories(idir).Length != 0)
					{
						tn.Nodes.Add("dummy");
					}
				}


				// Drive roots use image 0 for "A:\" without querying it. Other drives get 1 to 7
				// by DriveType, with Unknown and any other type sharing 7.
				logicaldrives = Environment.GetLogicalDrives();

				foreach (string item in logicaldrives)
				{
					tn = new TreeNode(item);

					if (item == "A:\\")
					{
						tn.ImageIndex = 0;
						tn.SelectedImageIndex = 0;
					}
					else
					{
						DriveInfo di = new DriveInfo(item);

						switch (di.DriveType)
						{
							case DriveType.Fixed:
								tn.ImageIndex = 1;
								tn.SelectedImageIndex = 1;
								break;

							case DriveType.CDRom:
								tn.ImageIndex = 2;
								tn.SelectedImageIndex = 2;
								break;

							case DriveType.Removable:
								tn.ImageIndex = 3;
								tn.SelectedImageIndex = 3;
								break;

							case DriveType.Network:
								tn.ImageIndex = 4;
								tn.SelectedImageIndex = 4;
								break;

							case DriveType.Ram:
								tn.ImageIndex = 5;
								tn.SelectedImageIndex = 5;
								break;

							case DriveType.NoRootDirectory:
								tn.ImageIndex = 6;
								tn.SelectedImageIndex = 6;
								break;

							case DriveType.Unknown:
							default:
								tn.ImageIndex = 7;
								tn.SelectedImageIndex = 7;
								break;
						}
					}

					// Every drive gets a placeholder child whatever it holds, so no drive's
					// contents are read during startup.
					treeView1.Nodes.Add(tn);
					//接続アイコンが見つからないようにダミーを設定
					tn.Nodes.Add("dummy");
				}

				treeView1.EndUpdate();

				//
				//画像表示関連コントロールを表示状態に戻す。
				//

				Control_True();

				//Ghostscriptのフォルダ取得
				string[]	paths = Environment.GetEnvironmentVariable("Path").Split(';');

				// The Path entries are split on ';'. An entry counts when gswin64c.exe or
				// gswin32c.exe is found in it. gswin64c.exe is also tried with no added separator,
				// for entries that already end in a backslash. The search stops at the first hit.
				foreach (string item in paths)
				{
					if (File.Exists(item + "gswin64c.exe") == true || File.Exists(item + @"\gswin64c.exe") == true || File.Exists(item + @"\gswin32c.exe") == true || File.Exists(item + @"\gswin32c.exe") == true)
					{
						Class1.Ghostscript_confirmation = true;
						break;
					}
				}


				//
				//サムネイルフォルダを作成
				//

				//フォルダが存在していたら削除して作りなおす
				if (Directory.Exists(Class1.LocalAppData + @"\" + Class1.ThumbnailFolder) == true)
				{
					// Thumbnails from the previous run are deleted recursively, and the folder is
					// then created again empty.
					Directory.Delete(Class1.LocalAppData + @"\" + Class1.ThumbnailFolder, true);
				}

				Directory.CreateDirectory(Class1.LocalAppData + @"\" + Class1.ThumbnailFolder);

				//配列の初期化
				Class1.Thumbnail_FileName = new string[100];
				// Room for 100 thumbnail names and paths. A count of -1 means no entries have been
				// stored yet.
				Class1.Thumbnail_Path = new string[100];
				Class1.Thumbnail_Count = -1;
			}
			catch (Exception ex)
			{
				// Startup errors are shown and the form stays open. The steps after the failing
				// one are skipped, but the tree is drawn again.
				treeView1.EndUpdate();
				if (CultureInfo.CurrentCulture.Name == "ja-JP")
				{
					MessageBox.Show(ex.Message, "エラー");
				}
				else
				{
					MessageBox.Show(ex.Message, "Error");
				}
			}
		}

        //
        //リサイズ
        //

        private void Form1_Resize(object sender, EventArgs e)
        {
            //中央に位置させる
            pictureBox1.Left = (panel4.ClientSize.Width - pictureBox1.Width) / 2;
            // Centres the picture box in panel4. When the image is larger than the panel the
            // offset goes negative; for example, a 1000-wide image in an 800-wide panel gives Left
            // = -100.
            pictureBox1.Top = (panel4.ClientSize.Height - pictureBox1.Height) / 2;
        }

		//
		//キー入力箇所
		//

		private void Form1_KeyDown(object sender, KeyEventArgs e)
		{
			// Escape re-enables the controls, disables the cancel button and sets Canceled, which
			// the auto-play loop checks after its next DoEvents call.
			if (e.KeyData == Keys.Escape)
			{
				//
				//自動再生の中断
				//

				Control_True();
				toolStripButton3.Enabled = false;
				Canceled = true;
			}
		}

        //
        //アプリケーションを終了する
        //

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Closes the main form. The menu items bound in the constructor to this handler do the
            // same.
            Close();
        }

        //
        //拡大
        //

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            // Zooms in by 5 percentage points. The status and warning texts are looked up in the
            // message table first, with English fallbacks.
            int idx;                    //配列添字
            string Msg1;                //エラータイトル
            string Msg3;                //拡大エラー
            string Msg4;                //拡大エラータイトル
            string Msg7;                //表示サイズ
            string Msg11;               //表示倍率

            //メッセージの表示（エラータイトル）

            idx = Array.IndexOf(Class1.Message, "Msg1");

            if (idx != -1)
            {
                Msg1 = Class1.Msg_String[idx];
            }
            else
            {
                Msg1 = "Error";
            }

            //メッセージの表示（拡大）

            idx = Array.IndexOf(Class1.Message, "Msg3");

            if (idx != -1)
            {
                Msg3 = Class1.Msg_String[idx];
            }
            else
            {
                Msg3 = "The maximum value for image enlargement has been reached.";
            }

            //メッセージの表示（拡大エラータイトル）

            idx = Array.IndexOf(Class1.Message, "Msg4");

            if (idx != -1)
            {
                Msg4 = Class1.Msg_String[idx];
            }
            else
            {
                Msg4 = "Maximum expansion value";
            }

            //メッセージの表示（表示サイズ）

            idx = Array.IndexOf(Class1.Message, "Msg7");

            if (idx != -1)
            {
                Msg7 = Class1.Msg_String[idx];
            }
            else
            {
                Msg7 = "Display size :";
            }

            //メッセージの表示（表示倍率）

            idx = Array.IndexOf(Class1.Message, "Msg11");

            if (idx != -1)
            {
                Msg11 = Class1.Msg_String[idx];
            }
            else
            {
                Msg11 = "Display ratio :";
            }

            // Works on a clone, so Class1.ImageFile itself is never resized.
            try
            {
                //コピー作成
                using (IMagickImage<byte> img = Class1.ImageFile.Clone())
                {
                    //拡大
                    //拡大倍率が最大倍率を超えたら拡大しない
                    if (DspRatio + 5 > Maxrate)
                    {
                        // The limit is checked before DspRatio changes, so at the limit nothing
                        // changes. For example, with Maxrate 200 and DspRatio 200, 205 > 200 shows
                        // the warning and leaves the image as it is.
                        MessageBox.Show(Msg3, Msg4, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        return;
                    }

                    // Each step resizes a fresh clone of the original, not the previous display.
                    // Going from 100 to 105 therefore gives 105% of the original size, not 105% of
                    // 100%.
                    DspRatio += 5;

                    //拡大（元の画像の５パーセント）
                    img.Resize(new Percentage(DspRatio));

                    //拡大表示
                    pictureBox1.Image?.Dispose();
                    // The old bitmap is disposed before it is replaced to release its memory. The
                    // new bitmap remains valid after img is disposed at the end of the using
                    // block.
                    pictureBox1.Image = img.ToBitmap();

                    //スライダーも拡大率に合わせて変更させる。
                    trackBar1.Value = DspRatio;

                    //表示サイズをステータスバーに表示
                    toolStripStatusLabel3.Text = Msg7 + " " + img.Width.ToString() + " x " + img.Height.ToString();

                    //表示倍率をステータスバーに表示
                    toolStripStatusLabel4.Text = Msg11 + " " + DspRatio.ToString("0.00") + " %";

                    //表示倍率をコントロールパネルに表示
                    label17.Text = img.Width.ToString() + " x " + img.Height.ToString() + " " + DspRatio.ToString("0.00") + " %";
                }
            }
            catch (FileNotFoundException fnf)
            {
                //指定したファイルが見つからなかったときにスローされる例外
                MessageBox.Show(fnf.Message, Msg1);
            }
            catch (IOException io)
            {
                //アクセス違反以外の I/O エラーが発生したときにスローされる例外。
                MessageBox.Show(io.Message, Msg1);
            }
            catch (UnauthorizedAccessException uax)
            {
                //オペレーティングシステムが I/O エラーと見なす特定の種類のエラーのために、I/O エラーが発生したときにスローされる例外。
                MessageBox.Show(uax.Message, Msg1);
            }
            catch (ArgumentException arg)
            {
                //メソッドへ渡された引数のいずれかが無効な場合にスローされる例外。
                MessageBox.Show(arg.Message, Msg1);
            }
            catch (OutOfMemoryException oom)
            {
                //十分なメモリがないため、CLR がメモリ割り当ての要求を満たすことができないときにスローされる例外。
                MessageBox.Show(oom.Message, Msg1);
            }
            catch (Exception ex)
            {
                //例外
                MessageBox.Show(ex.Message, Msg1);
            }
        }

        //
        //自動再生する
        //

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Slideshow: shows each list item for Display_time seconds in turn, keeping the window
            // responsive through DoEvents.
            string Msg22;				//画像間に表示することを知らせるメッセージ
            int idx;                    //配列添字

            //メッセージの表示（画像間に表示することを知らせるメッセージ）

            idx = Array.IndexOf(Class1.Message, "Msg22");

            if (idx != -1)
            {
                Msg22 = Class1.Msg_String[idx];
            }
            else
            {
                Msg22 = "Remaining display time (seconds) :";
            }

            //
            //自動再生
            //

            //コントロール等無効
            Control_False();
            // Canceled is cleared before the loop, so a cancel pressed earlier does not stop this
            // run at once.
            toolStripButton3.Enabled = true;
            Canceled = false;
            Auto_Play = true;

            // One stopwatch is reset and restarted for each item.
            Stopwatch sw = new Stopwatch(); // Stopwatch クラスのインスタンスを作成

            //表示時間（秒）は設定値
            //ミリ秒なので１０００倍

            int Second = Class1.Display_time * 1000;

            //指定ファイル数繰り返す
            for (int i = 1; i <= listView1.Items.Count; i++)
            {
                // DoEvents lets Escape and the cancel button run their handlers while this loop is
                // running.
                System.Windows.Forms.Application.DoEvents();

                if (Canceled == true)
                {
                    break;
                }

                sw.Reset();   // ストップウォッチをリセット
                sw.Start();   // ストップウォッチを開始

                // Polls the stopwatch until the display time has passed. With Display_time 10,
                // Second is 10000 ms.
                while (sw.ElapsedMilliseconds < Second)
                {
                    System.Windows.Forms.Application.DoEvents();

                    if (Canceled == true)
                    {
                        break;
                    }

                    //進捗度を表示
                    toolStripProgressBar1.Value = (int)Math.Min(sw.ElapsedMilliseconds * 100 / Second, 100);

                    //残り時間がちょうど秒単位のときにステータスバーの残り時間を更新
                    if ((int)(Second - sw.ElapsedMilliseconds) % 1000 == 0)
                    {
                        // The label changes only when a poll lands exactly on a whole second of
                        // time left; for example, 7000 ms left shows "7". Other polls leave the
                        // previous text in place.
                        toolStripStatusLabel5.Text = Msg22 + " " + ((Second - sw.ElapsedMilliseconds) * 0.001).ToString();
                    }
                }

                // A cancel during the wait breaks only this inner loop. The selection still moves
                // on one item, and the outer check then ends the run.
                sw.Stop();				//ストップウォッチ停止
                toolStripProgressBar1.Value = 0;

                // The slideshow steps on from the selected item, or starts at the first when none
                // is selected. It runs Items.Count times, so it ends where it started. With 3
                // items and index 1 selected it shows 2, 0, 1.
                sel_Index = listView1.SelectedItems.Count > 0 ? listView1.SelectedItems[0].Index : -1;
                if (sel_Index + 1 < listView1.Items.Count)
                {
                    sel_Index = sel_Index + 1;
                }
                else
                {
                    sel_Index = 0;
                }
                listView1.EnsureVisible(sel_Index);
                // EnsureVisible scrolls the item into view before it is selected. Focus then moves
                // to the list so the selection is shown as active.
                listView1.Items[sel_Index].Selected = true;
                listView1.Focus();
            }

            //表示ボタン、キャンセルボタンを見えなくする
            toolStripButton2.Enabled = true;
            toolStripButton3.Enabled = false;
            toolStripProgressBar1.Value = 0;
            Auto_Play = false;

            Control_True();
        }

        //
        //キャンセルする
        //

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            //コントロール復活
            Control_True();
            // Sets Canceled, which the running slideshow reads at its next poll. Controls are
            // restored here at once, and again when the loop exits.
            toolStripButton3.Enabled = false;
            Canceled = true;
            Auto_Play = false;
        }
    }			//public partial class Form1 : Form
}           //namespace AVIF_WebP_Image_Viewer
