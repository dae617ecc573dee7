/*
 * Sets only the title, Msg18 or English. Its picture box, panel and layer list are public so the
 * caller can fill them.
 */
using System;
using System.Windows.Forms;

namespace AVIF_WebP_Image_Viewer
{
	// 画像の情報（プレビューとレイヤー）
	public partial class Form7 : Form
	{
		public Form7()
		{
			InitializeComponent();

			int idx = Array.IndexOf(Class1.Message, "Msg18");
			string Msg18;
			if (idx != -1)
			{
				Msg18 = Class1.Msg_String[idx];
			}
			else
			{
				Msg18 = "Image information";
			}

			Text = Msg18;
		}
	}
}
