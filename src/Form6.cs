/*
 * Explains that AI, EPS and PDF files need Ghostscript. The title and body come from Msg16 and
 * Msg17, and each falls back to its own English text separately, so a table holding only one of
 * the keys mixes languages.
 */
using System;
using System.Windows.Forms;

namespace AVIF_WebP_Image_Viewer
{
	// Ghostscript が見つからない場合の案内
	public partial class Form6 : Form
	{
		public Form6()
		{
			InitializeComponent();

			int idx = Array.IndexOf(Class1.Message, "Msg16");
			string Msg16;
			if (idx != -1)
			{
				Msg16 = Class1.Msg_String[idx];
			}
			else
			{
				Msg16 = "Ghostscript";
			}

			idx = Array.IndexOf(Class1.Message, "Msg17");
			string Msg17;
			if (idx != -1)
			{
				Msg17 = Class1.Msg_String[idx];
			}
			else
			{
				Msg17 = "AI, EPS and PDF files need Ghostscript. Install it so that gswin64c.exe or gswin32c.exe is in a folder of the Path.";
			}

			Text = Msg16;
			label1.Text = Msg17;
		}
	}
}
