using System;
using System.Windows.Input;

namespace Privevex.Noah.JournalModule.Infrastructure
{
    /// <summary> A command that runs a delegate, enabled as a predicate says. </summary>
    public class RelayCommand : ICommand
    {
        #region Fields

        private readonly Action<object> _execute;

        private readonly Predicate<object> _canExecute;

        #endregion

        #region Constructors and Destructors

        public RelayCommand(Action<object> execute, Predicate<object> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        #endregion

        #region ICommand

        /// <summary> WPF asks again whenever its command manager suggests it. </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }

        #endregion
    }
}
