// Stand-in for Revit's API (Autodesk.Revit.UI): the host application as an add-in sees it. The
// stand-in is driven by its caller, which plays Revit: it opens documents (ActivateDocument),
// pumps the idle loop (Idle), which runs the raised external events, and clicks buttons by running
// their command classes.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Events;

namespace Autodesk.Revit.UI
{
    public enum Result { Failed = -1, Succeeded = 0, Cancelled = 1 }

    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);
        Result OnShutdown(UIControlledApplication application);
    }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    public class ExternalCommandData
    {
        public ExternalCommandData(UIApplication application)
        {
            Application = application;
        }

        public UIApplication Application { get; set; }
    }

    public interface IExternalEventHandler
    {
        void Execute(UIApplication app);
        string GetName();
    }

    /// <summary>
    /// Revit's ExternalEventRequest also has Denied and TimedOut, but here Raise only ever returns
    /// Accepted or Pending.
    /// </summary>
    public enum ExternalEventRequest { Accepted, Pending }

    /// <summary>A raised event runs its handler the next time the host is idle.</summary>
    public class ExternalEvent
    {
        private static readonly List<ExternalEvent> Events = new List<ExternalEvent>();
        private readonly IExternalEventHandler _handler;

        private ExternalEvent(IExternalEventHandler handler)
        {
            _handler = handler;
        }

        private bool IsPending { get; set; }

        public static ExternalEvent Create(IExternalEventHandler handler)
        {
            var externalEvent = new ExternalEvent(handler);
            Events.Add(externalEvent);
            return externalEvent;
        }

        public ExternalEventRequest Raise()
        {
            if (IsPending)
                return ExternalEventRequest.Pending;
            IsPending = true;
            return ExternalEventRequest.Accepted;
        }

        internal static void RunPending(UIApplication application)
        {
            foreach (var externalEvent in Events.Where(x => x.IsPending).ToList())
            {
                externalEvent.IsPending = false;
                externalEvent._handler.Execute(application);
            }
        }
    }

    public class RevitCommandId
    {
        private RevitCommandId(int id)
        {
            Id = id;
        }

        public int Id { get; }

        public static RevitCommandId LookupPostableCommandId(PostableCommand postableCommand) => new RevitCommandId((int)postableCommand);
    }

    /// <summary>The code casts the command it posts from its number.</summary>
    public enum PostableCommand { }

    public class UIApplication
    {
        private readonly List<UIDocument> _documents = new List<UIDocument>();
        private readonly List<RevitCommandId> _postedCommands = new List<RevitCommandId>();

        public UIDocument ActiveUIDocument { get; private set; }

        /// <summary>The commands posted, in order; Revit runs them once the add-in returns.</summary>
        public IList<RevitCommandId> PostedCommands => _postedCommands;

        internal Dictionary<Guid, DockablePane> Panes { get; } = new Dictionary<Guid, DockablePane>();

        internal event EventHandler<ViewActivatedEventArgs> ViewActivated;

        /// <summary>
        /// Stand-in: opens the document (if it is not yet) in its active view and makes it the
        /// active one.
        /// </summary>
        public UIDocument ActivateDocument(Document document)
        {
            var previous = ActiveUIDocument?.ActiveView;
            ActiveUIDocument = _documents.FirstOrDefault(x => x.Document == document);
            if (ActiveUIDocument == null)
            {
                ActiveUIDocument = new UIDocument(this, document);
                _documents.Add(ActiveUIDocument);
            }
            if (document.ActiveView != null)
                ActiveUIDocument.Open(document.ActiveView);
            OnViewActivated(previous, document.ActiveView);
            return ActiveUIDocument;
        }

        public bool CanPostCommand(RevitCommandId commandId) => commandId != null;

        public void PostCommand(RevitCommandId commandId)
        {
            _postedCommands.Add(commandId);
        }

        /// <summary>
        /// Only panes added through RegisterDockablePane are found, so a built-in id such as
        /// DockablePanes.BuiltInDockablePanes.ProjectBrowser throws here, while Revit returns its
        /// built-in panes.
        /// </summary>
        public DockablePane GetDockablePane(DockablePaneId id)
        {
            if (!Panes.TryGetValue(id.Guid, out DockablePane pane))
                throw new Exceptions.InvalidOperationException("The dockable pane is not registered.");
            return pane;
        }

        internal void OnViewActivated(View previous, View current)
        {
            ViewActivated?.Invoke(this, new ViewActivatedEventArgs(ActiveUIDocument.Document, previous, current));
        }
    }

    /// <summary>The application as an add-in sees it while Revit starts.</summary>
    public class UIControlledApplication
    {
        private readonly Dictionary<string, List<RibbonPanel>> _tabs = new Dictionary<string, List<RibbonPanel>>();

        /// <summary>Stand-in: the host pairs it with the running application.</summary>
        public UIControlledApplication(UIApplication application)
        {
            Application = application;
            application.ViewActivated += (sender, e) => ViewActivated?.Invoke(sender, e);
        }

        private UIApplication Application { get; }

        public event EventHandler<IdlingEventArgs> Idling;

        public event EventHandler<ViewActivatedEventArgs> ViewActivated;

        public void CreateRibbonTab(string tabName)
        {
            if (_tabs.ContainsKey(tabName))
                throw new Exceptions.ArgumentException("The tab already exists.");
            _tabs.Add(tabName, new List<RibbonPanel>());
        }

        public RibbonPanel CreateRibbonPanel(string tabName, string panelName)
        {
            if (!_tabs.TryGetValue(tabName, out List<RibbonPanel> panels))
                throw new Exceptions.ArgumentException("The tab does not exist.");
            var panel = new RibbonPanel(panelName);
            panels.Add(panel);
            return panel;
        }

        /// <summary>The tabs made, in order.</summary>
        public IList<string> GetRibbonTabs() => _tabs.Keys.ToList();

        public List<RibbonPanel> GetRibbonPanels(string tabName) => _tabs[tabName].ToList();

        /// <summary>
        /// The title is ignored here, while Revit shows it on the pane.
        /// </summary>
        public void RegisterDockablePane(DockablePaneId id, string title, IDockablePaneProvider provider)
        {
            var data = new DockablePaneProviderData();
            provider.SetupDockablePane(data);
            Application.Panes.Add(id.Guid, new DockablePane(id, data));
        }

        /// <summary>Stand-in: one turn of the host's idle loop; raised external events run after it.</summary>
        public void Idle()
        {
            Idling?.Invoke(Application, new IdlingEventArgs());
            ExternalEvent.RunPending(Application);
        }
    }

    public class UIDocument
    {
        private readonly UIApplication _application;
        private readonly List<UIView> _openViews = new List<UIView>();

        internal UIDocument(UIApplication application, Document document)
        {
            _application = application;
            Document = document;
            Selection = new Selection.Selection();
        }

        public Document Document { get; }
        public Selection.Selection Selection { get; }
        public bool IsValidObject => Document.IsValidObject;
        public View ActiveGraphicalView => Document.ActiveView;
        /// <summary>The ids ShowElements last brought into view.</summary>
        public ICollection<ElementId> ShownElementIds { get; private set; } = new List<ElementId>();

        /// <summary>Opening a view makes it active and raises ViewActivated.</summary>
        public View ActiveView
        {
            get => Document.ActiveView;
            set
            {
                var previous = Document.ActiveView;
                Open(value);
                _application.OnViewActivated(previous, value);
            }
        }

        public IList<UIView> GetOpenUIViews() => _openViews.ToList();

        public void ShowElements(ICollection<ElementId> elementIds)
        {
            ShownElementIds = elementIds.ToList();
        }

        internal void Open(View view)
        {
            if (!_openViews.Any(x => x.ViewId == view.Id))
                _openViews.Add(new UIView(this, view.Id));
            Document.ActiveView = view;
        }

        internal void Close(UIView view)
        {
            _openViews.Remove(view);
        }
    }

    public class UIView
    {
        private readonly UIDocument _document;

        internal UIView(UIDocument document, ElementId viewId)
        {
            _document = document;
            ViewId = viewId;
        }

        public ElementId ViewId { get; }

        public void Close() => _document.Close(this);
    }
}

namespace Autodesk.Revit.UI.Events
{
    public class IdlingEventArgs : EventArgs { }

    public class ViewActivatedEventArgs : EventArgs
    {
        internal ViewActivatedEventArgs(Document document, View previousActiveView, View currentActiveView)
        {
            Document = document;
            PreviousActiveView = previousActiveView;
            CurrentActiveView = currentActiveView;
        }

        public Document Document { get; }
        public View PreviousActiveView { get; }
        public View CurrentActiveView { get; }
    }
}

namespace Autodesk.Revit.UI.Selection
{
    public enum ObjectType { Nothing, Element, PointOnElement, Edge, Face, LinkedElement }

    public interface ISelectionFilter
    {
        bool AllowElement(Element elem);
        bool AllowReference(Reference reference, XYZ position);
    }

    public class Selection
    {
        private List<ElementId> _ids = new List<ElementId>();

        /// <summary>Stand-in: what the user will pick, in order; with none left a pick is cancelled.</summary>
        public Queue<Reference> PendingPicks { get; } = new Queue<Reference>();

        public ICollection<ElementId> GetElementIds() => _ids.ToList();

        public void SetElementIds(ICollection<ElementId> elementIds)
        {
            _ids = elementIds.ToList();
        }

        /// <summary>Takes the user's next pick that the filter allows.</summary>
        public Reference PickObject(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt)
        {
            while (PendingPicks.Count > 0)
            {
                var reference = PendingPicks.Dequeue();
                if (selectionFilter == null || selectionFilter.AllowReference(reference, null))
                    return reference;
            }
            throw new Exceptions.OperationCanceledException("The user cancelled the pick.");
        }
    }
}
