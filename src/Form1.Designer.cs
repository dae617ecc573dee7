namespace AVIF_WebP_Image_Viewer
{
    public partial class Form1 : System.Windows.Forms.Form
    {
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStrip2 = new System.Windows.Forms.ToolStrip();
			this.toolStrip3 = new System.Windows.Forms.ToolStrip();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton12 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton13 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton14 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton15 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton16 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton17 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton18 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton19 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton20 = new System.Windows.Forms.ToolStripButton();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem24 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem25 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem26 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem27 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem28 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem29 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem30 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem31 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem32 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem33 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem34 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem35 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem36 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem37 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem38 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem39 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem40 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem41 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem42 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem43 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem44 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem45 = new System.Windows.Forms.ToolStripMenuItem();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.treeView1 = new System.Windows.Forms.TreeView();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.listView2 = new System.Windows.Forms.ListView();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.listBox2 = new System.Windows.Forms.ListBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.trackBar1 = new System.Windows.Forms.TrackBar();
			this.label17 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.imageList3 = new System.Windows.Forms.ImageList(this.components);
			this.menuStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.toolStrip2.SuspendLayout();
			this.toolStrip3.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.contextMenuStrip2.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItem1,
				this.toolStripMenuItem3,
				this.toolStripMenuItem6,
				this.toolStripMenuItem7,
				this.toolStripMenuItem17});
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.TabIndex = 0;
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripButton1,
				this.toolStripButton2,
				this.toolStripButton3,
				this.toolStripButton19,
				this.toolStripButton20});
			this.toolStrip1.Name = "toolStrip1";
			// 
			// toolStrip2
			// 
			this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripButton4,
				this.toolStripButton5,
				this.toolStripButton6,
				this.toolStripButton7,
				this.toolStripButton8,
				this.toolStripButton9,
				this.toolStripButton10,
				this.toolStripButton11});
			this.toolStrip2.Name = "toolStrip2";
			// 
			// toolStrip3
			// 
			this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripButton12,
				this.toolStripButton13,
				this.toolStripButton14,
				this.toolStripButton15,
				this.toolStripButton16,
				this.toolStripButton17,
				this.toolStripButton18});
			this.toolStrip3.Name = "toolStrip3";
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItem30,
				this.toolStripMenuItem18,
				this.toolStripMenuItem29,
				this.toolStripMenuItem28});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			// 
			// contextMenuStrip2
			// 
			this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItem31,
				this.toolStripMenuItem32,
				this.toolStripMenuItem33,
				this.toolStripMenuItem34,
				this.toolStripMenuItem35,
				this.toolStripMenuItem36,
				this.toolStripMenuItem37,
				this.toolStripMenuItem38,
				this.toolStripMenuItem39,
				this.toolStripMenuItem40,
				this.toolStripMenuItem41,
				this.toolStripMenuItem42,
				this.toolStripMenuItem43,
				this.toolStripMenuItem44,
				this.toolStripMenuItem45});
			this.contextMenuStrip2.Name = "contextMenuStrip2";
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripStatusLabel1,
				this.toolStripStatusLabel2,
				this.toolStripStatusLabel3,
				this.toolStripStatusLabel4,
				this.toolStripStatusLabel5,
				this.toolStripProgressBar1});
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.ShowItemToolTips = true;
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Spring = true;
			this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// toolStripStatusLabel2
			// 
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			// 
			// toolStripStatusLabel3
			// 
			this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
			// 
			// toolStripStatusLabel4
			// 
			this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
			// 
			// toolStripStatusLabel5
			// 
			this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
			// 
			// toolStripProgressBar1
			// 
			this.toolStripProgressBar1.Name = "toolStripProgressBar1";
			this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Text = "Exit";
			this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
			// 
			// toolStripButton2
			// 
			this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton2.Enabled = false;
			this.toolStripButton2.Name = "toolStripButton2";
			this.toolStripButton2.Text = "Slideshow";
			this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
			// 
			// toolStripButton3
			// 
			this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton3.Enabled = false;
			this.toolStripButton3.Name = "toolStripButton3";
			this.toolStripButton3.Text = "Cancel";
			this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
			// 
			// toolStripButton4
			// 
			this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton4.Enabled = false;
			this.toolStripButton4.Name = "toolStripButton4";
			this.toolStripButton4.Text = "Zoom in";
			this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
			// 
			// toolStripButton5
			// 
			this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton5.Enabled = false;
			this.toolStripButton5.Name = "toolStripButton5";
			this.toolStripButton5.Text = "Zoom out";
			this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
			// 
			// toolStripButton6
			// 
			this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton6.Enabled = false;
			this.toolStripButton6.Name = "toolStripButton6";
			this.toolStripButton6.Text = "Fit";
			this.toolStripButton6.Click += new System.EventHandler(this.toolStripButton6_Click);
			// 
			// toolStripButton7
			// 
			this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton7.Enabled = false;
			this.toolStripButton7.Name = "toolStripButton7";
			this.toolStripButton7.Text = "Flip V";
			this.toolStripButton7.Click += new System.EventHandler(this.toolStripButton7_Click);
			// 
			// toolStripButton8
			// 
			this.toolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton8.Enabled = false;
			this.toolStripButton8.Name = "toolStripButton8";
			this.toolStripButton8.Text = "Flip H";
			this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton8_Click);
			// 
			// toolStripButton9
			// 
			this.toolStripButton9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton9.Enabled = false;
			this.toolStripButton9.Name = "toolStripButton9";
			this.toolStripButton9.Text = "Rotate R";
			this.toolStripButton9.Click += new System.EventHandler(this.toolStripButton9_Click);
			// 
			// toolStripButton10
			// 
			this.toolStripButton10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton10.Enabled = false;
			this.toolStripButton10.Name = "toolStripButton10";
			this.toolStripButton10.Text = "Rotate L";
			this.toolStripButton10.Click += new System.EventHandler(this.toolStripButton10_Click);
			// 
			// toolStripButton11
			// 
			this.toolStripButton11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton11.Enabled = false;
			this.toolStripButton11.Name = "toolStripButton11";
			this.toolStripButton11.Text = "Rotate 180";
			this.toolStripButton11.Click += new System.EventHandler(this.toolStripButton11_Click);
			// 
			// toolStripButton12
			// 
			this.toolStripButton12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton12.Enabled = false;
			this.toolStripButton12.Name = "toolStripButton12";
			this.toolStripButton12.Text = "Sort A-Z";
			this.toolStripButton12.Click += new System.EventHandler(this.toolStripButton12_Click);
			// 
			// toolStripButton13
			// 
			this.toolStripButton13.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton13.Enabled = false;
			this.toolStripButton13.Name = "toolStripButton13";
			this.toolStripButton13.Text = "Sort Z-A";
			this.toolStripButton13.Click += new System.EventHandler(this.toolStripButton13_Click);
			// 
			// toolStripButton14
			// 
			this.toolStripButton14.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton14.Enabled = false;
			this.toolStripButton14.Name = "toolStripButton14";
			this.toolStripButton14.Text = "Show again";
			// 
			// toolStripButton15
			// 
			this.toolStripButton15.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton15.Enabled = false;
			this.toolStripButton15.Name = "toolStripButton15";
			this.toolStripButton15.Text = "Next";
			this.toolStripButton15.Click += new System.EventHandler(this.toolStripButton15_Click);
			// 
			// toolStripButton16
			// 
			this.toolStripButton16.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton16.Enabled = false;
			this.toolStripButton16.Name = "toolStripButton16";
			this.toolStripButton16.Text = "Previous";
			this.toolStripButton16.Click += new System.EventHandler(this.toolStripButton16_Click);
			// 
			// toolStripButton17
			// 
			this.toolStripButton17.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton17.Enabled = false;
			this.toolStripButton17.Name = "toolStripButton17";
			this.toolStripButton17.Text = "First";
			this.toolStripButton17.Click += new System.EventHandler(this.toolStripButton17_Click);
			// 
			// toolStripButton18
			// 
			this.toolStripButton18.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton18.Enabled = false;
			this.toolStripButton18.Name = "toolStripButton18";
			this.toolStripButton18.Text = "Last";
			this.toolStripButton18.Click += new System.EventHandler(this.toolStripButton18_Click);
			// 
			// toolStripButton19
			// 
			this.toolStripButton19.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton19.Enabled = false;
			this.toolStripButton19.Name = "toolStripButton19";
			this.toolStripButton19.Text = "Refresh";
			this.toolStripButton19.Click += new System.EventHandler(this.toolStripButton19_Click);
			// 
			// toolStripButton20
			// 
			this.toolStripButton20.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton20.Enabled = false;
			this.toolStripButton20.Name = "toolStripButton20";
			this.toolStripButton20.Text = "Information";
			this.toolStripButton20.Click += new System.EventHandler(this.toolStripButton20_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItem2});
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Text = "File";
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Text = "Exit";
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItem4,
				this.toolStripMenuItem5,
				this.toolStripMenuItem8,
				this.toolStripMenuItem27});
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Text = "View";
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Text = "Zoom in";
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Text = "Zoom out";
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItem9,
				this.toolStripMenuItem10});
			this.toolStripMenuItem6.Enabled = false;
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Text = "Flip";
			// 
			// toolStripMenuItem7
			// 
			this.toolStripMenuItem7.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItem11,
				this.toolStripMenuItem12,
				this.toolStripMenuItem13});
			this.toolStripMenuItem7.Enabled = false;
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			this.toolStripMenuItem7.Text = "Rotate";
			// 
			// toolStripMenuItem8
			// 
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			this.toolStripMenuItem8.Text = "Fit to window";
			// 
			// toolStripMenuItem9
			// 
			this.toolStripMenuItem9.Name = "toolStripMenuItem9";
			this.toolStripMenuItem9.Text = "Flip vertical";
			// 
			// toolStripMenuItem10
			// 
			this.toolStripMenuItem10.Name = "toolStripMenuItem10";
			this.toolStripMenuItem10.Text = "Flip horizontal";
			// 
			// toolStripMenuItem11
			// 
			this.toolStripMenuItem11.Name = "toolStripMenuItem11";
			this.toolStripMenuItem11.Text = "Rotate right 90°";
			// 
			// toolStripMenuItem12
			// 
			this.toolStripMenuItem12.Name = "toolStripMenuItem12";
			this.toolStripMenuItem12.Text = "Rotate left 90°";
			// 
			// toolStripMenuItem13
			// 
			this.toolStripMenuItem13.Name = "toolStripMenuItem13";
			this.toolStripMenuItem13.Text = "Rotate 180°";
			// 
			// toolStripMenuItem14
			// 
			this.toolStripMenuItem14.Name = "toolStripMenuItem14";
			this.toolStripMenuItem14.Text = "Version information";
			this.toolStripMenuItem14.Click += new System.EventHandler(this.toolStripMenuItem14_Click);
			// 
			// toolStripMenuItem15
			// 
			this.toolStripMenuItem15.Name = "toolStripMenuItem15";
			this.toolStripMenuItem15.Text = "Supported file formats";
			this.toolStripMenuItem15.Click += new System.EventHandler(this.toolStripMenuItem15_Click);
			// 
			// toolStripMenuItem16
			// 
			this.toolStripMenuItem16.Name = "toolStripMenuItem16";
			this.toolStripMenuItem16.Text = "ImageMagick version";
			this.toolStripMenuItem16.Click += new System.EventHandler(this.toolStripMenuItem16_Click);
			// 
			// toolStripMenuItem17
			// 
			this.toolStripMenuItem17.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItem14,
				this.toolStripMenuItem15,
				this.toolStripMenuItem16});
			this.toolStripMenuItem17.Name = "toolStripMenuItem17";
			this.toolStripMenuItem17.Text = "Help";
			// 
			// toolStripMenuItem18
			// 
			this.toolStripMenuItem18.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItem22,
				this.toolStripMenuItem23});
			this.toolStripMenuItem18.Enabled = false;
			this.toolStripMenuItem18.Name = "toolStripMenuItem18";
			this.toolStripMenuItem18.Text = "Flip";
			// 
			// toolStripMenuItem19
			// 
			this.toolStripMenuItem19.Name = "toolStripMenuItem19";
			this.toolStripMenuItem19.Text = "Zoom in";
			// 
			// toolStripMenuItem20
			// 
			this.toolStripMenuItem20.Name = "toolStripMenuItem20";
			this.toolStripMenuItem20.Text = "Zoom out";
			// 
			// toolStripMenuItem21
			// 
			this.toolStripMenuItem21.Name = "toolStripMenuItem21";
			this.toolStripMenuItem21.Text = "Fit to window";
			// 
			// toolStripMenuItem22
			// 
			this.toolStripMenuItem22.Name = "toolStripMenuItem22";
			this.toolStripMenuItem22.Text = "Flip vertical";
			// 
			// toolStripMenuItem23
			// 
			this.toolStripMenuItem23.Name = "toolStripMenuItem23";
			this.toolStripMenuItem23.Text = "Flip horizontal";
			// 
			// toolStripMenuItem24
			// 
			this.toolStripMenuItem24.Name = "toolStripMenuItem24";
			this.toolStripMenuItem24.Text = "Rotate right 90°";
			// 
			// toolStripMenuItem25
			// 
			this.toolStripMenuItem25.Name = "toolStripMenuItem25";
			this.toolStripMenuItem25.Text = "Rotate left 90°";
			// 
			// toolStripMenuItem26
			// 
			this.toolStripMenuItem26.Name = "toolStripMenuItem26";
			this.toolStripMenuItem26.Text = "Rotate 180°";
			// 
			// toolStripMenuItem27
			// 
			this.toolStripMenuItem27.Name = "toolStripMenuItem27";
			this.toolStripMenuItem27.Text = "Show again";
			// 
			// toolStripMenuItem28
			// 
			this.toolStripMenuItem28.Enabled = false;
			this.toolStripMenuItem28.Name = "toolStripMenuItem28";
			this.toolStripMenuItem28.Text = "Show again";
			// 
			// toolStripMenuItem29
			// 
			this.toolStripMenuItem29.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItem24,
				this.toolStripMenuItem25,
				this.toolStripMenuItem26});
			this.toolStripMenuItem29.Enabled = false;
			this.toolStripMenuItem29.Name = "toolStripMenuItem29";
			this.toolStripMenuItem29.Text = "Rotate";
			// 
			// toolStripMenuItem30
			// 
			this.toolStripMenuItem30.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItem19,
				this.toolStripMenuItem20,
				this.toolStripMenuItem21});
			this.toolStripMenuItem30.Enabled = false;
			this.toolStripMenuItem30.Name = "toolStripMenuItem30";
			this.toolStripMenuItem30.Text = "Zoom";
			// 
			// toolStripMenuItem31
			// 
			this.toolStripMenuItem31.Name = "toolStripMenuItem31";
			this.toolStripMenuItem31.Text = "Exit";
			// 
			// toolStripMenuItem32
			// 
			this.toolStripMenuItem32.Name = "toolStripMenuItem32";
			this.toolStripMenuItem32.Text = "Zoom in";
			// 
			// toolStripMenuItem33
			// 
			this.toolStripMenuItem33.Name = "toolStripMenuItem33";
			this.toolStripMenuItem33.Text = "Zoom out";
			// 
			// toolStripMenuItem34
			// 
			this.toolStripMenuItem34.Name = "toolStripMenuItem34";
			this.toolStripMenuItem34.Text = "Fit to window";
			// 
			// toolStripMenuItem35
			// 
			this.toolStripMenuItem35.Name = "toolStripMenuItem35";
			this.toolStripMenuItem35.Text = "Flip vertical";
			// 
			// toolStripMenuItem36
			// 
			this.toolStripMenuItem36.Name = "toolStripMenuItem36";
			this.toolStripMenuItem36.Text = "Flip horizontal";
			// 
			// toolStripMenuItem37
			// 
			this.toolStripMenuItem37.Name = "toolStripMenuItem37";
			this.toolStripMenuItem37.Text = "Rotate right 90°";
			// 
			// toolStripMenuItem38
			// 
			this.toolStripMenuItem38.Name = "toolStripMenuItem38";
			this.toolStripMenuItem38.Text = "Rotate left 90°";
			// 
			// toolStripMenuItem39
			// 
			this.toolStripMenuItem39.Name = "toolStripMenuItem39";
			this.toolStripMenuItem39.Text = "Rotate 180°";
			// 
			// toolStripMenuItem40
			// 
			this.toolStripMenuItem40.Name = "toolStripMenuItem40";
			this.toolStripMenuItem40.Text = "Show again";
			// 
			// toolStripMenuItem41
			// 
			this.toolStripMenuItem41.Name = "toolStripMenuItem41";
			this.toolStripMenuItem41.Text = "Version information";
			// 
			// toolStripMenuItem42
			// 
			this.toolStripMenuItem42.Name = "toolStripMenuItem42";
			this.toolStripMenuItem42.Text = "Supported file formats";
			// 
			// toolStripMenuItem43
			// 
			this.toolStripMenuItem43.Name = "toolStripMenuItem43";
			this.toolStripMenuItem43.Text = "ImageMagick version";
			// 
			// toolStripMenuItem44
			// 
			this.toolStripMenuItem44.Name = "toolStripMenuItem44";
			this.toolStripMenuItem44.Text = "Ghostscript";
			this.toolStripMenuItem44.Click += new System.EventHandler(this.toolStripMenuItem44_Click);
			// 
			// toolStripMenuItem45
			// 
			this.toolStripMenuItem45.Name = "toolStripMenuItem45";
			this.toolStripMenuItem45.Text = "Image information";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.listView1);
			this.panel1.Controls.Add(this.treeView1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(300, 600);
			this.panel1.TabIndex = 4;
			// 
			// treeView1
			// 
			this.treeView1.Dock = System.Windows.Forms.DockStyle.Top;
			this.treeView1.HideSelection = false;
			this.treeView1.ImageIndex = 0;
			this.treeView1.ImageList = this.imageList1;
			this.treeView1.Name = "treeView1";
			this.treeView1.SelectedImageIndex = 0;
			this.treeView1.Size = new System.Drawing.Size(300, 260);
			this.treeView1.TabIndex = 0;
			this.treeView1.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeExpand);
			this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeader1,
				this.columnHeader2});
			this.listView1.ContextMenuStrip = this.contextMenuStrip1;
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.HideSelection = false;
			this.listView1.LargeImageList = this.imageList2;
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.TabIndex = 1;
			this.listView1.View = System.Windows.Forms.View.LargeIcon;
			this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
			this.listView1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyUp);
			this.listView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseUp);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "File name";
			this.columnHeader1.Width = 200;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Full path";
			this.columnHeader2.Width = 400;
			// 
			// imageList2
			// 
			this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList2.ImageSize = new System.Drawing.Size(100, 100);
			// 
			// imageList3
			// 
			this.imageList3.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList3.ImageSize = new System.Drawing.Size(100, 100);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.listView2);
			this.panel2.Controls.Add(this.listBox2);
			this.panel2.Controls.Add(this.listBox1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(300, 600);
			this.panel2.TabIndex = 5;
			// 
			// listBox1
			// 
			this.listBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(300, 90);
			this.listBox1.TabIndex = 0;
			this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
			// 
			// listView2
			// 
			this.listView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeader3});
			this.listView2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView2.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listView2.Name = "listView2";
			this.listView2.ShowGroups = true;
			this.listView2.TabIndex = 1;
			this.listView2.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Width = 270;
			// 
			// listBox2
			// 
			this.listBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.listBox2.HorizontalScrollbar = true;
			this.listBox2.Name = "listBox2";
			this.listBox2.Size = new System.Drawing.Size(300, 200);
			this.listBox2.TabIndex = 2;
			this.listBox2.SelectedIndexChanged += new System.EventHandler(this.listBox2_SelectedIndexChanged);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.label17);
			this.panel3.Controls.Add(this.button2);
			this.panel3.Controls.Add(this.trackBar1);
			this.panel3.Controls.Add(this.button1);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(600, 45);
			this.panel3.TabIndex = 3;
			// 
			// button1
			// 
			this.button1.Dock = System.Windows.Forms.DockStyle.Left;
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(45, 45);
			this.button1.TabIndex = 0;
			this.button1.Text = "-";
			this.button1.UseVisualStyleBackColor = true;
			// 
			// trackBar1
			// 
			this.trackBar1.Dock = System.Windows.Forms.DockStyle.Left;
			this.trackBar1.Maximum = 300;
			this.trackBar1.Minimum = 1;
			this.trackBar1.Name = "trackBar1";
			this.trackBar1.Size = new System.Drawing.Size(300, 45);
			this.trackBar1.TabIndex = 1;
			this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBar1.Value = 100;
			this.trackBar1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBar1_MouseUp);
			// 
			// button2
			// 
			this.button2.Dock = System.Windows.Forms.DockStyle.Left;
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(45, 45);
			this.button2.TabIndex = 2;
			this.button2.Text = "+";
			this.button2.UseVisualStyleBackColor = true;
			// 
			// label17
			// 
			this.label17.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label17.Name = "label17";
			this.label17.TabIndex = 3;
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel4
			// 
			this.panel4.AutoScroll = true;
			this.panel4.Controls.Add(this.pictureBox1);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Name = "panel4";
			this.panel4.TabIndex = 2;
			// 
			// pictureBox1
			// 
			this.pictureBox1.ContextMenuStrip = this.contextMenuStrip2;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Resize += new System.EventHandler(this.pictureBox1_Resize);
			this.pictureBox1.LocationChanged += new System.EventHandler(this.pictureBox1_Resize);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1200, 760);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.toolStrip3);
			this.Controls.Add(this.toolStrip2);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.menuStrip1);
			this.KeyPreview = true;
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "Form1";
			this.Text = "AVIF WebP Image Viewer";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.Resize += new System.EventHandler(this.Form1_Resize);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
			// アイコンの画像（仮の空白画像）
			for (int i = 0; i < 14; i++)
			{
				this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
			}
			for (int i = 0; i < 42; i++)
			{
				this.imageList3.Images.Add(new System.Drawing.Bitmap(100, 100));
			}
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.toolStrip2.ResumeLayout(false);
			this.toolStrip2.PerformLayout();
			this.toolStrip3.ResumeLayout(false);
			this.toolStrip3.PerformLayout();
			this.contextMenuStrip1.ResumeLayout(false);
			this.contextMenuStrip2.ResumeLayout(false);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStrip toolStrip2;
		private System.Windows.Forms.ToolStrip toolStrip3;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
		private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
		private System.Windows.Forms.ToolStripButton toolStripButton1;
		private System.Windows.Forms.ToolStripButton toolStripButton2;
		private System.Windows.Forms.ToolStripButton toolStripButton3;
		private System.Windows.Forms.ToolStripButton toolStripButton4;
		private System.Windows.Forms.ToolStripButton toolStripButton5;
		private System.Windows.Forms.ToolStripButton toolStripButton6;
		private System.Windows.Forms.ToolStripButton toolStripButton7;
		private System.Windows.Forms.ToolStripButton toolStripButton8;
		private System.Windows.Forms.ToolStripButton toolStripButton9;
		private System.Windows.Forms.ToolStripButton toolStripButton10;
		private System.Windows.Forms.ToolStripButton toolStripButton11;
		private System.Windows.Forms.ToolStripButton toolStripButton12;
		private System.Windows.Forms.ToolStripButton toolStripButton13;
		private System.Windows.Forms.ToolStripButton toolStripButton14;
		private System.Windows.Forms.ToolStripButton toolStripButton15;
		private System.Windows.Forms.ToolStripButton toolStripButton16;
		private System.Windows.Forms.ToolStripButton toolStripButton17;
		private System.Windows.Forms.ToolStripButton toolStripButton18;
		private System.Windows.Forms.ToolStripButton toolStripButton19;
		private System.Windows.Forms.ToolStripButton toolStripButton20;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem15;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem16;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem17;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem18;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem19;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem20;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem21;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem22;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem23;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem24;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem25;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem26;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem27;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem28;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem29;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem30;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem31;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem32;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem33;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem34;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem35;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem36;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem37;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem38;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem39;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem40;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem41;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem42;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem43;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem44;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem45;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.TreeView treeView1;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ListView listView2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.ListBox listBox2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.TrackBar trackBar1;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ImageList imageList2;
		private System.Windows.Forms.ImageList imageList3;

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
					string Line = sr.ReadLine();
					if (Line.Length <= 2) { continue; }

					if (Line.Substring(0, 1) == "[" && Line.Substring(Line.Length - 1, 1) == "]")
					{
						Section = Line;
					}
					else if (Section == "[Form1.Designer]" && Line.IndexOf("=") != -1) //Form1.Designerの各コントロールのプロパティに文字列を割り当てる
                    {
						if (Line.IndexOf("=") >= 0 && Line.IndexOf(".") >= 0)
                        {
							System.String[] Key_Value = Line.Split('=');
							System.String[] Control_Property = Key_Value[0].Split('.');
							System.Windows.Forms.Control[] Found_Controls = Controls.Find(Control_Property[0], true);
							if (Found_Controls.Length > 0)
                            {
								Found_Controls[0].Text = Key_Value[1].Trim();
							}
							else
                            {
								System.Array.Resize(ref m_name,m_name.Length + 1);
								System.Array.Resize(ref p_name,p_name.Length + 1);
								System.Array.Resize(ref p_text,p_text.Length + 1);
								m_name[counter] = Control_Property[0].Trim();    //コントロール名
								p_name[counter] = Control_Property[1].Trim();    //プロパティ名
								p_text[counter] = Key_Value[1].Trim();    //プロパティに割り当てられる文字列
								counter++;
							}
						}
					}
					else if(Section == "[Message]")
                    {
						if(Line.IndexOf("=") != -1)
                        {
							System.String[] Key_Value = Line.Split('=');
							System.Array.Resize(ref Class1.Message,Class1.Message_Count + 1);
							System.Array.Resize(ref Class1.Msg_String,Class1.Message_Count + 1);
							Class1.Message[Class1.Message_Count] = Key_Value[0].Trim(); //Message名
							Class1.Msg_String[Class1.Message_Count] = Key_Value[1].Trim();  //ToolTipTextなどに設定する文字列
							Class1.Message_Count++;
						}
                    }
					else if(Section == "[Items]")
                    {
						if(Line.IndexOf("=") != -1)
                        {
							System.String[] Key_Value = Line.Split('=');
							System.Array.Resize(ref Class1.Items,Class1.Items_Count + 1);
							System.Array.Resize(ref Class1.Itm_String,Class1.Items_Count + 1);
							Class1.Items[Class1.Items_Count] = Key_Value[0].Trim();
							Class1.Itm_String[Class1.Items_Count] = Key_Value[1].Trim();
							Class1.Items_Count++;
						}
                    }
					else if (Section == "[Text]") //削除メニューやお気に入りメニューにて使用可能な文字列を設定する
                    {
						if (Line.IndexOf("=") != -1)
						{
							System.String[] Key_Value = Line.Split('=');
							System.Array.Resize(ref Class1.Text,Class1.Text_Count + 1);
							System.Array.Resize(ref Class1.Text_String,Class1.Text_Count + 1);
							Class1.Text[Class1.Text_Count] = Key_Value[0].Trim();
							Class1.Text_String[Class1.Text_Count] = Key_Value[1].Trim();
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
