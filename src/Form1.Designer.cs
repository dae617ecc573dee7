namespace AVIF_WebP_Image_Viewer
{
    public partial class Form1 : System.Windows.Forms.Form
    {
		private void Language_Set(string Language)
        {
			try
            {
				string Language_File = System.IO.Directory.GetCurrentDirectory() + @"\Language\" + Language + ".ini";
				if (System.IO.File.Exists(Language_File) == false)
				{
					System.Windows.Forms.MessageBox.Show("Language file not found" + System.Environment.NewLine + System.Environment.NewLine + "Please reinstall the program.", "Critical error",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Hand);
					System.Windows.Forms.Application.Exit();
					return;
				}

				int index = 0;
				string Section = "";

				int counter = 0;
				string[] m_name = new string[counter]; //Form1_Designerにて使うフォームに配置してあるコントロール名
				string[] p_name = new string[counter]; //Form1_Designerにて使うプロパティ名
				string[] p_text = new string[counter];  //Form1_Designerにて使うプロパティに割り当てられるテキスト

				System.IO.StreamReader sr = new System.IO.StreamReader(Language_File, System.Text.Encoding.GetEncoding("UTF-8"));
				while (sr.Peek() > -1)
				{
					string Rsd = sr.ReadLine();
					if (Rsd.Length <= 2) { continue; }

					if (Rsd.Substring(0, 1) == "[" && Rsd.Substring(Rsd.Length - 1, 1) == "]")
					{
						Section = Rsd;
					}
					else if (Section == "[Form1.Designer]" && Rsd.IndexOf("=") != -1) //Form1.Designerの各コントロールのプロパティに文字列を割り当てる
                    {
						if (Rsd.IndexOf("=") >= 0 && Rsd.IndexOf(".") >= 0)
                        {
							System.String[] Array_1 = Rsd.Split('=');
							System.String[] Array_2 = Array_1[0].Split('.');
							System.Windows.Forms.Control[] Ar = Controls.Find(Array_2[0], true);
							if (Ar.Length > 0)
                            {
								Ar[0].Text = Array_1[1].Trim();
							}
							else
                            {
								System.Array.Resize(ref m_name,m_name.Length + 1);
								System.Array.Resize(ref p_name,p_name.Length + 1);
								System.Array.Resize(ref p_text,p_text.Length + 1);
								m_name[counter] = Array_2[0].Trim();    //コントロール名
								p_name[counter] = Array_2[1].Trim();    //プロパティ名
								p_text[counter] = Array_1[1].Trim();    //プロパティに割り当てられる文字列
								counter++;
							}
						}
					}
					else if(Section == "[Message]")
                    {
						if(Rsd.IndexOf("=") != -1)
                        {
							System.String[] Array = Rsd.Split('=');
							System.Array.Resize(ref Class1.Message,Class1.Message_Count + 1);
							System.Array.Resize(ref Class1.Msg_String,Class1.Message_Count + 1);
							Class1.Message[Class1.Message_Count] = Array[0].Trim(); //Message名
							Class1.Msg_String[Class1.Message_Count] = Array[1].Trim();  //ToolTipTextなどに設定する文字列
							Class1.Message_Count++;
						}
                    }
					else if(Section == "[Items]")
                    {
						if(Rsd.IndexOf("=") != -1)
                        {
							System.String[] Array = Rsd.Split('=');
							System.Array.Resize(ref Class1.Items,Class1.Items_Count + 1);
							System.Array.Resize(ref Class1.Itm_String,Class1.Items_Count + 1);
							Class1.Items[Class1.Items_Count] = Array[0].Trim();
							Class1.Itm_String[Class1.Items_Count] = Array[1].Trim();
							Class1.Items_Count++;
						}
                    }
					else if (Section == "[Text]") //削除メニューやお気に入りメニューにて使用可能な文字列を設定する
                    {
						if (Rsd.IndexOf("=") != -1)
						{
							System.String[] Array = Rsd.Split('=');
							System.Array.Resize(ref Class1.Text,Class1.Text_Count + 1);
							System.Array.Resize(ref Class1.Text_String,Class1.Text_Count + 1);
							Class1.Text[Class1.Text_Count] = Array[0].Trim();
							Class1.Text_String[Class1.Text_Count] = Array[1].Trim();
							Class1.Text_Count++;
						}
					}
				}

				sr.Close();

				foreach (System.Windows.Forms.ToolStripMenuItem TSMI in menuStrip1.Items)
				{
					index = System.Array.IndexOf(m_name, TSMI.Name);
					if (index != -1 && p_name[index] == "Text")
                    {
						TSMI.Text = p_text[index];

						for (int cnt = 0; cnt < TSMI.DropDownItems.Count; cnt++)
                        {
							index = System.Array.IndexOf(m_name, TSMI.DropDownItems[cnt].Name);
							if (index != -1 && p_name[index] == "Text")
                            {
								TSMI.DropDownItems[cnt].Text = p_text[index];
                            }
                        }
                    }
				}

				foreach (System.Windows.Forms.ToolStripItem TSI in toolStrip1.Items)
                {
					index = System.Array.IndexOf(m_name,TSI.Name);
					if (index != -1)
                    {
						if(p_name[index] == "Text")
                        { 
							TSI.Text = p_text[index];
                        }
						else if (p_name[index] == "ToolTipText")
                        {
							TSI.ToolTipText = p_text[index];
                        }
                    }
                }

				foreach (System.Windows.Forms.ToolStripItem TSI in toolStrip2.Items)
                {
					index = System.Array.IndexOf(m_name, TSI.Name);
					if (index != -1)
					{
						if (p_name[index] == "Text")
						{
							TSI.Text = p_text[index];
						}
						else if (p_name[index] == "ToolTipText")
						{
							TSI.ToolTipText = p_text[index];
						}
					}
				}

				foreach (System.Windows.Forms.ToolStripItem TSI in toolStrip3.Items)
                {
					index = System.Array.IndexOf(m_name, TSI.Name);
					if (index != -1)
					{
						if (p_name[index] == "Text")
						{
							TSI.Text = p_text[index];
						}
						else if (p_name[index] == "ToolTipText")
						{
							TSI.ToolTipText = p_text[index];
						}
					}
				}

				for (int cnt = 0; cnt < contextMenuStrip2.Items.Count; cnt++) //回転や削除などのコンテキストメニュー
				{
					index = System.Array.IndexOf(m_name, contextMenuStrip2.Items[cnt].Name);
					if (index != -1 && p_name[index] == "Text")
					{
						contextMenuStrip2.Items[cnt].Text = p_text[index];
					}
				}

				for (int cnt = 0; cnt < listView1.Columns.Count; cnt++) //リストビュー項目
				{
					index = System.Array.IndexOf(m_name, "columnHeader" + (cnt + 1));
					if (index != -1 && p_name[index] == "Text")
					{
						listView1.Columns[cnt].Text = p_text[index];
					}
				}

			}
			catch (System.IO.FileNotFoundException ex)
            {
				if(System.Globalization.CultureInfo.CurrentCulture.Name == "ja-JP")
                {
					System.Windows.Forms.MessageBox.Show(ex.Message, "エラー");
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(ex.Message, "Error");
				}
            }
			catch (System.IO.IOException ex)
            {
				if (System.Globalization.CultureInfo.CurrentCulture.Name == "ja-JP")
				{
					System.Windows.Forms.MessageBox.Show(ex.Message, "エラー");
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(ex.Message, "Error");
				}
			}
			catch (System.UnauthorizedAccessException ex)
            {
				if (System.Globalization.CultureInfo.CurrentCulture.Name == "ja-JP")
				{
					System.Windows.Forms.MessageBox.Show(ex.Message, "エラー");
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(ex.Message, "Error");
				}
			}
			catch (System.ArgumentException ex)
            {
				if (System.Globalization.CultureInfo.CurrentCulture.Name == "ja-JP")
				{
					System.Windows.Forms.MessageBox.Show(ex.Message, "エラー");
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(ex.Message, "Error");
				}
			}
			catch (System.OutOfMemoryException ex)
            {
				if (System.Globalization.CultureInfo.CurrentCulture.Name == "ja-JP")
				{
					System.Windows.Forms.MessageBox.Show(ex.Message, "エラー");
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(ex.Message, "Error");
				}
			}
			catch(System.Exception ex)
            {
				if (System.Globalization.CultureInfo.CurrentCulture.Name == "ja-JP")
				{
					System.Windows.Forms.MessageBox.Show(ex.Message, "エラー");
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(ex.Message, "Error");
				}
			}
		}

		//アプリケーションを終了する際のイベント　サムネイル画像が保存されているフォルダを削除する
		private void Application_ApplicationExit(object sender, System.EventArgs e)
        {
			if (System.IO.Directory.Exists(Class1.LocalAppData + @"\" + Class1.ThumbnailFolder))
			{
				System.IO.Directory.Delete(Class1.LocalAppData + @"\" + Class1.ThumbnailFolder, true);
			}

			System.Windows.Forms.Application.ApplicationExit -= new System.EventHandler(Application_ApplicationExit);
		}

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージリソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
