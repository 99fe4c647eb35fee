// Host example: plays Revit's part with the stand-in in stubs/, and no more. It makes a document
// with a few elements, starts the add-in (App.OnStartup), prints the ribbon it built, and clicks
// each button by running the command class the button names, as Revit does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

internal static class Program
{
    [STAThread]
    private static void Main()
    {
        var doc = new Document("Sample");
        var level = new Level(doc, "1FL", 0);
        doc.ActiveView = new ViewPlan(doc) { Name = "1FL", Category = new Category("ビュー") };
        var walls = new Category("壁");
        var wallType = new ElementType(doc) { Name = "RC 200", FamilyName = "標準壁", Category = walls };
        var ids = new List<ElementId>();
        // Two walls, for i = 1 and 2, share one wall type. Each gets a text, a length and a
        // level-id parameter, so wall 2 holds comment No.2 and length 20.0.
        for (int i = 1; i <= 2; i++)
        {
            var wall = new Element(doc) { Name = "壁 " + i, Category = walls };
            wall.AssignType(wallType);
            wall.AddParameter("コメント", StorageType.String, "No." + i);
            wall.AddParameter("長さ", StorageType.Double, i * 10.0, ParameterType.Length, true);
            wall.AddParameter("基準レベル", StorageType.ElementId, level.Id);
            ids.Add(wall.Id);
        }

        var uiApp = new UIApplication();
        var application = new UIControlledApplication(uiApp);
        // OnStartup builds its tabs, panels and buttons into application, and the Result it
        // returns is printed.
        Console.WriteLine("OnStartup: " + new B1CustomPropertyMULTI.App().OnStartup(application));
        // Both walls are selected in the activated document before any button is clicked.
        uiApp.ActivateDocument(doc).Selection.SetElementIds(ids);
        application.Idle();

        var buttons = new List<PushButton>();
        // Only PushButton items are collected from each tab's panels; any other ribbon item is
        // skipped.
        foreach (string tab in application.GetRibbonTabs())
        {
            foreach (RibbonPanel panel in application.GetRibbonPanels(tab))
            {
                foreach (PushButton button in panel.GetItems().OfType<PushButton>())
                {
                    Console.WriteLine($"{tab} | {panel.Name} | {button.ItemText} ({button.ToolTip}, {button.LongDescription}) -> {button.ClassName}");
                    buttons.Add(button);
                }
            }
        }

        foreach (PushButton button in buttons)
        {
            // A click loads the button's assembly by path and creates its class by name. If the
            // class is not found, command is null; if it does not implement IExternalCommand, the
            // cast throws.
            var command = (IExternalCommand)Assembly.LoadFrom(button.AssemblyName).CreateInstance(button.ClassName);
            // Each command gets a fresh empty message and an empty ElementSet, and the Result it
            // returns is printed.
            string message = string.Empty;
            Console.WriteLine($"{button.ItemText}: {command.Execute(new ExternalCommandData(uiApp), ref message, new ElementSet())}");
        }
    }
}
