namespace CallBackMode
{
	partial class Form1
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.tabMain = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.button1 = new System.Windows.Forms.Button();
			this.pbSnapShow = new System.Windows.Forms.PictureBox();
			this.tbJpgQuality = new System.Windows.Forms.TrackBar();
			this.cbSnapFileFormat = new System.Windows.Forms.ComboBox();
			this.txtJpgQuality = new System.Windows.Forms.TextBox();
			this.txtSnapDir = new System.Windows.Forms.TextBox();
			this.ckShowFps = new System.Windows.Forms.CheckBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cbStillRes = new System.Windows.Forms.ComboBox();
			this.cbStillFormat = new System.Windows.Forms.ComboBox();
			this.cbStreamingRes = new System.Windows.Forms.ComboBox();
			this.cbStreamingFormat = new System.Windows.Forms.ComboBox();
			this.cbDevice = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtLoadCamProperty = new System.Windows.Forms.TextBox();
			this.btRefreshDevice = new System.Windows.Forms.Button();
			this.btSystemResPage = new System.Windows.Forms.Button();
			this.btSnap = new System.Windows.Forms.Button();
			this.btSystemPropertyPage = new System.Windows.Forms.Button();
			this.btSnapDir = new System.Windows.Forms.Button();
			this.btRecord = new System.Windows.Forms.Button();
			this.btStartPreview = new System.Windows.Forms.Button();
			this.btLoadCamProperty = new System.Windows.Forms.Button();
			this.tabProp = new System.Windows.Forms.TabPage();
			this.tbFocus = new oModule.Controls.TrackCheckBar2();
			this.tbExp = new oModule.Controls.TrackCheckBar2();
			this.tbRoll = new oModule.Controls.TrackCheckBar2();
			this.tbIris = new oModule.Controls.TrackCheckBar2();
			this.tbZoom = new oModule.Controls.TrackCheckBar2();
			this.tbTilt = new oModule.Controls.TrackCheckBar2();
			this.tbGamma = new oModule.Controls.TrackCheckBar2();
			this.tbGain = new oModule.Controls.TrackCheckBar2();
			this.tbHue = new oModule.Controls.TrackCheckBar2();
			this.tbPan = new oModule.Controls.TrackCheckBar2();
			this.tbSharpness = new oModule.Controls.TrackCheckBar2();
			this.tbBacklight = new oModule.Controls.TrackCheckBar2();
			this.tbContrast = new oModule.Controls.TrackCheckBar2();
			this.tbPowerline = new oModule.Controls.TrackCheckBar2();
			this.tbSaturation = new oModule.Controls.TrackCheckBar2();
			this.tbWB = new oModule.Controls.TrackCheckBar2();
			this.tbBrightness = new oModule.Controls.TrackCheckBar2();
			this.btSaveProp = new System.Windows.Forms.Button();
			this.btResetProp = new System.Windows.Forms.Button();
			this.pbPreview0 = new System.Windows.Forms.PictureBox();
			this.pbPanel = new System.Windows.Forms.Panel();
			this.pbPreview8 = new System.Windows.Forms.PictureBox();
			this.pbPreview7 = new System.Windows.Forms.PictureBox();
			this.pbPreview6 = new System.Windows.Forms.PictureBox();
			this.pbPreview5 = new System.Windows.Forms.PictureBox();
			this.pbPreview4 = new System.Windows.Forms.PictureBox();
			this.pbPreview3 = new System.Windows.Forms.PictureBox();
			this.pbPreview2 = new System.Windows.Forms.PictureBox();
			this.pbPreview1 = new System.Windows.Forms.PictureBox();
			this.tabMain.SuspendLayout();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbSnapShow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbJpgQuality)).BeginInit();
			this.tabProp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbPreview0)).BeginInit();
			this.pbPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbPreview8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPreview7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPreview6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPreview5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPreview4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPreview3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPreview2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPreview1)).BeginInit();
			this.SuspendLayout();
			// 
			// tabMain
			// 
			this.tabMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.tabMain.Controls.Add(this.tabPage1);
			this.tabMain.Controls.Add(this.tabProp);
			this.tabMain.Location = new System.Drawing.Point(1, 3);
			this.tabMain.Name = "tabMain";
			this.tabMain.SelectedIndex = 0;
			this.tabMain.Size = new System.Drawing.Size(306, 916);
			this.tabMain.TabIndex = 0;
			this.tabMain.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
			this.tabPage1.Controls.Add(this.button1);
			this.tabPage1.Controls.Add(this.pbSnapShow);
			this.tabPage1.Controls.Add(this.tbJpgQuality);
			this.tabPage1.Controls.Add(this.cbSnapFileFormat);
			this.tabPage1.Controls.Add(this.txtJpgQuality);
			this.tabPage1.Controls.Add(this.txtSnapDir);
			this.tabPage1.Controls.Add(this.ckShowFps);
			this.tabPage1.Controls.Add(this.label8);
			this.tabPage1.Controls.Add(this.label7);
			this.tabPage1.Controls.Add(this.label6);
			this.tabPage1.Controls.Add(this.label5);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.cbStillRes);
			this.tabPage1.Controls.Add(this.cbStillFormat);
			this.tabPage1.Controls.Add(this.cbStreamingRes);
			this.tabPage1.Controls.Add(this.cbStreamingFormat);
			this.tabPage1.Controls.Add(this.cbDevice);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.txtLoadCamProperty);
			this.tabPage1.Controls.Add(this.btRefreshDevice);
			this.tabPage1.Controls.Add(this.btSystemResPage);
			this.tabPage1.Controls.Add(this.btSnap);
			this.tabPage1.Controls.Add(this.btSystemPropertyPage);
			this.tabPage1.Controls.Add(this.btSnapDir);
			this.tabPage1.Controls.Add(this.btRecord);
			this.tabPage1.Controls.Add(this.btStartPreview);
			this.tabPage1.Controls.Add(this.btLoadCamProperty);
			this.tabPage1.ForeColor = System.Drawing.Color.White;
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(298, 890);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "常用功能";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(71, 269);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(62, 24);
			this.button1.TabIndex = 13;
			this.button1.Text = "button1";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// pbSnapShow
			// 
			this.pbSnapShow.BackColor = System.Drawing.Color.DimGray;
			this.pbSnapShow.Location = new System.Drawing.Point(10, 454);
			this.pbSnapShow.Name = "pbSnapShow";
			this.pbSnapShow.Size = new System.Drawing.Size(274, 214);
			this.pbSnapShow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pbSnapShow.TabIndex = 12;
			this.pbSnapShow.TabStop = false;
			// 
			// tbJpgQuality
			// 
			this.tbJpgQuality.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
			this.tbJpgQuality.Location = new System.Drawing.Point(71, 414);
			this.tbJpgQuality.Maximum = 100;
			this.tbJpgQuality.Name = "tbJpgQuality";
			this.tbJpgQuality.Size = new System.Drawing.Size(165, 45);
			this.tbJpgQuality.TabIndex = 10;
			this.tbJpgQuality.TickFrequency = 0;
			this.tbJpgQuality.TickStyle = System.Windows.Forms.TickStyle.None;
			this.tbJpgQuality.Scroll += new System.EventHandler(this.tbJpgQuality_Scroll);
			// 
			// cbSnapFileFormat
			// 
			this.cbSnapFileFormat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
			this.cbSnapFileFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSnapFileFormat.ForeColor = System.Drawing.Color.White;
			this.cbSnapFileFormat.FormattingEnabled = true;
			this.cbSnapFileFormat.Items.AddRange(new object[] {
			".jpg",
			".bmp",
			".png"});
			this.cbSnapFileFormat.Location = new System.Drawing.Point(66, 381);
			this.cbSnapFileFormat.Name = "cbSnapFileFormat";
			this.cbSnapFileFormat.Size = new System.Drawing.Size(170, 20);
			this.cbSnapFileFormat.TabIndex = 11;
			this.cbSnapFileFormat.SelectedIndexChanged += new System.EventHandler(this.cbSnapFileFormat_SelectedIndexChanged);
			// 
			// txtJpgQuality
			// 
			this.txtJpgQuality.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
			this.txtJpgQuality.ForeColor = System.Drawing.Color.White;
			this.txtJpgQuality.Location = new System.Drawing.Point(242, 414);
			this.txtJpgQuality.Name = "txtJpgQuality";
			this.txtJpgQuality.ReadOnly = true;
			this.txtJpgQuality.Size = new System.Drawing.Size(50, 21);
			this.txtJpgQuality.TabIndex = 10;
			// 
			// txtSnapDir
			// 
			this.txtSnapDir.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
			this.txtSnapDir.ForeColor = System.Drawing.Color.White;
			this.txtSnapDir.Location = new System.Drawing.Point(66, 347);
			this.txtSnapDir.Name = "txtSnapDir";
			this.txtSnapDir.ReadOnly = true;
			this.txtSnapDir.Size = new System.Drawing.Size(174, 21);
			this.txtSnapDir.TabIndex = 10;
			// 
			// ckShowFps
			// 
			this.ckShowFps.AutoSize = true;
			this.ckShowFps.Location = new System.Drawing.Point(212, 196);
			this.ckShowFps.Name = "ckShowFps";
			this.ckShowFps.Size = new System.Drawing.Size(72, 16);
			this.ckShowFps.TabIndex = 9;
			this.ckShowFps.Text = "显示帧率";
			this.ckShowFps.UseVisualStyleBackColor = true;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(6, 414);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(71, 12);
			this.label8.TabIndex = 8;
			this.label8.Text = "jpg压缩质量";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(6, 383);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(53, 12);
			this.label7.TabIndex = 8;
			this.label7.Text = "保存格式";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(7, 350);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(53, 12);
			this.label6.TabIndex = 8;
			this.label6.Text = "保存目录";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(6, 158);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(65, 12);
			this.label5.TabIndex = 8;
			this.label5.Text = "静态分辨率";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 131);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(53, 12);
			this.label4.TabIndex = 8;
			this.label4.Text = "静态格式";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 103);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(65, 12);
			this.label3.TabIndex = 8;
			this.label3.Text = "预览分辨率";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 75);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(53, 12);
			this.label2.TabIndex = 8;
			this.label2.Text = "预览格式";
			// 
			// cbStillRes
			// 
			this.cbStillRes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
			this.cbStillRes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbStillRes.ForeColor = System.Drawing.Color.White;
			this.cbStillRes.FormattingEnabled = true;
			this.cbStillRes.Location = new System.Drawing.Point(81, 158);
			this.cbStillRes.Name = "cbStillRes";
			this.cbStillRes.Size = new System.Drawing.Size(206, 20);
			this.cbStillRes.TabIndex = 7;
			this.cbStillRes.SelectedIndexChanged += new System.EventHandler(this.cbStillRes_SelectedIndexChanged);
			// 
			// cbStillFormat
			// 
			this.cbStillFormat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
			this.cbStillFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbStillFormat.ForeColor = System.Drawing.Color.White;
			this.cbStillFormat.FormattingEnabled = true;
			this.cbStillFormat.Location = new System.Drawing.Point(81, 131);
			this.cbStillFormat.Name = "cbStillFormat";
			this.cbStillFormat.Size = new System.Drawing.Size(206, 20);
			this.cbStillFormat.TabIndex = 6;
			this.cbStillFormat.SelectedIndexChanged += new System.EventHandler(this.cbStillFormat_SelectedIndexChanged);
			// 
			// cbStreamingRes
			// 
			this.cbStreamingRes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
			this.cbStreamingRes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbStreamingRes.ForeColor = System.Drawing.Color.White;
			this.cbStreamingRes.FormattingEnabled = true;
			this.cbStreamingRes.Location = new System.Drawing.Point(81, 103);
			this.cbStreamingRes.Name = "cbStreamingRes";
			this.cbStreamingRes.Size = new System.Drawing.Size(206, 20);
			this.cbStreamingRes.TabIndex = 5;
			this.cbStreamingRes.SelectedIndexChanged += new System.EventHandler(this.cbStreamingRes_SelectedIndexChanged);
			// 
			// cbStreamingFormat
			// 
			this.cbStreamingFormat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
			this.cbStreamingFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbStreamingFormat.ForeColor = System.Drawing.Color.White;
			this.cbStreamingFormat.FormattingEnabled = true;
			this.cbStreamingFormat.Location = new System.Drawing.Point(81, 72);
			this.cbStreamingFormat.Name = "cbStreamingFormat";
			this.cbStreamingFormat.Size = new System.Drawing.Size(206, 20);
			this.cbStreamingFormat.TabIndex = 4;
			this.cbStreamingFormat.SelectedIndexChanged += new System.EventHandler(this.cbStreamingFormat_SelectedIndexChanged);
			// 
			// cbDevice
			// 
			this.cbDevice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
			this.cbDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDevice.ForeColor = System.Drawing.Color.White;
			this.cbDevice.FormattingEnabled = true;
			this.cbDevice.Location = new System.Drawing.Point(39, 42);
			this.cbDevice.Name = "cbDevice";
			this.cbDevice.Size = new System.Drawing.Size(201, 20);
			this.cbDevice.TabIndex = 3;
			this.cbDevice.SelectedIndexChanged += new System.EventHandler(this.cbDevice_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(7, 45);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(29, 12);
			this.label1.TabIndex = 2;
			this.label1.Text = "设备";
			// 
			// txtLoadCamProperty
			// 
			this.txtLoadCamProperty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
			this.txtLoadCamProperty.ForeColor = System.Drawing.Color.White;
			this.txtLoadCamProperty.Location = new System.Drawing.Point(118, 8);
			this.txtLoadCamProperty.Name = "txtLoadCamProperty";
			this.txtLoadCamProperty.ReadOnly = true;
			this.txtLoadCamProperty.Size = new System.Drawing.Size(174, 21);
			this.txtLoadCamProperty.TabIndex = 1;
			// 
			// btRefreshDevice
			// 
			this.btRefreshDevice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
			this.btRefreshDevice.Location = new System.Drawing.Point(242, 41);
			this.btRefreshDevice.Name = "btRefreshDevice";
			this.btRefreshDevice.Size = new System.Drawing.Size(54, 23);
			this.btRefreshDevice.TabIndex = 0;
			this.btRefreshDevice.Text = "刷新";
			this.btRefreshDevice.UseVisualStyleBackColor = false;
			this.btRefreshDevice.Click += new System.EventHandler(this.btRefreshDevice_Click);
			// 
			// btSystemResPage
			// 
			this.btSystemResPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
			this.btSystemResPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btSystemResPage.Location = new System.Drawing.Point(148, 225);
			this.btSystemResPage.Name = "btSystemResPage";
			this.btSystemResPage.Size = new System.Drawing.Size(136, 39);
			this.btSystemResPage.TabIndex = 0;
			this.btSystemResPage.Text = "系统分辨率页";
			this.btSystemResPage.UseVisualStyleBackColor = false;
			this.btSystemResPage.Click += new System.EventHandler(this.btSystemResPage_Click);
			// 
			// btSnap
			// 
			this.btSnap.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
			this.btSnap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btSnap.Location = new System.Drawing.Point(6, 305);
			this.btSnap.Name = "btSnap";
			this.btSnap.Size = new System.Drawing.Size(278, 37);
			this.btSnap.TabIndex = 0;
			this.btSnap.Text = "拍照";
			this.btSnap.UseVisualStyleBackColor = false;
			this.btSnap.Click += new System.EventHandler(this.btSnap_Click);
			// 
			// btSystemPropertyPage
			// 
			this.btSystemPropertyPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
			this.btSystemPropertyPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btSystemPropertyPage.Location = new System.Drawing.Point(9, 225);
			this.btSystemPropertyPage.Name = "btSystemPropertyPage";
			this.btSystemPropertyPage.Size = new System.Drawing.Size(136, 39);
			this.btSystemPropertyPage.TabIndex = 0;
			this.btSystemPropertyPage.Text = "系统属性页";
			this.btSystemPropertyPage.UseVisualStyleBackColor = false;
			this.btSystemPropertyPage.Click += new System.EventHandler(this.btSystemPropertyPage_Click);
			// 
			// btSnapDir
			// 
			this.btSnapDir.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
			this.btSnapDir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btSnapDir.Location = new System.Drawing.Point(242, 346);
			this.btSnapDir.Name = "btSnapDir";
			this.btSnapDir.Size = new System.Drawing.Size(53, 25);
			this.btSnapDir.TabIndex = 0;
			this.btSnapDir.Text = "浏览";
			this.btSnapDir.UseVisualStyleBackColor = false;
			this.btSnapDir.Click += new System.EventHandler(this.btSnapDir_Click);
			// 
			// btRecord
			// 
			this.btRecord.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
			this.btRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btRecord.Location = new System.Drawing.Point(104, 184);
			this.btRecord.Name = "btRecord";
			this.btRecord.Size = new System.Drawing.Size(89, 38);
			this.btRecord.TabIndex = 0;
			this.btRecord.Text = "录像";
			this.btRecord.UseVisualStyleBackColor = false;
			this.btRecord.Click += new System.EventHandler(this.btRecord_Click);
			// 
			// btStartPreview
			// 
			this.btStartPreview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
			this.btStartPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btStartPreview.Location = new System.Drawing.Point(9, 184);
			this.btStartPreview.Name = "btStartPreview";
			this.btStartPreview.Size = new System.Drawing.Size(89, 38);
			this.btStartPreview.TabIndex = 0;
			this.btStartPreview.Text = "启动预览";
			this.btStartPreview.UseVisualStyleBackColor = false;
			this.btStartPreview.Click += new System.EventHandler(this.btStartPreview_Click);
			// 
			// btLoadCamProperty
			// 
			this.btLoadCamProperty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
			this.btLoadCamProperty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btLoadCamProperty.Location = new System.Drawing.Point(3, 6);
			this.btLoadCamProperty.Name = "btLoadCamProperty";
			this.btLoadCamProperty.Size = new System.Drawing.Size(112, 25);
			this.btLoadCamProperty.TabIndex = 0;
			this.btLoadCamProperty.Text = "加载相机预设参数";
			this.btLoadCamProperty.UseVisualStyleBackColor = false;
			this.btLoadCamProperty.Click += new System.EventHandler(this.btLoadCamProperty_Click);
			// 
			// tabProp
			// 
			this.tabProp.AutoScroll = true;
			this.tabProp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
			this.tabProp.Controls.Add(this.tbFocus);
			this.tabProp.Controls.Add(this.tbExp);
			this.tabProp.Controls.Add(this.tbRoll);
			this.tabProp.Controls.Add(this.tbIris);
			this.tabProp.Controls.Add(this.tbZoom);
			this.tabProp.Controls.Add(this.tbTilt);
			this.tabProp.Controls.Add(this.tbGamma);
			this.tabProp.Controls.Add(this.tbGain);
			this.tabProp.Controls.Add(this.tbHue);
			this.tabProp.Controls.Add(this.tbPan);
			this.tabProp.Controls.Add(this.tbSharpness);
			this.tabProp.Controls.Add(this.tbBacklight);
			this.tabProp.Controls.Add(this.tbContrast);
			this.tabProp.Controls.Add(this.tbPowerline);
			this.tabProp.Controls.Add(this.tbSaturation);
			this.tabProp.Controls.Add(this.tbWB);
			this.tabProp.Controls.Add(this.tbBrightness);
			this.tabProp.Controls.Add(this.btSaveProp);
			this.tabProp.Controls.Add(this.btResetProp);
			this.tabProp.Location = new System.Drawing.Point(4, 22);
			this.tabProp.Name = "tabProp";
			this.tabProp.Padding = new System.Windows.Forms.Padding(3);
			this.tabProp.Size = new System.Drawing.Size(298, 890);
			this.tabProp.TabIndex = 1;
			this.tabProp.Text = "属性";
			// 
			// tbFocus
			// 
			this.tbFocus.BackColor = System.Drawing.Color.Transparent;
			this.tbFocus.BarColorLinear1 = System.Drawing.SystemColors.Info;
			this.tbFocus.BarColorLinear2 = System.Drawing.Color.SandyBrown;
			this.tbFocus.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tbFocus.ForeColor = System.Drawing.Color.White;
			this.tbFocus.Location = new System.Drawing.Point(8, 758);
			this.tbFocus.MinColorLinear1 = System.Drawing.Color.DodgerBlue;
			this.tbFocus.MinColorLinear2 = System.Drawing.Color.MediumPurple;
			this.tbFocus.Name = "tbFocus";
			this.tbFocus.Percent = 0F;
			this.tbFocus.PlusColorLinear1 = System.Drawing.Color.DodgerBlue;
			this.tbFocus.PlusColorLinear2 = System.Drawing.Color.MediumPurple;
			this.tbFocus.ShowCheckBox = true;
			this.tbFocus.Size = new System.Drawing.Size(268, 41);
			this.tbFocus.SliderButtonColorLinear1 = System.Drawing.Color.DarkOrange;
			this.tbFocus.SliderButtonColorLinear2 = System.Drawing.Color.BurlyWood;
			this.tbFocus.TabIndex = 15;
			this.tbFocus.TextRefer = "";
			this.tbFocus.Title = "对焦";
			this.tbFocus.ValueText = "0";
			// 
			// tbExp
			// 
			this.tbExp.BackColor = System.Drawing.Color.Transparent;
			this.tbExp.BarColorLinear1 = System.Drawing.SystemColors.Info;
			this.tbExp.BarColorLinear2 = System.Drawing.Color.SandyBrown;
			this.tbExp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tbExp.ForeColor = System.Drawing.Color.White;
			this.tbExp.Location = new System.Drawing.Point(8, 664);
			this.tbExp.MinColorLinear1 = System.Drawing.Color.DodgerBlue;
			this.tbExp.MinColorLinear2 = System.Drawing.Color.MediumPurple;
			this.tbExp.Name = "tbExp";
			this.tbExp.Percent = 0F;
			this.tbExp.PlusColorLinear1 = System.Drawing.Color.DodgerBlue;
			this.tbExp.PlusColorLinear2 = System.Drawing.Color.MediumPurple;
			this.tbExp.ShowCheckBox = true;
			this.tbExp.Size = new System.Drawing.Size(268, 41);
			this.tbExp.SliderButtonColorLinear1 = System.Drawing.Color.DarkOrange;
			this.tbExp.SliderButtonColorLinear2 = System.Drawing.Color.BurlyWood;
			this.tbExp.TabIndex = 15;
			this.tbExp.TextRefer = "";
			this.tbExp.Title = "曝光";
			this.tbExp.ValueText = "0";
			// 
			// tbRoll
			// 
			this.tbRoll.BackColor = System.Drawing.Color.Transparent;
			this.tbRoll.BarColorLinear1 = System.Drawing.SystemColors.Info;
			this.tbRoll.BarColorLinear2 = System.Drawing.Color.SandyBrown;
			this.tbRoll.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tbRoll.ForeColor = System.Drawing.Color.White;
			this.tbRoll.Location = new System.Drawing.Point(8, 570);
			this.tbRoll.MinColorLinear1 = System.Drawing.Color.DodgerBlue;
			this.tbRoll.MinColorLinear2 = System.Drawing.Color.MediumPurple;
			this.tbRoll.Name = "tbRoll";
			this.tbRoll.Percent = 0F;
			this.tbRoll.PlusColorLinear1 = System.Drawing.Color.DodgerBlue;
			this.tbRoll.PlusColorLinear2 = System.Drawing.Color.MediumPurple;
			this.tbRoll.ShowCheckBox = true;
			this.tbRoll.Size = new System.Drawing.Size(268, 41);
			this.tbRoll.SliderButtonColorLinear1 = System.Drawing.Color.DarkOrange;
			this.tbRoll.SliderButtonColorLinear2 = System.Drawing.Color.BurlyWood;
			this.tbRoll.TabIndex = 15;
			this.tbRoll.TextRefer = "";
			this.tbRoll.Title = "翻转";
			this.tbRoll.ValueText = "0";
			// 
			// tbIris
			// 
			this.tbIris.BackColor = System.Drawing.Color.Transparent;
			this.tbIris.BarColorLinear1 = System.Drawing.SystemColors.Info;
			this.tbIris.BarColorLinear2 = System.Drawing.Color.SandyBrown;
			this.tbIris.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tbIris.ForeColor = System.Drawing.Color.White;
			this.tbIris.Location = new System.Drawing.Point(8, 711);
			this.tbIris.MinColorLinear1 = System.Drawing.Color.DodgerBlue;
			this.tbIris.MinColorLinear2 = System.Drawing.Color.MediumPurple;
			this.tbIris.Name = "tbIris";
			this.tbIris.Percent = 0F;
			this.tbIris.PlusColorLinear1 = System.Drawing.Color.DodgerBlue;
			this.tbIris.PlusColorLinear2 = System.Drawing.Color.MediumPurple;
			this.tbIris.ShowCheckBox = true;
			this.tbIris.Size = new System.Drawing.Size(268, 41);
			this.tbIris.SliderButtonColorLinear1 = System.Drawing.Color.DarkOrange;
			this.tbIris.SliderButtonColorLinear2 = System.Drawing.Color.BurlyWood;
			this.tbIris.TabIndex = 15;
			this.tbIris.TextRefer = "";
			this.tbIris.Title = "光圈";
			this.tbIris.ValueText = "0";
			// 
			// tbZoom
			// 
			this.tbZoom.BackColor = System.Drawing.Color.Transparent;
			this.tbZoom.BarColorLinear1 = System.Drawing.SystemColors.Info;
			this.tbZoom.BarColorLinear2 = System.Drawing.Color.SandyBrown;
			this.tbZoom.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tbZoom.ForeColor = System.Drawing.Color.White;
			this.tbZoom.Location = new System.Drawing.Point(8, 617);
			this.tbZoom.MinColorLinear1 = System.Drawing.Color.DodgerBlue;
			this.tbZoom.MinColorLinear2 = System.Drawing.Color.MediumPurple;
			this.tbZoom.Name = "tbZoom";
			this.tbZoom.Percent = 0F;
			this.tbZoom.PlusColorLinear1 = System.Drawing.Color.DodgerBlue;
			this.tbZoom.PlusColorLinear2 = System.Drawing.Color.MediumPurple;
			this.tbZoom.ShowCheckBox = true;
			this.tbZoom.Size = new System.Drawing.Size(268, 41);
			this.tbZoom.SliderButtonColorLinear1 = System.Drawing.Color.DarkOrange;
			this.tbZoom.SliderButtonColorLinear2 = System.Drawing.Color.BurlyWood;
			this.tbZoom.TabIndex = 15;
			this.tbZoom.TextRefer = "";
			this.tbZoom.Title = "缩放";
			this.tbZoom.ValueText = "0";
			// 
			// tbTilt
			// 
			this.tbTilt.BackColor = System.Drawing.Color.Transparent;
			this.tbTilt.BarColorLinear1 = System.Drawing.SystemColors.Info;
			this.tbTilt.BarColorLinear2 = System.Drawing.Color.SandyBrown;
			this.tbTilt.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tbTilt.ForeColor = System.Drawing.Color.White;
			this.tbTilt.Location = new System.Drawing.Point(8, 523);
			this.tbTilt.MinColorLinear1 = System.Drawing.Color.DodgerBlue;
			this.tbTilt.MinColorLinear2 = System.Drawing.Color.MediumPurple;
			this.tbTilt.Name = "tbTilt";
			this.tbTilt.Percent = 0F;
			this.tbTilt.PlusColorLinear1 = System.Drawing.Color.DodgerBlue;
			this.tbTilt.PlusColorLinear2 = System.Drawing.Color.MediumPurple;
			this.tbTilt.ShowCheckBox = true;
			this.tbTilt.Size = new System.Drawing.Size(268, 41);
			this.tbTilt.SliderButtonColorLinear1 = System.Drawing.Color.DarkOrange;
			this.tbTilt.SliderButtonColorLinear2 = System.Drawing.Color.BurlyWood;
			this.tbTilt.TabIndex = 15;
			this.tbTilt.TextRefer = "";
			this.tbTilt.Title = "上下";
			this.tbTilt.ValueText = "0";
			// 
			// tbGamma
			// 
			this.tbGamma.BackColor = System.Drawing.Color.Transparent;
			this.tbGamma.BarColorLinear1 = System.Drawing.SystemColors.Info;
			this.tbGamma.BarColorLinear2 = System.Drawing.Color.SandyBrown;
			this.tbGamma.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tbGamma.ForeColor = System.Drawing.Color.White;
			this.tbGamma.Location = new System.Drawing.Point(8, 241);
			this.tbGamma.MinColorLinear1 = System.Drawing.Color.DodgerBlue;
			this.tbGamma.MinColorLinear2 = System.Drawing.Color.MediumPurple;
			this.tbGamma.Name = "tbGamma";
			this.tbGamma.Percent = 0F;
			this.tbGamma.PlusColorLinear1 = System.Drawing.Color.DodgerBlue;
			this.tbGamma.PlusColorLinear2 = System.Drawing.Color.MediumPurple;
			this.tbGamma.ShowCheckBox = true;
			this.tbGamma.Size = new System.Drawing.Size(268, 41);
			this.tbGamma.SliderButtonColorLinear1 = System.Drawing.Color.DarkOrange;
			this.tbGamma.SliderButtonColorLinear2 = System.Drawing.Color.BurlyWood;
			this.tbGamma.TabIndex = 15;
			this.tbGamma.TextRefer = "";
			this.tbGamma.Title = "伽马";
			this.tbGamma.ValueText = "0";
			// 
			// tbGain
			// 
			this.tbGain.BackColor = System.Drawing.Color.Transparent;
			this.tbGain.BarColorLinear1 = System.Drawing.SystemColors.Info;
			this.tbGain.BarColorLinear2 = System.Drawing.Color.SandyBrown;
			this.tbGain.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tbGain.ForeColor = System.Drawing.Color.White;
			this.tbGain.Location = new System.Drawing.Point(8, 382);
			this.tbGain.MinColorLinear1 = System.Drawing.Color.DodgerBlue;
			this.tbGain.MinColorLinear2 = System.Drawing.Color.MediumPurple;
			this.tbGain.Name = "tbGain";
			this.tbGain.Percent = 0F;
			this.tbGain.PlusColorLinear1 = System.Drawing.Color.DodgerBlue;
			this.tbGain.PlusColorLinear2 = System.Drawing.Color.MediumPurple;
			this.tbGain.ShowCheckBox = true;
			this.tbGain.Size = new System.Drawing.Size(268, 41);
			this.tbGain.SliderButtonColorLinear1 = System.Drawing.Color.DarkOrange;
			this.tbGain.SliderButtonColorLinear2 = System.Drawing.Color.BurlyWood;
			this.tbGain.TabIndex = 15;
			this.tbGain.TextRefer = "";
			this.tbGain.Title = "增益";
			this.tbGain.ValueText = "0";
			// 
			// tbHue
			// 
			this.tbHue.BackColor = System.Drawing.Color.Transparent;
			this.tbHue.BarColorLinear1 = System.Drawing.SystemColors.Info;
			this.tbHue.BarColorLinear2 = System.Drawing.Color.SandyBrown;
			this.tbHue.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tbHue.ForeColor = System.Drawing.Color.White;
			this.tbHue.Location = new System.Drawing.Point(8, 100);
			this.tbHue.MinColorLinear1 = System.Drawing.Color.DodgerBlue;
			this.tbHue.MinColorLinear2 = System.Drawing.Color.MediumPurple;
			this.tbHue.Name = "tbHue";
			this.tbHue.Percent = 0F;
			this.tbHue.PlusColorLinear1 = System.Drawing.Color.DodgerBlue;
			this.tbHue.PlusColorLinear2 = System.Drawing.Color.MediumPurple;
			this.tbHue.ShowCheckBox = true;
			this.tbHue.Size = new System.Drawing.Size(268, 41);
			this.tbHue.SliderButtonColorLinear1 = System.Drawing.Color.DarkOrange;
			this.tbHue.SliderButtonColorLinear2 = System.Drawing.Color.BurlyWood;
			this.tbHue.TabIndex = 15;
			this.tbHue.TextRefer = "";
			this.tbHue.Title = "色调";
			this.tbHue.ValueText = "0";
			// 
			// tbPan
			// 
			this.tbPan.BackColor = System.Drawing.Color.Transparent;
			this.tbPan.BarColorLinear1 = System.Drawing.SystemColors.Info;
			this.tbPan.BarColorLinear2 = System.Drawing.Color.SandyBrown;
			this.tbPan.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tbPan.ForeColor = System.Drawing.Color.White;
			this.tbPan.Location = new System.Drawing.Point(8, 476);
			this.tbPan.MinColorLinear1 = System.Drawing.Color.DodgerBlue;
			this.tbPan.MinColorLinear2 = System.Drawing.Color.MediumPurple;
			this.tbPan.Name = "tbPan";
			this.tbPan.Percent = 0F;
			this.tbPan.PlusColorLinear1 = System.Drawing.Color.DodgerBlue;
			this.tbPan.PlusColorLinear2 = System.Drawing.Color.MediumPurple;
			this.tbPan.ShowCheckBox = true;
			this.tbPan.Size = new System.Drawing.Size(268, 41);
			this.tbPan.SliderButtonColorLinear1 = System.Drawing.Color.DarkOrange;
			this.tbPan.SliderButtonColorLinear2 = System.Drawing.Color.BurlyWood;
			this.tbPan.TabIndex = 15;
			this.tbPan.TextRefer = "";
			this.tbPan.Title = "左右";
			this.tbPan.ValueText = "0";
			// 
			// tbSharpness
			// 
			this.tbSharpness.BackColor = System.Drawing.Color.Transparent;
			this.tbSharpness.BarColorLinear1 = System.Drawing.SystemColors.Info;
			this.tbSharpness.BarColorLinear2 = System.Drawing.Color.SandyBrown;
			this.tbSharpness.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tbSharpness.ForeColor = System.Drawing.Color.White;
			this.tbSharpness.Location = new System.Drawing.Point(8, 194);
			this.tbSharpness.MinColorLinear1 = System.Drawing.Color.DodgerBlue;
			this.tbSharpness.MinColorLinear2 = System.Drawing.Color.MediumPurple;
			this.tbSharpness.Name = "tbSharpness";
			this.tbSharpness.Percent = 0F;
			this.tbSharpness.PlusColorLinear1 = System.Drawing.Color.DodgerBlue;
			this.tbSharpness.PlusColorLinear2 = System.Drawing.Color.MediumPurple;
			this.tbSharpness.ShowCheckBox = true;
			this.tbSharpness.Size = new System.Drawing.Size(268, 41);
			this.tbSharpness.SliderButtonColorLinear1 = System.Drawing.Color.DarkOrange;
			this.tbSharpness.SliderButtonColorLinear2 = System.Drawing.Color.BurlyWood;
			this.tbSharpness.TabIndex = 15;
			this.tbSharpness.TextRefer = "";
			this.tbSharpness.Title = "锐度";
			this.tbSharpness.ValueText = "0";
			// 
			// tbBacklight
			// 
			this.tbBacklight.BackColor = System.Drawing.Color.Transparent;
			this.tbBacklight.BarColorLinear1 = System.Drawing.SystemColors.Info;
			this.tbBacklight.BarColorLinear2 = System.Drawing.Color.SandyBrown;
			this.tbBacklight.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tbBacklight.ForeColor = System.Drawing.Color.White;
			this.tbBacklight.Location = new System.Drawing.Point(8, 335);
			this.tbBacklight.MinColorLinear1 = System.Drawing.Color.DodgerBlue;
			this.tbBacklight.MinColorLinear2 = System.Drawing.Color.MediumPurple;
			this.tbBacklight.Name = "tbBacklight";
			this.tbBacklight.Percent = 0F;
			this.tbBacklight.PlusColorLinear1 = System.Drawing.Color.DodgerBlue;
			this.tbBacklight.PlusColorLinear2 = System.Drawing.Color.MediumPurple;
			this.tbBacklight.ShowCheckBox = true;
			this.tbBacklight.Size = new System.Drawing.Size(268, 41);
			this.tbBacklight.SliderButtonColorLinear1 = System.Drawing.Color.DarkOrange;
			this.tbBacklight.SliderButtonColorLinear2 = System.Drawing.Color.BurlyWood;
			this.tbBacklight.TabIndex = 15;
			this.tbBacklight.TextRefer = "";
			this.tbBacklight.Title = "背光";
			this.tbBacklight.ValueText = "0";
			// 
			// tbContrast
			// 
			this.tbContrast.BackColor = System.Drawing.Color.Transparent;
			this.tbContrast.BarColorLinear1 = System.Drawing.SystemColors.Info;
			this.tbContrast.BarColorLinear2 = System.Drawing.Color.SandyBrown;
			this.tbContrast.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tbContrast.ForeColor = System.Drawing.Color.White;
			this.tbContrast.Location = new System.Drawing.Point(8, 53);
			this.tbContrast.MinColorLinear1 = System.Drawing.Color.DodgerBlue;
			this.tbContrast.MinColorLinear2 = System.Drawing.Color.MediumPurple;
			this.tbContrast.Name = "tbContrast";
			this.tbContrast.Percent = 0F;
			this.tbContrast.PlusColorLinear1 = System.Drawing.Color.DodgerBlue;
			this.tbContrast.PlusColorLinear2 = System.Drawing.Color.MediumPurple;
			this.tbContrast.ShowCheckBox = true;
			this.tbContrast.Size = new System.Drawing.Size(268, 41);
			this.tbContrast.SliderButtonColorLinear1 = System.Drawing.Color.DarkOrange;
			this.tbContrast.SliderButtonColorLinear2 = System.Drawing.Color.BurlyWood;
			this.tbContrast.TabIndex = 15;
			this.tbContrast.TextRefer = "";
			this.tbContrast.Title = "对比度";
			this.tbContrast.ValueText = "0";
			// 
			// tbPowerline
			// 
			this.tbPowerline.BackColor = System.Drawing.Color.Transparent;
			this.tbPowerline.BarColorLinear1 = System.Drawing.SystemColors.Info;
			this.tbPowerline.BarColorLinear2 = System.Drawing.Color.SandyBrown;
			this.tbPowerline.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tbPowerline.ForeColor = System.Drawing.Color.White;
			this.tbPowerline.Location = new System.Drawing.Point(8, 429);
			this.tbPowerline.MinColorLinear1 = System.Drawing.Color.DodgerBlue;
			this.tbPowerline.MinColorLinear2 = System.Drawing.Color.MediumPurple;
			this.tbPowerline.Name = "tbPowerline";
			this.tbPowerline.Percent = 0F;
			this.tbPowerline.PlusColorLinear1 = System.Drawing.Color.DodgerBlue;
			this.tbPowerline.PlusColorLinear2 = System.Drawing.Color.MediumPurple;
			this.tbPowerline.ShowCheckBox = true;
			this.tbPowerline.Size = new System.Drawing.Size(268, 41);
			this.tbPowerline.SliderButtonColorLinear1 = System.Drawing.Color.DarkOrange;
			this.tbPowerline.SliderButtonColorLinear2 = System.Drawing.Color.BurlyWood;
			this.tbPowerline.TabIndex = 15;
			this.tbPowerline.TextRefer = "";
			this.tbPowerline.Title = "电力线";
			this.tbPowerline.ValueText = "0";
			// 
			// tbSaturation
			// 
			this.tbSaturation.BackColor = System.Drawing.Color.Transparent;
			this.tbSaturation.BarColorLinear1 = System.Drawing.SystemColors.Info;
			this.tbSaturation.BarColorLinear2 = System.Drawing.Color.SandyBrown;
			this.tbSaturation.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tbSaturation.ForeColor = System.Drawing.Color.White;
			this.tbSaturation.Location = new System.Drawing.Point(8, 147);
			this.tbSaturation.MinColorLinear1 = System.Drawing.Color.DodgerBlue;
			this.tbSaturation.MinColorLinear2 = System.Drawing.Color.MediumPurple;
			this.tbSaturation.Name = "tbSaturation";
			this.tbSaturation.Percent = 0F;
			this.tbSaturation.PlusColorLinear1 = System.Drawing.Color.DodgerBlue;
			this.tbSaturation.PlusColorLinear2 = System.Drawing.Color.MediumPurple;
			this.tbSaturation.ShowCheckBox = true;
			this.tbSaturation.Size = new System.Drawing.Size(268, 41);
			this.tbSaturation.SliderButtonColorLinear1 = System.Drawing.Color.DarkOrange;
			this.tbSaturation.SliderButtonColorLinear2 = System.Drawing.Color.BurlyWood;
			this.tbSaturation.TabIndex = 15;
			this.tbSaturation.TextRefer = "";
			this.tbSaturation.Title = "饱和度";
			this.tbSaturation.ValueText = "0";
			// 
			// tbWB
			// 
			this.tbWB.BackColor = System.Drawing.Color.Transparent;
			this.tbWB.BarColorLinear1 = System.Drawing.SystemColors.Info;
			this.tbWB.BarColorLinear2 = System.Drawing.Color.SandyBrown;
			this.tbWB.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tbWB.ForeColor = System.Drawing.Color.White;
			this.tbWB.Location = new System.Drawing.Point(8, 288);
			this.tbWB.MinColorLinear1 = System.Drawing.Color.DodgerBlue;
			this.tbWB.MinColorLinear2 = System.Drawing.Color.MediumPurple;
			this.tbWB.Name = "tbWB";
			this.tbWB.Percent = 0F;
			this.tbWB.PlusColorLinear1 = System.Drawing.Color.DodgerBlue;
			this.tbWB.PlusColorLinear2 = System.Drawing.Color.MediumPurple;
			this.tbWB.ShowCheckBox = true;
			this.tbWB.Size = new System.Drawing.Size(268, 41);
			this.tbWB.SliderButtonColorLinear1 = System.Drawing.Color.DarkOrange;
			this.tbWB.SliderButtonColorLinear2 = System.Drawing.Color.BurlyWood;
			this.tbWB.TabIndex = 15;
			this.tbWB.TextRefer = "";
			this.tbWB.Title = "白平衡";
			this.tbWB.ValueText = "0";
			// 
			// tbBrightness
			// 
			this.tbBrightness.BackColor = System.Drawing.Color.Transparent;
			this.tbBrightness.BarColorLinear1 = System.Drawing.SystemColors.Info;
			this.tbBrightness.BarColorLinear2 = System.Drawing.Color.SandyBrown;
			this.tbBrightness.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tbBrightness.ForeColor = System.Drawing.Color.White;
			this.tbBrightness.Location = new System.Drawing.Point(8, 6);
			this.tbBrightness.Max = 100;
			this.tbBrightness.MinColorLinear1 = System.Drawing.Color.DodgerBlue;
			this.tbBrightness.MinColorLinear2 = System.Drawing.Color.MediumPurple;
			this.tbBrightness.Name = "tbBrightness";
			this.tbBrightness.Percent = 0.88F;
			this.tbBrightness.PlusColorLinear1 = System.Drawing.Color.DodgerBlue;
			this.tbBrightness.PlusColorLinear2 = System.Drawing.Color.MediumPurple;
			this.tbBrightness.ShowCheckBox = true;
			this.tbBrightness.Size = new System.Drawing.Size(268, 41);
			this.tbBrightness.SliderButtonColorLinear1 = System.Drawing.Color.DarkOrange;
			this.tbBrightness.SliderButtonColorLinear2 = System.Drawing.Color.BurlyWood;
			this.tbBrightness.TabIndex = 15;
			this.tbBrightness.TextRefer = "";
			this.tbBrightness.Title = "亮度";
			this.tbBrightness.Value = 88;
			this.tbBrightness.ValueText = "88";
			// 
			// btSaveProp
			// 
			this.btSaveProp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
			this.btSaveProp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btSaveProp.ForeColor = System.Drawing.Color.White;
			this.btSaveProp.Location = new System.Drawing.Point(3, 847);
			this.btSaveProp.Name = "btSaveProp";
			this.btSaveProp.Size = new System.Drawing.Size(287, 37);
			this.btSaveProp.TabIndex = 14;
			this.btSaveProp.Text = "保存当前属性配置";
			this.btSaveProp.UseVisualStyleBackColor = false;
			this.btSaveProp.Click += new System.EventHandler(this.btSaveProp_Click);
			// 
			// btResetProp
			// 
			this.btResetProp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
			this.btResetProp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btResetProp.ForeColor = System.Drawing.Color.White;
			this.btResetProp.Location = new System.Drawing.Point(3, 804);
			this.btResetProp.Name = "btResetProp";
			this.btResetProp.Size = new System.Drawing.Size(287, 37);
			this.btResetProp.TabIndex = 14;
			this.btResetProp.Text = "恢复所有默认值";
			this.btResetProp.UseVisualStyleBackColor = false;
			this.btResetProp.Click += new System.EventHandler(this.btResetProp_Click);
			// 
			// pbPreview0
			// 
			this.pbPreview0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
			this.pbPreview0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbPreview0.Location = new System.Drawing.Point(686, 552);
			this.pbPreview0.Name = "pbPreview0";
			this.pbPreview0.Size = new System.Drawing.Size(311, 267);
			this.pbPreview0.TabIndex = 1;
			this.pbPreview0.TabStop = false;
			this.pbPreview0.Paint += new System.Windows.Forms.PaintEventHandler(this.pbPreview_Paint);
			this.pbPreview0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbPreview_MouseDown);
			// 
			// pbPanel
			// 
			this.pbPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.pbPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
			this.pbPanel.Controls.Add(this.pbPreview8);
			this.pbPanel.Controls.Add(this.pbPreview7);
			this.pbPanel.Controls.Add(this.pbPreview6);
			this.pbPanel.Controls.Add(this.pbPreview5);
			this.pbPanel.Controls.Add(this.pbPreview4);
			this.pbPanel.Controls.Add(this.pbPreview3);
			this.pbPanel.Controls.Add(this.pbPreview2);
			this.pbPanel.Controls.Add(this.pbPreview1);
			this.pbPanel.Controls.Add(this.pbPreview0);
			this.pbPanel.Location = new System.Drawing.Point(313, 58);
			this.pbPanel.Name = "pbPanel";
			this.pbPanel.Size = new System.Drawing.Size(1065, 840);
			this.pbPanel.TabIndex = 2;
			// 
			// pbPreview8
			// 
			this.pbPreview8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
			this.pbPreview8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbPreview8.Location = new System.Drawing.Point(52, 6);
			this.pbPreview8.Name = "pbPreview8";
			this.pbPreview8.Size = new System.Drawing.Size(311, 267);
			this.pbPreview8.TabIndex = 1;
			this.pbPreview8.TabStop = false;
			this.pbPreview8.Paint += new System.Windows.Forms.PaintEventHandler(this.pbPreview_Paint);
			this.pbPreview8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbPreview_MouseDown);
			// 
			// pbPreview7
			// 
			this.pbPreview7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
			this.pbPreview7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbPreview7.Location = new System.Drawing.Point(369, 6);
			this.pbPreview7.Name = "pbPreview7";
			this.pbPreview7.Size = new System.Drawing.Size(311, 267);
			this.pbPreview7.TabIndex = 1;
			this.pbPreview7.TabStop = false;
			this.pbPreview7.Paint += new System.Windows.Forms.PaintEventHandler(this.pbPreview_Paint);
			this.pbPreview7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbPreview_MouseDown);
			// 
			// pbPreview6
			// 
			this.pbPreview6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
			this.pbPreview6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbPreview6.Location = new System.Drawing.Point(686, 6);
			this.pbPreview6.Name = "pbPreview6";
			this.pbPreview6.Size = new System.Drawing.Size(311, 267);
			this.pbPreview6.TabIndex = 1;
			this.pbPreview6.TabStop = false;
			this.pbPreview6.Paint += new System.Windows.Forms.PaintEventHandler(this.pbPreview_Paint);
			this.pbPreview6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbPreview_MouseDown);
			// 
			// pbPreview5
			// 
			this.pbPreview5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
			this.pbPreview5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbPreview5.Location = new System.Drawing.Point(52, 279);
			this.pbPreview5.Name = "pbPreview5";
			this.pbPreview5.Size = new System.Drawing.Size(311, 267);
			this.pbPreview5.TabIndex = 1;
			this.pbPreview5.TabStop = false;
			this.pbPreview5.Paint += new System.Windows.Forms.PaintEventHandler(this.pbPreview_Paint);
			this.pbPreview5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbPreview_MouseDown);
			// 
			// pbPreview4
			// 
			this.pbPreview4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
			this.pbPreview4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbPreview4.Location = new System.Drawing.Point(369, 279);
			this.pbPreview4.Name = "pbPreview4";
			this.pbPreview4.Size = new System.Drawing.Size(311, 267);
			this.pbPreview4.TabIndex = 1;
			this.pbPreview4.TabStop = false;
			this.pbPreview4.Paint += new System.Windows.Forms.PaintEventHandler(this.pbPreview_Paint);
			this.pbPreview4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbPreview_MouseDown);
			// 
			// pbPreview3
			// 
			this.pbPreview3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
			this.pbPreview3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbPreview3.Location = new System.Drawing.Point(686, 279);
			this.pbPreview3.Name = "pbPreview3";
			this.pbPreview3.Size = new System.Drawing.Size(311, 267);
			this.pbPreview3.TabIndex = 1;
			this.pbPreview3.TabStop = false;
			this.pbPreview3.Paint += new System.Windows.Forms.PaintEventHandler(this.pbPreview_Paint);
			this.pbPreview3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbPreview_MouseDown);
			// 
			// pbPreview2
			// 
			this.pbPreview2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
			this.pbPreview2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbPreview2.Location = new System.Drawing.Point(52, 552);
			this.pbPreview2.Name = "pbPreview2";
			this.pbPreview2.Size = new System.Drawing.Size(311, 267);
			this.pbPreview2.TabIndex = 1;
			this.pbPreview2.TabStop = false;
			this.pbPreview2.Paint += new System.Windows.Forms.PaintEventHandler(this.pbPreview_Paint);
			this.pbPreview2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbPreview_MouseDown);
			// 
			// pbPreview1
			// 
			this.pbPreview1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
			this.pbPreview1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbPreview1.Location = new System.Drawing.Point(369, 552);
			this.pbPreview1.Name = "pbPreview1";
			this.pbPreview1.Size = new System.Drawing.Size(311, 267);
			this.pbPreview1.TabIndex = 1;
			this.pbPreview1.TabStop = false;
			this.pbPreview1.Paint += new System.Windows.Forms.PaintEventHandler(this.pbPreview_Paint);
			this.pbPreview1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbPreview_MouseDown);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
			this.ClientSize = new System.Drawing.Size(1384, 921);
			this.Controls.Add(this.tabMain);
			this.Controls.Add(this.pbPanel);
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Form1";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.tabMain.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbSnapShow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbJpgQuality)).EndInit();
			this.tabProp.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbPreview0)).EndInit();
			this.pbPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbPreview8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPreview7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPreview6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPreview5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPreview4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPreview3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPreview2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPreview1)).EndInit();
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.TabControl tabMain;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabProp;
		private System.Windows.Forms.PictureBox pbPreview0;
		private System.Windows.Forms.Button btLoadCamProperty;
		private System.Windows.Forms.TextBox txtLoadCamProperty;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbDevice;
		private System.Windows.Forms.Button btRefreshDevice;
		private System.Windows.Forms.ComboBox cbStillRes;
		private System.Windows.Forms.ComboBox cbStillFormat;
		private System.Windows.Forms.ComboBox cbStreamingRes;
		private System.Windows.Forms.ComboBox cbStreamingFormat;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btStartPreview;
		private System.Windows.Forms.CheckBox ckShowFps;
		private System.Windows.Forms.Button btSystemResPage;
		private System.Windows.Forms.Button btSystemPropertyPage;
		private System.Windows.Forms.Button btSnap;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtSnapDir;
		private System.Windows.Forms.Button btSnapDir;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TrackBar tbJpgQuality;
		private System.Windows.Forms.ComboBox cbSnapFileFormat;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.PictureBox pbSnapShow;
		private System.Windows.Forms.Panel pbPanel;
		private System.Windows.Forms.TextBox txtJpgQuality;
		private System.Windows.Forms.Button btResetProp;
		private System.Windows.Forms.Button btSaveProp;
		private oModule.Controls.TrackCheckBar2 tbBrightness;
		private oModule.Controls.TrackCheckBar2 tbTilt;
		private oModule.Controls.TrackCheckBar2 tbGamma;
		private oModule.Controls.TrackCheckBar2 tbGain;
		private oModule.Controls.TrackCheckBar2 tbHue;
		private oModule.Controls.TrackCheckBar2 tbPan;
		private oModule.Controls.TrackCheckBar2 tbSharpness;
		private oModule.Controls.TrackCheckBar2 tbBacklight;
		private oModule.Controls.TrackCheckBar2 tbContrast;
		private oModule.Controls.TrackCheckBar2 tbPowerline;
		private oModule.Controls.TrackCheckBar2 tbSaturation;
		private oModule.Controls.TrackCheckBar2 tbWB;
		private oModule.Controls.TrackCheckBar2 tbRoll;
		private oModule.Controls.TrackCheckBar2 tbExp;
		private oModule.Controls.TrackCheckBar2 tbZoom;
		private oModule.Controls.TrackCheckBar2 tbFocus;
		private oModule.Controls.TrackCheckBar2 tbIris;
		private System.Windows.Forms.Button btRecord;
		private System.Windows.Forms.PictureBox pbPreview8;
		private System.Windows.Forms.PictureBox pbPreview7;
		private System.Windows.Forms.PictureBox pbPreview6;
		private System.Windows.Forms.PictureBox pbPreview5;
		private System.Windows.Forms.PictureBox pbPreview4;
		private System.Windows.Forms.PictureBox pbPreview3;
		private System.Windows.Forms.PictureBox pbPreview2;
		private System.Windows.Forms.PictureBox pbPreview1;
		private System.Windows.Forms.Button button1;
	}
}
