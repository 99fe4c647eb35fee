/*
 * Names the request kinds, with None at -1 meaning no request. The other members take 0 to 6 in
 * declaration order, so inserting or reordering members changes their numbers.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.Exceptions;

using B1CustomPropertyMULTI.Data;
using B1CustomPropertyMULTI.ViewModel;
using System.Windows;
using Newtonsoft.Json;
using B1CustomPropertyMULTI;
using System.Windows.Forms;
using static B1CustomPropertyMULTI.Utilities.Common;

namespace B1CustomPropertyMULTI.Request
{
    public enum RequestId
    {
        None = -1,
        EditType,
        ShowElem,
        SelectElem,
        EditProperty,
        SelectLinkedElem,
        SaveProjectData,
        TypeSelector
    }
}
