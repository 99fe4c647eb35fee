using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using System.Reflection;
using System.IO;
using System.Collections.Generic;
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
        /// <summary>
        /// The static fields below are shared process-wide state read by the view models, such as
        /// the open panel and the show and save flags.
        /// </summary>
        public static Result _b_result;

        public static PropertySave _UIProperty = null;
        public static bool _sttEditCategory = false;
        public static string _pathSaveSettings;
        public static bool _IsShow = false;
        public static bool _SaveRecord;

        /// <summary>
        /// Builds the ribbon tab, panel and three buttons; any failure ends startup with
        /// Result.Failed.
        /// </summary>
        public Result OnStartup(UIControlledApplication application)
        {
            #region Get Path
            // Settings.json is read from a Config folder next to the plug-in assembly.
            _pathSaveSettings = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\Config\Settings.json";
            #endregion
            try
            {
                // Set ribbon
                string privateKey = "YOUR_PRIVATE_KEY";
                string publicKey = "YOUR_PUBLIC_KEY";
                var modelManage = new MangeSecurity(privateKey, publicKey);
                // These three decrypted strings give the version text, the tab name and the panel
                // name; all come from one MangeSecurity instance.
                string str_Version = modelManage.Decrypt("5I%2B1dv5gP5Kwj7PDzTZRmkEnGp72ouXwoVpiPcDtnJzvcL0o%2BKVKXj1H%2Bjd03Z3YNE1a1EOcCiFJ%2BMvaT8AEwrE%3D");
                string tabName = modelManage.Decrypt("NqdS6jEdtfgdL0gM1YJLg7YYW5vpHNGyHMsI3P6cVnc9UGIjYqzvJQ%3D%3D");
                string ribbonName = modelManage.Decrypt("qyNVjqN4NHoGEPJCsxYup12p9kZ42LSLJTisiMOK8KYGZ6c%3D");
                System.Windows.Media.ImageSource bitmap_LargeVI = ResourceUtils.ConvertToImageSource(Properties.Resources.Visible_32x32);
                System.Windows.Media.ImageSource bitmap_SmallVI = ResourceUtils.ConvertToImageSource(Properties.Resources.Visible_32x32);
                System.Windows.Media.ImageSource bitmap_SmallJO = ResourceUtils.ConvertToImageSource(Properties.Resources.jobList_32x32);
                System.Windows.Media.ImageSource bitmap_LargeJO = ResourceUtils.ConvertToImageSource(Properties.Resources.jobList_32x32);
                System.Windows.Media.ImageSource bitmap_LargeSE = ResourceUtils.ConvertToImageSource(Properties.Resources.Settings_32x32);
                System.Windows.Media.ImageSource bitmap_SmallSE = ResourceUtils.ConvertToImageSource(Properties.Resources.Settings_32x32);

                // The tab must exist before the panel can be created inside it.
                application.CreateRibbonTab(tabName);
                RibbonPanel ribbonPanel = application.CreateRibbonPanel(tabName, ribbonName);

                #region Add command
                // The class names must match command types in this assembly, since the button
                // loads them from this file by name.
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
                return Result.Succeeded;
            }
            catch (Exception ex)
            {
                return Result.Failed;
            }
        }

        public Result OnShutdown(UIControlledApplication application)
        {
            return Result.Succeeded;
        }

        /// <summary>
        /// Sets the tooltip and a version line; any failure is swallowed so one button cannot stop
        /// startup.
        /// </summary>
        public static void VersionAndSecondItemToolTips(RibbonItem _rib, string versionName, string contentToolTip)
        {
            try
            {
                string _version = versionName;
                _rib.ToolTip = contentToolTip;
                // Version "2023" is shown as "2023~"; any other value is shown unchanged.
                _version = _version.Equals("2023") ? "2023~" : _version;
                _rib.LongDescription = string.Format("{0}", "version: " + _version);
            }
            catch
            { }
        }
    }
}
