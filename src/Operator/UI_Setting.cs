using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using B1CustomPropertyMULTI.ViewModel;

namespace B1CustomPropertyMULTI.Operator
{
    /// <summary>
    /// The 設定 button: opens the settings dialog of the panel.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class UI_Setting : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            (App._UIProperty?.DataContext as VM_MainProperty)?.SettingsCommand.Execute(null);
            return Result.Succeeded;
        }
    }
}
