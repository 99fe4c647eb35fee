/*
 * Runs when Revit raises the external event. It takes the pending request from its Request and
 * forwards it to the matching EventHandler action, passing the application, the active UI document
 * or its document.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace B1CustomPropertyMULTI.Request
{
    public class RequestHandler : IExternalEventHandler
    {
        public Request Request { get; } = new Request();

        public void Execute(UIApplication uiApp)
        {
            UIDocument uiDoc = uiApp?.ActiveUIDocument;
            Document doc = uiDoc?.Document;

            // Take clears the pending id, so a request is handled only once. An id not listed here
            // is dropped without action. With no active document, the handlers receive null.
            switch (Request.Take())
            {
                case RequestId.None:
                    return;
                case RequestId.TypeSelector:
                    EventHandler.TypeSelector(doc);
                    return;
                case RequestId.SaveProjectData:
                    EventHandler.SaveDataToProject(doc);
                    return;
                case RequestId.EditType:
                    EventHandler.EditType(uiApp);
                    return;
                case RequestId.EditProperty:
                    EventHandler.EditProperty(doc);
                    return;
                case RequestId.SelectLinkedElem:
                    EventHandler.SelectLinkedElem(uiDoc);
                    return;
                case RequestId.ShowElem:
                    EventHandler.ShowElem(uiDoc);
                    return;
                case RequestId.SelectElem:
                    EventHandler.SelectElem(uiDoc);
                    return;
            }
        }

        public string GetName()
        {
            return "B1CustomProperty";
        }
    }
}
