/*
 * Named group of VM_Property rows for the pane. Assigning VM_Properties replaces the whole list
 * and notifies; GroupName raises no notification.
 */
using System.Collections.Generic;

namespace B1CustomPropertyMULTI.ViewModel
{
    public class VM_Group : BindableBase
    {
        public string GroupName { get; set; }
        private List<VM_Property> _properties;
        public List<VM_Property> VM_Properties
        {
            get
            {
                return _properties;
            }
            set
            {
                SetProperty(ref _properties, value);
            }
        }

        public VM_Group(string name, List<VM_Property> properties)
        {
            GroupName = name;
            VM_Properties = properties;
        }
    }
}
