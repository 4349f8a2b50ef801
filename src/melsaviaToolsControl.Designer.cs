namespace fenmeLin
{
	partial class melsaviaToolsControl
	{
		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tcMain = new System.Windows.Forms.TabControl();
			this.tpKDE = new System.Windows.Forms.TabPage();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.label2 = new System.Windows.Forms.Label();
			this.cbxScope = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.cbxWeightVar = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cbxKernelType = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.nudRadius = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.nudCellSize = new System.Windows.Forms.NumericUpDown();
			this.label7 = new System.Windows.Forms.Label();
			this.cbxUnit = new System.Windows.Forms.ComboBox();
			this.btnCreate = new System.Windows.Forms.Button();
			this.lblInfo = new System.Windows.Forms.Label();
			this.tpFourColor = new System.Windows.Forms.TabPage();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.label8 = new System.Windows.Forms.Label();
			this.cbxColVar = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.cbxScopeColor = new System.Windows.Forms.ComboBox();
			this.cbxUseFive = new System.Windows.Forms.CheckBox();
			this.btnGo = new System.Windows.Forms.Button();
			this.tpGPX = new System.Windows.Forms.TabPage();
			this.label10 = new System.Windows.Forms.Label();
			this.tbFileName = new System.Windows.Forms.TextBox();
			this.btnOpenfile = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cbxWayPoints = new System.Windows.Forms.CheckBox();
			this.cbxTracks = new System.Windows.Forms.CheckBox();
			this.cbxRoutes = new System.Windows.Forms.CheckBox();
			this.cbxCreatePoints = new System.Windows.Forms.CheckBox();
			this.btnImport = new System.Windows.Forms.Button();
			this.line = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.tpViews = new System.Windows.Forms.TabPage();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnOpen = new System.Windows.Forms.Button();
			this.tpSearch = new System.Windows.Forms.TabPage();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.label13 = new System.Windows.Forms.Label();
			this.tbSearch = new System.Windows.Forms.TextBox();
			this.cbIgnoreCase = new System.Windows.Forms.CheckBox();
			this.cbRegularExpression = new System.Windows.Forms.CheckBox();
			this.cbIntrinsic = new System.Windows.Forms.CheckBox();
			this.cbOther = new System.Windows.Forms.CheckBox();
			this.cbBounded = new System.Windows.Forms.CheckBox();
			this.cbSelectTableRows = new System.Windows.Forms.CheckBox();
			this.label14 = new System.Windows.Forms.Label();
			this.btnSearch = new System.Windows.Forms.Button();
			this.tbSearchResults = new System.Windows.Forms.TextBox();
			this.tpAbout = new System.Windows.Forms.TabPage();
			this.lblVersion = new System.Windows.Forms.Label();
			this.rtbAbout = new System.Windows.Forms.RichTextBox();
			this.btnPayPal = new System.Windows.Forms.Button();
			this.tpHistory = new System.Windows.Forms.TabPage();
			this.rtbHistory = new System.Windows.Forms.RichTextBox();
			this.tpDisperse = new System.Windows.Forms.TabPage();
			this.label1 = new System.Windows.Forms.Label();
			this.nudDisperseRatio = new System.Windows.Forms.NumericUpDown();
			this.btnCreateDispersePoints = new System.Windows.Forms.Button();
			this.lblDisperseInfo = new System.Windows.Forms.Label();
			this.rtbDisperse = new System.Windows.Forms.RichTextBox();
			this.tpExporter = new System.Windows.Forms.TabPage();
			this.rtbLog = new System.Windows.Forms.RichTextBox();
			this.tpInfo = new System.Windows.Forms.TabPage();
			this.lblDocument = new System.Windows.Forms.Label();
			this.lblActiveWindow = new System.Windows.Forms.Label();
			this.lblActiveComponent = new System.Windows.Forms.Label();
			this.lblComponentCount = new System.Windows.Forms.Label();
			this.tpWGS2RDS = new System.Windows.Forms.TabPage();
			this.btnConverToRDS = new System.Windows.Forms.Button();
			this.lblConverting = new System.Windows.Forms.Label();
			this.pbRDS = new System.Windows.Forms.ProgressBar();
			this.tpSQL = new System.Windows.Forms.TabPage();
			this.tlpSQL = new System.Windows.Forms.TableLayoutPanel();
			this.tbSQL = new System.Windows.Forms.TextBox();
			this.btnRunSQL = new System.Windows.Forms.Button();
			this.tpGDALExport = new System.Windows.Forms.TabPage();
			this.label21 = new System.Windows.Forms.Label();
			this.lbGDALExport = new System.Windows.Forms.ListBox();
			this.label15 = new System.Windows.Forms.Label();
			this.tbGDALDir = new System.Windows.Forms.TextBox();
			this.btnGDALLocation = new System.Windows.Forms.Button();
			this.btnGDALExport = new System.Windows.Forms.Button();
			this.tpPVC = new System.Windows.Forms.TabPage();
			this.tsPVC = new System.Windows.Forms.ToolStrip();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
			this.label26 = new System.Windows.Forms.Label();
			this.cbxPVCSurface = new System.Windows.Forms.ComboBox();
			this.label27 = new System.Windows.Forms.Label();
			this.lbPVCHeights = new System.Windows.Forms.ListBox();
			this.lblPVCHeights = new System.Windows.Forms.Label();
			this.btnPVCCreate = new System.Windows.Forms.Button();
			this.tpSimplify = new System.Windows.Forms.TabPage();
			this.label28 = new System.Windows.Forms.Label();
			this.cbxSimplifyScope = new System.Windows.Forms.ComboBox();
			this.label29 = new System.Windows.Forms.Label();
			this.tbSimplifyAmount = new System.Windows.Forms.TrackBar();
			this.btnSimplifyExecute = new System.Windows.Forms.Button();
			this.tpLineLabeler = new System.Windows.Forms.TabPage();
			this.label23 = new System.Windows.Forms.Label();
			this.cbxLineLabelerComponent = new System.Windows.Forms.ComboBox();
			this.label24 = new System.Windows.Forms.Label();
			this.cbxLineLabelerLabelTextField = new System.Windows.Forms.ComboBox();
			this.label22 = new System.Windows.Forms.Label();
			this.cbxLineLabelerScope = new System.Windows.Forms.ComboBox();
			this.btnInit = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.btnLineLabelerReverse = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnLineLabelerDecrease = new System.Windows.Forms.Button();
			this.btnLineLabelerIncrease = new System.Windows.Forms.Button();
			this.btnLineLabelerZeroOffset = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.btnLineLabelerCharDecrease = new System.Windows.Forms.Button();
			this.btnLineLabelerCharIncrease = new System.Windows.Forms.Button();
			this.btnLineLabelerCharZero = new System.Windows.Forms.Button();
			this.btnLineLabelerCharCountEstimate = new System.Windows.Forms.Button();
			this.label25 = new System.Windows.Forms.Label();
			this.nudLineLabelerCorrectionFactor = new System.Windows.Forms.NumericUpDown();
			this.cbxAddDot = new System.Windows.Forms.CheckBox();
			this.lblLineLabelerProgress = new System.Windows.Forms.Label();
			this.tpMoran = new System.Windows.Forms.TabPage();
			this.label16 = new System.Windows.Forms.Label();
			this.cbxMoranVariable = new System.Windows.Forms.ComboBox();
			this.label17 = new System.Windows.Forms.Label();
			this.cbxMoranSpatialRelationship = new System.Windows.Forms.ComboBox();
			this.lblMoranSpatialRelationshipInfo = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.cbxMoranDistanceMethod = new System.Windows.Forms.ComboBox();
			this.label19 = new System.Windows.Forms.Label();
			this.cbxMoranStandardization = new System.Windows.Forms.ComboBox();
			this.label20 = new System.Windows.Forms.Label();
			this.nudMoranDistanceBand = new System.Windows.Forms.NumericUpDown();
			this.btnMoranCalculate = new System.Windows.Forms.Button();
			this.rtbInfo = new System.Windows.Forms.RichTextBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.tcMain.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudRadius)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudCellSize)).BeginInit();
			this.tableLayoutPanel2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudDisperseRatio)).BeginInit();
			this.tlpSQL.SuspendLayout();
			this.tsPVC.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbSimplifyAmount)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudLineLabelerCorrectionFactor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMoranDistanceBand)).BeginInit();
			this.SuspendLayout();
			// 
			// tcMain
			// 
			this.tcMain.Controls.Add(this.tpKDE);
			this.tcMain.Controls.Add(this.tpFourColor);
			this.tcMain.Controls.Add(this.tpGPX);
			this.tcMain.Controls.Add(this.tpViews);
			this.tcMain.Controls.Add(this.tpSearch);
			this.tcMain.Controls.Add(this.tpAbout);
			this.tcMain.Controls.Add(this.tpHistory);
			this.tcMain.Controls.Add(this.tpDisperse);
			this.tcMain.Controls.Add(this.tpExporter);
			this.tcMain.Controls.Add(this.tpInfo);
			this.tcMain.Controls.Add(this.tpWGS2RDS);
			this.tcMain.Controls.Add(this.tpSQL);
			this.tcMain.Controls.Add(this.tpGDALExport);
			this.tcMain.Controls.Add(this.tpPVC);
			this.tcMain.Controls.Add(this.tpSimplify);
			this.tcMain.Controls.Add(this.tpLineLabeler);
			this.tcMain.Controls.Add(this.tpMoran);
			this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcMain.Multiline = true;
			this.tcMain.Name = "tcMain";
			// 
			// tpKDE
			// 
			this.tpKDE.Controls.Add(this.lblInfo);
			this.tpKDE.Controls.Add(this.tableLayoutPanel1);
			this.tpKDE.Name = "tpKDE";
			this.tpKDE.Text = "Kernel density";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
			this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.cbxScope, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.label4, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.cbxWeightVar, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.label3, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.cbxKernelType, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.label5, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.nudRadius, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.label6, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.nudCellSize, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.label7, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.cbxUnit, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.btnCreate, 1, 6);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 7;
			this.tableLayoutPanel1.Size = new System.Drawing.Size(306, 200);
			// 
			// label2
			// 
			this.label2.Name = "label2";
			this.label2.Text = "Scope";
			// 
			// cbxScope
			// 
			this.cbxScope.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbxScope.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxScope.Items.AddRange(new object[] {
			"Whole drawing",
			"Selection"});
			this.cbxScope.Name = "cbxScope";
			// 
			// label4
			// 
			this.label4.Name = "label4";
			this.label4.Text = "Weight variable";
			// 
			// cbxWeightVar
			// 
			this.cbxWeightVar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbxWeightVar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxWeightVar.Name = "cbxWeightVar";
			// 
			// label3
			// 
			this.label3.Name = "label3";
			this.label3.Text = "Kernel type";
			// 
			// cbxKernelType
			// 
			this.cbxKernelType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbxKernelType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxKernelType.Items.AddRange(new object[] {
			"Gaussian",
			"Triangular",
			"Epanechnikov",
			"Quartic",
			"Uniform"});
			this.cbxKernelType.Name = "cbxKernelType";
			// 
			// label5
			// 
			this.label5.Name = "label5";
			this.label5.Text = "Radius";
			// 
			// nudRadius
			// 
			this.nudRadius.DecimalPlaces = 3;
			this.nudRadius.Dock = System.Windows.Forms.DockStyle.Fill;
			this.nudRadius.Increment = new decimal(new int[] {
			1,
			0,
			0,
			196608});
			this.nudRadius.Maximum = new decimal(new int[] {
			1000000,
			0,
			0,
			0});
			this.nudRadius.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			196608});
			this.nudRadius.Name = "nudRadius";
			this.nudRadius.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// label6
			// 
			this.label6.Name = "label6";
			this.label6.Text = "Cell size";
			// 
			// nudCellSize
			// 
			this.nudCellSize.DecimalPlaces = 3;
			this.nudCellSize.Dock = System.Windows.Forms.DockStyle.Fill;
			this.nudCellSize.Increment = new decimal(new int[] {
			1,
			0,
			0,
			196608});
			this.nudCellSize.Maximum = new decimal(new int[] {
			1000000,
			0,
			0,
			0});
			this.nudCellSize.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			196608});
			this.nudCellSize.Name = "nudCellSize";
			this.nudCellSize.Value = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			// 
			// label7
			// 
			this.label7.Name = "label7";
			this.label7.Text = "Unit";
			// 
			// cbxUnit
			// 
			this.cbxUnit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbxUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxUnit.Items.AddRange(new object[] {
			"Map units"});
			this.cbxUnit.Name = "cbxUnit";
			// 
			// btnCreate
			// 
			this.btnCreate.Name = "btnCreate";
			this.btnCreate.Text = "Create";
			this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
			// 
			// lblInfo
			// 
			this.lblInfo.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(306, 60);
			this.lblInfo.Text = "A density surface of the points of the active drawing. Radius and cell size are in the drawing's units.";
			// 
			// tpFourColor
			// 
			this.tpFourColor.Controls.Add(this.tableLayoutPanel2);
			this.tpFourColor.Name = "tpFourColor";
			this.tpFourColor.Text = "Four colour";
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
			this.tableLayoutPanel2.Controls.Add(this.label8, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.cbxColVar, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.label9, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.cbxScopeColor, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.cbxUseFive, 1, 2);
			this.tableLayoutPanel2.Controls.Add(this.btnGo, 1, 3);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 4;
			this.tableLayoutPanel2.Size = new System.Drawing.Size(306, 116);
			// 
			// label8
			// 
			this.label8.Name = "label8";
			this.label8.Text = "Colour column";
			// 
			// cbxColVar
			// 
			this.cbxColVar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbxColVar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxColVar.Name = "cbxColVar";
			// 
			// label9
			// 
			this.label9.Name = "label9";
			this.label9.Text = "Scope";
			// 
			// cbxScopeColor
			// 
			this.cbxScopeColor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbxScopeColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxScopeColor.Items.AddRange(new object[] {
			"Whole drawing",
			"Selection"});
			this.cbxScopeColor.Name = "cbxScopeColor";
			// 
			// cbxUseFive
			// 
			this.cbxUseFive.AutoSize = true;
			this.cbxUseFive.Name = "cbxUseFive";
			this.cbxUseFive.Text = "Use five colours";
			// 
			// btnGo
			// 
			this.btnGo.Name = "btnGo";
			this.btnGo.Text = "Go";
			this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
			// 
			// tpGPX
			// 
			this.tpGPX.Controls.Add(this.label12);
			this.tpGPX.Controls.Add(this.label11);
			this.tpGPX.Controls.Add(this.line);
			this.tpGPX.Controls.Add(this.btnImport);
			this.tpGPX.Controls.Add(this.groupBox1);
			this.tpGPX.Controls.Add(this.btnOpenfile);
			this.tpGPX.Controls.Add(this.tbFileName);
			this.tpGPX.Controls.Add(this.label10);
			this.tpGPX.Name = "tpGPX";
			this.tpGPX.Text = "GPX";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(6, 6);
			this.label10.Name = "label10";
			this.label10.Text = "GPX file";
			// 
			// tbFileName
			// 
			this.tbFileName.Location = new System.Drawing.Point(6, 29);
			this.tbFileName.Name = "tbFileName";
			this.tbFileName.Size = new System.Drawing.Size(179, 20);
			// 
			// btnOpenfile
			// 
			this.btnOpenfile.Location = new System.Drawing.Point(191, 27);
			this.btnOpenfile.Name = "btnOpenfile";
			this.btnOpenfile.Text = "Browse...";
			this.btnOpenfile.Click += new System.EventHandler(this.btnOpenfile_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cbxCreatePoints);
			this.groupBox1.Controls.Add(this.cbxRoutes);
			this.groupBox1.Controls.Add(this.cbxTracks);
			this.groupBox1.Controls.Add(this.cbxWayPoints);
			this.groupBox1.Location = new System.Drawing.Point(6, 58);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(260, 118);
			this.groupBox1.Text = "Import";
			// 
			// cbxWayPoints
			// 
			this.cbxWayPoints.Checked = true;
			this.cbxWayPoints.Location = new System.Drawing.Point(10, 19);
			this.cbxWayPoints.Name = "cbxWayPoints";
			this.cbxWayPoints.Text = "Waypoints";
			// 
			// cbxTracks
			// 
			this.cbxTracks.Checked = true;
			this.cbxTracks.Location = new System.Drawing.Point(10, 43);
			this.cbxTracks.Name = "cbxTracks";
			this.cbxTracks.Text = "Tracks";
			this.cbxTracks.CheckedChanged += new System.EventHandler(this.cbxTracks_CheckedChanged);
			// 
			// cbxRoutes
			// 
			this.cbxRoutes.Checked = true;
			this.cbxRoutes.Location = new System.Drawing.Point(10, 67);
			this.cbxRoutes.Name = "cbxRoutes";
			this.cbxRoutes.Text = "Routes";
			this.cbxRoutes.CheckedChanged += new System.EventHandler(this.cbxTracks_CheckedChanged);
			// 
			// cbxCreatePoints
			// 
			this.cbxCreatePoints.Location = new System.Drawing.Point(10, 93);
			this.cbxCreatePoints.Name = "cbxCreatePoints";
			this.cbxCreatePoints.Size = new System.Drawing.Size(240, 17);
			this.cbxCreatePoints.Text = "Create points of tracks and routes";
			// 
			// btnImport
			// 
			this.btnImport.Location = new System.Drawing.Point(191, 182);
			this.btnImport.Name = "btnImport";
			this.btnImport.Text = "Import";
			this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
			// 
			// line
			// 
			this.line.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.line.Location = new System.Drawing.Point(6, 214);
			this.line.Name = "line";
			this.line.Size = new System.Drawing.Size(260, 2);
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(6, 224);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(260, 44);
			this.label11.Text = "Makes the drawings Waypoints, Tracks and Routes.";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(6, 274);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(260, 30);
			this.label12.Text = "GPX 1.1 files, latitude/longitude.";
			// 
			// tpViews
			// 
			this.tpViews.Controls.Add(this.btnOpen);
			this.tpViews.Controls.Add(this.btnSave);
			this.tpViews.Controls.Add(this.richTextBox1);
			this.tpViews.Name = "tpViews";
			this.tpViews.Text = "Views";
			// 
			// richTextBox1
			// 
			this.richTextBox1.Location = new System.Drawing.Point(6, 6);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			this.richTextBox1.Size = new System.Drawing.Size(260, 120);
			this.richTextBox1.Text = "Save writes the document's views to an XML file.\nOpen reads them back.";
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(6, 132);
			this.btnSave.Name = "btnSave";
			this.btnSave.Text = "Save...";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnOpen
			// 
			this.btnOpen.Location = new System.Drawing.Point(87, 132);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Text = "Open...";
			this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
			// 
			// tpSearch
			// 
			this.tpSearch.Controls.Add(this.tableLayoutPanel3);
			this.tpSearch.Name = "tpSearch";
			this.tpSearch.Text = "Search";
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.ColumnCount = 2;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
			this.tableLayoutPanel3.Controls.Add(this.label13, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.tbSearch, 1, 0);
			this.tableLayoutPanel3.Controls.Add(this.cbIgnoreCase, 0, 1);
			this.tableLayoutPanel3.Controls.Add(this.cbRegularExpression, 1, 1);
			this.tableLayoutPanel3.Controls.Add(this.cbIntrinsic, 0, 2);
			this.tableLayoutPanel3.Controls.Add(this.cbOther, 1, 2);
			this.tableLayoutPanel3.Controls.Add(this.cbBounded, 0, 3);
			this.tableLayoutPanel3.Controls.Add(this.cbSelectTableRows, 1, 3);
			this.tableLayoutPanel3.Controls.Add(this.label14, 0, 4);
			this.tableLayoutPanel3.Controls.Add(this.btnSearch, 1, 4);
			this.tableLayoutPanel3.Controls.Add(this.tbSearchResults, 0, 5);
			this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 6;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			// 
			// label13
			// 
			this.label13.Name = "label13";
			this.label13.Text = "Search for";
			// 
			// tbSearch
			// 
			this.tbSearch.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbSearch.Name = "tbSearch";
			// 
			// cbIgnoreCase
			// 
			this.cbIgnoreCase.AutoSize = true;
			this.cbIgnoreCase.Name = "cbIgnoreCase";
			this.cbIgnoreCase.Text = "Ignore case";
			// 
			// cbRegularExpression
			// 
			this.cbRegularExpression.AutoSize = true;
			this.cbRegularExpression.Name = "cbRegularExpression";
			this.cbRegularExpression.Text = "Regular expression";
			// 
			// cbIntrinsic
			// 
			this.cbIntrinsic.AutoSize = true;
			this.cbIntrinsic.Name = "cbIntrinsic";
			this.cbIntrinsic.Text = "Intrinsic";
			// 
			// cbOther
			// 
			this.cbOther.AutoSize = true;
			this.cbOther.Name = "cbOther";
			this.cbOther.Text = "Other";
			// 
			// cbBounded
			// 
			this.cbBounded.AutoSize = true;
			this.cbBounded.Name = "cbBounded";
			this.cbBounded.Text = "Bounded";
			// 
			// cbSelectTableRows
			// 
			this.cbSelectTableRows.AutoSize = true;
			this.cbSelectTableRows.Name = "cbSelectTableRows";
			this.cbSelectTableRows.Text = "Select table rows";
			// 
			// label14
			// 
			this.label14.Name = "label14";
			this.label14.Text = "Results";
			// 
			// btnSearch
			// 
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Text = "Search";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// tbSearchResults
			// 
			this.tableLayoutPanel3.SetColumnSpan(this.tbSearchResults, 2);
			this.tbSearchResults.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbSearchResults.Multiline = true;
			this.tbSearchResults.Name = "tbSearchResults";
			this.tbSearchResults.ReadOnly = true;
			this.tbSearchResults.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			// 
			// tpAbout
			// 
			this.tpAbout.Controls.Add(this.btnPayPal);
			this.tpAbout.Controls.Add(this.rtbAbout);
			this.tpAbout.Controls.Add(this.lblVersion);
			this.tpAbout.Name = "tpAbout";
			this.tpAbout.Text = "About";
			// 
			// lblVersion
			// 
			this.lblVersion.Location = new System.Drawing.Point(6, 6);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(260, 18);
			this.lblVersion.Text = "Version";
			// 
			// rtbAbout
			// 
			this.rtbAbout.Location = new System.Drawing.Point(6, 27);
			this.rtbAbout.Name = "rtbAbout";
			this.rtbAbout.ReadOnly = true;
			this.rtbAbout.Size = new System.Drawing.Size(260, 150);
			this.rtbAbout.Text = "melsaviaTools: a tools pane for Manifold System 8.\n\nKernel density: a density surface of points.\nFour colour: colours areas so that neighbours differ.\nGPX: imports waypoints, tracks and routes.\nViews: saves views to an XML file and loads them.\nSearch: finds text in the document's tables.";
			// 
			// btnPayPal
			// 
			this.btnPayPal.Location = new System.Drawing.Point(6, 183);
			this.btnPayPal.Name = "btnPayPal";
			this.btnPayPal.Text = "Donate";
			this.btnPayPal.Click += new System.EventHandler(this.btnPayPal_Click);
			// 
			// tpHistory
			// 
			this.tpHistory.Controls.Add(this.rtbHistory);
			this.tpHistory.Name = "tpHistory";
			this.tpHistory.Text = "History";
			// 
			// rtbHistory
			// 
			this.rtbHistory.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtbHistory.Name = "rtbHistory";
			this.rtbHistory.ReadOnly = true;
			this.rtbHistory.Text = "Version history\n\n1.0.0\n- First release.";
			// 
			// tpDisperse
			// 
			this.tpDisperse.Controls.Add(this.rtbDisperse);
			this.tpDisperse.Controls.Add(this.lblDisperseInfo);
			this.tpDisperse.Controls.Add(this.btnCreateDispersePoints);
			this.tpDisperse.Controls.Add(this.nudDisperseRatio);
			this.tpDisperse.Controls.Add(this.label1);
			this.tpDisperse.Name = "tpDisperse";
			this.tpDisperse.Text = "Disperse";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(6, 9);
			this.label1.Name = "label1";
			this.label1.Text = "Ratio";
			// 
			// nudDisperseRatio
			// 
			this.nudDisperseRatio.DecimalPlaces = 2;
			this.nudDisperseRatio.Location = new System.Drawing.Point(80, 7);
			this.nudDisperseRatio.Name = "nudDisperseRatio";
			// 
			// btnCreateDispersePoints
			// 
			this.btnCreateDispersePoints.Location = new System.Drawing.Point(6, 35);
			this.btnCreateDispersePoints.Name = "btnCreateDispersePoints";
			this.btnCreateDispersePoints.Text = "Create";
			this.btnCreateDispersePoints.Click += new System.EventHandler(this.btnCreateDispersePoints_Click);
			// 
			// lblDisperseInfo
			// 
			this.lblDisperseInfo.Location = new System.Drawing.Point(6, 64);
			this.lblDisperseInfo.Name = "lblDisperseInfo";
			this.lblDisperseInfo.Size = new System.Drawing.Size(260, 26);
			this.lblDisperseInfo.Text = "Disperses the points of the active drawing.";
			// 
			// rtbDisperse
			// 
			this.rtbDisperse.Location = new System.Drawing.Point(6, 93);
			this.rtbDisperse.Name = "rtbDisperse";
			this.rtbDisperse.ReadOnly = true;
			this.rtbDisperse.Size = new System.Drawing.Size(260, 150);
			// 
			// tpExporter
			// 
			this.tpExporter.Controls.Add(this.rtbLog);
			this.tpExporter.Name = "tpExporter";
			this.tpExporter.Text = "Exporter";
			// 
			// rtbLog
			// 
			this.rtbLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtbLog.Name = "rtbLog";
			this.rtbLog.ReadOnly = true;
			// 
			// tpInfo
			// 
			this.tpInfo.Controls.Add(this.lblComponentCount);
			this.tpInfo.Controls.Add(this.lblActiveComponent);
			this.tpInfo.Controls.Add(this.lblActiveWindow);
			this.tpInfo.Controls.Add(this.lblDocument);
			this.tpInfo.Name = "tpInfo";
			this.tpInfo.Text = "Info";
			// 
			// lblDocument
			// 
			this.lblDocument.Location = new System.Drawing.Point(6, 6);
			this.lblDocument.Name = "lblDocument";
			this.lblDocument.Size = new System.Drawing.Size(260, 17);
			this.lblDocument.Text = "No open document.";
			// 
			// lblActiveWindow
			// 
			this.lblActiveWindow.Location = new System.Drawing.Point(6, 26);
			this.lblActiveWindow.Name = "lblActiveWindow";
			this.lblActiveWindow.Size = new System.Drawing.Size(260, 17);
			this.lblActiveWindow.Text = "No active window";
			// 
			// lblActiveComponent
			// 
			this.lblActiveComponent.Location = new System.Drawing.Point(6, 46);
			this.lblActiveComponent.Name = "lblActiveComponent";
			this.lblActiveComponent.Size = new System.Drawing.Size(260, 17);
			this.lblActiveComponent.Text = "No active component";
			// 
			// lblComponentCount
			// 
			this.lblComponentCount.Location = new System.Drawing.Point(6, 66);
			this.lblComponentCount.Name = "lblComponentCount";
			this.lblComponentCount.Size = new System.Drawing.Size(260, 17);
			this.lblComponentCount.Text = "No components available.";
			// 
			// tpWGS2RDS
			// 
			this.tpWGS2RDS.Controls.Add(this.pbRDS);
			this.tpWGS2RDS.Controls.Add(this.lblConverting);
			this.tpWGS2RDS.Controls.Add(this.btnConverToRDS);
			this.tpWGS2RDS.Name = "tpWGS2RDS";
			this.tpWGS2RDS.Text = "WGS2RDS";
			// 
			// btnConverToRDS
			// 
			this.btnConverToRDS.Location = new System.Drawing.Point(6, 6);
			this.btnConverToRDS.Name = "btnConverToRDS";
			this.btnConverToRDS.Text = "Convert";
			this.btnConverToRDS.Click += new System.EventHandler(this.btnConverToRDS_Click);
			// 
			// lblConverting
			// 
			this.lblConverting.Location = new System.Drawing.Point(6, 35);
			this.lblConverting.Name = "lblConverting";
			this.lblConverting.Size = new System.Drawing.Size(260, 17);
			// 
			// pbRDS
			// 
			this.pbRDS.Location = new System.Drawing.Point(6, 55);
			this.pbRDS.Name = "pbRDS";
			this.pbRDS.Size = new System.Drawing.Size(260, 20);
			// 
			// tpSQL
			// 
			this.tpSQL.Controls.Add(this.tlpSQL);
			this.tpSQL.Name = "tpSQL";
			this.tpSQL.Text = "SQL";
			// 
			// tlpSQL
			// 
			this.tlpSQL.ColumnCount = 1;
			this.tlpSQL.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpSQL.Controls.Add(this.tbSQL, 0, 0);
			this.tlpSQL.Controls.Add(this.btnRunSQL, 0, 1);
			this.tlpSQL.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpSQL.Name = "tlpSQL";
			this.tlpSQL.RowCount = 2;
			this.tlpSQL.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpSQL.RowStyles.Add(new System.Windows.Forms.RowStyle());
			// 
			// tbSQL
			// 
			this.tbSQL.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbSQL.Multiline = true;
			this.tbSQL.Name = "tbSQL";
			this.tbSQL.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			// 
			// btnRunSQL
			// 
			this.btnRunSQL.Name = "btnRunSQL";
			this.btnRunSQL.Text = "Run";
			this.btnRunSQL.Click += new System.EventHandler(this.btnRunSQL_Click);
			// 
			// tpGDALExport
			// 
			this.tpGDALExport.Controls.Add(this.btnGDALExport);
			this.tpGDALExport.Controls.Add(this.btnGDALLocation);
			this.tpGDALExport.Controls.Add(this.tbGDALDir);
			this.tpGDALExport.Controls.Add(this.label15);
			this.tpGDALExport.Controls.Add(this.lbGDALExport);
			this.tpGDALExport.Controls.Add(this.label21);
			this.tpGDALExport.Name = "tpGDALExport";
			this.tpGDALExport.Text = "GDAL export";
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(6, 6);
			this.label21.Name = "label21";
			this.label21.Text = "Surfaces";
			// 
			// lbGDALExport
			// 
			this.lbGDALExport.Location = new System.Drawing.Point(6, 29);
			this.lbGDALExport.Name = "lbGDALExport";
			this.lbGDALExport.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(6, 152);
			this.label15.Name = "label15";
			this.label15.Text = "Output folder";
			// 
			// tbGDALDir
			// 
			this.tbGDALDir.Location = new System.Drawing.Point(6, 175);
			this.tbGDALDir.Name = "tbGDALDir";
			// 
			// btnGDALLocation
			// 
			this.btnGDALLocation.Location = new System.Drawing.Point(112, 173);
			this.btnGDALLocation.Name = "btnGDALLocation";
			this.btnGDALLocation.Text = "Browse...";
			this.btnGDALLocation.Click += new System.EventHandler(this.btnGDALLocation_Click);
			// 
			// btnGDALExport
			// 
			this.btnGDALExport.Location = new System.Drawing.Point(6, 203);
			this.btnGDALExport.Name = "btnGDALExport";
			this.btnGDALExport.Text = "Export";
			this.btnGDALExport.Click += new System.EventHandler(this.btnGDALExport_Click);
			// 
			// tpPVC
			// 
			this.tpPVC.Controls.Add(this.btnPVCCreate);
			this.tpPVC.Controls.Add(this.lblPVCHeights);
			this.tpPVC.Controls.Add(this.lbPVCHeights);
			this.tpPVC.Controls.Add(this.label27);
			this.tpPVC.Controls.Add(this.cbxPVCSurface);
			this.tpPVC.Controls.Add(this.label26);
			this.tpPVC.Controls.Add(this.tsPVC);
			this.tpPVC.Name = "tpPVC";
			this.tpPVC.Text = "PVC";
			// 
			// tsPVC
			// 
			this.tsPVC.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripButton1,
			this.toolStripButton2,
			this.toolStripButton3,
			this.toolStripButton4,
			this.toolStripSeparator1,
			this.toolStripButton5,
			this.toolStripButton6,
			this.toolStripButton7});
			this.tsPVC.Location = new System.Drawing.Point(3, 3);
			this.tsPVC.Name = "tsPVC";
			this.tsPVC.Size = new System.Drawing.Size(306, 25);
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Text = "Add";
			this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
			// 
			// toolStripButton2
			// 
			this.toolStripButton2.Name = "toolStripButton2";
			this.toolStripButton2.Text = "Edit";
			// 
			// toolStripButton3
			// 
			this.toolStripButton3.Name = "toolStripButton3";
			this.toolStripButton3.Text = "Remove";
			this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
			// 
			// toolStripButton4
			// 
			this.toolStripButton4.Name = "toolStripButton4";
			this.toolStripButton4.Text = "Clear";
			this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			// 
			// toolStripButton5
			// 
			this.toolStripButton5.Name = "toolStripButton5";
			this.toolStripButton5.Text = "Up";
			this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
			// 
			// toolStripButton6
			// 
			this.toolStripButton6.Name = "toolStripButton6";
			this.toolStripButton6.Text = "Down";
			// 
			// toolStripButton7
			// 
			this.toolStripButton7.Name = "toolStripButton7";
			this.toolStripButton7.Text = "Sort";
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(6, 34);
			this.label26.Name = "label26";
			this.label26.Text = "Surface";
			// 
			// cbxPVCSurface
			// 
			this.cbxPVCSurface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxPVCSurface.Location = new System.Drawing.Point(80, 31);
			this.cbxPVCSurface.Name = "cbxPVCSurface";
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(6, 60);
			this.label27.Name = "label27";
			this.label27.Text = "Heights";
			// 
			// lbPVCHeights
			// 
			this.lbPVCHeights.Location = new System.Drawing.Point(6, 84);
			this.lbPVCHeights.Name = "lbPVCHeights";
			// 
			// lblPVCHeights
			// 
			this.lblPVCHeights.Location = new System.Drawing.Point(6, 208);
			this.lblPVCHeights.Name = "lblPVCHeights";
			this.lblPVCHeights.Size = new System.Drawing.Size(260, 17);
			this.lblPVCHeights.Text = "No heights.";
			// 
			// btnPVCCreate
			// 
			this.btnPVCCreate.Location = new System.Drawing.Point(6, 230);
			this.btnPVCCreate.Name = "btnPVCCreate";
			this.btnPVCCreate.Text = "Create";
			this.btnPVCCreate.Click += new System.EventHandler(this.btnPVCCreate_Click);
			// 
			// tpSimplify
			// 
			this.tpSimplify.Controls.Add(this.btnSimplifyExecute);
			this.tpSimplify.Controls.Add(this.tbSimplifyAmount);
			this.tpSimplify.Controls.Add(this.label29);
			this.tpSimplify.Controls.Add(this.cbxSimplifyScope);
			this.tpSimplify.Controls.Add(this.label28);
			this.tpSimplify.Name = "tpSimplify";
			this.tpSimplify.Text = "Simplify";
			// 
			// label28
			// 
			this.label28.Location = new System.Drawing.Point(6, 9);
			this.label28.Name = "label28";
			this.label28.Text = "Scope";
			// 
			// cbxSimplifyScope
			// 
			this.cbxSimplifyScope.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSimplifyScope.Items.AddRange(new object[] {
			"Whole drawing",
			"Selection"});
			this.cbxSimplifyScope.Location = new System.Drawing.Point(80, 6);
			this.cbxSimplifyScope.Name = "cbxSimplifyScope";
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(6, 38);
			this.label29.Name = "label29";
			this.label29.Text = "Amount";
			// 
			// tbSimplifyAmount
			// 
			this.tbSimplifyAmount.Location = new System.Drawing.Point(80, 33);
			this.tbSimplifyAmount.Name = "tbSimplifyAmount";
			// 
			// btnSimplifyExecute
			// 
			this.btnSimplifyExecute.Location = new System.Drawing.Point(6, 84);
			this.btnSimplifyExecute.Name = "btnSimplifyExecute";
			this.btnSimplifyExecute.Text = "Simplify";
			this.btnSimplifyExecute.Click += new System.EventHandler(this.btnSimplifyExecute_Click);
			// 
			// tpLineLabeler
			// 
			this.tpLineLabeler.Controls.Add(this.lblLineLabelerProgress);
			this.tpLineLabeler.Controls.Add(this.cbxAddDot);
			this.tpLineLabeler.Controls.Add(this.nudLineLabelerCorrectionFactor);
			this.tpLineLabeler.Controls.Add(this.label25);
			this.tpLineLabeler.Controls.Add(this.groupBox3);
			this.tpLineLabeler.Controls.Add(this.groupBox2);
			this.tpLineLabeler.Controls.Add(this.btnLineLabelerReverse);
			this.tpLineLabeler.Controls.Add(this.button1);
			this.tpLineLabeler.Controls.Add(this.btnInit);
			this.tpLineLabeler.Controls.Add(this.cbxLineLabelerScope);
			this.tpLineLabeler.Controls.Add(this.label22);
			this.tpLineLabeler.Controls.Add(this.cbxLineLabelerLabelTextField);
			this.tpLineLabeler.Controls.Add(this.label24);
			this.tpLineLabeler.Controls.Add(this.cbxLineLabelerComponent);
			this.tpLineLabeler.Controls.Add(this.label23);
			this.tpLineLabeler.Name = "tpLineLabeler";
			this.tpLineLabeler.Text = "Line labeler";
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(6, 9);
			this.label23.Name = "label23";
			this.label23.Text = "Labels";
			// 
			// cbxLineLabelerComponent
			// 
			this.cbxLineLabelerComponent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxLineLabelerComponent.Location = new System.Drawing.Point(110, 6);
			this.cbxLineLabelerComponent.Name = "cbxLineLabelerComponent";
			this.cbxLineLabelerComponent.SelectedIndexChanged += new System.EventHandler(this.cbxLineLabelerComponent_SelectedIndexChanged);
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(6, 36);
			this.label24.Name = "label24";
			this.label24.Text = "Label text field";
			// 
			// cbxLineLabelerLabelTextField
			// 
			this.cbxLineLabelerLabelTextField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxLineLabelerLabelTextField.Location = new System.Drawing.Point(110, 33);
			this.cbxLineLabelerLabelTextField.Name = "cbxLineLabelerLabelTextField";
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(6, 63);
			this.label22.Name = "label22";
			this.label22.Text = "Scope";
			// 
			// cbxLineLabelerScope
			// 
			this.cbxLineLabelerScope.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxLineLabelerScope.Items.AddRange(new object[] {
			"Whole drawing",
			"Selection"});
			this.cbxLineLabelerScope.Location = new System.Drawing.Point(110, 60);
			this.cbxLineLabelerScope.Name = "cbxLineLabelerScope";
			// 
			// btnInit
			// 
			this.btnInit.Location = new System.Drawing.Point(6, 87);
			this.btnInit.Name = "btnInit";
			this.btnInit.Text = "Init";
			this.btnInit.Click += new System.EventHandler(this.btnInit_Click);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(87, 87);
			this.button1.Name = "button1";
			this.button1.Text = "Refresh";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// btnLineLabelerReverse
			// 
			this.btnLineLabelerReverse.Location = new System.Drawing.Point(168, 87);
			this.btnLineLabelerReverse.Name = "btnLineLabelerReverse";
			this.btnLineLabelerReverse.Size = new System.Drawing.Size(90, 23);
			this.btnLineLabelerReverse.Text = "Reverse lines";
			this.btnLineLabelerReverse.Click += new System.EventHandler(this.btnLineLabelerReverse_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.btnLineLabelerZeroOffset);
			this.groupBox2.Controls.Add(this.btnLineLabelerIncrease);
			this.groupBox2.Controls.Add(this.btnLineLabelerDecrease);
			this.groupBox2.Location = new System.Drawing.Point(6, 116);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(260, 50);
			this.groupBox2.Text = "Offset";
			// 
			// btnLineLabelerDecrease
			// 
			this.btnLineLabelerDecrease.Location = new System.Drawing.Point(6, 19);
			this.btnLineLabelerDecrease.Name = "btnLineLabelerDecrease";
			this.btnLineLabelerDecrease.Text = "<";
			this.btnLineLabelerDecrease.Click += new System.EventHandler(this.btnLineLabelerDecrease_Click);
			// 
			// btnLineLabelerIncrease
			// 
			this.btnLineLabelerIncrease.Location = new System.Drawing.Point(87, 19);
			this.btnLineLabelerIncrease.Name = "btnLineLabelerIncrease";
			this.btnLineLabelerIncrease.Text = ">";
			this.btnLineLabelerIncrease.Click += new System.EventHandler(this.btnLineLabelerIncrease_Click);
			// 
			// btnLineLabelerZeroOffset
			// 
			this.btnLineLabelerZeroOffset.Location = new System.Drawing.Point(168, 19);
			this.btnLineLabelerZeroOffset.Name = "btnLineLabelerZeroOffset";
			this.btnLineLabelerZeroOffset.Text = "Zero";
			this.btnLineLabelerZeroOffset.Click += new System.EventHandler(this.btnLineLabelerZeroOffset_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.btnLineLabelerCharCountEstimate);
			this.groupBox3.Controls.Add(this.btnLineLabelerCharZero);
			this.groupBox3.Controls.Add(this.btnLineLabelerCharIncrease);
			this.groupBox3.Controls.Add(this.btnLineLabelerCharDecrease);
			this.groupBox3.Location = new System.Drawing.Point(6, 172);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(260, 50);
			this.groupBox3.Text = "Characters";
			// 
			// btnLineLabelerCharDecrease
			// 
			this.btnLineLabelerCharDecrease.Location = new System.Drawing.Point(6, 19);
			this.btnLineLabelerCharDecrease.Name = "btnLineLabelerCharDecrease";
			this.btnLineLabelerCharDecrease.Size = new System.Drawing.Size(60, 23);
			this.btnLineLabelerCharDecrease.Text = "-";
			this.btnLineLabelerCharDecrease.Click += new System.EventHandler(this.btnLineLabelerCharDecrease_Click);
			// 
			// btnLineLabelerCharIncrease
			// 
			this.btnLineLabelerCharIncrease.Location = new System.Drawing.Point(66, 19);
			this.btnLineLabelerCharIncrease.Name = "btnLineLabelerCharIncrease";
			this.btnLineLabelerCharIncrease.Size = new System.Drawing.Size(60, 23);
			this.btnLineLabelerCharIncrease.Text = "+";
			this.btnLineLabelerCharIncrease.Click += new System.EventHandler(this.btnLineLabelerCharIncrease_Click);
			// 
			// btnLineLabelerCharZero
			// 
			this.btnLineLabelerCharZero.Location = new System.Drawing.Point(126, 19);
			this.btnLineLabelerCharZero.Name = "btnLineLabelerCharZero";
			this.btnLineLabelerCharZero.Size = new System.Drawing.Size(60, 23);
			this.btnLineLabelerCharZero.Text = "Zero";
			this.btnLineLabelerCharZero.Click += new System.EventHandler(this.btnLineLabelerCharZero_Click);
			// 
			// btnLineLabelerCharCountEstimate
			// 
			this.btnLineLabelerCharCountEstimate.Location = new System.Drawing.Point(186, 19);
			this.btnLineLabelerCharCountEstimate.Name = "btnLineLabelerCharCountEstimate";
			this.btnLineLabelerCharCountEstimate.Size = new System.Drawing.Size(60, 23);
			this.btnLineLabelerCharCountEstimate.Text = "Estimate";
			this.btnLineLabelerCharCountEstimate.Click += new System.EventHandler(this.btnLineLabelerCharCountEstimate_Click);
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(6, 231);
			this.label25.Name = "label25";
			this.label25.Text = "Correction factor";
			// 
			// nudLineLabelerCorrectionFactor
			// 
			this.nudLineLabelerCorrectionFactor.DecimalPlaces = 2;
			this.nudLineLabelerCorrectionFactor.Location = new System.Drawing.Point(110, 229);
			this.nudLineLabelerCorrectionFactor.Name = "nudLineLabelerCorrectionFactor";
			// 
			// cbxAddDot
			// 
			this.cbxAddDot.Location = new System.Drawing.Point(6, 254);
			this.cbxAddDot.Name = "cbxAddDot";
			this.cbxAddDot.Text = "Add dot";
			// 
			// lblLineLabelerProgress
			// 
			this.lblLineLabelerProgress.Location = new System.Drawing.Point(6, 280);
			this.lblLineLabelerProgress.Name = "lblLineLabelerProgress";
			this.lblLineLabelerProgress.Size = new System.Drawing.Size(260, 17);
			// 
			// tpMoran
			// 
			this.tpMoran.Controls.Add(this.btnMoranCalculate);
			this.tpMoran.Controls.Add(this.nudMoranDistanceBand);
			this.tpMoran.Controls.Add(this.label20);
			this.tpMoran.Controls.Add(this.cbxMoranStandardization);
			this.tpMoran.Controls.Add(this.label19);
			this.tpMoran.Controls.Add(this.cbxMoranDistanceMethod);
			this.tpMoran.Controls.Add(this.label18);
			this.tpMoran.Controls.Add(this.lblMoranSpatialRelationshipInfo);
			this.tpMoran.Controls.Add(this.cbxMoranSpatialRelationship);
			this.tpMoran.Controls.Add(this.label17);
			this.tpMoran.Controls.Add(this.cbxMoranVariable);
			this.tpMoran.Controls.Add(this.label16);
			this.tpMoran.Name = "tpMoran";
			this.tpMoran.Text = "Moran's I";
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(6, 9);
			this.label16.Name = "label16";
			this.label16.Text = "Variable";
			// 
			// cbxMoranVariable
			// 
			this.cbxMoranVariable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxMoranVariable.Location = new System.Drawing.Point(120, 6);
			this.cbxMoranVariable.Name = "cbxMoranVariable";
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(6, 36);
			this.label17.Name = "label17";
			this.label17.Text = "Spatial relationship";
			// 
			// cbxMoranSpatialRelationship
			// 
			this.cbxMoranSpatialRelationship.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxMoranSpatialRelationship.Items.AddRange(new object[] {
			"Inverse distance",
			"Inverse distance squared",
			"Fixed distance band",
			"Zone of indifference",
			"Contiguity"});
			this.cbxMoranSpatialRelationship.Location = new System.Drawing.Point(120, 33);
			this.cbxMoranSpatialRelationship.Name = "cbxMoranSpatialRelationship";
			this.cbxMoranSpatialRelationship.SelectedIndexChanged += new System.EventHandler(this.cbxMoranSpatialRelationship_SelectedIndexChanged);
			// 
			// lblMoranSpatialRelationshipInfo
			// 
			this.lblMoranSpatialRelationshipInfo.Location = new System.Drawing.Point(6, 60);
			this.lblMoranSpatialRelationshipInfo.Name = "lblMoranSpatialRelationshipInfo";
			this.lblMoranSpatialRelationshipInfo.Size = new System.Drawing.Size(260, 70);
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(6, 136);
			this.label18.Name = "label18";
			this.label18.Text = "Distance method";
			// 
			// cbxMoranDistanceMethod
			// 
			this.cbxMoranDistanceMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxMoranDistanceMethod.Items.AddRange(new object[] {
			"Euclidean",
			"Manhattan"});
			this.cbxMoranDistanceMethod.Location = new System.Drawing.Point(120, 133);
			this.cbxMoranDistanceMethod.Name = "cbxMoranDistanceMethod";
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(6, 163);
			this.label19.Name = "label19";
			this.label19.Text = "Standardization";
			// 
			// cbxMoranStandardization
			// 
			this.cbxMoranStandardization.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxMoranStandardization.Items.AddRange(new object[] {
			"None",
			"Row"});
			this.cbxMoranStandardization.Location = new System.Drawing.Point(120, 160);
			this.cbxMoranStandardization.Name = "cbxMoranStandardization";
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(6, 190);
			this.label20.Name = "label20";
			this.label20.Text = "Distance band";
			// 
			// nudMoranDistanceBand
			// 
			this.nudMoranDistanceBand.DecimalPlaces = 3;
			this.nudMoranDistanceBand.Increment = new decimal(new int[] {
			1,
			0,
			0,
			196608});
			this.nudMoranDistanceBand.Location = new System.Drawing.Point(120, 188);
			this.nudMoranDistanceBand.Maximum = new decimal(new int[] {
			1000000,
			0,
			0,
			0});
			this.nudMoranDistanceBand.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			196608});
			this.nudMoranDistanceBand.Name = "nudMoranDistanceBand";
			this.nudMoranDistanceBand.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// btnMoranCalculate
			// 
			this.btnMoranCalculate.Location = new System.Drawing.Point(6, 216);
			this.btnMoranCalculate.Name = "btnMoranCalculate";
			this.btnMoranCalculate.Text = "Calculate";
			this.btnMoranCalculate.Click += new System.EventHandler(this.btnMoranCalculate_Click);
			// 
			// rtbInfo
			// 
			this.rtbInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.rtbInfo.Name = "rtbInfo";
			this.rtbInfo.ReadOnly = true;
			this.rtbInfo.Size = new System.Drawing.Size(320, 60);
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// melsaviaToolsControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tcMain);
			this.Controls.Add(this.rtbInfo);
			this.Name = "melsaviaToolsControl";
			this.Size = new System.Drawing.Size(320, 560);
			this.Load += new System.EventHandler(this.melsaviaToolsControl_Load);
			this.Resize += new System.EventHandler(this.melsaviaToolsControl_Resize);
			this.tcMain.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudRadius)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudCellSize)).EndInit();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.tableLayoutPanel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudDisperseRatio)).EndInit();
			this.tlpSQL.ResumeLayout(false);
			this.tsPVC.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tbSimplifyAmount)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudLineLabelerCorrectionFactor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMoranDistanceBand)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
