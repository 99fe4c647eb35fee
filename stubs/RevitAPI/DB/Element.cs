// Stand-in for Revit's API (Autodesk.Revit.DB): ids, elements, types, categories and parameters
// of the in-memory document. Constructors and the Add/Assign members are the stand-in's way to
// build a model; the rest has the shape of Revit's API.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ElementId
    {
        public static readonly ElementId InvalidElementId = new ElementId(-1);

        public ElementId(int id)
        {
            IntegerValue = id;
        }

        public ElementId(BuiltInParameter parameterId) : this((int)parameterId) { }

        public ElementId(BuiltInCategory categoryId) : this((int)categoryId) { }

        public int IntegerValue { get; }

        public override bool Equals(object obj) => obj is ElementId other && other.IntegerValue == IntegerValue;

        public override int GetHashCode() => IntegerValue;

        public override string ToString() => IntegerValue.ToString();

        public static bool operator ==(ElementId a, ElementId b) => a is null ? b is null : a.Equals(b);

        public static bool operator !=(ElementId a, ElementId b) => !(a == b);
    }

    public class Category
    {
        private static int _nextId = -3000000;

        /// <summary>Stand-in: a category; a built-in one takes that id.</summary>
        public Category(string name, BuiltInCategory builtInCategory = BuiltInCategory.INVALID)
        {
            Name = name;
            Id = new ElementId(builtInCategory != BuiltInCategory.INVALID ? (int)builtInCategory : _nextId--);
        }

        public string Name { get; }
        public ElementId Id { get; }
    }

    public class Element
    {
        private List<Parameter> _parameters = new List<Parameter>();
        private ElementId _typeId = ElementId.InvalidElementId;

        /// <summary>Stand-in: creates the element in the document.</summary>
        public Element(Document document)
        {
            Document = document;
            Id = document.Register(this);
        }

        public ElementId Id { get; private set; }
        public virtual string Name { get; set; } = string.Empty;
        public Document Document { get; }
        public Category Category { get; set; }
        public bool IsValidObject { get; internal set; } = true;
        public Location Location { get; set; }
        /// <summary>The view a view-specific element is drawn in; invalid for model elements.</summary>
        public ElementId OwnerViewId { get; set; } = ElementId.InvalidElementId;
        public ParameterSet Parameters => new ParameterSet(_parameters);

        /// <summary>Stand-in: gives the element a parameter.</summary>
        public Parameter AddParameter(string name, StorageType storageType, object value = null, ParameterType parameterType = ParameterType.Invalid,
            bool isReadOnly = false, BuiltInParameter builtInParameter = BuiltInParameter.INVALID)
        {
            var id = builtInParameter != BuiltInParameter.INVALID ? new ElementId(builtInParameter) : Document.NewId();
            var parameter = new Parameter(this, new Definition(name, parameterType), storageType, id, isReadOnly, value);
            _parameters.Add(parameter);
            return parameter;
        }

        /// <summary>Stand-in: makes the element one of the given type.</summary>
        public void AssignType(ElementType type)
        {
            _typeId = type.Id;
        }

        public ElementId GetTypeId()
        {
            return _typeId;
        }

        /// <summary>A type is valid for the element when it is of the same kind as its own type.</summary>
        public bool IsValidType(ElementId typeId)
        {
            return Document.GetElement(typeId) is ElementType type && Document.GetElement(_typeId) is ElementType current
                && type.GetType() == current.GetType() && Equals(type.Category?.Id, current.Category?.Id);
        }

        public ElementId ChangeTypeId(ElementId typeId)
        {
            Document.CheckModifiable();
            if (!IsValidType(typeId))
                throw new Exceptions.ArgumentException("The type is not valid for this element.");
            var old = _typeId;
            Document.Record(() => _typeId = old);
            _typeId = typeId;
            return Id;
        }

        public Parameter LookupParameter(string name)
        {
            return _parameters.FirstOrDefault(x => x.Definition.Name == name);
        }

        public IList<Parameter> GetParameters(string name)
        {
            return _parameters.Where(x => x.Definition.Name == name).ToList();
        }

        /// <summary>A copy registered under a new id, with copies of the parameters.</summary>
        internal Element Copy()
        {
            var copy = (Element)MemberwiseClone();
            copy.Id = Document.Register(copy);
            copy._parameters = _parameters.Select(x => x.CopyTo(copy)).ToList();
            return copy;
        }
    }

    public class ElementType : Element
    {
        public ElementType(Document document) : base(document) { }

        public virtual string FamilyName { get; set; } = string.Empty;

        /// <summary>The types of the same kind and family, this one included.</summary>
        public ICollection<ElementId> GetSimilarTypes()
        {
            return Document.Elements.OfType<ElementType>()
                .Where(x => x.GetType() == GetType() && Equals(x.Category?.Id, Category?.Id) && x.FamilyName == FamilyName)
                .Select(x => x.Id).ToList();
        }

        /// <summary>
        /// This stub takes any name, even one another type of the same kind already has, while
        /// Revit throws when the name is already in use.
        /// </summary>
        public ElementType Duplicate(string name)
        {
            Document.CheckModifiable();
            var copy = (ElementType)Copy();
            copy.Name = name;
            return copy;
        }
    }

    public enum StorageType { None, Integer, Double, String, ElementId }

    public enum ParameterType { Invalid, Text, Integer, Number, Length, Area, Volume, Angle, URL, Material, YesNo }

    public class Definition
    {
        internal Definition(string name, ParameterType parameterType)
        {
            Name = name;
            ParameterType = parameterType;
        }

        public string Name { get; }
        public ParameterType ParameterType { get; }
    }

    public class Parameter
    {
        private object _value;

        internal Parameter(Element element, Definition definition, StorageType storageType, ElementId id, bool isReadOnly, object value)
        {
            Element = element;
            Definition = definition;
            StorageType = storageType;
            Id = id;
            IsReadOnly = isReadOnly;
            _value = value;
        }

        public Definition Definition { get; }
        public StorageType StorageType { get; }
        public ElementId Id { get; }
        public bool IsReadOnly { get; }
        public Element Element { get; }

        public string AsString() => _value as string;

        public int AsInteger() => _value is int value ? value : 0;

        public double AsDouble() => _value is double value ? value : 0;

        public ElementId AsElementId() => _value as ElementId ?? ElementId.InvalidElementId;

        /// <summary>The unit the document shows the value in; only measurable parameters have one.</summary>
        public ForgeTypeId GetUnitTypeId()
        {
            ForgeTypeId spec = SpecTypeId.Of(Definition.ParameterType);
            if (spec == null)
                throw new Exceptions.InvalidOperationException("The parameter has no unit.");
            return Element.Document.GetUnits().GetFormatOptions(spec).GetUnitTypeId();
        }

        public bool Set(string value) => SetValue(StorageType.String, value);

        public bool Set(int value) => SetValue(StorageType.Integer, value);

        public bool Set(double value) => SetValue(StorageType.Double, value);

        public bool Set(ElementId value) => SetValue(StorageType.ElementId, value);

        internal Parameter CopyTo(Element element)
        {
            return new Parameter(element, Definition, StorageType, Id, IsReadOnly, _value);
        }

        private bool SetValue(StorageType storageType, object value)
        {
            Element.Document.CheckModifiable();
            if (IsReadOnly || StorageType != storageType)
                return false;
            var old = _value;
            Element.Document.Record(() => _value = old);
            _value = value;
            return true;
        }
    }

    public class ParameterSet : IEnumerable
    {
        private readonly List<Parameter> _parameters;

        internal ParameterSet(IEnumerable<Parameter> parameters)
        {
            _parameters = parameters.ToList();
        }

        public IEnumerator GetEnumerator() => _parameters.GetEnumerator();
    }

    public class ElementSet : IEnumerable
    {
        private readonly List<Element> _elements = new List<Element>();

        /// <summary>
        /// This stub never adds to the list, so the set is always empty; Revit's ElementSet is
        /// filled through Insert.
        /// </summary>
        public IEnumerator GetEnumerator() => _elements.GetEnumerator();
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
    }

    public class Location { }

    public class LocationPoint : Location
    {
        /// <summary>Stand-in: a point location with a rotation in radians.</summary>
        public LocationPoint(XYZ point, double rotation = 0)
        {
            Point = point;
            Rotation = rotation;
        }

        public XYZ Point { get; }
        public double Rotation { get; }
    }

    public class Reference
    {
        public Reference(Element element)
        {
            ElementId = element.Id;
        }

        public ElementId ElementId { get; private set; }
        public ElementId LinkedElementId { get; private set; } = ElementId.InvalidElementId;

        /// <summary>This reference, to an element of a linked document, seen through the link.</summary>
        public Reference CreateLinkReference(RevitLinkInstance linkInstance)
        {
            return new Reference(linkInstance) { LinkedElementId = ElementId };
        }
    }
}
