/*
 * Registers the plug-in with Revit at startup. It resolves the settings and storage paths, adds a
 * ribbon tab and panel with three push buttons tied to command classes, and creates the dockable
 * property pane around one external event handler. It also connects the selection watcher and view
 * activation to the pane. The static fields carry state shared across the plug-in: the pane
 * instance, the UIApplication captured in OnViewActivated, the view ids used by the linked-element
 * pick, and flags that the view models read. The selection handler reads _UIApp, which the shown
 * code assigns only in OnViewActivated.
 */
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using System.Reflection;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using B1CustomPropertyMULTI.ViewModel;
using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Forms;
using B1CustomPropertyMULTI.Data;
using System.Windows.Media;
using B1CustomPropertyMULTI.Utilities;
using Newtonsoft.Json;

namespace B1CustomPropertyMULTI
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    [Journaling(JournalingMode.NoCommandData)]
    public class App : IExternalApplication
    {
        public static Result _b_result;

        /// <summary>
        /// The single pane instance created in OnStartup. View models reach the current
        /// VM_MainProperty through its DataContext.
        /// </summary>
        public static View.UI_MainProperty _UIProperty = null;
        public static UIApplication _UIApp;
        /// <summary>
        /// Id of the view that OnViewActivated closes once the view in _SelectViewId becomes active
        /// again; it is cleared at the same time.
        /// </summary>
        public static ElementId _TemViewId;
        /// <summary>
        /// When a view with this id is activated, OnViewActivated clears this field and _TemViewId,
        /// closes the view recorded in _TemViewId, and runs the linked pick.
        /// </summary>
        public static ElementId _SelectViewId;
        public static string _SaveFolderPath;
        public static string _SaveFamilyPath;
        public static bool _sttEditCategory = false;
        public static string _pathSaveSettings;
        /// <summary>
        /// Read by the VM_Property setters: while false and a VM_MainProperty is the pane's
        /// DataContext, edits are forwarded to it instead of being stored on the row.
        /// </summary>
        public static bool _IsShow = false;
        /// <summary>
        /// When true, GetListValueRecord writes the value history back into the main view model's
        /// Settings each time a row is built.
        /// </summary>
        public static bool _SaveRecord;

        public Result OnStartup(UIControlledApplication application)
        {
            #region Get Path
            _pathSaveSettings = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\Config\Settings.json";
            // Local settings live in the user's application-data folder; the storage family ships
            // in a folder beside the plug-in assembly.
            _SaveFolderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Define.FOLDER);
            // CreateDirectory does nothing when the folder already exists, so this is safe to run
            // on every start.
            Directory.CreateDirectory(_SaveFolderPath);
            _SaveFamilyPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), Define.FOLDER_FAMILY, Define.DATA_NAME_FAMILY);
            #endregion
            try
            {
                // Set ribbon
                string privateKey = "YOUR_PRIVATE_KEY";
                string publicKey = "YOUR_PUBLIC_KEY";
                var modelManage = new MangeSecurity(privateKey, publicKey);
                // The decrypted text is passed to VersionAndSecondItemToolTips as the version
                // shown on every button.
                string str_Version = modelManage.Decrypt("5I%2B1dv5gP5Kwj7PDzTZRmkEnGp72ouXwoVpiPcDtnJzvcL0o%2BKVKXj1H%2Bjd03Z3YNE1a1EOcCiFJ%2BMvaT8AEwrE%3D");
                string tabName = modelManage.Decrypt("NqdS6jEdtfgdL0gM1YJLg7YYW5vpHNGyHMsI3P6cVnc9UGIjYqzvJQ%3D%3D");
                string ribbonName = modelManage.Decrypt("qyNVjqN4NHoGEPJCsxYup12p9kZ42LSLJTisiMOK8KYGZ6c%3D");
                // Each large and small image pair is converted from the same 32x32 resource.
                System.Windows.Media.ImageSource bitmap_LargeVI = ResourceUtils.ConvertToImageSource(Properties.Resources.Visible_32x32);
                System.Windows.Media.ImageSource bitmap_SmallVI = ResourceUtils.ConvertToImageSource(Properties.Resources.Visible_32x32);
                System.Windows.Media.ImageSource bitmap_SmallJO = ResourceUtils.ConvertToImageSource(Properties.Resources.jobList_32x32);
                System.Windows.Media.ImageSource bitmap_LargeJO = ResourceUtils.ConvertToImageSource(Properties.Resources.jobList_32x32);
                System.Windows.Media.ImageSource bitmap_LargeSE = ResourceUtils.ConvertToImageSource(Properties.Resources.Settings_32x32);
                System.Windows.Media.ImageSource bitmap_SmallSE = ResourceUtils.ConvertToImageSource(Properties.Resources.Settings_32x32);

                // If tab or panel creation throws, the catch below returns Failed and neither the
                // pane nor the event handlers are registered.
                application.CreateRibbonTab(tabName);
                RibbonPanel ribbonPanel = application.CreateRibbonPanel(tabName, ribbonName);

                #region Add command
                // PushButtonData takes an internal name, a caption, the assembly path and the full
                // name of the command class, so that class name must match a type in this
                // assembly.
                PushButton button_View_In_Sheet = ribbonPanel.AddItem(new PushButtonData
                              ("Button_V", "可視化",
                              Assembly.GetExecutingAssembly().Location,
                              "B1CustomPropertyMULTI.Operator.UI_Visible")) as PushButton;
                button_View_In_Sheet.LargeImage = bitmap_LargeVI;
                button_View_In_Sheet.Image = bitmap_SmallVI;
                VersionAndSecondItemToolTips(button_View_In_Sheet, str_Version, "Visible setting");

                PushButton button_JobList = ribbonPanel.AddItem(new PushButtonData
                                  ("Button_J", "ジョブリスト",
                                  Assembly.GetExecutingAssembly().Location,
                                  "B1CustomPropertyMULTI.Operator.UI_Title_in_Sheet")) as PushButton;
                button_JobList.LargeImage = bitmap_LargeJO;
                button_JobList.Image = bitmap_SmallJO;
                VersionAndSecondItemToolTips(button_JobList, str_Version, "Job List");

                PushButton button_Setting = ribbonPanel.AddItem(new PushButtonData
                              ("Button_S", "設定",
                              Assembly.GetExecutingAssembly().Location,
                              "B1CustomPropertyMULTI.Operator.UI_Setting")) as PushButton;
                button_Setting.LargeImage = bitmap_LargeSE;
                button_Setting.Image = bitmap_SmallSE;
                VersionAndSecondItemToolTips(button_Setting, str_Version, "Settings");
                #endregion

                #region Start panel
                // The panel sends its requests through one external event, is registered as the
                // dockable pane, and follows the selection and the active document.
                Request.RequestHandler handler = new Request.RequestHandler();
                // The same handler instance is given to the pane both directly and wrapped in an
                // ExternalEvent.
                _UIProperty = new View.UI_MainProperty(ExternalEvent.Create(handler), handler);
                // Revit accepts dockable panes only while the application is starting up, and the
                // GUID must stay fixed so Revit can find the pane again.
                application.RegisterDockablePane(new DockablePaneId(new Guid(Define.DOCKPANE_GUID)), Define.DOCKPANE_NAME, _UIProperty);

                SelectionChangedWatcher watcher = new SelectionChangedWatcher(application);
                watcher.SelectionChanged += (sender, e) =>
                {
                    // The pattern match skips the refresh while the pane has no VM_MainProperty,
                    // for example before any view has been activated.
                    if (_UIProperty.DataContext is VM_MainProperty vm_Main)
                    {
                        _UIProperty.IsLinkedElement = false;
                        // _UIApp here is the instance stored by OnViewActivated.
                        vm_Main.InitElementSelected(_UIApp.ActiveUIDocument.Document, watcher.Selection);
                    }
                };
                application.ViewActivated += OnViewActivated;
                #endregion
                return Result.Succeeded;
            }
            catch (Exception ex)
            {
                // Any exception during setup is reported to Revit as Failed.
                return Result.Failed;
            }
        }

        /// <summary>
        /// A view of another document gets the panel a view model of its own. The return to the view
        /// that EventHandler.SelectLinkedElem switched away from closes the view it opened and runs
        /// the linked pick.
        /// </summary>
        private void OnViewActivated(object sender, ViewActivatedEventArgs e)
        {
            _UIApp = sender as UIApplication;
            UIDocument uiDoc = _UIApp.ActiveUIDocument;
            // A new view model is built when the previous view is missing or invalid, or belongs
            // to another document. Switching between two views of the same document keeps the
            // existing one.
            if (!(e.PreviousActiveView?.IsValidObject == true && e.PreviousActiveView.Document.Equals(e.Document)))
                _UIProperty.DataContext = new VM_MainProperty(uiDoc);

            // When the current view is null, Equals receives null and returns false, so nothing is
            // closed.
            if (_SelectViewId != null && _SelectViewId.Equals(e.CurrentActiveView?.Id))
            {
                // Both ids are cleared before the view is closed, so a further activation raised
                // while closing cannot run the pick a second time.
                _SelectViewId = null;
                UIView temView = uiDoc.GetOpenUIViews().FirstOrDefault(x => x.ViewId.Equals(_TemViewId));
                _TemViewId = null;
                temView?.Close();
                Request.EventHandler.PickLinkedElem(uiDoc);
            }
        }

        public Result OnShutdown(UIControlledApplication application)
        {
            return Result.Succeeded;
        }

        /// <summary>
        /// Sets the tooltip and then the long description "version: X", where "2023" is shown as
        /// "2023~" and any other value unchanged. Exceptions are swallowed: with a null version the
        /// tooltip is already set, Equals throws, and the long description is left empty.
        /// </summary>
        public static void VersionAndSecondItemToolTips(RibbonItem _rib, string versionName, string contentToolTip)
        {
            try
            {
                string _version = versionName;
                _rib.ToolTip = contentToolTip;
                _version = _version.Equals("2023") ? "2023~" : _version;
                _rib.LongDescription = "version: " + _version;
            }
            catch
            { }
        }
    }
}
