/*
 * Shows the Magick.NET library's MagickNET.Version string. The title is looked up as Msg14 and
 * falls back to English when no entry exists.
 */
using System;
using System.Windows.Forms;
using ImageMagick;

namespace AVIF_WebP_Image_Viewer
{
	// 使用している ImageMagick
	public partial class Form4 : Form
	{
		public Form4()
		{
			InitializeComponent();

			int idx = Array.IndexOf(Class1.Message, "Msg14");
			string Msg14;
			if (idx != -1)
			{
				Msg14 = Class1.Msg_String[idx];
			}
			else
			{
				Msg14 = "ImageMagick version";
			}

			Text = Msg14;
			label1.Text = MagickNET.Version;
		}
	}
}
