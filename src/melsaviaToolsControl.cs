using System;
using System.Collections.Generic;
using System.Windows.Forms;
using n = Manifold.Interop;
using w = Manifold.Interop.Scripts;
using Manifold.Interop;
using System.IO;
using SiGi;
using ConvertWGS2RD;
using KernelDensityEstimation;


namespace fenmeLin
{
        public partial class melsaviaToolsControl : UserControl, w.IEventsConnection
        {
            /// <summary>
            /// These fields cache the Manifold state taken from the event arguments. They are
            /// replaced whenever a document or window event arrives.
            /// </summary>
            n.Application pApp;
            Document pDoc;
            ComponentSet pCompset;
            Window pActiveWindow;
            Component pActiveComponent;
            Drawing pLineLabelerDrawing;
            Labels pLineLabelerLabels;

            private static string tempfile;
            private static string outfile;
            private static string vtempfile;
            private static int bXSize;
            private static int bYSize;
            private static string[] options;

            private System.ComponentModel.IContainer components;
            private System.Windows.Forms.TabControl tcMain;
            private System.Windows.Forms.TabPage tpDisperse;
            private System.Windows.Forms.Label label1;
            private System.Windows.Forms.NumericUpDown nudDisperseRatio;
            private System.Windows.Forms.TabPage tpAbout;
            private System.Windows.Forms.Button btnCreateDispersePoints;
            private System.Windows.Forms.RichTextBox rtbDisperse;
            private System.Windows.Forms.Label lblDisperseInfo;
            private System.Windows.Forms.TabPage tpWGS2RDS;
            private System.Windows.Forms.TabPage tpExporter;
            private System.Windows.Forms.Button btnConverToRDS;
            private System.Windows.Forms.RichTextBox rtbLog;
            private System.Windows.Forms.TabPage tpInfo;
            private System.Windows.Forms.Label lblComponentCount;
            private System.Windows.Forms.Label lblActiveComponent;
            private System.Windows.Forms.Label lblDocument;
            private System.Windows.Forms.Label lblActiveWindow;
            private System.Windows.Forms.ProgressBar pbRDS;
            private System.Windows.Forms.Label lblConverting;
            private System.Windows.Forms.RichTextBox rtbAbout;
            private System.Windows.Forms.TabPage tpKDE;
            private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
            private System.Windows.Forms.Label label6;
            private System.Windows.Forms.Button btnCreate;
            private System.Windows.Forms.ComboBox cbxScope;
            private System.Windows.Forms.NumericUpDown nudRadius;
            private System.Windows.Forms.Label label3;
            private System.Windows.Forms.Label label4;
            private System.Windows.Forms.Label label2;
            private System.Windows.Forms.Label label5;
            private System.Windows.Forms.ComboBox cbxKernelType;
            private System.Windows.Forms.Label lblInfo;
            private System.Windows.Forms.Label label7;
            private System.Windows.Forms.ComboBox cbxWeightVar;
            private System.Windows.Forms.NumericUpDown nudCellSize;
            private System.Windows.Forms.ComboBox cbxUnit;
            private System.Windows.Forms.RichTextBox rtbInfo;
            private System.Windows.Forms.TabPage tpFourColor;
            private System.Windows.Forms.CheckBox cbxUseFive;
            private System.Windows.Forms.Button btnGo;
            private System.Windows.Forms.Label label8;
            private System.Windows.Forms.ComboBox cbxColVar;
            private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
            private System.Windows.Forms.Label label9;
            private System.Windows.Forms.ComboBox cbxScopeColor;
            private System.Windows.Forms.TabPage tpGPX;
            private System.Windows.Forms.Button btnOpenfile;
            private System.Windows.Forms.Label label10;
            private System.Windows.Forms.TextBox tbFileName;
            private System.Windows.Forms.Button btnImport;
            private System.Windows.Forms.GroupBox groupBox1;
            private System.Windows.Forms.CheckBox cbxTracks;
            private System.Windows.Forms.CheckBox cbxWayPoints;
            private System.Windows.Forms.CheckBox cbxRoutes;
            private System.Windows.Forms.CheckBox cbxCreatePoints;
            private System.Windows.Forms.Label label12;
            private System.Windows.Forms.Label label11;
            private System.Windows.Forms.Label line;
            private System.Windows.Forms.TabPage tpViews;
            private System.Windows.Forms.RichTextBox richTextBox1;
            private System.Windows.Forms.Button btnOpen;
            private System.Windows.Forms.Button btnSave;
            private System.Windows.Forms.TabPage tpSQL;
            private System.Windows.Forms.TableLayoutPanel tlpSQL;
            private System.Windows.Forms.TextBox tbSQL;
            private System.Windows.Forms.Button btnRunSQL;
            private System.Windows.Forms.Timer timer1;
            private System.Windows.Forms.TabPage tpSearch;
            private System.Windows.Forms.TextBox tbSearchResults;
            private System.Windows.Forms.Label label14;
            private System.Windows.Forms.Button btnSearch;
            private System.Windows.Forms.CheckBox cbOther;
            private System.Windows.Forms.CheckBox cbBounded;
            private System.Windows.Forms.TextBox tbSearch;
            private System.Windows.Forms.Label label13;
            private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
            private System.Windows.Forms.CheckBox cbIgnoreCase;
            private System.Windows.Forms.CheckBox cbIntrinsic;
            private System.Windows.Forms.CheckBox cbRegularExpression;
            private System.Windows.Forms.CheckBox cbSelectTableRows;
            private System.Windows.Forms.Button btnPayPal;
            private System.Windows.Forms.TabPage tpHistory;
            private System.Windows.Forms.RichTextBox rtbHistory;
            private System.Windows.Forms.Label lblVersion;
            private System.Windows.Forms.TabPage tpMoran;
            private System.Windows.Forms.Label label20;
            private System.Windows.Forms.Label label19;
            private System.Windows.Forms.ComboBox cbxMoranStandardization;
            private System.Windows.Forms.Label label18;
            private System.Windows.Forms.ComboBox cbxMoranDistanceMethod;
            private System.Windows.Forms.Label lblMoranSpatialRelationshipInfo;
            private System.Windows.Forms.Label label17;
            private System.Windows.Forms.ComboBox cbxMoranSpatialRelationship;
            private System.Windows.Forms.Label label16;
            private System.Windows.Forms.ComboBox cbxMoranVariable;
            private System.Windows.Forms.Button btnMoranCalculate;
            private System.Windows.Forms.NumericUpDown nudMoranDistanceBand;
            private System.Windows.Forms.TabPage tpGDALExport;
            private System.Windows.Forms.Button btnGDALExport;
            private System.Windows.Forms.Label label21;
            private System.Windows.Forms.Button btnGDALLocation;
            private System.Windows.Forms.TextBox tbGDALDir;
            private System.Windows.Forms.Label label15;
            private System.Windows.Forms.ListBox lbGDALExport;
            private System.Windows.Forms.TabPage tpLineLabeler;
            private System.Windows.Forms.GroupBox groupBox3;
            private System.Windows.Forms.Button btnLineLabelerCharDecrease;
            private System.Windows.Forms.Button btnLineLabelerCharIncrease;
            private System.Windows.Forms.Button btnLineLabelerCharCountEstimate;
            private System.Windows.Forms.Button btnLineLabelerCharZero;
            private System.Windows.Forms.GroupBox groupBox2;
            private System.Windows.Forms.Button btnLineLabelerDecrease;
            private System.Windows.Forms.Button btnLineLabelerIncrease;
            private System.Windows.Forms.Button btnLineLabelerZeroOffset;
            private System.Windows.Forms.ComboBox cbxLineLabelerScope;
            private System.Windows.Forms.Label label22;
            private System.Windows.Forms.ComboBox cbxLineLabelerComponent;
            private System.Windows.Forms.Label label23;
            private System.Windows.Forms.ComboBox cbxLineLabelerLabelTextField;
            private System.Windows.Forms.Label label24;
            private System.Windows.Forms.Button btnInit;
            private System.Windows.Forms.NumericUpDown nudLineLabelerCorrectionFactor;
            private System.Windows.Forms.Label label25;
            private System.Windows.Forms.Label lblLineLabelerProgress;
            private System.Windows.Forms.Button btnLineLabelerReverse;
            private System.Windows.Forms.CheckBox cbxAddDot;
            private System.Windows.Forms.Button button1;
            private System.Windows.Forms.TabPage tpPVC;
            private System.Windows.Forms.ToolStrip tsPVC;
            private System.Windows.Forms.ToolStripButton toolStripButton1;
            private System.Windows.Forms.ToolStripButton toolStripButton2;
            private System.Windows.Forms.ToolStripButton toolStripButton3;
            private System.Windows.Forms.ToolStripButton toolStripButton4;
            private System.Windows.Forms.Button btnPVCCreate;
            private System.Windows.Forms.ListBox lbPVCHeights;
            private System.Windows.Forms.Label label27;
            private System.Windows.Forms.ComboBox cbxPVCSurface;
            private System.Windows.Forms.Label label26;
            private System.Windows.Forms.Label lblPVCHeights;
            private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
            private System.Windows.Forms.ToolStripButton toolStripButton5;
            private System.Windows.Forms.ToolStripButton toolStripButton6;
            private System.Windows.Forms.ToolStripButton toolStripButton7;
            private System.Windows.Forms.TabPage tpSimplify;
            private System.Windows.Forms.Button btnSimplifyExecute;
            private System.Windows.Forms.Label label29;
            private System.Windows.Forms.TrackBar tbSimplifyAmount;
            private System.Windows.Forms.ComboBox cbxSimplifyScope;
            private System.Windows.Forms.Label label28;

            /// <summary>
            /// The tolerance is inclusive: AlmostEquals(1.0, 1.5, 0.5) returns true.
            /// </summary>
            private static bool AlmostEquals(double double1, double double2, double precision)
            {
                return Math.Abs(double1 - double2) <= precision;
            }

            public melsaviaToolsControl()
            {
                InitializeComponent();
            }
            /// <summary>
            /// The weight list is reset to its single placeholder and the Moran variable list is
            /// emptied on every call. They are refilled only when an active component exists, so
            /// they are always rebuilt from the current state.
            /// </summary>
            private void UpdateStatus()
            {
                cbxWeightVar.Items.Clear();
                cbxWeightVar.Items.Add("--unweighted--");
                cbxWeightVar.SelectedIndex = 0;
                cbxMoranVariable.Items.Clear();
                GDALFillListbox();
                PVCFillSurfaceList();
                // pDoc is tested before pActiveWindow. After a document closes, any leftover
                // window value is therefore never shown.
                if (pDoc != null)
                {

                    lblDocument.Text = "Document: " + pDoc.Name;
                    lblComponentCount.Text = string.Format("Document contains {0} components", pCompset.Count);
                    // The line labeler is set up only while its component list is empty. Later
                    // status updates do not rebuild it.
                    if (cbxLineLabelerComponent.Items.Count == 0) InitLineLabeler();
                   
                    if (pActiveWindow != null)
                    {
                        // When pActiveWindow is set, pActiveComponent is also expected to be set.
                        // UpdateWindowStatus and UpdateDocumentStatus assign the two together.
                        lblActiveComponent.Text = "Active component: " + pActiveComponent.Name;
                        lblActiveWindow.Text = "Active window: " + pActiveWindow.Component.Name;

                        // Both fill methods cast the active component to Drawing. They are called
                        // only after this type check.
                        if (pActiveComponent.Type == ComponentType.ComponentDrawing)
                        {
                            FillKDEWeightVarList();
                            FillColVarList();
                        }

                        InitMoranVars();

                    }
                    else
                    {

                        lblActiveComponent.Text = "No active component";
                        lblActiveWindow.Text = "No active window";

                    }


                }
                else
                {

                    lblDocument.Text = "No open document.";
                    lblComponentCount.Text = "No components available.";
                    lblActiveComponent.Text = "No active component";
                    lblActiveWindow.Text = "No active window";

                }
            }
        
            private void PVCFillSurfaceList()
            {
                cbxPVCSurface.Items.Clear();
                // pCompset is null while no document is open. The list then stays empty and
                // nothing is selected.
                if (pCompset == null) return;
                foreach (Component cmp in pCompset)
                {
                    if (cmp.Type == ComponentType.ComponentSurface) cbxPVCSurface.Items.Add(cmp.Name);
                } 
                if (cbxPVCSurface.Items.Count > 0) cbxPVCSurface.SelectedIndex = 0;
            }

            private void UpdateWindowStatus(n.Scripts.WindowEventArgs wea)
            {

                pActiveWindow = wea.Window;
                pActiveComponent = pActiveWindow.Component;

                UpdateStatus();

            }

            /// <summary>
            /// A null Document marks that no document is open. Only the application, document and
            /// component-set fields are cleared in that case.
            /// </summary>
            private void UpdateDocumentStatus(n.Scripts.DocumentEventArgs dea)
            {

                if (dea.Document != null)
                {
                    pApp = dea.Document.Application;
                    pDoc = dea.Document;
                    pCompset = pDoc.ComponentSet;

                    // With no active window, only pActiveWindow is cleared. UpdateStatus then
                    // shows "No active window".
                    if (pApp.ActiveWindow != null)
                    {
                        pActiveWindow = (Window)pApp.ActiveWindow;
                        pActiveComponent = pActiveWindow.Component;
                    }
                    else
                        pActiveWindow = null;

                }
                else
                {
                    pApp = null;
                    pDoc = null;
                    pCompset = null;
                }

                UpdateStatus();
                this.Refresh();
            }

            private void melsaviaToolsControl_Resize(object sender, EventArgs e)
            {
                this.Invalidate();
                this.Refresh();
            }

            /// <summary>
            /// All document-level events feed UpdateDocumentStatus. Window activation feeds
            /// UpdateWindowStatus, and the component events are wired to handlers that do nothing.
            /// </summary>
            void w.IEventsConnection.ConnectEvents(n.Scripts.Events ev)
            {
                ev.AddinLoaded += new n.Scripts.Events.AddinLoadedEventHandler(this.Addin_Loaded);
                ev.DocumentClosed += new n.Scripts.Events.DocumentClosedEventHandler(this.Document_Closed);
                ev.DocumentCreated += new Manifold.Interop.Scripts.Events.DocumentCreatedEventHandler(this.Document_Created);
                ev.DocumentOpened += new Manifold.Interop.Scripts.Events.DocumentOpenedEventHandler(this.Document_Opened);
                ev.ComponentsAdded += new Manifold.Interop.Scripts.Events.ComponentsAddedEventHandler(this.Components_Added);
                ev.ComponentsRemoved += new Manifold.Interop.Scripts.Events.ComponentsRemovedEventHandler(this.Components_Removed);
                ev.ComponentNameChanged += new Manifold.Interop.Scripts.Events.ComponentNameChangedEventHandler(this.Component_NameChanged);
                ev.ComponentDataChanged += new Manifold.Interop.Scripts.Events.ComponentDataChangedEventHandler(this.Component_DataChanged);
                ev.WindowActivated += new Manifold.Interop.Scripts.Events.WindowActivatedEventHandler(this.Window_Focus);

            }

            void Addin_Loaded(object sender, n.Scripts.DocumentEventArgs dea)
            {
                UpdateDocumentStatus(dea);
            }

            private void Document_Closed(object sender, n.Scripts.DocumentEventArgs dea)
            {
                UpdateDocumentStatus(dea);
            }

            private void Document_Created(object sender, n.Scripts.DocumentEventArgs dea)
            {
                UpdateDocumentStatus(dea);
            }

            private void Document_Opened(object sender, n.Scripts.DocumentEventArgs dea)
            {
                UpdateDocumentStatus(dea);
            }

            /// <summary>
            /// Adding components does not refresh the lists here. They are updated only on document
            /// or window events.
            /// </summary>
            private void Components_Added(object sender, n.Scripts.DocumentEventArgs dea)
            {
            }

            private void Components_Removed(object sender, n.Scripts.DocumentEventArgs dea)
            {
            }

            private void Component_NameChanged(object sender, n.Scripts.ComponentEventArgs cea)
            {
            }

            private void Component_DataChanged(object sender, n.Scripts.ComponentEventArgs cea)
            {
            }

            private void Window_Focus(object sender, n.Scripts.WindowEventArgs wea)
            {
                UpdateWindowStatus(wea);
                this.Refresh();
            }

            //********* disperse points *********

            private void AddPoint(ref Drawing drw, Point pnt)
            {
                Point pPoint;
                Geom pGeom;

                pPoint = pApp.NewPoint(pnt.X, pnt.Y);

                pGeom = pApp.NewGeom(GeomType.GeomPoint, pPoint);
                drw.ObjectSet.Add(pGeom);

            }

            /// <summary>
            /// Only the first attempt (iTried 0) does anything, and it places the point on pPoint
            /// itself. Any other iTried adds no point.
            /// </summary>
            private void PlaceFeature(Point pPoint, double dDispersalDistance, int iTried, ref Drawing drw)
            {
                // first try on the centroid of the polygon

                if (iTried == 0)
                {
                    AddPoint(ref drw, pPoint);
                    return;
                }
            }
            private void btnCreateDispersePoints_Click(object sender, EventArgs e)
            {
                if (pActiveComponent == null || pActiveComponent.Type != ComponentType.ComponentDrawing)
                {
                    MessageBox.Show("Wrong component. This function operates only on drawings.", "Error");
                    return;
                }

                Drawing pDrwInput, pDrwOutput;
                Geom pInputGeom;
                BranchSet pInputBranchSet;
                PointSet pInputPointSet;
                Point pInputPoint;
                double dPercentage;

                pDrwInput = pActiveComponent as Drawing;
                pDrwOutput = pDoc.NewDrawing(pDrwInput.Name, pDrwInput.CoordinateSystem, false);

                if (pDrwInput.ObjectSet.CountPoints == 0)
                {
                    MessageBox.Show("Drawing contains no points.", "Error");
                    return;
                }


                // The ratio is scaled to a percentage, for example 0.25 becomes 25.
                dPercentage = (double)this.nudDisperseRatio.Value * 100;

                foreach (Manifold.Interop.Object pInputObject in pDrwInput.ObjectSet)
                {
                    if (pInputObject.Type == ObjectType.ObjectPoint)
                    {
                        pInputGeom = pInputObject.Geom;
                        pInputBranchSet = pInputGeom.BranchSet;
                        // A point object is read as its first branch's first point.
                        pInputPointSet = pInputBranchSet[0].PointSet;
                        pInputPoint = pInputPointSet[0];
                        PlaceFeature(pInputPoint, dPercentage, 0, ref pDrwOutput);
                    }
                }
            }
            //********* convert to rd *********

            private void btnConverToRDS_Click(object sender, EventArgs e)
            {
                if (pActiveComponent == null || pActiveComponent.Type != ComponentType.ComponentDrawing)
                {
                    MessageBox.Show("Wrong component. This function operates only on drawings.", "Error");
                    return;
                }

                Drawing pDrwInput;
                ObjectSet objSet;
                Manifold.Interop.Geom pInputGeom;
                BranchSet pInputBranchSet;
                PointSet pInputPointSet;

                int iWorking = 0;

                // The button stays disabled for the whole loop, which prevents a second click from
                // starting a conversion over the same points.
                this.btnConverToRDS.Enabled = false;

                pDrwInput = pActiveComponent as Drawing;
                objSet = pDrwInput.ObjectSet;

                int iBranchesWorked;

                foreach (Manifold.Interop.Object pInputObject in objSet)
                {
                    pInputGeom = pInputObject.Geom;
                    pInputBranchSet = pInputGeom.BranchSet;

                    iWorking += 1;
                    lblConverting.Text = string.Format("Processing object {0}/{1}", iWorking, objSet.Count);
                    lblConverting.Refresh();

                    iBranchesWorked = 0;

                    foreach (Branch pInputBranch in pInputBranchSet)
                    {
                        iBranchesWorked++;

                        // Progress is per object and restarts for each one. For example, branch 2
                        // of 4 shows 50.
                        pbRDS.Value = (int)((double)iBranchesWorked / (double)pInputBranchSet.Count * 100);
                        this.Refresh();

                        pInputPointSet = pInputBranch.PointSet;

                        // One coordinate object is reused for every point in the branch. Its
                        // latitude and longitude are overwritten before each conversion.
                        wgs2rd.WGS84Coordinate pWgs84Coord = new wgs2rd.WGS84Coordinate();
                        
                        foreach (Point pInputPoint in pInputPointSet)
                        {
                            // Latitude is taken from Y and longitude from X, so the input is
                            // expected in degrees with X as longitude.
                            pWgs84Coord.Latitude = pInputPoint.Y;
                            pWgs84Coord.Longitude = pInputPoint.X;
                            wgs2rd.RdCoordinate pRdCoord = wgs2rd.Wgs84ToRd(pWgs84Coord);
                            pInputPoint.X = pRdCoord.x;
                            pInputPoint.Y = pRdCoord.y;
                        }
                    }

                }
                this.btnConverToRDS.Enabled = true;
            }

            /// <summary>
            /// The removed pages stay as objects and are not disposed. UpdateStatus therefore still
            /// fills their controls, such as the Moran variable list and the GDAL list, even though
            /// they are hidden.
            /// </summary>
            private void melsaviaToolsControl_Load(object sender, EventArgs e)
            {
                tcMain.TabPages.Remove(this.tpDisperse);
                tcMain.TabPages.Remove(this.tpExporter);
                tcMain.TabPages.Remove(this.tpInfo);
                tcMain.TabPages.Remove(this.tpWGS2RDS);
                tcMain.TabPages.Remove(this.tpSQL);
                tcMain.TabPages.Remove(this.tpGDALExport);
                tcMain.TabPages.Remove(this.tpPVC);
                tcMain.TabPages.Remove(this.tpSimplify);
                tcMain.TabPages.Remove(this.tpLineLabeler);
                tcMain.TabPages.Remove(this.tpMoran);

                cbxScope.SelectedIndex = 0;
                cbxKernelType.SelectedIndex = 0;
                cbxUnit.SelectedIndex = 0;

                cbxWeightVar.Items.Clear();
                cbxScopeColor.SelectedIndex = 0;

                InitMoran();

                cbxSimplifyScope.SelectedIndex = 0;
                // The combo index is taken from the enum value. This works only while the combo
                // items are listed in the same order as enumLLScope.
                cbxLineLabelerScope.SelectedIndex = (int)enumLLScope.LLSSelection;

                usage.logUsage();
                this.lblVersion.Text = string.Format("Version {0}", AssemblyVersion);
            }

            private void InformUser(string message)
            {
                rtbInfo.Text = message;
                rtbInfo.Refresh();
            }

            private string GetTempDir()
            {
                // Path.GetTempPath ends with a directory separator. That is why callers can join
                // it to the file name with plain string concatenation.
                return System.IO.Path.GetTempPath();

            }

            /// <summary>
            /// A GUID string gives a file name that no other run will reuse. The same string is
            /// later used to find the imported component by name.
            /// </summary>
            private string GetTempFile()
            {
                return Guid.NewGuid().ToString();

            }

            private void ImportESRISurface(string sFileName)
            {

                // PromptNone keeps the import from showing dialogs, so the KDE run continues
                // without user input.
                IImport pImport = pDoc.NewImport("GRD");
                pImport.Import(sFileName, ConvertPrompt.PromptNone, false);

            }

            private void btnCreate_Click(object sender, EventArgs e)
            {
                string sWeightVarName = "";
                Drawing pDrawing = null;
                ObjectSet pObjSet = null;
                double dWeight;
                string sSurfaceName;
                string sOutput;



                if (pActiveComponent == null || pActiveComponent.Type != ComponentType.ComponentDrawing)
                {
                    MessageBox.Show("Wrong component. This function operates only on drawings.", "Error");
                    return;
                }

                pDrawing = pActiveComponent as Drawing;
                KernelDensityEstimator dKDE = new KernelDensityEstimator();
                dKDE.CellSize = (double)this.nudCellSize.Value;

                // The combo item order must match these cases. Any index not listed falls back to
                // the Gaussian kernel.
                switch (this.cbxKernelType.SelectedIndex)
                {
                    case 0:
                        dKDE.KernelType = KernelDensityEstimator.kernelType.gaussianKernel;
                        break;
                    case 1:
                        dKDE.KernelType = KernelDensityEstimator.kernelType.triangularKernel;
                        break;
                    case 2:
                        dKDE.KernelType = KernelDensityEstimator.kernelType.epanechnikovKernel;
                        break;
                    case 3:
                        dKDE.KernelType = KernelDensityEstimator.kernelType.quarticKernel;
                        break;
                    case 4:
                        dKDE.KernelType = KernelDensityEstimator.kernelType.uniformKernel;
                        break;
                    default:
                        dKDE.KernelType = KernelDensityEstimator.kernelType.gaussianKernel;
                        break;

                }


                dKDE.Radius = (double)this.nudRadius.Value;

                // The finally block restores the cursor on every exit from here. This includes the
                // early returns for no points and for a cancelled large grid.
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    InformUser("");
                    InformUser("Adding sample points...");


                    // Scope index 0 means every object in the drawing; any other index means the
                    // current selection only.
                    if (this.cbxScope.SelectedIndex == 0)
                    {
                        pObjSet = pDrawing.ObjectSet;

                    }
                    else
                    {
                        pObjSet = pDrawing.Selection;

                    }
                    // CountPoints counts point objects only. A drawing that has only lines or
                    // areas stops here.
                    if (pObjSet.CountPoints == 0)
                    {
                        MessageBox.Show("No points found in this drawing / selection.");
                        InformUser("");
                        return;

                    }
                    foreach (Manifold.Interop.Object pObj in pObjSet)
                    {

                        if (pObj.Type == ObjectType.ObjectPoint)
                        {
                            Point pPoint = pObj.Geom.Center;

                            // Index 0 is the "--unweighted--" entry that FillKDEWeightVarList
                            // always adds first, so every point gets weight 1. Otherwise the value
                            // is parsed from the chosen column. A value that fails to parse leaves
                            // dWeight at 0, so that point adds nothing.
                            if (cbxWeightVar.SelectedIndex == 0)

                                dWeight = 1;
                            else
                                double.TryParse(pObj.Record.get_DataText(cbxWeightVar.Text), out dWeight);
                            // This runs only for point objects, so it is set only when at least
                            // one point is seen. The note then records either the column name or
                            // "--unweighted--".
                            sWeightVarName = cbxWeightVar.Text;


                            dKDE.AddSample(pPoint.X, pPoint.Y, dWeight);

                        }


                    }

                    // Both sizes are cast to double so the product cannot overflow int. Anything
                    // above one million cells asks first: for example, 1001 x 1000 = 1,001,000
                    // prompts, but 1000 x 1000 does not.
                    if (((double)dKDE.GridWidth * (double)dKDE.GridHeight) > 1000000)
                    {
                        if (MessageBox.Show(string.Format("Surface will be large ({0} x {1}).\r\nDo you want to continue?",
                            dKDE.GridWidth, dKDE.GridHeight), "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK)
                        {
                            // On cancel the samples added above are dropped, so a later run starts
                            // from an empty estimator.
                            dKDE.ClearSample();
                            InformUser("");
                            return;
                        }
                    }

                    InformUser("Calculating density...");
                    dKDE.CalculateDensity();
                    string sFile = ".grd";
                    string sTempFile = GetTempFile();
                    string sTempDir = GetTempDir();

                    InformUser("Generate output data...");
                    // The grid goes through a temporary .grd file because the surface is created
                    // by importing that file. The file is deleted once the import has returned.
                    dKDE.SaveToFile(sTempDir + sTempFile + sFile);

                    InformUser("Creating surface...");
                    ImportESRISurface(sTempDir + sTempFile + sFile);
                    System.IO.File.Delete(sTempDir + sTempFile + sFile);

                    // The lookup assumes the GRD import names the new surface after the file's
                    // base name, the GUID from GetTempFile. If the importer picked another name,
                    // this indexer would not find the surface.
                    Surface pNewSurface = (Surface)pDoc.ComponentSet[sTempFile];
                    sSurfaceName = pNewSurface.Name;

                    sOutput = "Cellsize: {0}\r\nGridsize: {1} x {2}\r\nRadius: {3}\r\nKernel type: {4}\r\nWeight variable: {5}";
                    AddNoteToComponent(sSurfaceName, string.Format(sOutput, dKDE.CellSize, dKDE.GridWidth, dKDE.GridHeight, dKDE.Radius, dKDE.KernelType.ToString(), sWeightVarName));

                    InformUser("Assign coordinate system...");
                    // The scale is the cell size on both axes and the offset is the grid origin
                    // from the estimator. This turns grid cell indices into coordinates of the
                    // source drawing.
                    AssignCoordSysToSurface(pNewSurface, dKDE.CellSize, dKDE.CellSize, dKDE.OffsetX, dKDE.OffsetY);

                    InformUser("Applying color theme...");
                    pNewSurface.Open();
                    InformUser("");
                }
                finally
                {
                    Cursor.Current = Cursors.Default;

                }
            }

            /// <summary>
            /// Both overloads look the component up by name in the current document. The note
            /// replaces any existing note.
            /// </summary>
            private void AddNoteToComponent(Component cmp, string note)
            {
                pDoc.ComponentSet[cmp.Name].Note = note;
            }

            private void AddNoteToComponent(string componentName, string note)
            {

                pDoc.ComponentSet[componentName].Note = note;
            }
            private void AssignCoordSysToSurface(Surface surface, double localScaleX, double localScaleY, double localOffsetX, double localOffsetY)
            {
                CoordinateSystem targetCsys;
                CoordinateSystemParameterSet pCmparamSet;

                // This reads pActiveComponent again rather than taking the drawing as a parameter.
                // It must run while the drawing used for the estimate is still the active
                // component.
                Drawing pDrawing = pActiveComponent as Drawing;

                // The new system starts from the source drawing's preset, so the surface shares
                // its projection. Only the local scale and offset are changed.
                targetCsys = pApp.NewCoordinateSystem(pDrawing.CoordinateSystem.Preset);
                pCmparamSet = targetCsys.Parameters;

                pCmparamSet[pCmparamSet.ItemByName("localScaleX")].Value = localScaleX;
                pCmparamSet[pCmparamSet.ItemByName("localScaleY")].Value = localScaleY;
                pCmparamSet[pCmparamSet.ItemByName("localOffsetX")].Value = localOffsetX;
                pCmparamSet[pCmparamSet.ItemByName("localOffsetY")].Value = localOffsetY;

                surface.CoordinateSystem = targetCsys;
                surface.CoordinateSystemVerified = true;
            }

            /// <summary>
            /// "--unweighted--" must remain at index 0 because btnCreate_Click treats SelectedIndex
            /// 0 as unweighted. The Count check is always true here, since that entry is added
            /// first.
            /// </summary>
            private void FillKDEWeightVarList()
            {
                Drawing pDrawing = pActiveComponent as Drawing;
                Table pTable = (Table)pDrawing.OwnedTable;
                cbxWeightVar.Items.Clear();

                cbxWeightVar.Items.Add("--unweighted--");


                foreach (Column pColumn in pTable.ColumnSet)
                {
                    if (pColumn.IsTypeNumeric())
                    {
                        cbxWeightVar.Items.Add(pColumn.Name);
                    }
                }
                if (cbxWeightVar.Items.Count > 0)
                    cbxWeightVar.SelectedIndex = 0;
            }

            /// <summary>
            /// Intrinsic and identity columns are left out, so only user numeric fields are
            /// offered. There is no placeholder entry, so a table without such columns leaves
            /// nothing selected.
            /// </summary>
            private void FillColVarList()
            {
                Drawing pDrawing = pActiveComponent as Drawing;
                Table pTable = (Table)pDrawing.OwnedTable;
                cbxColVar.Items.Clear();


                foreach (Column pColumn in pTable.ColumnSet)
                {
                    if (pColumn.IsTypeNumeric() && !pColumn.IsIntrinsic() && !pColumn.Identity)
                    {
                        cbxColVar.Items.Add(pColumn.Name);
                    }
                }
                if (cbxColVar.Items.Count > 0)
                    cbxColVar.SelectedIndex = 0;
            }

        }
    
    
}
