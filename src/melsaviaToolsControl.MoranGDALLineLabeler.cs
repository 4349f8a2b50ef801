/*
 * Holds the control's handlers for three tools that work on the active Manifold document. The
 * first computes Moran's I: it reads the centre and a chosen numeric value of each point or area,
 * builds a distance table with a temporary crosstab query, and turns those distances into weights.
 * The second exports selected surfaces with GDAL: each surface is written to a raw binary temp
 * file, described by a VRT file, and copied through a GDAL driver. The third sets per-line label
 * fields (character count and offset) and recomputes each label string after every change. The
 * Moran combo boxes must list their items in the same order as the Moran enums, because selected
 * indexes are cast straight to those enums.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Manifold.Interop;
using Manifold.Interop.Scripts;

using MathNet.Numerics.LinearAlgebra;

using OSGeo.GDAL;

namespace fenmeLin
{
	public partial class melsaviaToolsControl : UserControl, IEventsConnection
	{

		/// <summary>
		/// Turns the Moran calculate button on or off as a single switch.
		/// </summary>
		void EnableMoran(bool on)
		{
			btnMoranCalculate.Enabled = on;
		}

		/// <summary>
		/// Refreshes the variable list for a drawing, or empties it when the active component is
		/// any other type.
		/// </summary>
		void InitMoranVars()
		{
			if(pActiveComponent.Type == ComponentType.ComponentDrawing)
			{
				FillMoranVarList();
			}
			else
			{
				cbxMoranVariable.Items.Clear();
			}
		}

		/// <summary>
		/// Offers only numeric, non-identity columns of the drawing's table as Moran variables, and
		/// selects the first one if there is any.
		/// </summary>
		void FillMoranVarList()
		{
			Drawing d = pActiveComponent as Drawing;
			Table t = (Table)d.OwnedTable;
			ColumnSet cs = t.ColumnSet;

			cbxMoranVariable.Items.Clear();

			foreach(Column c in cs)
			{
				if(c.IsTypeNumeric() && !c.Identity)
				{
					cbxMoranVariable.Items.Add(c.Name);
				}
			}

			if(cbxMoranVariable.Items.Count > 0)
				cbxMoranVariable.SelectedIndex = 0;
		}

		/// <summary>
		/// Shows a description of the chosen weighting scheme and enables the distance band input
		/// only where a distance applies.
		/// </summary>
		void cbxMoranSpatialRelationship_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch(cbxMoranSpatialRelationship.SelectedIndex)
			{
				case (int)Moran.MoranSpatialRelationship.msrInverseDistance:
					lblMoranSpatialRelationshipInfo.Text = "All features impact/influence all other features, but the farther away something is, the smaller the impact it has.";
					break;

				case (int)Moran.MoranSpatialRelationship.msrInverseDistanceSquared:
					lblMoranSpatialRelationshipInfo.Text = "Same as Inverse Distance except that the slope is sharper so influence drops off more quickly and only a target feature's closest neighbors will exert substantial influence in computations for that feature.";
					break;

				case (int)Moran.MoranSpatialRelationship.msrFixedDistance:
					lblMoranSpatialRelationshipInfo.Text = "Each feature is analyzed within the context of those neighboring features within some specified critical distance. Features outside the critical distance of a target feature do not influence calculations for that feature.";
					break;

				case (int)Moran.MoranSpatialRelationship.msrZoneOfIndifference:
					lblMoranSpatialRelationshipInfo.Text = "Features within the specified critical distance of a target feature are included in analyses for that feature. Once the critical distance is exceeded, the level of impact quickly drops off.";
					break;

				case (int)Moran.MoranSpatialRelationship.msrContiguity:
					lblMoranSpatialRelationshipInfo.Text = "The neighbors of each feature are only those with which the feature shares a boundary. All other features have no influence on computations.";
					break;
			}

			// Enabled for each index below contiguity, which covers the four distance-based
			// options, so the combo order must match the enum order.
			nudMoranDistanceBand.Enabled = (cbxMoranSpatialRelationship.SelectedIndex < (int)Moran.MoranSpatialRelationship.msrContiguity);
		}

		/// <summary>
		/// Checks the active component before the calculation: it must be a drawing with points or
		/// with areas, but not both.
		/// </summary>
		void btnMoranCalculate_Click(object sender, EventArgs e)
		{
			if(pActiveComponent == null)
				return;

			if(pActiveComponent.Type != ComponentType.ComponentDrawing)
				return;

			Drawing drawingComponent = (Drawing)pActiveComponent;

			int areaCount = ((IDrawing)drawingComponent).ObjectSet.CountAreas;
			int pointCount = ((IDrawing)drawingComponent).ObjectSet.CountPoints;

			if(areaCount == 0 && pointCount == 0)
			{
				MessageBox.Show("A drawing with points or areas required.");
				return;
			}

			if(areaCount > 0 && pointCount > 0)
			{
				MessageBox.Show("Use a drawing with either points or areas. Not both of them.", "Error");
				return;
			}

			CalculateMoransI();
		}

		/// <summary>
		/// Builds a Moran object from the dialog settings, adds one sample per point or area, fills
		/// a full weight matrix from a pairwise distance query, and shows the resulting I; any
		/// failure ends up in the error message box.
		/// </summary>
		void CalculateMoransI()
		{
			Moran mi = new Moran();
			// These casts turn combo box indexes straight into enum values, so each combo must
			// list its items in enum order.
			mi.SpatialRelationship = (Moran.MoranSpatialRelationship)cbxMoranSpatialRelationship.SelectedIndex;
			mi.Standardization = (Moran.MoranStandardization)cbxMoranStandardization.SelectedIndex;
			mi.DistanceMethod = (Moran.MoranDistanceMethod)cbxMoranDistanceMethod.SelectedIndex;
			mi.DistanceBand = (double)nudMoranDistanceBand.Value;

			try
			{
				Drawing drawingComponent = (Drawing)pActiveComponent;
				ObjectSet oset = drawingComponent.ObjectSet;

				foreach(Manifold.Interop.Object o in oset)
				{
					if(o.Type == ObjectType.ObjectPoint || o.Type == ObjectType.ObjectArea)
					{
						Manifold.Interop.Point p = o.Geom.Center;
						// The value is parsed from text in the current culture, so a null or
						// non-numeric cell throws and reaches the outer catch.
						double val = double.Parse(o.Record.get_Data(cbxMoranVariable.Text).ToString());
						mi.AddSample(p.X, p.Y, val);
					}
				}

				// Construct and populate weight matrix
				double[][] weights_matrix = Matrix.CreateMatrixData(oset.Count, oset.Count);
				// A GUID name keeps the temporary query from colliding with an existing component
				// name.
				string queryName = Guid.NewGuid().ToString();
				Query q = pDoc.NewQuery(queryName, false);

				try
				{
					// Builds a crosstab with one row per start object and one column per finish
					// object, holding either the Euclidean distance or the Manhattan distance
					// summed from the intrinsic X and Y columns; column 0 is the start ID as text.
					q.Text = string.Format(@"
                            TRANSFORM 
	                            First({1})
                            SELECT
	                            CStr(start) ID
                            FROM
                            (
                            SELECT
	                            A.ID start
	                            , B.ID finish
	                            , Distance(A.ID, B.ID) euclidean
	                            , Abs(A.[X (I)] - B.[X (I)]) + Abs(A.[Y (I)] - B.[Y (I)]) manhattan
                            FROM
	                            [{0}] A
	                            , [{0}] B
                            ) Z
                            GROUP BY
	                            start, CStr(start)
                            PIVOT finish
                "
                    , drawingComponent.Name
                    , (cbxMoranDistanceMethod.SelectedIndex == (int)Moran.MoranDistanceMethod.mdmEuclidean ? "euclidean" : "manhattan")
                );

					q.RunEx(true);
					InformUser("OK QUERY");

					// i counts result rows and j counts result columns; column 0 holds the ID, so
					// cell j maps to matrix column j - 1.
					int i = 0;
					foreach(Record r in q.Table.RecordSet)
					{
						int j = 0;
						double val;

						foreach(Column c in q.Table.ColumnSet)
						{
							if(j > 0)
							{
								// The cell whose column index minus one equals the row index is
								// treated as the diagonal.
								if(i == j - 1)
								{
									// The diagonal values are zero
									val = 0.0;
								}
								else
								{
									val = double.Parse(r.get_Data(j).ToString());

									if(mi.SpatialRelationship == Moran.MoranSpatialRelationship.msrInverseDistance ||
										mi.SpatialRelationship == Moran.MoranSpatialRelationship.msrInverseDistanceSquared ||
										mi.SpatialRelationship == Moran.MoranSpatialRelationship.msrZoneOfIndifference)
									{
										// Avoid numeric instability
										if(AlmostEquals(val, 0, 1.0e-9))
										{
											// A near-zero off-diagonal distance, from two features
											// at the same spot, becomes 1.0, so the inverse steps
											// below give it weight 1 instead of dividing by zero.
											val = 1.0;
										}
									}

									// Example: a distance of 4 gives 1/4 = 0.25, while 0.5 is
									// first raised to 1 and gives 1.0.
									if(mi.SpatialRelationship == Moran.MoranSpatialRelationship.msrInverseDistance)
									{
										// Avoid distances less than 1 (will cause an inflation of I)
										val = Math.Max(val, 1.0);

										// Flip distances: farther away means lesser influence
										val = 1.0 / val;
									}

									// Example: a distance of 4 gives 1/(4*4) = 0.0625, and any
									// distance below 1 gives 1.0.
									if(mi.SpatialRelationship == Moran.MoranSpatialRelationship.msrInverseDistanceSquared)
									{
										// Avoid distances less than 1 (will cause an inflation of I)
										val = Math.Max(val, 1.0);

										// Flip distances: farther away means lesser influence
										val = 1.0 / (val * val);
									}
								}

								// Fixed distance, zone of indifference and contiguity keep the raw
								// distance here, apart from the zero-to-one change for zone of
								// indifference.
								weights_matrix[i][j - 1] = val;
							}

							j++;
						}

						i++;
					}

					mi.AddWeightMatrix(weights_matrix);
					mi.Calculate();
				}
				finally
				{
					// Runs whether the query succeeds or throws, so the temporary query never
					// stays in the document.
					pCompset.Remove(q);
				}

				MessageBox.Show(mi.I.ToString());
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "Error");
			}
		}

		#region Assembly Attribute Accessors

		public string AssemblyTitle
		{
			get
			{
				// Get all Title attributes on this assembly
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
				// If there is at least one Title attribute
				if(attributes.Length > 0)
				{
					// Select the first one
					AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
					// If it is not an empty string, return it
					if(titleAttribute.Title != "")
						return titleAttribute.Title;
				}
				// If there was no Title attribute, or if the Title attribute was the empty string, return the .exe name
				return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
			}
		}

		public string AssemblyVersion
		{
			get
			{
				// Returns the four-part assembly version, such as 1.0.0.0.
				return Assembly.GetExecutingAssembly().GetName().Version.ToString();
			}
		}

		public string AssemblyDescription
		{
			get
			{
				// Get all Description attributes on this assembly
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
				// If there aren't any Description attributes, return an empty string
				if(attributes.Length == 0)
					return "";
				// If there is a Description attribute, return its value
				return ((AssemblyDescriptionAttribute)attributes[0]).Description;
			}
		}

		public string AssemblyProduct
		{
			get
			{
				// Get all Product attributes on this assembly
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
				// If there aren't any Product attributes, return an empty string
				if(attributes.Length == 0)
					return "";
				// If there is a Product attribute, return its value
				return ((AssemblyProductAttribute)attributes[0]).Product;
			}
		}

		public string AssemblyCopyright
		{
			get
			{
				// Get all Copyright attributes on this assembly
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
				// If there aren't any Copyright attributes, return an empty string
				if(attributes.Length == 0)
					return "";
				// If there is a Copyright attribute, return its value
				return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
			}
		}

		public string AssemblyCompany
		{
			get
			{
				// Get all Company attributes on this assembly
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
				// If there aren't any Company attributes, return an empty string
				if(attributes.Length == 0)
					return "";
				// If there is a Company attribute, return its value
				return ((AssemblyCompanyAttribute)attributes[0]).Company;
			}
		}
		#endregion

		#region GDAL

		/// <summary>
		/// Lists the names of every surface component in the document as export candidates.
		/// </summary>
		private void GDALFillListbox()
		{
			lbGDALExport.Items.Clear();

			foreach(Manifold.Interop.Component c in pCompset)
			{
				if(c.Type == ComponentType.ComponentSurface)
				{
					lbGDALExport.Items.Add(c.Name);
				}
			}
		}

		/// <summary>
		/// Maps a surface value type name to a GDAL data type name, its size in bytes and a no-data
		/// value written as text; every output is reset first, so unknown types come back as empty
		/// strings and 0.
		/// </summary>
		public static void switchType(string surfaceValueType, ref string gdalType, ref int gdalBytes, ref string missingvalue)
		{
			gdalBytes = 0;
			missingvalue = String.Empty;
			gdalType = String.Empty;

			switch(surfaceValueType)
			{
				// Bit, Int8, Int64 and UInt64 get a byte size but no GDAL type name, so WriteVRT
				// rejects them.
				case "ValueTypeBit":       // 1 bit/pixel
					gdalBytes = 1;
					break;

				// Floats Spalte 32
				case "ValueTypeFloat32":   // 32 bit floating-point
					gdalType = "Float32";
					gdalBytes = 4;
					missingvalue = float.MinValue.ToString(CultureInfo.InvariantCulture);
					break;

				// Floats Spalte 64
				case "ValueTypeFloat64":   // 64 bit floating-point
					gdalType = "Float64";
					gdalBytes = 8;
					missingvalue = long.MinValue.ToString();
					break;

				// Integer Spalte 16
				case "ValueTypeInt16":     // 16 bit signed integer
					gdalType = "Int16";
					gdalBytes = 2;
					missingvalue = short.MinValue.ToString();
					break;

				// Integer Spalte 32
				case "ValueTypeInt32":     // 32 bit signed integer
					gdalType = "Int32";
					gdalBytes = 4;
					missingvalue = Int32.MinValue.ToString();
					break;

				// Integer Spalte 64
				case "ValueTypeInt64":     // 64 bit signed integer
					gdalBytes = 8;
					break;

				// Byte
				case "ValueTypeInt8":      // 8 bit signed integer
					gdalBytes = 1;
					break;

				// Integer Spalte 16
				case "ValueTypeUInt16":    // 16 bit unsigned integer
					gdalType = "UInt16";
					gdalBytes = 2;
					missingvalue = ushort.MaxValue.ToString();
					break;

				// Integer Spalte 32
				case "ValueTypeUInt32":    // 32 bit unsigned integer
					gdalType = "UInt32";
					gdalBytes = 4;
					missingvalue = UInt32.MaxValue.ToString();
					break;

				case "ValueTypeUInt64":    // 64 bit unsigned integer
					gdalBytes = 8;
					break;

				// Byte
				case "ValueTypeUInt8":    // 8 bit unsigned integer
					// Example: ValueTypeUInt8 gives Byte, 1 byte and no-data value 255.
					gdalType = "Byte";
					gdalBytes = 1;
					missingvalue = byte.MaxValue.ToString();
					break;
				default:
					break;
			}
		}


		/// <summary>
		/// Writes a VRT file at the temp path that describes the raw binary temp file as a one-band
		/// raster with the surface's size, geotransform and coordinate system; it throws for value
		/// types that switchType leaves unnamed.
		/// </summary>
		private void WriteVRT(string cmpName)
		{
			string filename = tbGDALDir.Text + @"\" + cmpName;
			Surface surface = (Surface)pDoc.ComponentSet[cmpName];
			CoordinateSystem cs = surface.CoordinateSystem;
			CoordinateSystemParameterSet pset = cs.Parameters;

			InformUser(String.Format("Setting up GDAL VRT file {0} for CreateCopy to {1}.", vtempfile, filename));

			int sur_x = surface.Width;
			int sur_y = surface.Height;

			// VRT Header
			string gdaltype = String.Empty;
			string missingvalue = String.Empty;
			int byteoffset = 0;

			switchType(surface.ValueType.ToString(), ref gdaltype, ref byteoffset, ref missingvalue);

			// Guards against both outputs of switchType: a size below 1 or an empty type name ends
			// the export with an explanation.
			if((byteoffset < 1) | (String.Equals(gdaltype, String.Empty)))
				throw new Exception(gdaltype + " of size " + byteoffset + " is not supported by GDAL. \n\n" +
					"Choose one of Byte/Int16/UInt16/UInt32/Int32/Float32/Float64 using Surface/Convert To ... . \n\n" +
					"See http://www.gdal.org/gdal_translate.html for details.");

			// The geotransform uses GDAL's top-left origin and a negative row step, while the
			// local offset sits at the bottom. Example: offset Y 2000, scale Y 10 and 50 rows give
			// a top-left Y of 2000 + 50 * 10 = 2500 and a pixel height of -10.
			double[] geoTransform = new double[6];
			geoTransform[0] = (double)((CoordinateSystemParameter)pset[pset.ItemByName("LocalOffsetX")]).Value; // top left x
			geoTransform[1] = (double)((CoordinateSystemParameter)pset[pset.ItemByName("LocalScaleX")]).Value; // w-e pixel resolution
			geoTransform[2] = 0; // rotation, 0 if image is "north up"
			// top left y
			geoTransform[3] = (double)((CoordinateSystemParameter)pset[pset.ItemByName("LocalOffsetY")]).Value + sur_y * (double)((CoordinateSystemParameter)pset[pset.ItemByName("LocalScaleY")]).Value;
			geoTransform[4] = 0; // rotation, 0 if image is "north up"
			geoTransform[5] = -(double)((CoordinateSystemParameter)pset[pset.ItemByName("LocalScaleY")]).Value; // n-s pixel resolution

			System.IO.StreamWriter sw = System.IO.File.CreateText(vtempfile);
			sw.WriteLine("<VRTDataset rasterXSize=\"" + sur_x + "\" rasterYSize=\"" + sur_y + "\">");
			sw.WriteLine(String.Format(CultureInfo.InvariantCulture, "<GeoTransform>{0},{1},{2},{3},{4},{5}</GeoTransform>", geoTransform[0], geoTransform[1], geoTransform[2], geoTransform[3], geoTransform[4], geoTransform[5]));
			sw.WriteLine("<SRS>" + cs.ToTextWKT() + "</SRS>"); // projection

			// VRT Rasterbands
			sw.WriteLine("<VRTRasterBand dataType=\"" + gdaltype + "\"band=\"1\" subClass=\"VRTRawRasterBand\">");
			// The default nodata value is, among other things, what's displayed in the ArcMap layer properties "Symbology" tab for classification of the image.
			sw.WriteLine("<NoDataValue>" + missingvalue + "</NoDataValue>");
			// relativetoVRT 0 means the source path is read as an absolute path.
			sw.WriteLine("<SourceFilename relativetoVRT=\"0\">" + tempfile + "</SourceFilename>");
			sw.WriteLine("<ImageOffset>0</ImageOffset>");
			// The raw file holds pixels back to back in little-endian order with no header.
			// Example: an Int16 surface 300 pixels wide has a pixel offset of 2 and a line offset
			// of 600.
			sw.WriteLine("<PixelOffset>" + byteoffset + "</PixelOffset>");
			int lineOff = byteoffset * sur_x;
			sw.WriteLine("<LineOffset>" + lineOff + "</LineOffset>");
			sw.WriteLine(" <ByteOrder>LSB</ByteOrder>");
			sw.WriteLine("</VRTRasterBand>");
			sw.WriteLine("</VRTDataset>");
			sw.Close();

			InformUser("Kloar!!");

		}

		/// <summary>
		/// GDAL progress callback that shows any message or data text in the Manifold status bar;
		/// when both are present, the data text overwrites the message.
		/// </summary>
		static int ProgressFunc(double Complete, IntPtr Message, IntPtr Data)
		{
			if(Message != IntPtr.Zero)
			{
				Manifold.Interop.Scripts.Context.Application.StatusText = " Message:" + Marshal.PtrToStringAnsi(Message);
			}

			if(Data != IntPtr.Zero)
			{
				Manifold.Interop.Scripts.Context.Application.StatusText = " Data:" + Marshal.PtrToStringAnsi(Data);
			}

			return 1; // non-zero is continue, zero is stop the process.
		}

		/// <summary>
		/// Copies the VRT dataset to the output file with the NetCDF driver, using the static temp
		/// path, output path and options, which must be set before the call.
		/// </summary>
		private static void CreateCopyVRT2TIFF()
		{
			Gdal.AllRegister();

			OSGeo.GDAL.Driver outDriver = Gdal.GetDriverByName("NetCDF");

			// Open input database
			Dataset inDataset = Gdal.Open(vtempfile, Access.GA_ReadOnly);

			// Create output database as copy of the input database. Only supported file drivers can be specified (formatted output databases). 
			Dataset outDataset = outDriver.CreateCopy(outfile, inDataset, 0, options, new OSGeo.GDAL.Gdal.GDALProgressFuncDelegate(ProgressFunc), outfile);

			// Close the datasources
			inDataset.FlushCache();
			outDataset.FlushCache();
			inDataset.Dispose();
			outDataset.Dispose();
		}

		/// <summary>
		/// Exports each selected surface in turn: raw binary to one temp file, a VRT describing it
		/// to another, then a GDAL copy to the output file.
		/// </summary>
		private void btnGDALExport_Click(object sender, EventArgs e)
		{
			// GDAL Options
			options = new string[] { };

			// Both temp files are created once per click and reused, so each surface overwrites
			// the previous one's raw data and VRT.
			vtempfile = System.IO.Path.GetTempFileName();
			tempfile = System.IO.Path.GetTempFileName();

			// Loop through list and export everything in it.
			// First to raw binary
			// second to vrt.
			// Then, call CreateCopy (GDAL libs)
			for(int i = 0; i < lbGDALExport.SelectedItems.Count; i++)
			{
				String s = lbGDALExport.SelectedItems[i].ToString();

				InformUser(String.Format("Exporting {0} to Raw Binary {1}...", s, tempfile));

				Manifold.Interop.Component c = pCompset[s];
				ExportRawBinary eb = (ExportRawBinary)pDoc.NewExport(@"Raw Binary");
				eb.Export(c, tempfile, ConvertPrompt.convertPromptMinimal);

				WriteVRT(s);

				InformUser("Processing GDAL VRT to GeoTIFF ... ");

				// Appends the tools bin folder to PATH for this process if it isn't already there,
				// so the GDAL native libraries can be found before AllRegister.
				string currentpath = System.Environment.GetEnvironmentVariable("path");
				if(!(currentpath ?? "").Contains("FWTools2.4.7"))
					currentpath += @";C:\Program Files (x86)\FWTools2.4.7\bin\";
				System.Environment.SetEnvironmentVariable("path", currentpath);


				MessageBox.Show(System.Environment.GetEnvironmentVariable("path"), "Titel");

				Gdal.AllRegister();

				MessageBox.Show("AllRegister Done!!!!");
				InformUser("AllRegister");

				OSGeo.GDAL.Driver outDriver = Gdal.GetDriverByName("NetCDF");
				InformUser("NetCDF");

				// Open input database
				Dataset inDataset = Gdal.Open(vtempfile, OSGeo.GDAL.Access.GA_ReadOnly);
				InformUser("Open");

				// Create output database as copy of the input database. Only supported file drivers can be specified (formatted output databases). 
				Dataset outDataset = outDriver.CreateCopy(outfile, inDataset, 0, options, ProgressFunc, outfile);
				InformUser("copy");

				// Close the datasources
				inDataset.FlushCache();
				outDataset.FlushCache();
				inDataset.Dispose();
				outDataset.Dispose();
			}
		}

		/// <summary>
		/// Lets the user choose the folder used to build the output file name.
		/// </summary>
		private void btnGDALLocation_Click(object sender, EventArgs e)
		{
			System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			folderBrowserDialog1.RootFolder = System.Environment.SpecialFolder.MyComputer;

			if(folderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				tbGDALDir.Text = folderBrowserDialog1.SelectedPath;
			}
		}

		#endregion

		#region LineLabeler
		/// <summary>
		/// For each label in scope, adds characters to the record's CharacterCount until the
		/// measured label width, times the correction factor, reaches the line length, then removes
		/// one character.
		/// </summary>
		private void btnLineLabelerCharCountEstimate_Click(object sender, EventArgs e)
		{
			TextMeasurer tm = new TextMeasurer();

			Rect rect = pActiveWindow.Bounds;
			int width = pActiveWindow.Width;
			int height = pActiveWindow.Height;

			// World units per screen pixel, used to turn measured pixel sizes into map lengths.
			double screenToWorldScaleX = rect.Width / width;
			double screenToWorldScaleY = rect.Height / height;

			double correctionfactor = (double)nudLineLabelerCorrectionFactor.Value;

			LabelSet ls = pLineLabelerLabels.LabelSet;
			int iLabelCount = 0;
			int iLabelCountAll = 0;

			// This total is only the denominator for the progress text; the loop below still walks
			// every label and filters by selection.
			if(cbxLineLabelerScope.SelectedIndex == (int)enumLLScope.LLSWhole)
				iLabelCountAll = ls.Count;
			else
				iLabelCountAll = pLineLabelerDrawing.Selection.Count;

			foreach(Manifold.Interop.Label l in ls)
			{
				Manifold.Interop.Object o = l.Link;
				Record rec = o.Record;

				if(rec.IsSelected() || cbxLineLabelerScope.SelectedIndex == (int)enumLLScope.LLSWhole)
				{
					double lengthworld = (double)rec.get_Data("Length (I)");

					iLabelCount++;

					// Calculate string size
					FontStyle fontstyle = FontStyle.Regular;

					if(l.Bold)
						fontstyle = fontstyle | FontStyle.Bold;
					if(l.Italic)
						fontstyle = fontstyle | FontStyle.Italic;
					if(l.Underline)
						fontstyle = fontstyle | FontStyle.Underline;
					if(l.StrikeOut)
						fontstyle = fontstyle | FontStyle.Strikeout;

					// Rebuilds the label's font with its style flags so the measurement matches
					// what is drawn.
					Font font = new Font(l.FontFace, (float)l.Size, fontstyle);
					SizeF sf = tm.MeasureString(l.Text, font);

					double sizeXWorld = sf.Width * screenToWorldScaleX;
					double sizeYWorld = sf.Height * screenToWorldScaleY;

					lblLineLabelerProgress.Text = string.Format("Processing {0} ({1}/{2})", rec.get_DataText("OriginalLabelText"), iLabelCount, iLabelCountAll);

					// Estimate method
					while((sizeXWorld * correctionfactor) < lengthworld)
					{
						int CharCount = (int)rec.get_Data("CharacterCount");
						rec.set_Data("CharacterCount", CharCount + 1);
						LineLabelerComputeString(rec);

						sf = tm.MeasureString(l.Text, font);
						sizeXWorld = sf.Width * screenToWorldScaleX;
						sizeYWorld = sf.Height * screenToWorldScaleY;
					}

					int CharCountAfter = (int)rec.get_Data("CharacterCount");

					// Steps back one character so the text fits the line length; this also happens
					// when the loop never ran, as long as the count is above zero.
					if(CharCountAfter > 0)
					{
						rec.set_Data("CharacterCount", CharCountAfter - 1);
						LineLabelerComputeString(rec);
					}
				}

				// Set at the end of each label, so the next label's progress text overwrites it
				// until the last label is done.
				lblLineLabelerProgress.Text = "Done!";
			}
		}

		/// <summary>
		/// Binds the tool to the chosen labels component and its drawing, lists the string columns,
		/// and preselects one whose bracketed name appears in the label text; if several match, the
		/// last one wins, and if none match, index 0 is used.
		/// </summary>
		private void cbxLineLabelerComponent_SelectedIndexChanged(object sender, EventArgs e)
		{
			pLineLabelerLabels = (Labels)pCompset[cbxLineLabelerComponent.Text];
			pLineLabelerDrawing = (Drawing)pLineLabelerLabels.Owner;

			Table t = (Table)pLineLabelerDrawing.OwnedTable;
			ColumnSet cs = t.ColumnSet;

			cbxLineLabelerLabelTextField.Items.Clear();

			int selectedindex = 0;

			int counter = 0;
			foreach(Column c in cs)
			{
				if(c.IsTypeString())
				{
					cbxLineLabelerLabelTextField.Items.Add(c.Name);
					if(pLineLabelerLabels.Text.Contains("[" + c.Name + "]"))
						selectedindex = counter;
					counter++;
				}
			}

			cbxLineLabelerLabelTextField.SelectedIndex = selectedindex;
		}

		/// <summary>
		/// Adds the control columns only when they are missing, then saves the original label text.
		/// </summary>
		private void btnInit_Click(object sender, EventArgs e)
		{
			if(LineLabelerControlColumnsNeeded())
				LineLabelerCreateControlColumns();

			SaveOriginalText();
		}

		private void btnLineLabelerZeroOffset_Click(object sender, EventArgs e)
		{
			LineLabelerZeroCharacterOffset();
		}

		private void btnLineLabelerCharZero_Click(object sender, EventArgs e)
		{
			LineLabelerZeroCharacterCount();
		}

		/// <summary>
		/// Moves the offset back by one for the chosen scope, clamped at 0, and recomputes each
		/// label string.
		/// </summary>
		private void btnLineLabelerDecrease_Click(object sender, EventArgs e)
		{
			ObjectSet os = null;

			if(cbxLineLabelerScope.SelectedIndex == (int)enumLLScope.LLSSelection)
				os = pLineLabelerDrawing.Selection;
			else
				os = pLineLabelerDrawing.ObjectSet;

			foreach(Manifold.Interop.Object o in os)
			{
				Record r = o.Record;

				int Offset = (int)r.get_Data("CharacterOffset") - 1;

				if(Offset < 0)
					Offset = 0;

				r.set_Data("CharacterOffset", Offset);

				LineLabelerComputeString(r);
			}
		}

		/// <summary>
		/// Removes one character for the chosen scope, clamped at 0, and recomputes each label
		/// string.
		/// </summary>
		private void btnLineLabelerCharDecrease_Click(object sender, EventArgs e)
		{
			ObjectSet os = null;

			if(cbxLineLabelerScope.SelectedIndex == (int)enumLLScope.LLSSelection)
				os = pLineLabelerDrawing.Selection;
			else
				os = pLineLabelerDrawing.ObjectSet;

			foreach(Manifold.Interop.Object o in os)
			{
				Record r = o.Record;

				int CharCount = (int)r.get_Data("CharacterCount") - 1;

				if(CharCount < 0)
					CharCount = 0;

				r.set_Data("CharacterCount", CharCount);

				LineLabelerComputeString(r);
			}
		}

		/// <summary>
		/// Moves the offset forward by one with no upper limit here and recomputes each label
		/// string.
		/// </summary>
		private void btnLineLabelerIncrease_Click(object sender, EventArgs e)
		{
			ObjectSet os = null;

			if(cbxLineLabelerScope.SelectedIndex == (int)enumLLScope.LLSSelection)
				os = pLineLabelerDrawing.Selection;
			else
				os = pLineLabelerDrawing.ObjectSet;

			foreach(Manifold.Interop.Object o in os)
			{
				Record r = o.Record;

				int Offset = (int)r.get_Data("CharacterOffset") + 1;

				r.set_Data("CharacterOffset", Offset);

				LineLabelerComputeString(r);
			}
		}

		/// <summary>
		/// Adds one character for the chosen scope with no upper limit here and recomputes each
		/// label string.
		/// </summary>
		private void btnLineLabelerCharIncrease_Click(object sender, EventArgs e)
		{
			ObjectSet os = null;

			if(cbxLineLabelerScope.SelectedIndex == (int)enumLLScope.LLSSelection)
				os = pLineLabelerDrawing.Selection;
			else
				os = pLineLabelerDrawing.ObjectSet;

			foreach(Manifold.Interop.Object o in os)
			{
				Record r = o.Record;

				int CharCount = (int)r.get_Data("CharacterCount") + 1;

				r.set_Data("CharacterCount", CharCount);

				LineLabelerComputeString(r);
			}
		}

		/// <summary>
		/// Reverses the direction of the lines in scope with the Manifold analyzer.
		/// </summary>
		private void btnLineLabelerReverse_Click(object sender, EventArgs e)
		{
			Analyzer analyzer = pDoc.NewAnalyzer();

			if(cbxLineLabelerScope.SelectedIndex == (int)enumLLScope.LLSSelection)
				analyzer.ReverseLines((Manifold.Interop.Component)pLineLabelerDrawing, pLineLabelerDrawing.Selection);
			else
				analyzer.ReverseLines((Manifold.Interop.Component)pLineLabelerDrawing, pLineLabelerDrawing.ObjectSet);
		}

		private void button1_Click(object sender, EventArgs e)
		{
			InitLineLabeler();
		}

		/// <summary>
		/// Stops early with a message when no surface is listed; otherwise starts the PVC creation.
		/// </summary>
		void btnPVCCreate_Click(object sender, EventArgs e)
		{
			if (cbxPVCSurface.Items.Count == 0)
			{
				MessageBox.Show("No surface to operate on available.");
				return;
			}
			CreatePVCs();
		}


		#endregion

	}
}
