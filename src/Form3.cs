/*
 * Lists every supported extension, joined by two spaces. The title is looked up as Msg13, with
 * English text when the key is absent.
 */
using System;
using System.Windows.Forms;

namespace AVIF_WebP_Image_Viewer
{
	// 対応しているファイル形式
	public partial class Form3 : Form
	{
		public Form3()
		{
			InitializeComponent();

			int idx = Array.IndexOf(Class1.Message, "Msg13");
			string Msg13;
			if (idx != -1)
			{
				Msg13 = Class1.Msg_String[idx];
			}
			else
			{
				Msg13 = "Supported file formats";
			}

			Text = Msg13;
			label1.Text = string.Join("  ", Class1.ImageExtensions);
		}
	}
}
