// Stand-in for Revit's API (Autodesk.Revit.DB): an in-memory document that holds elements and
// worksets, with transactions that commit or roll back every change made through the API.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class Document
    {
        private readonly SortedDictionary<int, Element> _elements = new SortedDictionary<int, Element>();
        private readonly List<Workset> _worksets = new List<Workset>();
        private readonly Units _units = new Units();
        private List<Action> _undo;
        private int _nextId = 1;

        /// <summary>Stand-in: a new, empty project document.</summary>
        public Document(string title = "Project")
        {
            Title = title;
            Create = new Creation.Document(this);
        }

        public string Title { get; }
        public bool IsValidObject { get; set; } = true;
        public bool IsReadOnly { get; set; }
        /// <summary>True while a transaction is open.</summary>
        public bool IsModifiable => _undo != null;
        public View ActiveView { get; set; }
        public Creation.Document Create { get; }

        public Element GetElement(ElementId id)
        {
            return id != null && _elements.TryGetValue(id.IntegerValue, out Element element) ? element : null;
        }

        public Element GetElement(Reference reference)
        {
            return GetElement(reference?.ElementId);
        }

        public Units GetUnits()
        {
            return _units;
        }

        /// <summary>
        /// Deletes the element with what depends on it: the elements drawn in it (a view) and the
        /// elements of its type. Returns the deleted ids.
        /// </summary>
        public ICollection<ElementId> Delete(ElementId elementId)
        {
            CheckModifiable();
            var element = GetElement(elementId) ?? throw new Exceptions.ArgumentException("The element does not exist in the document.");
            var deleted = new List<Element> { element };
            deleted.AddRange(_elements.Values.Where(x => x != element && (x.OwnerViewId == elementId || x.GetTypeId() == elementId)));
            foreach (var item in deleted)
            {
                _elements.Remove(item.Id.IntegerValue);
                item.IsValidObject = false;
            }
            Record(() =>
            {
                foreach (var item in deleted)
                {
                    _elements[item.Id.IntegerValue] = item;
                    item.IsValidObject = true;
                }
            });
            return deleted.Select(x => x.Id).ToList();
        }

        /// <summary>
        /// Loads a family file. Revit's family format cannot be read here, so the stand-in loads
        /// its own in-memory family: named after the file, with one type of the same name and the
        /// text instance parameters Key, Name and Value. A missing file, or a family of that name
        /// already in the document, gives false.
        /// </summary>
        public bool LoadFamily(string filename, out Family family)
        {
            CheckModifiable();
            family = null;
            string name = Path.GetFileNameWithoutExtension(filename);
            if (!File.Exists(filename) || _elements.Values.OfType<Family>().Any(x => x.Name == name))
                return false;

            family = new Family(this, name);
            family.AddInstanceParameter("Key", StorageType.String);
            family.AddInstanceParameter("Name", StorageType.String);
            family.AddInstanceParameter("Value", StorageType.String);
            new FamilySymbol(family, name);
            return true;
        }

        /// <summary>Stand-in: adds a workset to the document.</summary>
        public Workset AddWorkset(string name, WorksetKind kind = WorksetKind.UserWorkset)
        {
            var workset = new Workset(new WorksetId(_worksets.Count), name, kind);
            _worksets.Add(workset);
            return workset;
        }

        internal IEnumerable<Element> Elements => _elements.Values;

        internal IEnumerable<Workset> Worksets => _worksets;

        internal ElementId NewId()
        {
            return new ElementId(_nextId++);
        }

        internal ElementId Register(Element element)
        {
            var id = NewId();
            _elements.Add(id.IntegerValue, element);
            Record(() =>
            {
                _elements.Remove(id.IntegerValue);
                element.IsValidObject = false;
            });
            return id;
        }

        internal void CheckModifiable()
        {
            if (!IsModifiable)
                throw new Exceptions.ModificationOutsideTransactionException();
        }

        /// <summary>Keeps how to undo a change while a transaction is open.</summary>
        internal void Record(Action undo)
        {
            _undo?.Add(undo);
        }

        internal void StartTransaction()
        {
            if (IsModifiable)
                throw new Exceptions.InvalidOperationException("A transaction is already open in this document.");
            if (IsReadOnly)
                throw new Exceptions.InvalidOperationException("The document is read-only.");
            _undo = new List<Action>();
        }

        internal void EndTransaction(bool commit)
        {
            var undo = _undo;
            _undo = null;
            if (!commit)
            {
                for (int i = undo.Count - 1; i >= 0; i--)
                    undo[i]();
            }
        }
    }

    public enum TransactionStatus { Uninitialized, Started, RolledBack, Committed }

    public class Transaction : IDisposable
    {
        private readonly Document _document;

        public Transaction(Document document)
        {
            _document = document;
        }

        private TransactionStatus Status { get; set; } = TransactionStatus.Uninitialized;

        public TransactionStatus Start(string name)
        {
            _document.StartTransaction();
            return Status = TransactionStatus.Started;
        }

        public TransactionStatus Commit()
        {
            return End(true, TransactionStatus.Committed);
        }

        public TransactionStatus RollBack()
        {
            return End(false, TransactionStatus.RolledBack);
        }

        public bool HasStarted()
        {
            return Status != TransactionStatus.Uninitialized;
        }

        /// <summary>A transaction still open when disposed is rolled back.</summary>
        public void Dispose()
        {
            if (Status == TransactionStatus.Started)
                RollBack();
        }

        private TransactionStatus End(bool commit, TransactionStatus status)
        {
            if (Status != TransactionStatus.Started)
                throw new Exceptions.InvalidOperationException("The transaction has not been started.");
            _document.EndTransaction(commit);
            return Status = status;
        }
    }
}
