using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows.Input;

namespace PelsaVel.Framework.UI.WPF.Commands
{
    /// <summary>
    /// Object-based ICommand behind DelegateCommand and DelegateCommand&lt;T&gt;. Observed properties
    /// of the owner of an expression raise CanExecuteChanged when they change.
    /// </summary>
    public abstract class DelegateCommandBase : ICommand
    {
        private readonly HashSet<string> _propertiesToObserve = new HashSet<string>();
        private INotifyPropertyChanged _inpc;

        protected readonly Func<object, Task> _executeMethod;
        protected Func<object, bool> _canExecuteMethod;

        protected DelegateCommandBase(Action<object> executeMethod, Func<object, bool> canExecuteMethod)
            : this((o) => { executeMethod(o); return Task.Delay(0); }, canExecuteMethod)
        {
        }

        protected DelegateCommandBase(Func<object, Task> executeMethod, Func<object, bool> canExecuteMethod)
        {
            _executeMethod = executeMethod;
            _canExecuteMethod = canExecuteMethod;
        }

        public event EventHandler CanExecuteChanged;

        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        async void ICommand.Execute(object parameter)
        {
            await Execute(parameter);
        }

        bool ICommand.CanExecute(object parameter)
        {
            return CanExecute(parameter);
        }

        protected virtual async Task Execute(object parameter)
        {
            await _executeMethod(parameter);
        }

        protected virtual bool CanExecute(object parameter)
        {
            return _canExecuteMethod(parameter);
        }

        protected void ObservesPropertyInternal<T>(Expression<Func<T>> propertyExpression)
        {
            observe(propertyExpression.Body as MemberExpression);
        }

        /// <summary>
        /// The compiled expression replaces the can-execute delegate.
        /// </summary>
        protected void ObservesCanExecuteInternal(Expression<Func<object, bool>> canExecuteExpression)
        {
            _canExecuteMethod = canExecuteExpression.Compile();
            observe(canExecuteExpression.Body as MemberExpression);
        }

        private void observe(MemberExpression expression)
        {
            if (expression == null)
                throw new ArgumentException("The expression must name a property.");
            if (!_propertiesToObserve.Add(expression.Member.Name))
                throw new ArgumentException(String.Format("{0} is already being observed.", expression.Member.Name));
            if (_inpc == null && (expression.Expression as ConstantExpression)?.Value is INotifyPropertyChanged inpc)
            {
                _inpc = inpc;
                _inpc.PropertyChanged += (s, e) => { if (_propertiesToObserve.Contains(e.PropertyName)) RaiseCanExecuteChanged(); };
            }
        }
    }
}
