/*
 * Base class for the view models: SetProperty stores a value and raises PropertyChanged under the
 * caller's member name, supplied by CallerMemberName.
 */
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace B1CustomPropertyMULTI.ViewModel
{
    public class BindableBase : INotifyPropertyChanged
    {
        /// <summary>
        /// The empty default delegate means PropertyChanged is never null, so OnPropertyChanged can
        /// invoke it without a null check.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };
        
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void SetProperty<T>(ref T member, T val, [CallerMemberName] string propertyName = null)
        {
            // The notification is skipped only when both values are non-null and equal. If either
            // is null, the value is assigned and the event is raised, even for null replaced by
            // null.
            if (val != null && member != null && val.Equals(member)) return;
            member = val;
            OnPropertyChanged(propertyName);
        }
    }
}
