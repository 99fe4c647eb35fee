/*
 * Detects selection changes by polling the active document's selection on every Revit Idling
 * event. It compares the ids with the previous snapshot and raises SelectionChanged when they
 * differ. Each tick also stores the UIApplication in App._UIApp, which other code such as
 * LinkedElementFilter reads. Selection and _lastSelIds are always replaced together, so they stay
 * the same length and order.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


namespace B1CustomPropertyMULTI.Data
{
    public class SelectionChangedWatcher
    {
        public event EventHandler SelectionChanged;
        /// <summary>
        /// Holds the integer values of Selection in the same order, for cheap comparison.
        /// </summary>
        List<int> _lastSelIds = null;
        public List<ElementId> Selection { get; set; }
        public SelectionChangedWatcher(UIControlledApplication app)
        {
            app.Idling += OnIdling;
        }

        private void OnIdling(object sender, IdlingEventArgs e)
        {
            var uiapp = (sender as UIApplication);
            if (uiapp != null && uiapp.ActiveUIDocument != null)
            {
                App._UIApp = uiapp;
                var selectedIds = uiapp.ActiveUIDocument.Selection.GetElementIds();
                // Clearing a non-empty selection fires once and leaves Selection empty rather than
                // null, so later idle ticks with nothing selected return silently.
                if (selectedIds.Count == 0)
                {
                    if (Selection != null && Selection.Count > 0)
                    {
                        HandleSelectionChange(selectedIds);
                        return;
                    }
                    else
                    {
                        return;
                    }
                }

                if (Selection == null)
                {
                    HandleSelectionChange(selectedIds);
                    return;
                }
                // Equal counts past this point guarantee that the index loop stays within
                // _lastSelIds.
                if (Selection.Count != selectedIds.Count)
                {
                    HandleSelectionChange(selectedIds);
                    return;
                }

                // The comparison is positional, so the same ids in another order count as a
                // change: a previous [5, 7] against a current [7, 5] differs at index 0.
                if (SelectionHasChanged(selectedIds))
                {
                    HandleSelectionChange(selectedIds);
                    return;
                }
            }
        }

        private bool SelectionHasChanged(ICollection<ElementId> selectedIds)
        {
            var i = 0;
            foreach (ElementId id in selectedIds)
            {
                if (_lastSelIds[i] != id.IntegerValue)
                {
                    return true;
                }
                ++i;
            }
            return false;
        }

        private void HandleSelectionChange(ICollection<ElementId> selectedIDs)
        {
            // Fresh lists replace the old ones, so a handler that kept the previous Selection list
            // still sees the old ids.
            Selection = new List<ElementId>();
            _lastSelIds = new List<int>();
            foreach (ElementId id in selectedIDs)
            {
                Selection.Add(id);
                _lastSelIds.Add(id.IntegerValue);
            }
            Call_SelectionChanged();
        }

        private void Call_SelectionChanged()
        {
            SelectionChanged?.Invoke(this, new EventArgs());
        }
    }
}
