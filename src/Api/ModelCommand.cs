/*
 * Wraps two delegates as a WPF ICommand: Execute and CanExecute pass the parameter unchanged to
 * the given action and predicate. The command never raises CanExecuteChanged itself; subscribers
 * are attached to CommandManager.RequerySuggested, so WPF's own requery decides when bound
 * controls re-check CanExecute.
 */
using System;
using System.Windows.Input;

namespace Api
{
    /// <summary>
    /// 由执行方法和可执行判断方法组成的命令
    /// </summary>
    public class ModelCommand : ICommand
    {
        readonly Action<object> _execute;
        readonly Func<object, bool> _canExecute;

        public ModelCommand(Action<object> execute, Func<object, bool> canExecute)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return _canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }
    }
}
