// Stand-in for Manifold System 8's Manifold.Interop (the host program can't be had here), written from the
// add-in's calls: queries (only the two statements of the four colour tab), the "GRD" import, the
// "Raw Binary" export and the analyzer.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Manifold.Interop
{
    public enum QueryType { qtSQLSelect, qtSQLAction }

    public class Query : Component
    {
        static readonly Regex SelectColumn = new Regex(
            @"^\s*select\s+\[([^\]]+)\]\s+from\s+\[([^\]]+)\]\s*(where\s+\[Selection \(I\)\]\s*=\s*true\s*)?order\s+by\s+\[X \(I\)\]\s*$",
            RegexOptions.IgnoreCase);
        static readonly Regex Adjacency = new Regex(
            @"^\s*transform\s+count\(\*\)\s+select\s+CStr\(\[G1\]\.\[ID\]\)\s+(\w+)\s+from\s+\[([^\]]+)\]\s+G1\s*,\s*\[\2\]\s+G2\s+" +
            @"where\s+Touches\(\[G1\]\.\[ID\]\s*,\s*\[G2\]\.\[ID\]\)\s*" +
            @"(and\s+\[G1\]\.\[Selection \(I\)\]\s*=\s*true\s+and\s+\[G2\]\.\[Selection \(I\)\]\s*=\s*true\s*)?" +
            @"group\s+by\s+\[G1\]\.\[X \(I\)\]\s*,\s*CStr\(\[G1\]\.\[ID\]\)\s+pivot\s+\[G2\]\.\[ID\]\s+in\s*\(((\s*""[^""]*""\s*,?)*)\)\s*$",
            RegexOptions.IgnoreCase);

        internal Query(Document document, string name) : base(document, name, ComponentType.ComponentQuery) { }

        public string Text { get; set; } = "";
        public Table Table { get; private set; }
        public QueryType QueryType => Regex.IsMatch(Text, @"^\s*(select|transform)\b", RegexOptions.IgnoreCase) ? QueryType.qtSQLSelect : QueryType.qtSQLAction;
        /// <summary>
        /// Only the two statement forms matched above count as valid here, and RunEx throws
        /// NotSupportedException for every other query text; Manifold itself checks and runs
        /// general SQL, so a query that Manifold would accept can fail in this stub.
        /// </summary>
        public bool IsValid() => Source() != null;

        Match Parse() => SelectColumn.Match(Text).Success ? SelectColumn.Match(Text) : Adjacency.Match(Text);
        Drawing Source() => Parse().Success ? Document.ComponentSet[Parse().Groups[2].Value] as Drawing : null;

        public void RunEx(bool unused)
        {
            Drawing drawing = Source();
            if (drawing == null)
                throw new NotSupportedException("The stand-in does not serve this query: " + Text);
            Match match = Parse();
            List<Record> rows = drawing.OwnedTable.RecordSet.Where(r => !match.Groups[3].Success || r.Selected)
                .OrderBy(r => (double)r.get_Data("X (I)")).ThenBy(r => (int)r.get_Data("ID")).ToList();
            Table = new Table(Document, Name);
            if (match.Groups[4].Success)
                RunAdjacency(match, rows);
            else
            {
                Column column = drawing.OwnedTable.ColumnSet[match.Groups[1].Value];
                Table.ColumnSet.Add(new Column { Name = column.Name, Type = column.Type });
                foreach (Record row in rows)
                    AddRow(row.get_Data(column.Name));
            }
        }

        void RunAdjacency(Match match, List<Record> objects)
        {
            List<string> ids = Regex.Matches(match.Groups[4].Value, @"""([^""]*)""").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
            Table.ColumnSet.Add(new Column { Name = match.Groups[1].Value, Type = ColumnType.ctString });
            foreach (string id in ids)
                Table.ColumnSet.Add(new Column { Name = id, Type = ColumnType.ctInteger });
            // A row for each object that touches another, grouped (so ordered) by X and the ID as text; a cell
            // where it touches no object of that ID is empty.
            foreach (Record o in objects.Where(o => objects.Any(b => Touches(o, b))).OrderBy(o => (double)o.get_Data("X (I)")).ThenBy(o => o.get_DataText("ID"), StringComparer.Ordinal))
                AddRow(new object[] { o.get_DataText("ID") }.Concat(ids.Select(id => objects.Any(b => b.get_DataText("ID") == id && Touches(o, b)) ? (object)1 : null)).ToArray());
        }

        /// <summary>
        /// Two objects count as touching here only when they share a vertex with exactly equal
        /// coordinates. Manifold's Touches tests the geometry itself, so objects that meet along an
        /// edge without a common vertex touch in Manifold but not in this stub.
        /// </summary>
        static bool Touches(Record a, Record b) =>
            a != b && a.Object.Geom.Points.Any(p => b.Object.Geom.Points.Any(q => p.X == q.X && p.Y == q.Y));

        void AddRow(params object[] values)
        {
            Record record = new Record(Table);
            for (int i = 0; i < values.Length; i++)
                record.set_Data(Table.ColumnSet[i].Name, values[i]);
            Table.RecordSet.Items.Add(record);
        }
    }

    public interface IImport
    {
        void Import(string file, ConvertPrompt prompt, bool unused);
    }

    class ImportGrd : IImport
    {
        readonly Document document;
        internal ImportGrd(Document document) { this.document = document; }

        public void Import(string file, ConvertPrompt prompt, bool unused)
        {
            CultureInfo inv = CultureInfo.InvariantCulture;
            string[] tokens = File.ReadAllText(file).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            Dictionary<string, double> header = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
            double number;
            int i = 0;
            for (; !double.TryParse(tokens[i], NumberStyles.Float, inv, out number); i += 2)
                header[tokens[i]] = double.Parse(tokens[i + 1], inv);
            double noData = header.TryGetValue("NODATA_value", out number) ? number : double.NaN;
            Surface surface = new Surface(document, Path.GetFileNameWithoutExtension(file), (int)header["ncols"], (int)header["nrows"]);
            for (int row = surface.Height - 1; row >= 0; row--)
                for (int column = 0; column < surface.Width; column++)
                {
                    double value = double.Parse(tokens[i++], inv);
                    surface.Cells[column, row] = value == noData ? double.NaN : value;
                }
            CoordinateSystemParameterSet parameters = surface.CoordinateSystem.Parameters;
            parameters[parameters.ItemByName("localOffsetX")].Value = header["xllcorner"];
            parameters[parameters.ItemByName("localOffsetY")].Value = header["yllcorner"];
            parameters[parameters.ItemByName("localScaleX")].Value = header["cellsize"];
            parameters[parameters.ItemByName("localScaleY")].Value = header["cellsize"];
            document.ComponentSet.Add(surface);
        }
    }

    public class ExportRawBinary
    {
        internal ExportRawBinary() { }

        // 64-bit floats, little-endian, rows from the top
        public void Export(Component component, string file, ConvertPrompt prompt)
        {
            Surface surface = (Surface)component;
            using (BinaryWriter writer = new BinaryWriter(File.Create(file)))
                for (int row = surface.Height - 1; row >= 0; row--)
                    for (int column = 0; column < surface.Width; column++)
                        writer.Write(surface[column, row]);
        }
    }

    public class Analyzer
    {
        internal Analyzer() { }

        public void ReverseLines(Component drawing, ObjectSet objects)
        {
            foreach (Object o in objects.Where(o => o.Type == ObjectType.ObjectLine))
                foreach (Branch branch in o.Geom.BranchSet)
                    branch.PointSet.Items.Reverse();
        }
    }
}
