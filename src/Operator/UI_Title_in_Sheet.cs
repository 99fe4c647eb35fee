using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using B1CustomPropertyMULTI.ViewModel;

namespace B1CustomPropertyMULTI.Operator
{
    /// <summary>
    /// The ジョブリスト button: writes the panel's list to an Excel sheet.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class UI_Title_in_Sheet : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            (App._UIProperty?.DataContext as VM_MainProperty)?.ExportExcelCommand.Execute(null);
            return Result.Succeeded;
        }
    }
}
