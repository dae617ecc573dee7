/*
 * Builds the version dialog. Its title is the Msg12 entry of the language table, or English text
 * when the key is missing, and its label ends with the assembly version.
 */
using System;
using System.Windows.Forms;

namespace AVIF_WebP_Image_Viewer
{
	// バージョン情報
	public partial class Form2 : Form
	{
		public Form2()
		{
			InitializeComponent();

			int idx = Array.IndexOf(Class1.Message, "Msg12");
			string Msg12;
			if (idx != -1)
			{
				Msg12 = Class1.Msg_String[idx];
			}
			else
			{
				Msg12 = "Version information";
			}

			Text = Msg12;
			label1.Text = "AVIF WebP Image Viewer" + Environment.NewLine + Environment.NewLine + "Version " + Class1.AssemblyVersion.ToString();
		}
	}
}
