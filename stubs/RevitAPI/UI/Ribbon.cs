// Stand-in for Revit's API (Autodesk.Revit.UI): the ribbon an add-in builds, the dockable panes
// it registers, and the task dialog, shown here as a plain WinForms window.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using WF = System.Windows.Forms;

namespace Autodesk.Revit.UI
{
    public class RibbonItemData
    {
        public RibbonItemData(string name, string text)
        {
            Name = name;
            Text = text;
        }

        public string Name { get; }
        public string Text { get; set; }
    }

    public class PushButtonData : RibbonItemData
    {
        public PushButtonData(string name, string text, string assemblyName, string className) : base(name, text)
        {
            AssemblyName = assemblyName;
            ClassName = className;
        }

        public string AssemblyName { get; set; }
        public string ClassName { get; set; }
    }

    public class RibbonItem
    {
        internal RibbonItem(RibbonItemData data)
        {
            Name = data.Name;
            ItemText = data.Text;
        }

        public string Name { get; }
        public string ItemText { get; set; }
        public string ToolTip { get; set; }
        public string LongDescription { get; set; }
    }

    public class PushButton : RibbonItem
    {
        internal PushButton(PushButtonData data) : base(data)
        {
            AssemblyName = data.AssemblyName;
            ClassName = data.ClassName;
        }

        /// <summary>The command class a click runs, from the assembly file.</summary>
        public string AssemblyName { get; }
        public string ClassName { get; }
        public ImageSource Image { get; set; }
        public ImageSource LargeImage { get; set; }
    }

    public class RibbonPanel
    {
        private readonly List<RibbonItem> _items = new List<RibbonItem>();

        internal RibbonPanel(string name)
        {
            Name = name;
        }

        public string Name { get; }

        /// <summary>
        /// Item names are not checked here, while Revit throws ArgumentException when the panel
        /// already holds an item of that name.
        /// </summary>
        public RibbonItem AddItem(RibbonItemData itemData)
        {
            RibbonItem item = itemData is PushButtonData data ? new PushButton(data) : new RibbonItem(itemData);
            _items.Add(item);
            return item;
        }

        public IList<RibbonItem> GetItems() => _items.ToList();
    }

    public class DockablePaneId
    {
        public DockablePaneId(Guid guid)
        {
            Guid = guid;
        }

        public Guid Guid { get; }
    }

    public static class DockablePanes
    {
        public static class BuiltInDockablePanes
        {
            public static DockablePaneId ProjectBrowser { get; } = new DockablePaneId(new Guid("B68A9CB3-3A6C-4C2C-B8E9-5D6CA8C2C0AB"));
        }
    }

    public enum DockPosition { Top, Left, Right, Bottom, Tabbed, Floating }

    public class DockablePaneState
    {
        public DockPosition DockPosition { get; set; } = DockPosition.Tabbed;
        public DockablePaneId TabBehind { get; set; }
    }

    public class DockablePaneProviderData
    {
        public FrameworkElement FrameworkElement { get; set; }
        public DockablePaneState InitialState { get; set; } = new DockablePaneState();
        public bool VisibleByDefault { get; set; } = true;
    }

    public interface IDockablePaneProvider
    {
        void SetupDockablePane(DockablePaneProviderData data);
    }

    public class DockablePane
    {
        private bool _isShown;

        internal DockablePane(DockablePaneId id, DockablePaneProviderData data)
        {
            Id = id;
            _isShown = data.VisibleByDefault;
        }

        public DockablePaneId Id { get; }

        public bool IsShown() => _isShown;

        public void Show() => _isShown = true;

        public void Hide() => _isShown = false;
    }

    public enum TaskDialogCommandLinkId { CommandLink1 = 1001, CommandLink2 = 1002, CommandLink3 = 1003, CommandLink4 = 1004 }

    public enum TaskDialogResult { None = 0, Ok = 1, Cancel = 2, Retry = 4, Yes = 6, No = 7, Close = 8, CommandLink1 = 1001, CommandLink2 = 1002, CommandLink3 = 1003, CommandLink4 = 1004 }

    [Flags]
    public enum TaskDialogCommonButtons { None = 0, Ok = 1, Yes = 2, No = 4, Cancel = 8, Retry = 16, Close = 32 }

    public class TaskDialog
    {
        private readonly List<Tuple<TaskDialogResult, string>> _links = new List<Tuple<TaskDialogResult, string>>();

        public TaskDialog(string title)
        {
            Title = title;
        }

        public string Title { get; }
        public TaskDialogCommonButtons CommonButtons { get; set; } = TaskDialogCommonButtons.Ok;

        public void AddCommandLink(TaskDialogCommandLinkId id, string mainContent)
        {
            _links.Add(Tuple.Create((TaskDialogResult)id, mainContent));
        }

        /// <summary>A modal window with a button per command link and common button; closing it cancels.</summary>
        public TaskDialogResult Show()
        {
            var buttons = _links.ToList();
            foreach (TaskDialogCommonButtons button in Enum.GetValues(typeof(TaskDialogCommonButtons)))
            {
                if (button != TaskDialogCommonButtons.None && CommonButtons.HasFlag(button))
                    buttons.Add(Tuple.Create((TaskDialogResult)Enum.Parse(typeof(TaskDialogResult), button.ToString()), button.ToString()));
            }

            var result = TaskDialogResult.Cancel;
            using (var form = new WF.Form { Text = Title, AutoSize = true, AutoSizeMode = WF.AutoSizeMode.GrowAndShrink, StartPosition = WF.FormStartPosition.CenterScreen })
            {
                var panel = new WF.FlowLayoutPanel { FlowDirection = WF.FlowDirection.TopDown, AutoSize = true, Dock = WF.DockStyle.Fill };
                foreach (var button in buttons)
                {
                    var control = new WF.Button { Text = button.Item2, AutoSize = true };
                    control.Click += (sender, e) =>
                    {
                        result = button.Item1;
                        form.Close();
                    };
                    panel.Controls.Add(control);
                }
                form.Controls.Add(panel);
                form.ShowDialog();
            }
            return result;
        }
    }
}
