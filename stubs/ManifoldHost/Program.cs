// The example host: it does Manifold System 8's part for the add-in on the in-memory stand-in of stubs/:
// it loads the pane, connects its events, opens a document and activates windows.
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Manifold.Interop;
using Manifold.Interop.Scripts;

namespace ManifoldHost
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            Manifold.Interop.Application app = new Manifold.Interop.Application();
            Context.Application = app;
            Document document = args.Length > 0 ? DocumentFile.Load(app, args[0]) : app.NewDocument("Untitled");
            System.Windows.Forms.Application.Run(new HostForm(app, document));
        }
    }

    public class HostForm : Form
    {
        readonly Manifold.Interop.Application app;
        readonly Document document;
        readonly ListBox list = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        readonly Timer timer = new Timer { Interval = 500 };
        bool filling;
        string shown;

        public HostForm(Manifold.Interop.Application app, Document document)
        {
            this.app = app;
            this.document = document;
            Text = "Manifold host - " + document.Name;
            ClientSize = new System.Drawing.Size(1200, 760);
            fenmeLin.melsaviaToolsControl pane = new fenmeLin.melsaviaToolsControl { Dock = DockStyle.Fill };
            SplitContainer left = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            left.Panel1.Controls.Add(list);
            left.Panel2.Controls.Add(grid);
            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill };
            split.Panel1.Controls.Add(left);
            split.Panel2.Controls.Add(pane);
            Controls.Add(split);
            split.SplitterDistance = 560;
            left.SplitterDistance = 200;

            app.Events.ComponentsAdded += (s, e) => FillList();
            app.Events.ComponentsRemoved += (s, e) => FillList();
            app.Events.WindowActivated += (s, e) => { FillList(); ShowTable(); };
            ((IEventsConnection)pane).ConnectEvents(app.Events);
            list.SelectedIndexChanged += (s, e) =>
            {
                if (!filling && list.SelectedIndex >= 0)
                    app.OpenWindow(document.ComponentSet[list.SelectedIndex]);
            };
            // Manifold redraws an open table itself when its data change, but this host has no
            // such event, so a half-second timer calls ShowTable, which rebinds the grid only when
            // the drawing name, column names and cell texts differ from those last shown.
            timer.Tick += (s, e) => ShowTable();
            Shown += (s, e) =>
            {
                FillList();
                app.Events.RaiseAddinLoaded(document);
                app.Events.RaiseDocumentOpened(document);
                Drawing first = document.ComponentSet.OfType<Drawing>().FirstOrDefault();
                if (first != null)
                    app.OpenWindow(first);
                timer.Start();
            };
        }

        void FillList()
        {
            filling = true;
            list.Items.Clear();
            foreach (Component component in document.ComponentSet)
                list.Items.Add(component.Name + " (" + component.GetType().Name + ")");
            list.SelectedIndex = app.ActiveWindow == null ? -1 : document.ComponentSet.ToList().IndexOf(app.ActiveWindow.Component);
            filling = false;
        }

        void ShowTable()
        {
            Drawing drawing = app.ActiveWindow == null ? null : app.ActiveWindow.Component as Drawing;
            DataTable table = new DataTable();
            string text = drawing == null ? "" : drawing.Name;
            if (drawing != null)
            {
                ColumnSet columns = drawing.OwnedTable.ColumnSet;
                foreach (Column column in columns)
                    table.Columns.Add(column.Name);
                foreach (Record record in drawing.OwnedTable.RecordSet)
                    table.Rows.Add(columns.Select(c => (object)record.get_DataText(c.Name)).ToArray());
                text += string.Join("|", columns.Select(c => c.Name)) + string.Join("|", table.Rows.Cast<DataRow>().SelectMany(r => r.ItemArray));
            }
            if (text == shown)
                return;
            shown = text;
            grid.DataSource = table;
        }
    }

    public static class DocumentFile
    {
        public static Document Load(Manifold.Interop.Application app, string path)
        {
            CultureInfo inv = CultureInfo.InvariantCulture;
            XElement root = XElement.Load(path);
            Document document = app.NewDocument((string)root.Attribute("name") ?? "Untitled");
            foreach (XElement d in root.Elements("drawing"))
            {
                Drawing drawing = document.NewDrawing((string)d.Attribute("name"), app.DefaultCoordinateSystemLatLon, false);
                Table table = drawing.OwnedTable;
                foreach (XElement c in d.Elements("column"))
                {
                    Column column = table.ColumnSet.NewColumn();
                    column.Name = (string)c.Attribute("name");
                    column.Type = (ColumnType)Enum.Parse(typeof(ColumnType), (string)c.Attribute("type"));
                    table.ColumnSet.Add(column);
                }
                foreach (XElement o in d.Elements("object"))
                {
                    PointSet points = app.NewPointSet();
                    foreach (string pair in o.Value.Split(','))
                    {
                        string[] xy = pair.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                        points.Add(app.NewPoint(double.Parse(xy[0], inv), double.Parse(xy[1], inv)));
                    }
                    string type = (string)o.Attribute("type");
                    drawing.ObjectSet.Add(app.NewGeom(type == "area" ? GeomType.GeomArea : type == "line" ? GeomType.GeomLine : GeomType.GeomPoint, points));
                    Record record = table.RecordSet[table.RecordSet.Count - 1];
                    foreach (XAttribute a in o.Attributes().Where(a => a.Name != "type"))
                        record[a.Name == "selected" ? "Selection (I)" : a.Name.LocalName] = a.Value;
                }
            }
            return document;
        }
    }
}
