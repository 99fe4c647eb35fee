using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using B1CustomPropertyMULTI.Utilities;
using System;

namespace B1CustomPropertyMULTI.Operator
{
    /// <summary>
    /// The 可視化 button: shows the property pane, or hides it when it is shown.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class UI_Visible : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            DockablePane pane = commandData.Application.GetDockablePane(new DockablePaneId(new Guid(Define.DOCKPANE_GUID)));
            if (pane.IsShown()) pane.Hide();
            else pane.Show();
            return Result.Succeeded;
        }
    }
}
