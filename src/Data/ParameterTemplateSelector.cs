/*
 * Chooses the WPF template for each VM_Property row from resources on App._UIProperty, testing in
 * priority order: a Yes/No parameter gives a checkbox, a view-range level or a parameter accepted
 * by IsComboboxTemplate gives a combobox, an editable property gives an editable combobox, and
 * anything else gives plain text. Any other item, or null, returns null.
 */
using Autodesk.Revit.DB;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using B1CustomPropertyMULTI.Utilities;
using B1CustomPropertyMULTI.ViewModel;
using static B1CustomPropertyMULTI.Utilities.Common;

namespace B1CustomPropertyMULTI.Data
{
    public class ParameterTemplateSelector : System.Windows.Controls.DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item != null)
            {
                if (item is VM_Property vm_Property)
                {
                    // Only the first Revit parameter is inspected; a null or empty list makes the
                    // comparison false. Testing this first keeps read-only Yes/No values as
                    // checkboxes.
                    if (vm_Property.ParamsRevit?.FirstOrDefault()?.Definition.ParameterType == ParameterType.YesNo)
                        return App._UIProperty.FindResource("Param_CheckBox") as DataTemplate;
                    
                    // Nếu là Parameter của ViewRange >> chuyển sang ComboBox
                    if (vm_Property.IsViewRangeLevel)
                        return App._UIProperty.FindResource("Param_ComboBox") as DataTemplate;

                    // This may receive a null parameter when ParamsRevit is null or empty.
                    if (IsComboboxTemplate(vm_Property.ParamsRevit?.FirstOrDefault(), vm_Property.DocRevit))
                        return App._UIProperty.FindResource("Param_ComboBox") as DataTemplate;
                    
                    if (!vm_Property.IsReadOnly)
                        return App._UIProperty.FindResource("Param_ComboBoxEdit") as DataTemplate;

                    return App._UIProperty.FindResource("Param_Text") as DataTemplate;
                }
            }

            return null;
        }
    }
}
