/*
 * Stand-in for Microsoft.Practices.Composite.Presentation.Commands.DelegateCommand<T> of the
 * Composite Application Library (Composite WPF), which no package registry serves. Only what the
 * program uses: the constructor taking the execute action; Execute calls it, CanExecute is always
 * true.
 */
using System;
using System.Windows.Input;

namespace Microsoft.Practices.Composite.Presentation.Commands
{
    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> executeMethod;

        public DelegateCommand(Action<T> executeMethod)
        {
            this.executeMethod = executeMethod;
        }

        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            executeMethod((T)parameter);
        }
    }
}
