/*
 * Generic ICommand that wraps delegates. CanExecute uses the optional predicate when one was
 * given; otherwise it returns true whenever an execute action exists. CanExecuteChanged forwards
 * to CommandManager.RequerySuggested, so WPF re-queries availability on its own input events and
 * no explicit raise is needed.
 */
using System;
using System.Windows.Input;

namespace B1CustomPropertyMULTI.ViewModel
{
    public class RelayCommand<T> : ICommand
    {
        readonly Action<T> _targetExecuteMethod;
        readonly Func<T, bool> _targetCanExecuteMethod;

        public RelayCommand(Action<T> executeMethod)
        {
            _targetExecuteMethod = executeMethod;
        }

        public RelayCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod)
        {
            _targetExecuteMethod = executeMethod;
            _targetCanExecuteMethod = canExecuteMethod;
        }
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }
        public bool CanExecute(object parameter)
        {
            if (_targetCanExecuteMethod != null)
            {
                // The cast throws InvalidCastException for a parameter of another type. A null
                // parameter passes for reference types, but unboxing null into a value type T
                // throws.
                T tparm = (T)parameter;
                return _targetCanExecuteMethod(tparm);
            }
            if (_targetExecuteMethod != null)
            {
                return true;
            }
            return false;
        }
        #region ICommand Members  
        public void Execute(object parameter)
        {
            if (_targetExecuteMethod != null)
            {
                T tparm = (T)parameter;
                _targetExecuteMethod(tparm);
            }
        }
        #endregion
    }
}
