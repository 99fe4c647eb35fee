// Stand-in for Revit's API (Autodesk.Revit.DB): the kinds of element the add-in meets (levels,
// views, families, links, materials, phases), worksets, collectors and built-in ids.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory { INVALID = -1, OST_Levels = -2000240 }

    /// <summary>The code casts the other ids it needs from their numbers.</summary>
    public enum BuiltInParameter { INVALID = -1, ELEM_PARTITION_PARAM = -1002053, PLAN_VIEW_TOP_LEVEL_OFFSET_PARAM = -1007110 }

    /// <summary>The labels of the built-in parameters, as a Japanese host shows them.</summary>
    public static class LabelUtils
    {
        private static readonly Dictionary<int, string> Labels = new Dictionary<int, string>
        {
            { (int)BuiltInParameter.ELEM_PARTITION_PARAM, "ワークセット" },
            { (int)BuiltInParameter.PLAN_VIEW_TOP_LEVEL_OFFSET_PARAM, "上オフセット" },
            { -1005162, "ビュー範囲" },
            { -1005176, "ビュー テンプレート" },
        };

        public static string GetLabelFor(BuiltInParameter parameter)
        {
            // A parameter that is not in this table gives its enum name here, or its number when
            // the enum has no name for it. Revit gives the label of every built-in parameter in
            // the host's language.
            return Labels.TryGetValue((int)parameter, out string label) ? label : parameter.ToString();
        }
    }

    public class Level : Element
    {
        public Level(Document document, string name, double elevation) : base(document)
        {
            Name = name;
            ProjectElevation = elevation;
            Category = new Category("レベル", BuiltInCategory.OST_Levels);
        }

        public double ProjectElevation { get; }
    }

    public enum ViewType { Undefined, FloorPlan, CeilingPlan, Elevation, ThreeD, DrawingSheet, DraftingView, Legend, EngineeringPlan, AreaPlan, Section, Detail }

    public class View : Element
    {
        private ICollection<ElementId> _nonControlled = new List<ElementId>();

        public View(Document document, ViewType viewType) : base(document)
        {
            ViewType = viewType;
        }

        public ViewType ViewType { get; }
        public bool IsTemplate { get; set; }
        public ElementId ViewTemplateId { get; set; } = ElementId.InvalidElementId;

        public ICollection<ElementId> GetNonControlledTemplateParameterIds() => _nonControlled.ToList();

        /// <summary>
        /// This stub replaces the list without the modifiable check that the other setters make,
        /// while Revit throws when this is called outside a transaction.
        /// </summary>
        public void SetNonControlledTemplateParameterIds(ICollection<ElementId> ids) => _nonControlled = ids.ToList();
    }

    public enum PlanViewPlane { TopClipPlane, CutPlane, BottomClipPlane, ViewDepthPlane }

    public class PlanViewRange
    {
        private readonly Dictionary<PlanViewPlane, ElementId> _levels = new Dictionary<PlanViewPlane, ElementId>();
        private readonly Dictionary<PlanViewPlane, double> _offsets = new Dictionary<PlanViewPlane, double>();

        internal PlanViewRange() { }

        internal PlanViewRange(PlanViewRange other)
        {
            _levels = new Dictionary<PlanViewPlane, ElementId>(other._levels);
            _offsets = new Dictionary<PlanViewPlane, double>(other._offsets);
        }

        public ElementId GetLevelId(PlanViewPlane plane) => _levels.TryGetValue(plane, out ElementId id) ? id : ElementId.InvalidElementId;

        public void SetLevelId(PlanViewPlane plane, ElementId levelId) => _levels[plane] = levelId;

        public double GetOffset(PlanViewPlane plane) => _offsets.TryGetValue(plane, out double offset) ? offset : 0;

        public void SetOffset(PlanViewPlane plane, double offset) => _offsets[plane] = offset;
    }

    public class ViewPlan : View
    {
        private PlanViewRange _viewRange = new PlanViewRange();

        public ViewPlan(Document document, ViewType viewType = ViewType.FloorPlan) : base(document, viewType) { }

        public PlanViewRange GetViewRange() => new PlanViewRange(_viewRange);

        public void SetViewRange(PlanViewRange viewRange)
        {
            Document.CheckModifiable();
            var old = _viewRange;
            Document.Record(() => _viewRange = old);
            _viewRange = new PlanViewRange(viewRange);
        }
    }

    public enum ViewFamily { Invalid, ThreeDimensional, FloorPlan, CeilingPlan, Elevation, Section, Drafting, Legend }

    public class ViewFamilyType : ElementType
    {
        public ViewFamilyType(Document document, string name, ViewFamily viewFamily) : base(document)
        {
            Name = name;
            ViewFamily = viewFamily;
        }

        public ViewFamily ViewFamily { get; }
    }

    public class ViewDrafting : View
    {
        private ViewDrafting(Document document) : base(document, ViewType.DraftingView) { }

        public static ViewDrafting Create(Document document, ElementId viewFamilyTypeId)
        {
            document.CheckModifiable();
            if (!(document.GetElement(viewFamilyTypeId) is ViewFamilyType type) || type.ViewFamily != ViewFamily.Drafting)
                throw new Exceptions.ArgumentException("The type is not a drafting view type.");
            var view = new ViewDrafting(document);
            view.AssignType(type);
            return view;
        }
    }

    public class Family : Element
    {
        private readonly List<Tuple<string, StorageType>> _instanceParameters = new List<Tuple<string, StorageType>>();

        public Family(Document document, string name) : base(document)
        {
            Name = name;
        }

        /// <summary>Stand-in: a parameter every instance of the family gets, empty at first.</summary>
        public void AddInstanceParameter(string name, StorageType storageType)
        {
            _instanceParameters.Add(Tuple.Create(name, storageType));
        }

        public ISet<ElementId> GetFamilySymbolIds()
        {
            return new HashSet<ElementId>(Document.Elements.OfType<FamilySymbol>().Where(x => x.Family == this).Select(x => x.Id));
        }

        internal IEnumerable<Tuple<string, StorageType>> InstanceParameters => _instanceParameters;
    }

    public class FamilySymbol : ElementType
    {
        public FamilySymbol(Family family, string name) : base(family.Document)
        {
            Family = family;
            Name = name;
        }

        public Family Family { get; }
        public override string FamilyName => Family.Name;
        public bool IsActive { get; private set; }

        public void Activate()
        {
            Document.CheckModifiable();
            if (IsActive)
                return;
            Document.Record(() => IsActive = false);
            IsActive = true;
        }
    }

    public class Instance : Element
    {
        public Instance(Document document) : base(document) { }
    }

    public class FamilyInstance : Instance
    {
        internal FamilyInstance(FamilySymbol symbol, XYZ location, View view) : base(symbol.Document)
        {
            Symbol = symbol;
            Name = symbol.Name;
            Location = new LocationPoint(location);
            OwnerViewId = view?.Id ?? ElementId.InvalidElementId;
            AssignType(symbol);
            foreach (var parameter in symbol.Family.InstanceParameters)
                AddParameter(parameter.Item1, parameter.Item2);
        }

        public FamilySymbol Symbol { get; }
    }

    public class RevitLinkInstance : Instance
    {
        private readonly Document _linkDocument;

        public RevitLinkInstance(Document document, Document linkDocument) : base(document)
        {
            _linkDocument = linkDocument;
            Name = linkDocument.Title;
        }

        /// <summary>
        /// This stub always returns the document it was built with, while Revit returns null when
        /// the link is not loaded.
        /// </summary>
        public Document GetLinkDocument() => _linkDocument;
    }

    public class Material : Element
    {
        public Material(Document document, string name) : base(document) { Name = name; }
    }

    public class Phase : Element
    {
        public Phase(Document document, string name) : base(document) { Name = name; }
    }

    public class PhaseFilter : Element
    {
        public PhaseFilter(Document document, string name) : base(document) { Name = name; }
    }

    public class GraphicsStyle : Element
    {
        public GraphicsStyle(Document document, string name) : base(document) { Name = name; }
    }

    public class FilteredElementCollector : IEnumerable<Element>
    {
        private IEnumerable<Element> _elements;

        public FilteredElementCollector(Document document)
        {
            _elements = document.Elements;
        }

        /// <summary>
        /// The elements seen in the view: those drawn in it and, but for a drafting view, the model
        /// elements.
        /// </summary>
        public FilteredElementCollector(Document document, ElementId viewId)
        {
            bool isDrafting = document.GetElement(viewId) is ViewDrafting;
            _elements = document.Elements.Where(x => !(x is ElementType) && !(x is View)
                && (x.OwnerViewId == viewId || (!isDrafting && x.OwnerViewId == ElementId.InvalidElementId)));
        }

        public FilteredElementCollector OfClass(Type type) => Where(type.IsInstanceOfType);

        public FilteredElementCollector OfCategory(BuiltInCategory category) => OfCategoryId(new ElementId(category));

        public FilteredElementCollector OfCategoryId(ElementId categoryId) => Where(x => Equals(x.Category?.Id, categoryId));

        public FilteredElementCollector WhereElementIsElementType() => Where(x => x is ElementType);

        public FilteredElementCollector WhereElementIsNotElementType() => Where(x => !(x is ElementType));

        /// <summary>
        /// This stub returns every element when no filter has been applied, including through
        /// enumeration, while Revit throws when a collector without a filter is read.
        /// </summary>
        public IList<Element> ToElements() => _elements.ToList();

        public IEnumerator<Element> GetEnumerator() => _elements.ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private FilteredElementCollector Where(Func<Element, bool> filter)
        {
            _elements = _elements.Where(filter);
            return this;
        }
    }

    public enum WorksetKind { OtherWorkset, UserWorkset, FamilyWorkset, StandardWorkset, ViewWorkset }

    public class WorksetId
    {
        public WorksetId(int id) { IntegerValue = id; }

        public int IntegerValue { get; }
    }

    public class Workset
    {
        internal Workset(WorksetId id, string name, WorksetKind kind)
        {
            Id = id;
            Name = name;
            Kind = kind;
        }

        public WorksetId Id { get; }
        public string Name { get; }
        public WorksetKind Kind { get; }
    }

    public class FilteredWorksetCollector : IEnumerable<Workset>
    {
        private IEnumerable<Workset> _worksets;

        public FilteredWorksetCollector(Document document)
        {
            _worksets = document.Worksets;
        }

        public FilteredWorksetCollector OfKind(WorksetKind kind)
        {
            _worksets = _worksets.Where(x => x.Kind == kind);
            return this;
        }

        public IList<Workset> ToWorksets() => _worksets.ToList();

        public IEnumerator<Workset> GetEnumerator() => ToWorksets().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace Autodesk.Revit.DB.Structure
{
    public class RebarCoverType : ElementType
    {
        public RebarCoverType(Document document, string name) : base(document) { Name = name; }
    }
}

namespace Autodesk.Revit.DB.Visual
{
    /// <summary>The add-in only imports this namespace.</summary>
    internal static class Namespace { }
}

namespace Autodesk.Revit.Creation
{
    using Autodesk.Revit.DB;

    /// <summary>Creates elements in its document (Document.Create).</summary>
    public class Document
    {
        private readonly DB.Document _document;

        internal Document(DB.Document document)
        {
            _document = document;
        }

        /// <summary>Places a view-specific instance of the type in the view.</summary>
        public FamilyInstance NewFamilyInstance(XYZ origin, FamilySymbol symbol, View specView)
        {
            _document.CheckModifiable();
            if (!symbol.IsActive)
                throw new Exceptions.ArgumentException("The type is not active.");
            return new FamilyInstance(symbol, origin, specView);
        }
    }
}
