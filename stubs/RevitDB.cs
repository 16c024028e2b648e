// Stand-in for the Revit API (Autodesk.Revit.DB), the host program that is not rebuilt here.
// It holds elements in a document and does the few things the project's code asks of them.
namespace Autodesk.Revit.DB
{
    public class ElementId
    {
        public static readonly ElementId InvalidElementId = new ElementId(-1);

        public ElementId(long value) { Value = value; }

        public long Value { get; }

        public override bool Equals(object obj) => obj is ElementId other && other.Value == Value;

        public override int GetHashCode() => Value.GetHashCode();
    }

    public class Document
    {
        internal readonly List<Element> Elements = new List<Element>();

        internal ElementId Register(Element element)
        {
            Elements.Add(element);
            return new ElementId(Elements.Count);
        }
    }

    public class Category
    {
        public Category(BuiltInCategory builtInCategory) { BuiltInCategory = builtInCategory; }

        public BuiltInCategory BuiltInCategory { get; }

        public ElementId Id => new ElementId((long)BuiltInCategory);
    }

    public class Parameter
    {
        private int _value;

        public int AsInteger() => _value;

        /// <summary>
        /// Always stores the value and returns true, with no transaction needed. Revit refuses to
        /// change a parameter outside an open transaction and throws for a read-only one.
        /// </summary>
        public bool Set(int value)
        {
            _value = value;
            return true;
        }
    }

    public class Element
    {
        private readonly Dictionary<BuiltInParameter, Parameter> _parameters = new Dictionary<BuiltInParameter, Parameter>();

        public Element(Document document)
        {
            Document = document;
            Id = document.Register(this);
        }

        public Document Document { get; }

        public ElementId Id { get; }

        public Category Category { get; set; }

        public virtual string Name { get; set; } = "";

        /// <summary>
        /// Any parameter id gives a parameter here, created on first use with the value 0. Revit
        /// returns null for a parameter the element does not have.
        /// </summary>
        public Parameter get_Parameter(BuiltInParameter parameterId)
        {
            if (!_parameters.TryGetValue(parameterId, out var parameter))
            {
                parameter = _parameters[parameterId] = new Parameter();
            }
            return parameter;
        }
    }

    public class ElementType : Element
    {
        public ElementType(Document document) : base(document) { }
    }

    public class Family : Element
    {
        public Family(Document document) : base(document) { }

        public FamilyPlacementType FamilyPlacementType { get; set; }
    }

    public class FamilySymbol : ElementType
    {
        public FamilySymbol(Document document) : base(document) { }

        public Family Family { get; set; }
    }

    /// <summary>View names are unique in a document: taking another view's name throws, as in Revit.</summary>
    public class View : Element
    {
        private string _name = "";

        public View(Document document) : base(document) { }

        public override string Name
        {
            get => _name;
            set
            {
                if (Document.Elements.OfType<View>().Any(v => v != this && v.Name == value))
                {
                    throw new ArgumentException("The name \"" + value + "\" is already in use.");
                }
                _name = value;
            }
        }
    }

    public class Dimension : Element
    {
        public Dimension(Document document) : base(document) { }
    }

    public class IndependentTag : Element
    {
        public IndependentTag(Document document) : base(document) { }
    }

    public class FilteredElementCollector : IEnumerable<Element>
    {
        private IEnumerable<Element> _elements;

        /// <summary>
        /// Can be enumerated with no filter set. Revit throws when a collector is iterated before
        /// any filter is applied.
        /// </summary>
        public FilteredElementCollector(Document document) { _elements = document.Elements; }

        public FilteredElementCollector OfCategory(BuiltInCategory category)
        {
            _elements = _elements.Where(e => e.Category?.BuiltInCategory == category);
            return this;
        }

        public FilteredElementCollector WhereElementIsElementType()
        {
            _elements = _elements.Where(e => e is ElementType);
            return this;
        }

        public FilteredElementCollector WhereElementIsNotElementType()
        {
            _elements = _elements.Where(e => !(e is ElementType));
            return this;
        }

        public IEnumerator<Element> GetEnumerator() => _elements.ToList().GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class XYZ
    {
        public XYZ(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public bool IsAlmostEqualTo(XYZ source, double tolerance = 1.0e-9)
        {
            return Math.Abs(X - source.X) <= tolerance && Math.Abs(Y - source.Y) <= tolerance && Math.Abs(Z - source.Z) <= tolerance;
        }

        public override string ToString() => "(" + X.ToString("F9") + ", " + Y.ToString("F9") + ", " + Z.ToString("F9") + ")";
    }

    public abstract class Curve
    {
        public abstract XYZ GetEndPoint(int index);
    }

    public class Line : Curve
    {
        private readonly XYZ _start;
        private readonly XYZ _end;

        private Line(XYZ start, XYZ end)
        {
            _start = start;
            _end = end;
        }

        /// <summary>
        /// Accepts any two points, even equal ones. Revit throws when the points are closer than
        /// its short curve tolerance.
        /// </summary>
        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2) => new Line(endpoint1, endpoint2);

        public override XYZ GetEndPoint(int index)
        {
            switch (index)
            {
                case 0: return _start;
                case 1: return _end;
                default: throw new ArgumentOutOfRangeException(nameof(index));
            }
        }
    }

    public enum FamilyPlacementType
    {
        OneLevelBased,
        OneLevelBasedHosted,
        TwoLevelsBased,
        ViewBased,
        WorkPlaneBased,
        CurveBased,
        CurveBasedDetail,
        CurveDrivenStructural,
        Adaptive,
        Invalid
    }

    public enum BuiltInCategory
    {
        INVALID = -1,
        OST_GenericModel = -2000151,
        OST_StructConnections = -2001330,
        OST_DuctFitting = -2008010,
        OST_PipeFitting = -2008049,
        OST_FabricationDuctwork = -2008193
    }

    public enum BuiltInParameter
    {
        FAMILY_CONTENT_PART_TYPE
    }

    public enum PartType
    {
        Undefined,
        Normal,
        Elbow,
        Tee,
        Cross,
        Transition,
        Union,
        Cap,
        Wye,
        Tap,
        MultiPort
    }
}

namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralMaterialType
    {
        Undefined,
        Steel,
        Concrete,
        Wood,
        Other,
        PrecastConcrete,
        Generic,
        Aluminum
    }
}
