/*
 * Handles the commands of a tool panel hosted in Manifold, working on the shared document,
 * application, component set and active component fields. One command colors areas so that
 * touching areas differ: a crosstab query builds an adjacency matrix, and ColoredMap searches for
 * a coloring that is written back to a column. Other commands import GPX waypoints, tracks and
 * routes into new lat/lon drawings, save and load view sets as XML, run typed SQL, and search
 * drawing tables with regular expressions. The line labeler helpers rotate and repeat label text
 * using three control columns. Temporary queries are added to the document and removed from the
 * component set in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Manifold.Interop;
using Manifold.Interop.Scripts;
using System.Xml;
using System.Text.RegularExpressions;
using Microsoft.Win32;

namespace fenmeLin
{
	public partial class melsaviaToolsControl : System.Windows.Forms.UserControl, Manifold.Interop.Scripts.IEventsConnection
	{
		/// <summary>
		/// Colors the areas of the active drawing so that touching areas get different colors. Area
		/// IDs are first read in left-to-right order, and that order gives each area its vertex
		/// index. A crosstab then gives, for each area, one cell per area in scope. Cells equal to
		/// 1 become adjacency lists, ColoredMap searches, and on success each object's color is
		/// written to the column named in cbxColVar.
		/// </summary>
		private void btnGo_Click(object sender, System.EventArgs e)
		{
			if (pActiveComponent == null || pActiveComponent.Type!=ComponentType.ComponentDrawing)
			{
				System.Windows.Forms.MessageBox.Show("Wrong component. This function operates only on drawings.", "Error");
				return;
			}
			Drawing pDrawing = (pActiveComponent as Drawing);
			ObjectSet pObjectSet;
			// Index 0 means the whole drawing and any other index means the selection; the SQL
			// below adds its selection filter only for index 1.
			if (cbxScopeColor.SelectedIndex == 0)
				pObjectSet = pDrawing.ObjectSet;
			else
				pObjectSet = pDrawing.Selection;

			// A fresh GUID name keeps the temporary query from clashing with existing components;
			// the finally block removes it again.
			string pQueryUID = Guid.NewGuid().ToString();
			Query pQuery = pDoc.NewQuery(pQueryUID, false);

			Cursor.Current = Cursors.WaitCursor;
			try
			{
				InformUser("Fetching areas from left to right...");
				// Ordering by [X (I)] fixes the order of colidlookup, and a position in that list
				// is the vertex index used by ColoredMap and by the pivot columns.
				pQuery.Text = string.Format(@"select [ID] from [{0}] {1} order by [X (I)]", new object[] { pActiveComponent.Name, 
					cbxScopeColor.SelectedIndex == 1 ? "where [Selection (I)] = true" : "" });
				pQuery.RunEx(true);
				// Builds a quoted IN list in colidlookup order, e.g. IDs 7, 3, 9 give ' IN
				// ("7","3","9")'. PIVOT ... IN uses this list to fix the number and order of the
				// pivot columns.
				string oinlist = " IN (";
				List<int> colidlookup = new List<int>();
				foreach (Record rec in pQuery.Table.RecordSet)
				{
					oinlist += string.Format("\"{0}\",", rec.get_DataText("ID"));
					colidlookup.Add(int.Parse(rec.get_DataText("ID")));
				}
				oinlist = oinlist.TrimEnd(',');
				oinlist += ")";

				// Each result row is one G1 area: column 0 ('van') holds its ID as text, and
				// column j+1 counts the pairs where it touches the area at colidlookup[j]. Only
				// areas that pass Touches with some area in scope get a row.
				pQuery.Text = string.Format(@"
                    TRANSFORM 
                    count(*)
                    SELECT
	                    CStr([G1].[ID]) van
                    from 
                    [{0}] G1, [{0}] G2
                    where Touches([G1].[ID], [G2].[ID])
                    {1}
                    group by [G1].[X (I)], CStr([G1].[ID])
                    PIVOT [G2].[id]
                    {2}
                ", new object[] { pActiveComponent.Name, 
					cbxScopeColor.SelectedIndex == 1 ? "and [G1].[Selection (I)] = true and [G2].[Selection (I)] = true" : "", oinlist });
				ColoredMap pColMap = new ColoredMap();
				// The checkbox picks five colors; otherwise four are used.
				if (cbxUseFive.Checked)
					pColMap.AvailableColors = 5;
				else
					pColMap.AvailableColors = 4;

				InformUser("Generating adjacency matrix...");
				pQuery.RunEx(true);

				// Row order follows the GROUP BY, not colidlookup, so recidlookup maps each row
				// back to its area ID.
				int rccount = pQuery.Table.RecordSet.Count;
				List<int> recidlookup = new List<int>(rccount);
				foreach (Manifold.Interop.Record rec in pQuery.Table.RecordSet)
				{
					recidlookup.Add(int.Parse(rec.get_DataText("van")));
				}

				// The map is sized for every area in scope, including areas that got no row
				// because nothing touches them.
				pColMap.CreateMap(colidlookup.Count);

				for (int i = 0; i < rccount; i++)
				{
					List<int> adj = new List<int>();
					// k is the vertex index of the area this row describes.
					int k = colidlookup.IndexOf(recidlookup[i]);
					// builg adjacency list for 'this'
					for (int j = 0; j < colidlookup.Count; j++)
					{
						// Offset j+1 skips the 'van' column. Example: with colidlookup [7,3,9],
						// the row for ID 3 has k=1; if cells 1 and 3 hold 1, j=0 and j=2 are
						// added, and SetAdjacency(1, [0,2]) is called.
						int t = Convert.ToInt32(((Manifold.Interop.Record)pQuery.Table.RecordSet[i]).get_Data(j + 1));
						// Skipping k keeps an area out of its own adjacency list.
						if (k != j)
							if (t == 1)
								adj.Add(j);
					}
					pColMap.SetAdjacency(k, adj.ToArray());
				}

				InformUser("Searching solution...");
				// Only the boolean result is used here: true writes the colors, false shows the
				// five-color hint.
				bool ok = pColMap.Explore(0, 1);

				if (ok)
				{
					InformUser("Applying the solution...");
					// write results to the table
					foreach (Manifold.Interop.Object o in pObjectSet)
					{
						Record rc = o.Record;
						int oin = int.Parse(rc.get_DataText("ID"));
						int rcidx = colidlookup.IndexOf(oin);
						// mapColors is indexed by vertex index, so the ID is first turned back
						// into its position in colidlookup.
						rc.set_Data(cbxColVar.Text, pColMap.mapColors[rcidx]);
					}
				}
				else
					System.Windows.Forms.MessageBox.Show("No succes. Try it with five colors.");
			}
			finally
			{
				// Runs on success and on exceptions alike: it clears the status text, removes the
				// temporary query and restores the cursor.
				InformUser("");
				pCompset.Remove(pQuery);
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Only fills tbFileName; the import reads its path from there.
		/// </summary>
		private void btnOpenfile_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.DefaultExt = "gpx";
			openFileDialog1.Filter = "GPX Files|*.gpx";
			openFileDialog1.FilterIndex = 1;

			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				this.tbFileName.Text = openFileDialog1.FileName;
			}
			openFileDialog1.Dispose();
		}

		/// <summary>
		/// Imports the GPX file named in tbFileName. Waypoints, tracks and routes each go into
		/// their own new drawing in the default lat/lon system, with Name, Elevation, Time and
		/// Symbol columns. Each section runs only when its checkbox is set and the file has that
		/// list.
		/// </summary>
		private void btnImport_Click(object sender, System.EventArgs e)
		{
			if (pDoc == null)
			{
				System.Windows.Forms.MessageBox.Show("No document found.");
				return;
			}

			Cursor.Current = Cursors.WaitCursor;
			try
			{
                // Parsing happens here; if it throws, the finally block still restores the cursor.
                GPXReader.GPXLoader gpxLoader = new GPXReader.GPXLoader(this.tbFileName.Text);

                if (cbxWayPoints.Checked && gpxLoader.Info.wpt != null)
                {
                    Drawing pWayPointsDrawing = pDoc.NewDrawing("Waypoints", pApp.DefaultCoordinateSystemLatLon, false);
                    Table pWayPointsTable = (Table)(pWayPointsDrawing.OwnedTable);
                    Column pColumn;
                    pColumn = pWayPointsTable.ColumnSet.NewColumn();
                    pColumn.Name = "Name";
                    pColumn.Type = ColumnType.ctString;
                    pWayPointsTable.ColumnSet.Add(pColumn);
                    pColumn = pWayPointsTable.ColumnSet.NewColumn();
                    pColumn.Name = "Elevation";
                    pColumn.Type = ColumnType.ctDouble;
                    pWayPointsTable.ColumnSet.Add(pColumn);
                    pColumn = pWayPointsTable.ColumnSet.NewColumn();
                    pColumn.Name = "Time";
                    pColumn.Type = ColumnType.ctDateTime;
                    pWayPointsTable.ColumnSet.Add(pColumn);
                    pColumn = pWayPointsTable.ColumnSet.NewColumn();
                    pColumn.Name = "Symbol";
                    pColumn.Type = ColumnType.ctString;
                    pWayPointsTable.ColumnSet.Add(pColumn);

                    foreach (GPXReader.wptType wpt in gpxLoader.Info.wpt)
                    {
                        PointSet pPointSet = pApp.NewPointSet();
                        // Longitude is the X coordinate and latitude the Y coordinate.
                        Manifold.Interop.Point p = pApp.NewPoint((double)wpt.lon, (double)wpt.lat);
                        pPointSet.Add(p);
                        Geom pGeom = pApp.NewGeom(GeomType.GeomPoint, pPointSet);
                        pWayPointsDrawing.ObjectSet.Add(pGeom);
                        RecordSet RS = pWayPointsTable.RecordSet;
                        // The code takes the new object's record to be the last record of the
                        // table, right after ObjectSet.Add.
                        Record newRecord = RS[RS.Count - 1];
                        if (wpt.name != null)
                            newRecord["Name"] = wpt.name;
                        // Elevation and time are value fields, so their Specified flags decide
                        // whether they were present; missing fields leave the columns empty.
                        if (wpt.eleSpecified)
                            newRecord["Elevation"] = (double)wpt.ele;
                        if (wpt.timeSpecified)
                            newRecord["Time"] = wpt.time;
                        if (wpt.sym != null)
                            newRecord["Symbol"] = wpt.sym;

                    }
                }

                if (cbxTracks.Checked && gpxLoader.Info.trk != null)
                {
                    Drawing pTracksDrawing = pDoc.NewDrawing("Tracks", pApp.DefaultCoordinateSystemLatLon, false);
                    Table pTracksTable = (Table)(pTracksDrawing.OwnedTable);
                    Column pColumn;
                    pColumn = pTracksTable.ColumnSet.NewColumn();
                    pColumn.Name = "Name";
                    pColumn.Type = ColumnType.ctString;
                    pTracksTable.ColumnSet.Add(pColumn);
                    pColumn = pTracksTable.ColumnSet.NewColumn();
                    pColumn.Name = "Elevation";
                    pColumn.Type = ColumnType.ctDouble;
                    pTracksTable.ColumnSet.Add(pColumn);
                    pColumn = pTracksTable.ColumnSet.NewColumn();
                    pColumn.Name = "Time";
                    pColumn.Type = ColumnType.ctDateTime;
                    pTracksTable.ColumnSet.Add(pColumn);
                    pColumn = pTracksTable.ColumnSet.NewColumn();
                    pColumn.Name = "Symbol";
                    pColumn.Type = ColumnType.ctString;
                    pTracksTable.ColumnSet.Add(pColumn);

                    // Each track segment becomes one line object. The track's name is copied to
                    // every segment line, and line records get no elevation, time or symbol.
                    foreach (GPXReader.trkType trk in gpxLoader.Info.trk)
                    {
                        foreach (GPXReader.trksegType trkseg in trk.trkseg)
                        {
                            PointSet pPointSet = pApp.NewPointSet();
                            foreach (GPXReader.wptType trackPoint in trkseg.trkpt)
                            {
                                Manifold.Interop.Point p = pApp.NewPoint((double)trackPoint.lon, (double)trackPoint.lat);
                                pPointSet.Add(p);

                                // additionally create points
                                if (cbxCreatePoints.Checked)
                                {
                                    PointSet ppsingle = pApp.NewPointSet();
                                    ppsingle.Add(p);
                                    Geom pGeomPoint = pApp.NewGeom(GeomType.GeomPoint, ppsingle);
                                    pTracksDrawing.ObjectSet.Add(pGeomPoint);
                                    RecordSet pointRS = pTracksTable.RecordSet;
                                    Record pointRecord = pointRS[pointRS.Count - 1];
                                    if (trackPoint.name != null)
                                        pointRecord["Name"] = trackPoint.name;
                                    if (trackPoint.eleSpecified)
                                        pointRecord["Elevation"] = (double)trackPoint.ele;
                                    if (trackPoint.timeSpecified)
                                        pointRecord["Time"] = trackPoint.time;
                                    if (trackPoint.sym != null)
                                        pointRecord["Symbol"] = trackPoint.sym;
                                }
                            }
                            // The line is built from all points gathered for this segment.
                            Geom pGeom = pApp.NewGeom(GeomType.GeomLine, pPointSet);
                            pTracksDrawing.ObjectSet.Add(pGeom);
                            RecordSet RS = pTracksTable.RecordSet;
                            Record newRecord = RS[RS.Count - 1];
                            if (trk.name != null)
                                newRecord["Name"] = trk.name;
                        }
                    }
                }

                if (cbxRoutes.Checked && gpxLoader.Info.rte != null)
                {
                    Drawing pRoutesDrawing = pDoc.NewDrawing("Routes", pApp.DefaultCoordinateSystemLatLon, false);
                    Table pRoutesTable = (Table)(pRoutesDrawing.OwnedTable);
                    Column pColumn;
                    pColumn = pRoutesTable.ColumnSet.NewColumn();
                    pColumn.Name = "Name";
                    pColumn.Type = ColumnType.ctString;
                    pRoutesTable.ColumnSet.Add(pColumn);
                    pColumn = pRoutesTable.ColumnSet.NewColumn();
                    pColumn.Name = "Elevation";
                    pColumn.Type = ColumnType.ctDouble;
                    pRoutesTable.ColumnSet.Add(pColumn);
                    pColumn = pRoutesTable.ColumnSet.NewColumn();
                    pColumn.Name = "Time";
                    pColumn.Type = ColumnType.ctDateTime;
                    pRoutesTable.ColumnSet.Add(pColumn);
                    pColumn = pRoutesTable.ColumnSet.NewColumn();
                    pColumn.Name = "Symbol";
                    pColumn.Type = ColumnType.ctString;
                    pRoutesTable.ColumnSet.Add(pColumn);

                    // Each route becomes a single line; with cbxCreatePoints set, each route point
                    // is also added as a point object with its own attributes.
                    foreach (GPXReader.rteType rte in gpxLoader.Info.rte)
                    {
                        PointSet pPointSet = pApp.NewPointSet();
                        foreach (GPXReader.wptType routePoint in rte.rtept)
                        {
                            Manifold.Interop.Point p = pApp.NewPoint((double)routePoint.lon, (double)routePoint.lat);
                            pPointSet.Add(p);

                            // additionally create points
                            if (cbxCreatePoints.Checked)
                            {
                                PointSet ppsingle = pApp.NewPointSet();
                                ppsingle.Add(p);
                                Geom pGeomPoint = pApp.NewGeom(GeomType.GeomPoint, ppsingle);
                                pRoutesDrawing.ObjectSet.Add(pGeomPoint);
                                RecordSet pointRS = pRoutesTable.RecordSet;
                                Record pointRecord = pointRS[pointRS.Count - 1];
                                if (routePoint.name != null)
                                    pointRecord["Name"] = routePoint.name;
                                if (routePoint.eleSpecified)
                                    pointRecord["Elevation"] = (double)routePoint.ele;
                                if (routePoint.timeSpecified)
                                    pointRecord["Time"] = routePoint.time;
                                if (routePoint.sym != null)
                                    pointRecord["Symbol"] = routePoint.sym;
                            }
                        }
                        Geom pGeom = pApp.NewGeom(GeomType.GeomLine, pPointSet);
                        pRoutesDrawing.ObjectSet.Add(pGeom);
                        RecordSet RS = pRoutesTable.RecordSet;
                        Record newRecord = RS[RS.Count - 1];
                        if (rte.name != null)
                            newRecord["Name"] = rte.name;
                    }
                }
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
		}

		private void cbxTracks_CheckedChanged(object sender, System.EventArgs e)
		{
			// The create-points option is only enabled while tracks or routes are being imported.
			cbxCreatePoints.Enabled = cbxTracks.Checked || this.cbxRoutes.Checked;
		}

		/// <summary>
		/// Reads the XML that SaveViews writes: each /viewset/view needs name, scale,
		/// scaleabsolute, centerx and centery child elements. A missing element makes the indexer
		/// return null, and reading InnerText then throws. Values are parsed with the current
		/// culture, which matches the culture SaveViews writes with.
		/// </summary>
		private void LoadViews(ref Manifold.Interop.Application app, ref ViewSet vs, string fileName)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(fileName);
			foreach (XmlNode nView in doc.DocumentElement.SelectNodes("/viewset/view"))
			{
				string viewName = nView["name"].InnerText;
				double scale = double.Parse(nView["scale"].InnerText);
				double scaleAbsolute = double.Parse(nView["scaleabsolute"].InnerText);
				double centerX = double.Parse(nView["centerx"].InnerText);
				double centerY = double.Parse(nView["centery"].InnerText);
				// The new view is built from the name, scale and center; scaleabsolute is read but
				// not passed on.
				Manifold.Interop.View nv = app.NewView(viewName, scale, centerX, centerY);
				vs.Add(nv);
			}
		}

		/// <summary>
		/// Writes a &lt;viewset&gt; root with one &lt;view&gt; element per view, holding name,
		/// scale, scaleabsolute and center X/Y as text in the current culture.
		/// </summary>
		private void SaveViews(ViewSet vs, string fileName)
		{
			XmlTextWriter writer = new XmlTextWriter(fileName, null);
			writer.Formatting = Formatting.Indented;
			writer.WriteStartDocument();
			writer.WriteStartElement("viewset");
			foreach (Manifold.Interop.View nView in vs)
			{
				writer.WriteStartElement("view", "");
				writer.WriteElementString("name", nView.Name);
				writer.WriteElementString("scale", nView.Scale.ToString());
				writer.WriteElementString("scaleabsolute", nView.ScaleAbsolute.ToString());
				writer.WriteElementString("centerx", nView.Center.X.ToString());
				writer.WriteElementString("centery", nView.Center.Y.ToString());
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
			writer.WriteEndDocument();
			writer.Close();
		}

		/// <summary>
		/// Sets up the given dialog for XML files, shows it and disposes it, so callers pass a new
		/// dialog each time. Returns null on cancel.
		/// </summary>
		private string AskViewsFileName(FileDialog fileDialog)
		{
			fileDialog.DefaultExt = "xml";
			fileDialog.Filter = "XML Files|*.xml";
			fileDialog.FilterIndex = 1;

			string fileName = fileDialog.ShowDialog() == DialogResult.OK ? fileDialog.FileName : null;
			fileDialog.Dispose();
			return fileName;
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			string fileName = AskViewsFileName(new SaveFileDialog());
			if (fileName != null)
				SaveViews(pDoc.ViewSet, fileName);
		}

		/// <summary>
		/// Loaded views are added to the document's existing view set; existing views stay.
		/// </summary>
		private void btnOpen_Click(object sender, System.EventArgs e)
		{
			string fileName = AskViewsFileName(new OpenFileDialog());
			if (fileName != null)
			{
				ViewSet vs = pDoc.ViewSet;
				LoadViews(ref pApp, ref vs, fileName);
			}
		}

		/// <summary>
		/// Runs the SQL typed in tbSQL. SELECT queries are opened and stay in the document so their
		/// results remain visible, while other statements are run and then removed. An invalid
		/// query returns early, but the finally block still runs.
		/// </summary>
		private void ExecuteSQL()
		{
			string pQueryUID = Guid.NewGuid().ToString();
			Query pQuery = pDoc.NewQuery(pQueryUID, false);

			Cursor.Current = Cursors.WaitCursor;
			try
			{
				InformUser("Executing sql command...");
				pQuery.Text = this.tbSQL.Text;
				if (!pQuery.IsValid())
				{
					System.Windows.Forms.MessageBox.Show("SQL is invalid.", "Error");
					return;
				}
				if (pQuery.QueryType == QueryType.qtSQLSelect)
				{
					pQuery.Open();
				}
				else
				{
					pQuery.RunEx(true);
				}
			}
			finally
			{
				if (pQuery.QueryType != QueryType.qtSQLSelect)
				{
					pCompset.Remove(pQuery);
				}
				InformUser("Ready.");
				Cursor.Current = Cursors.Default;
			}
		}

		private void btnRunSQL_Click(object sender, System.EventArgs e)
		{
			ExecuteSQL();
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// Repaints the control each time the timer fires.
			this.Refresh();
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			// An empty pattern would match every value, so the search requires text.
			if (tbSearch.Text == string.Empty)
			{
				System.Windows.Forms.MessageBox.Show("Please enter a search string.", "Error");
				return;
			}
			tbSearchResults.Text = string.Empty;
			Search();
		}

		/// <summary>
		/// Searches every text field of every drawing table for the pattern and lists each match as
		/// 'component [ID] column: value'. A record with several matching columns adds several
		/// hits.
		/// </summary>
		private void Search()
		{
			// Without the regex option the text is escaped, so it matches literally: 'a.b' becomes
			// 'a\.b'. The bounded option turns that into '\ba\.b\b', a whole-word match.
			string pattern = cbRegularExpression.Checked ? tbSearch.Text : Regex.Escape(tbSearch.Text);
			if (cbBounded.Checked)
				pattern = @"\b" + pattern + @"\b";
			// In regex mode an invalid pattern makes the Regex constructor throw an
			// ArgumentException.
			Regex regex = new Regex(pattern, cbIgnoreCase.Checked ? RegexOptions.IgnoreCase : RegexOptions.None);

			StringBuilder results = new StringBuilder();
			int hits = 0;
			foreach (Manifold.Interop.Component cmp in pCompset)
			{
				if (cmp.Type != ComponentType.ComponentDrawing)
					continue;
				Table table = (Table)((Drawing)cmp).OwnedTable;
				foreach (Record rec in table.RecordSet)
				{
					bool found = false;
					foreach (Column column in table.ColumnSet)
					{
						// Intrinsic columns are searched only when cbIntrinsic is checked. Other
						// columns are searched when they are strings, or when cbOther is checked.
						bool searched = column.IsIntrinsic() ? cbIntrinsic.Checked : column.IsTypeString() || cbOther.Checked;
						if (!searched)
							continue;
						string value = rec.get_DataText(column.Name);
						if (regex.IsMatch(value))
						{
							results.AppendFormat("{0} [{1}] {2}: {3}\r\n", cmp.Name, rec.get_DataText("ID"), column.Name, value);
							hits++;
							found = true;
						}
					}
					// With this option every record's selection is overwritten, so records without
					// a match become deselected.
					if (cbSelectTableRows.Checked)
						rec["Selection (I)"] = found;
				}
			}
			results.AppendFormat("{0} hit(s) found.", hits);
			tbSearchResults.Text = results.ToString();
		}

		private void btnPayPal_Click(object sender, System.EventArgs e)
		{
			string buttonID = "YOUR_PAYPAL_BUTTON_ID";
			string URL = "https://www.paypal.com/cgi-bin/webscr?cmd=_s-xclick&hosted_button_id=" + buttonID;
			System.Diagnostics.Process.Start(URL);
		}

		#region LineLabeler
		/// <summary>
		/// Lists only label components whose owner drawing has at least one line, selects the first
		/// one, and sets the scope to the selection.
		/// </summary>
		private void InitLineLabeler()
		{
			cbxLineLabelerComponent.Items.Clear();

			foreach (Manifold.Interop.Component cmp in pCompset)
			{
				if (cmp.Type==ComponentType.ComponentLabels)
				{
					Labels labels = (Labels)cmp;
					Drawing owner = (Drawing)labels.Owner;
					if (owner!=null)
					{
						if (owner.ObjectSet.CountLines>0)
							cbxLineLabelerComponent.Items.Add(cmp.Name);
					}
				}
			}
			if (cbxLineLabelerComponent.Items.Count>0)
				cbxLineLabelerComponent.SelectedIndex=0;
			cbxLineLabelerScope.SelectedIndex=(int)enumLLScope.LLSSelection;
		}

		/// <summary>
		/// Moves the first offset characters to the end. For example, 'abcde' with offset 2 gives
		/// 'cdeab', and offset 7 also gives 'cdeab' because 7 % 5 = 2. A negative offset counts as
		/// 0, and an empty string is returned unchanged.
		/// </summary>
		private string RotatedString(string s, int offset)
		{
			if (s.Length==0)
				return s;
			if (offset<0)
				offset=0;
			offset%=s.Length;
			return s.Substring(offset)+s.Substring(0, offset);
		}
		/// <summary>
		/// Appends 'additional' characters by repeating s cyclically. For example, 'abc' with 4
		/// gives rep = 1 and then 'abc' + 'abc' + 'a' = 'abcabca'. An empty string is returned
		/// unchanged.
		/// </summary>
		private string ExtendString(string s, int additional)
		{
			if (s.Length==0)
				return s;
			int rep = additional/s.Length;
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i<rep; i++)
			{
				sb.Append(s);
			}
			s+=sb.ToString()+s.Substring(0, additional%s.Length);
			return s;
		}

		private void EnableLineLabeler(bool b)
		{
			btnLineLabelerCharDecrease.Enabled=b;
		}
		/// <summary>
		/// Only an active labels component enables the line labeler button.
		/// </summary>
		private void EnableLineLabeler()
		{
			if (pActiveComponent!=null && pActiveComponent.Type==ComponentType.ComponentLabels)
			{
				Labels labels = (Labels)pActiveComponent;
				EnableLineLabeler(true);
			}
			else
				EnableLineLabeler(false);
		}

		/// <summary>
		/// Returns true when any of the three control columns is missing or has the wrong type.
		/// ItemByName returns -1 for a missing column. pLineLabelerDrawing must already be set.
		/// </summary>
		private bool LineLabelerControlColumnsNeeded()
		{
			Table t = (Table)pLineLabelerDrawing.OwnedTable;

			ColumnSet columns = t.ColumnSet;
			if (columns.ItemByName("CharacterOffset")==-1)
				return true;
			if (columns.ItemByName("CharacterCount")==-1)
				return true;
			if (columns.ItemByName("OriginalLabelText")==-1)
				return true;
			if (!columns["CharacterOffset"].IsTypeNumeric())
				return true;
			if (!columns["CharacterCount"].IsTypeNumeric())
				return true;
			if (!columns["OriginalLabelText"].IsTypeString())
				return true;
			return false;
		}

		private void AddColumn(ColumnSet cs, string name, ColumnType ct)
		{
			Column column = cs.NewColumn();
			column.Name=name;
			column.Type=ct;
			cs.Add(column);
		}

		/// <summary>
		/// Adds all three control columns without checking for existing ones;
		/// LineLabelerControlColumnsNeeded is the check.
		/// </summary>
		private void LineLabelerCreateControlColumns()
		{
			Table t = (Table)pLineLabelerDrawing.OwnedTable;
			ColumnSet columns = t.ColumnSet;
			AddColumn(columns, "CharacterOffset", ColumnType.ctInteger);
			AddColumn(columns, "CharacterCount", ColumnType.ctInteger);
			AddColumn(columns, "OriginalLabelText", ColumnType.ctString);
		}

		/// <summary>
		/// Copies the chosen label text field into OriginalLabelText for every record, whatever the
		/// scope. The query has a fixed name and is removed in the finally block.
		/// </summary>
		private void SaveOriginalText()
		{
			Table t = (Table)pLineLabelerDrawing.OwnedTable;
			Query q = pDoc.NewQuery("__tmp__", false);
			try
			{
				q.Text=string.Format("UPDATE [{0}] SET [{1}] = [{2}]", t.Name, "OriginalLabelText", cbxLineLabelerLabelTextField.Text);
				q.RunEx(true);
			}
			finally
			{
				pCompset.Remove(q);
			}
		}

		private void LineLabelerZeroCharacterOffset()
		{
			Table t = (Table)pLineLabelerDrawing.OwnedTable;
			Query q = pDoc.NewQuery("__tmp__", false);
			try
			{
				// Limited to selected records when the scope is the selection; otherwise the
				// update applies to the whole table.
				q.Text=string.Format("UPDATE [{0}] SET [{1}] = {2} {3}", t.Name, "CharacterOffset", 0, cbxLineLabelerScope.SelectedIndex==(int)enumLLScope.LLSSelection ? "WHERE [Selection (I)] = true" : "");
				q.RunEx(true);
			}
			finally
			{
				pCompset.Remove(q);
			}
		}

		private void LineLabelerZeroCharacterCount()
		{
			Table t = (Table)pLineLabelerDrawing.OwnedTable;
			Query q = pDoc.NewQuery("__tmp__", false);
			try
			{
				q.Text=string.Format("UPDATE [{0}] SET [{1}] = {2} {3}", t.Name, "CharacterCount", 0, cbxLineLabelerScope.SelectedIndex==(int)enumLLScope.LLSSelection ? "WHERE [Selection (I)] = true" : "");
				q.RunEx(true);
			}
			finally
			{
				pCompset.Remove(q);
			}
		}

		/// <summary>
		/// Rebuilds a label from its saved original text: it is rotated by CharacterOffset and then
		/// extended by CharacterCount characters. For example, 'Main St' with offset 5 and count 3
		/// rotates to 'StMain ' and extends to 'StMain StM'. The bullet is added only if the text
		/// does not already end with one.
		/// </summary>
		private void LineLabelerComputeString(Record rec)
		{
			int offset = (int)rec.get_Data("CharacterOffset");
			int count = (int)rec.get_Data("CharacterCount");
			string orig = rec.get_DataText("OriginalLabelText");

			orig=ExtendString(RotatedString(orig, offset), count);
			if (cbxAddDot.Checked)
				if (orig.Length==0 || orig.Substring(orig.Length-1, 1)!="•")
					orig+="•";
			rec.set_Data(cbxLineLabelerLabelTextField.Text, orig);
		}
		#endregion LineLabeler

		private void InitMoran()
		{
			// Resets all three Moran option lists to their first entry.
			cbxMoranStandardization.SelectedIndex=0;
			cbxMoranSpatialRelationship.SelectedIndex=0;
			cbxMoranDistanceMethod.SelectedIndex=0;
		}
    }
}
