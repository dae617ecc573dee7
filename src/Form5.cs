/*
 * Sets only the title, Msg15 or "Loading...". Its status label is public so that callers can write
 * progress text into it.
 */
using System;
using System.Windows.Forms;

namespace AVIF_WebP_Image_Viewer
{
	// 読み込み中の進捗表示
	public partial class Form5 : Form
	{
		public Form5()
		{
			InitializeComponent();

			int idx = Array.IndexOf(Class1.Message, "Msg15");
			string Msg15;
			if (idx != -1)
			{
				Msg15 = Class1.Msg_String[idx];
			}
			else
			{
				Msg15 = "Loading...";
			}

			Text = Msg15;
		}
	}
}
