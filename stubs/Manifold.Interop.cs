// Stand-in for Manifold System 8's Manifold.Interop (the host program can't be had here),
// written from the add-in's calls: the document is held in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Manifold.Interop
{
    public enum ComponentType { ComponentDrawing = 1, ComponentSurface = 2, ComponentTable = 3, ComponentQuery = 4, ComponentLabels = 5 }
    public enum ObjectType { ObjectPoint = 1, ObjectLine = 2, ObjectArea = 3 }
    public enum GeomType { GeomPoint = 1, GeomLine = 2, GeomArea = 3 }
    public enum ColumnType { ctInteger, ctDouble, ctString, ctDateTime, ctBoolean }
    public enum ConvertPrompt { PromptNone, convertPromptMinimal }
    public enum ValueType { ValueTypeBit, ValueTypeInt8, ValueTypeInt16, ValueTypeInt32, ValueTypeInt64, ValueTypeUInt8, ValueTypeUInt16, ValueTypeUInt32, ValueTypeUInt64, ValueTypeFloat32, ValueTypeFloat64 }

    public class ItemSet<T> : IEnumerable<T>
    {
        internal readonly List<T> Items = new List<T>();
        public int Count => Items.Count;
        public T this[int index] => Items[index];
        public IEnumerator<T> GetEnumerator() => Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => Items.GetEnumerator();
    }

    public class Application
    {
        public Scripts.Events Events { get; } = new Scripts.Events();
        public Window ActiveWindow { get; private set; }
        public string StatusText { get; set; }
        public CoordinateSystem DefaultCoordinateSystemLatLon => new CoordinateSystem("Latitude / Longitude");
        public Document NewDocument(string name) => new Document(this, name);
        public Point NewPoint(double x, double y) => new Point { X = x, Y = y };
        public PointSet NewPointSet() => new PointSet();
        public CoordinateSystem NewCoordinateSystem(string preset) => new CoordinateSystem(preset);
        public View NewView(string name, double scale, double centerX, double centerY) => new View { Name = name, Scale = scale, ScaleAbsolute = scale, Center = NewPoint(centerX, centerY) };

        public Geom NewGeom(GeomType type, object points)
        {
            PointSet set = points as PointSet;
            if (set == null)
            {
                set = new PointSet();
                set.Add((Point)points);
            }
            return new Geom(type, set);
        }

        public Window OpenWindow(Component component)
        {
            ActiveWindow = new Window(component);
            Events.RaiseWindowActivated(ActiveWindow);
            return ActiveWindow;
        }
    }

    public class Document
    {
        internal Document(Application application, string name)
        {
            Application = application;
            Name = name;
            ComponentSet = new ComponentSet(this);
        }

        public string Name { get; }
        public Application Application { get; }
        public ComponentSet ComponentSet { get; }
        public ViewSet ViewSet { get; } = new ViewSet();
        public Drawing NewDrawing(string name, CoordinateSystem coordinateSystem, bool unused) => ComponentSet.Add(new Drawing(this, name, coordinateSystem));
        public Query NewQuery(string name, bool unused) => ComponentSet.Add(new Query(this, name));
        /// <summary>
        /// Only the "GRD" import is known here, and any other type name throws
        /// NotSupportedException, whereas Manifold offers imports for many formats through this
        /// call.
        /// </summary>
        public IImport NewImport(string type) => type == "GRD" ? new ImportGrd(this) : throw new NotSupportedException("Import " + type);
        /// <summary>
        /// Likewise only "Raw Binary" export is known and other names throw, unlike Manifold, which
        /// has exporters for many formats.
        /// </summary>
        public object NewExport(string type) => type == "Raw Binary" ? new ExportRawBinary() : throw new NotSupportedException("Export " + type);
        public Analyzer NewAnalyzer() => new Analyzer();
    }

    public class ComponentSet : ItemSet<Component>
    {
        readonly Document document;
        internal ComponentSet(Document document) { this.document = document; }
        public Component this[string name] => Items.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));

        internal T Add<T>(T component) where T : Component
        {
            Items.Add(component);
            document.Application.Events.RaiseComponentsAdded(document);
            return component;
        }

        public void Remove(Component component)
        {
            if (Items.Remove(component))
                document.Application.Events.RaiseComponentsRemoved(document);
        }
    }

    public class Component
    {
        internal Component(Document document, string name, ComponentType type)
        {
            Document = document;
            Name = name;
            Type = type;
        }

        internal Document Document { get; }
        public string Name { get; }
        public ComponentType Type { get; }
        public string Note { get; set; }
        public void Open() => Document.Application.OpenWindow(this);
    }

    public interface IDrawing
    {
        ObjectSet ObjectSet { get; }
    }

    public class Drawing : Component, IDrawing
    {
        internal Drawing(Document document, string name, CoordinateSystem coordinateSystem) : base(document, name, ComponentType.ComponentDrawing)
        {
            CoordinateSystem = coordinateSystem;
            OwnedTable = new Table(document, name + " Table");
            ColumnSet columns = OwnedTable.ColumnSet;
            columns.Add(new Column { Name = "ID", Type = ColumnType.ctInteger, Identity = true });
            columns.Add(new Column { Name = "X (I)", Type = ColumnType.ctDouble });
            columns.Add(new Column { Name = "Y (I)", Type = ColumnType.ctDouble });
            columns.Add(new Column { Name = "Selection (I)", Type = ColumnType.ctBoolean });
        }

        public CoordinateSystem CoordinateSystem { get; }
        public Table OwnedTable { get; }
        public ObjectSet ObjectSet => new ObjectSet(this, r => true);
        public ObjectSet Selection => new ObjectSet(this, r => r.Selected);
    }

    public class Surface : Component
    {
        internal readonly double[,] Cells;

        internal Surface(Document document, string name, int width, int height) : base(document, name, ComponentType.ComponentSurface)
        {
            Cells = new double[width, height];
            CoordinateSystem = new CoordinateSystem("Irrelevant");
        }

        public int Width => Cells.GetLength(0);
        public int Height => Cells.GetLength(1);
        // row 0 is the bottom (southern) row; missing values are NaN
        public double this[int column, int row] => Cells[column, row];
        public ValueType ValueType => ValueType.ValueTypeFloat64;
        public CoordinateSystem CoordinateSystem { get; set; }
        public bool CoordinateSystemVerified { get; set; }
    }

    public class Labels : Component
    {
        internal Labels(Document document, string name, Drawing owner) : base(document, name, ComponentType.ComponentLabels) { Owner = owner; }
        public Component Owner { get; }
        public LabelSet LabelSet { get; } = new LabelSet();
        public string Text { get; set; } = "";
    }

    public class LabelSet : ItemSet<Label> { }

    public class Label
    {
        public Object Link { get; set; }
        public string Text { get; set; }
        public string FontFace { get; set; } = "Arial";
        public double Size { get; set; } = 8;
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public bool Underline { get; set; }
        public bool StrikeOut { get; set; }
    }

    public class Table : Component
    {
        internal Table(Document document, string name) : base(document, name, ComponentType.ComponentTable) { }
        public ColumnSet ColumnSet { get; } = new ColumnSet();
        public RecordSet RecordSet { get; } = new RecordSet();
    }

    public class Column
    {
        public string Name { get; set; }
        public ColumnType Type { get; set; }
        public bool Identity { get; internal set; }
        public bool IsIntrinsic() => Name.EndsWith(" (I)");
        public bool IsTypeNumeric() => Type == ColumnType.ctInteger || Type == ColumnType.ctDouble;
        public bool IsTypeString() => Type == ColumnType.ctString;

        internal System.Type ValueClass => new[] { typeof(int), typeof(double), typeof(string), typeof(DateTime), typeof(bool) }[(int)Type];
    }

    public class ColumnSet : ItemSet<Column>
    {
        public Column NewColumn() => new Column();
        public void Add(Column column) => Items.Add(column);
        public int ItemByName(string name) => Items.FindIndex(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
        public Column this[string name] => ItemByName(name) >= 0 ? Items[ItemByName(name)] : throw new ArgumentException("No column " + name);
    }

    public class RecordSet : ItemSet<Record> { }

    public class Record
    {
        readonly Table table;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        internal Object Object;
        internal bool Selected;

        internal Record(Table table) { this.table = table; }

        public object this[string name]
        {
            get => get_Data(name);
            set => set_Data(name, value);
        }

        public bool IsSelected() => Selected;
        public string get_DataText(string name) => Convert.ToString(get_Data(name));
        public object get_Data(int index) => get_Data(table.ColumnSet[index].Name);

        public object get_Data(string name)
        {
            Column column = table.ColumnSet[name];
            if (Object != null && column.Name == "X (I)")
                return Object.Geom.Center.X;
            if (Object != null && column.Name == "Y (I)")
                return Object.Geom.Center.Y;
            if (Object != null && column.Name == "Selection (I)")
                return Selected;
            object value;
            return values.TryGetValue(column.Name, out value) ? value : null;
        }

        public void set_Data(string name, object value)
        {
            Column column = table.ColumnSet[name];
            if (Object != null && column.Name == "Selection (I)")
                Selected = Convert.ToBoolean(value, CultureInfo.InvariantCulture);
            else if (Object != null && (column.Identity || column.IsIntrinsic()))
                throw new NotSupportedException(column.Name + " is read-only");
            else
                values[column.Name] = value == null ? null : Convert.ChangeType(value, column.ValueClass, CultureInfo.InvariantCulture);
        }
    }

    public class ObjectSet : ItemSet<Object>
    {
        readonly Drawing drawing;

        internal ObjectSet(Drawing drawing, Func<Record, bool> scope)
        {
            this.drawing = drawing;
            Items.AddRange(drawing.OwnedTable.RecordSet.Where(scope).Select(r => r.Object));
        }

        public int CountPoints => Items.Count(o => o.Type == ObjectType.ObjectPoint);
        public int CountLines => Items.Count(o => o.Type == ObjectType.ObjectLine);
        public int CountAreas => Items.Count(o => o.Type == ObjectType.ObjectArea);

        public void Add(Geom geom)
        {
            RecordSet records = drawing.OwnedTable.RecordSet;
            Record record = new Record(drawing.OwnedTable);
            record.set_Data("ID", records.Count + 1);
            record.Object = new Object { Geom = geom, Record = record };
            records.Items.Add(record);
            Items.Add(record.Object);
        }
    }

    public class Object
    {
        public Geom Geom { get; internal set; }
        public Record Record { get; internal set; }
        public ObjectType Type => (ObjectType)(int)Geom.Type;
    }

    public class Geom
    {
        internal Geom(GeomType type, PointSet points)
        {
            Type = type;
            BranchSet.Items.Add(new Branch { PointSet = points });
        }

        internal GeomType Type { get; }
        internal IEnumerable<Point> Points => BranchSet.SelectMany(b => b.PointSet);
        public BranchSet BranchSet { get; } = new BranchSet();
        public Point Center => new Point { X = Points.Average(p => p.X), Y = Points.Average(p => p.Y) };
    }

    public class BranchSet : ItemSet<Branch> { }

    public class Branch
    {
        public PointSet PointSet { get; internal set; }
    }

    public class PointSet : ItemSet<Point>
    {
        public void Add(Point point) => Items.Add(point);
    }

    public class Point
    {
        public double X { get; set; }
        public double Y { get; set; }
    }

    public class Rect
    {
        public double Width { get; set; }
        public double Height { get; set; }
    }

    public class Window
    {
        internal Window(Component component)
        {
            Component = component;
            Drawing drawing = component as Drawing;
            List<Point> points = drawing == null ? new List<Point>() : drawing.ObjectSet.SelectMany(o => o.Geom.Points).ToList();
            Bounds = points.Count == 0 ? new Rect() : new Rect { Width = points.Max(p => p.X) - points.Min(p => p.X), Height = points.Max(p => p.Y) - points.Min(p => p.Y) };
        }

        public Component Component { get; }
        public Rect Bounds { get; }
        /// <summary>
        /// Width and Height are fixed at 800 by 600 whatever the window shows, whereas a Manifold
        /// window reports its actual size.
        /// </summary>
        public int Width => 800;
        public int Height => 600;
    }

    public class View
    {
        public string Name { get; set; }
        public double Scale { get; set; }
        public double ScaleAbsolute { get; set; }
        public Point Center { get; set; }
    }

    public class ViewSet : ItemSet<View>
    {
        public void Add(View view) => Items.Add(view);
    }

    public class CoordinateSystem
    {
        internal CoordinateSystem(string preset)
        {
            Preset = preset;
            foreach (string name in new[] { "localOffsetX", "localOffsetY", "localScaleX", "localScaleY" })
                Parameters.Items.Add(new CoordinateSystemParameter { Name = name, Value = name.StartsWith("localScale") ? 1 : 0 });
        }

        public string Preset { get; }
        public CoordinateSystemParameterSet Parameters { get; } = new CoordinateSystemParameterSet();
        /// <summary>
        /// Every system, the lat/lon default included, comes out as a LOCAL_CS holding only the
        /// preset name, whereas Manifold writes the full WKT definition of the system.
        /// </summary>
        public string ToTextWKT() => "LOCAL_CS[\"" + Preset + "\"]";
    }

    public class CoordinateSystemParameterSet : ItemSet<CoordinateSystemParameter>
    {
        public int ItemByName(string name) => Items.FindIndex(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
    }

    public class CoordinateSystemParameter
    {
        public string Name { get; internal set; }
        public double Value { get; set; }
    }
}
