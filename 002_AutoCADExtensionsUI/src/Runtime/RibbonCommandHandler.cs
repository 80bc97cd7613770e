/*
 * ICommand adapter that runs a parameterless action and can optionally ask a predicate whether it
 * may run. It raises CanExecuteChanged from inside CanExecute when the answer differs from the
 * previous one, so changes are only noticed when something polls CanExecute.
 */
using System;
using System.Windows.Input;

namespace AutoCAD.Extensions.UI.Runtime
{
    public class RibbonCommandHandler : ICommand
    {
        #region Events

        public event EventHandler CanExecuteChanged;

        #endregion Events

        #region Constructors

        public RibbonCommandHandler(Action methodToExecute, Func<object, bool> methodCanExecute)
        {
            MethodToExecute = methodToExecute;
            MethodCanExecute = methodCanExecute;
        }

        public RibbonCommandHandler(Action methodToExecute)
        {
            MethodToExecute = methodToExecute;
        }

        #endregion Constructors

        #region Public Methods

        public bool CanExecute(object parameter)
        {
            // Without a predicate the command is always executable; Execute ignores the parameter.
            var canExecute = MethodCanExecute is not null ? MethodCanExecute.Invoke(parameter) : true;

            // couldExecute starts false, so the first true answer raises the event once. A
            // listener that calls CanExecute again then gets the same value and does not loop.
            if (canExecute != couldExecute)
            {
                couldExecute = canExecute;
                CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            }

            return canExecute;
        }

        public void Execute(object parameter)
        {
            MethodToExecute();
        }

        #endregion Public Methods

        #region Fields

        private bool couldExecute;
        private Action MethodToExecute;
        private Func<object, bool> MethodCanExecute;

        #endregion Fields
    }
}
