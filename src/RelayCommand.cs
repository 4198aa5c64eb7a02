/*
 * Exposes two delegates as a WPF ICommand, casting the untyped command parameter to T before
 * calling either one.
 */
using System;
using System.Windows.Input;

namespace DS_80.ViewModel
{
    public class RelayCommand<T> : ICommand
    {
        private readonly Predicate<T> _canExecute;
        private readonly Action<T> _execute;

        public RelayCommand(Predicate<T> canExecute, Action<T> execute)
        {
            _canExecute = canExecute;
            _execute = execute;
        }

        public bool CanExecute(object parameter)
        {
            // A parameter that is not a T makes this cast throw.
            return _canExecute((T)parameter);
        }

        public void Execute(object parameter)
        {
            _execute((T)parameter);
        }

        public event EventHandler CanExecuteChanged
        {
            // Handlers attach to the global CommandManager event, so WPF re-asks CanExecute
            // whenever it suggests a requery.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }
    }
}
