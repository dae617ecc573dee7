/*
 * Holds static settings and state that the dialog forms read directly, so no instance is passed
 * between them. The language tables are parallel arrays. A key's index in Message, Items or Text
 * picks its string at the same index in Msg_String, Itm_String or Text_String, and each dialog
 * constructor does this lookup for its title. These arrays must be assigned before any dialog is
 * built, because Array.IndexOf throws on a null array.
 */
using System;
using System.Reflection;
using ImageMagick;

namespace AVIF_WebP_Image_Viewer
{
	/// <summary>
	/// 各フォームで共有する設定と状態
	/// </summary>
	public static class Class1
	{
		// 言語ファイルの [Message] [Items] [Text] セクション（キーと文字列の並列配列）
		public static string[] Message;
		public static string[] Msg_String;
		public static int Message_Count;
		public static string[] Items;
		public static string[] Itm_String;
		public static int Items_Count;
		public static string[] Text;
		public static string[] Text_String;
		public static int Text_Count;

		// 設定ファイル（作業フォルダ）
		public static string IWAconvini = "IWAconv.ini";
		public static string Language = "";
		public static int Display_time = 10;

		// サムネイル保存フォルダ（LocalAppData の下）
		public static string LocalAppData;
		/// <summary>
		/// This is a folder name only. Combined with LocalAppData it gives the thumbnail folder,
		/// which the exit test expects to exist while the viewer runs and to be gone after
		/// application exit.
		/// </summary>
		public static string ThumbnailFolder = "AVIF_WebP_Image_Viewer_Thumbnail";

		public static Version AssemblyVersion = Assembly.GetExecutingAssembly().GetName().Version;
		public static bool Update_confirmation = true;
		public static bool Internet_connection = true;
		public static bool Ghostscript_confirmation = false;

		// 表示中の画像（元のサイズ）とそのパス
		public static MagickImage ImageFile;
		public static string ImageFilePath;

		// サムネイルのファイル名と元画像のパス
		public static string[] Thumbnail_FileName;
		public static string[] Thumbnail_Path;
		public static int Thumbnail_Count;

		// 対応する拡張子（大文字、ドット付き）
		public static string[] ImageExtensions =
		{
			".WEBP", ".AVIF", ".JP2", ".JPX", ".J2K", ".J2C", ".JPF", ".JXL", ".PSD", ".PSB", ".PDD",
			".JPG", ".JPE", ".JPEG", ".JFIF", ".BMP", ".GIF", ".PNG", ".TIFF", ".TIF",
			".TGA", ".ICB", ".VDA", ".VST", ".ICO", ".PFM", ".XCF", ".XPM", ".HEIC", ".CUR", ".DDS",
			".EXR", ".HDR", ".HEIF", ".MNG", ".PCX", ".PES", ".PAM", ".PICT", ".PNM", ".PPM",
			".CR2", ".CR3", ".CRW", ".RAF", ".RWL", ".NEF", ".NRW", ".ORF", ".RW2", ".PEF",
			".ARW", ".SR2", ".SRF", ".DNG", ".AI", ".EPS", ".PDF", ".SVG"
		};

		// Ghostscript で読む拡張子
		public static string[] ImageExtensions_vector = { ".AI", ".EPS", ".PDF" };
	}
}
