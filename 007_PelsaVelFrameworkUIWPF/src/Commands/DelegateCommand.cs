using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;

namespace PelsaVel.Framework.UI.WPF.Commands
{

    // Do not add these methods to DelegateCommandBase to prevent signatures collisions
    [Obsolete("Consider using Prism.Commands.DelegateCommand<T>, from where this code is. Obsolete since 04.10.2019.")]
    public class DelegateCommand<T> : DelegateCommandBase
    {
        /// <summary>
        /// Without a predicate the command can always execute.
        /// </summary>
        public DelegateCommand(Action<T> executeMethod)
            : this(executeMethod, (T o) => true)
        {
        }

        /// <summary>
        /// Typed delegates are wrapped for the object-based base class. The parameter is cast to T
        /// on each call, so a parameter of another type throws InvalidCastException at that point.
        /// </summary>
        public DelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod)
            : base((o) => executeMethod((T)o), (o) => canExecuteMethod((T)o))
        {
            // This check runs after the base class has received the wrapping lambdas. Those
            // lambdas are never called, because construction throws here.
            if (executeMethod == null || canExecuteMethod == null)
                throw new ArgumentNullException(nameof(executeMethod));

            // Example: DelegateCommand<int> throws here, while DelegateCommand<int?> and
            // DelegateCommand<string> are accepted. A null parameter can be cast to these types
            // but cannot be unboxed into a plain value type.
            TypeInfo genericTypeInfo = typeof(T).GetTypeInfo();

            // DelegateCommand allows object or Nullable<>.
            // note: Nullable<> is a struct so we cannot use a class constraint.
            if (genericTypeInfo.IsValueType)
            {
                if ((!genericTypeInfo.IsGenericType) || (!typeof(Nullable<>).GetTypeInfo().IsAssignableFrom(genericTypeInfo.GetGenericTypeDefinition().GetTypeInfo())))
                {
                    throw new InvalidCastException();
                }
            }
        }

        /// <summary>
        /// Observes a property that implements INotifyPropertyChanged, and automatically calls DelegateCommand.RaiseCanExecuteChanged on property changed notifications.
        /// </summary>
        /// <typeparam name="TP">The type of the property that implements INotifyPropertyChanged.</typeparam>
        /// <param name="propertyExpression">The property expression. Example: ObservesProperty(() => PropertyName).</param>
        public DelegateCommand<T> ObservesProperty<TP>(System.Linq.Expressions.Expression<Func<TP>> propertyExpression)
        {
            // Returns this so calls can be chained onto construction.
            ObservesPropertyInternal(propertyExpression);
            return this;
        }

        /// <summary>
        /// Observes a property that is used to determine if this command can execute, and if it implements INotifyPropertyChanged it will automatically call DelegateCommandBase.RaiseCanExecuteChanged on property changed notifications.
        /// </summary>
        /// <param name="canExecuteExpression">The property expression. Example: ObservesCanExecute(() => PropertyName).</param>
        public DelegateCommand<T> ObservesCanExecute(System.Linq.Expressions.Expression<Func<object, bool>> canExecuteExpression)
        {
            ObservesCanExecuteInternal(canExecuteExpression);
            return this;
        }

        /// <summary>
        /// This is the only public way to build the command from a task-returning handler, since
        /// the constructors taking Func&lt;T, Task&gt; are private.
        /// </summary>
        public static DelegateCommand<T> FromAsyncHandler(Func<T, Task> executeMethod)
        {
            var command = new DelegateCommand<T>(executeMethod);
            return command;
        }

        public static DelegateCommand<T> FromAsyncHandler(Func<T, Task> executeMethod, Func<T, bool> canExecuteMethod)
        {
            var command = new DelegateCommand<T>(executeMethod, canExecuteMethod);
            return command;
        }

        public virtual bool CanExecute(T parameter)
        {
            return base.CanExecute(parameter);
        }

        /// <summary>
        /// Returns the base task so callers can await the execution.
        /// </summary>
        public virtual async Task Execute(T parameter)
        {
            await base.Execute(parameter);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Validated during the delegate wrapping")]
        private DelegateCommand(Func<T, Task> executeMethod)
            : this(executeMethod, (T o) => true)
        {
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Validated during the delegate wrapping")]
        private DelegateCommand(Func<T, Task> executeMethod, Func<T, bool> canExecuteMethod)
            : base((o) => executeMethod((T)o), (o) => canExecuteMethod((T)o))
        {
            if (executeMethod == null || canExecuteMethod == null)
                throw new ArgumentNullException(nameof(executeMethod));
        }
    }

    // Do not add these methods to DelegateCommandBase to prevent signatures collisions
    [Obsolete("Consider using Prism.Commands.DelegateCommand, from where this code is. Obsolete since 04.10.2019.")]
    public class DelegateCommand : DelegateCommandBase
    {
        public DelegateCommand(Action executeMethod)
            : this(executeMethod, () => true)
        {
        }

        /// <summary>
        /// The command parameter is ignored; both delegates take no arguments.
        /// </summary>
        public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod)
            : base((o) => executeMethod(), (o) => canExecuteMethod())
        {
            if (executeMethod == null || canExecuteMethod == null)
                throw new ArgumentNullException(nameof(executeMethod));
        }

        /// <summary>
        /// Observes a property that implements INotifyPropertyChanged, and automatically calls DelegateCommand.RaiseCanExecuteChanged on property changed notifications.
        /// </summary>
        /// <typeparam name="T">The object type containing the property specified in the expression.</typeparam>
        /// <param name="propertyExpression">The property expression. Example: ObservesProperty(() => PropertyName).</param>
        public DelegateCommand ObservesProperty<T>(System.Linq.Expressions.Expression<Func<T>> propertyExpression)
        {
            ObservesPropertyInternal(propertyExpression);
            return this;
        }

        /// <summary>
        /// Observes a property that is used to determine if this command can execute, and if it implements INotifyPropertyChanged it will automatically call DelegateCommand.RaiseCanExecuteChanged on property changed notifications.
        /// </summary>
        /// <param name="canExecuteExpression">The property expression. Example: ObservesCanExecute(() => PropertyName).</param>
        public DelegateCommand ObservesCanExecute(System.Linq.Expressions.Expression<Func<object, bool>> canExecuteExpression)
        {
            ObservesCanExecuteInternal(canExecuteExpression);
            return this;
        }

        /// <summary>
        /// The private Func&lt;Task&gt; constructors are reachable only through these factory
        /// methods.
        /// </summary>
        public static DelegateCommand FromAsyncHandler(Func<Task> executeMethod)
        {
            var command = new DelegateCommand(executeMethod);
            return command;
        }

        public static DelegateCommand FromAsyncHandler(Func<Task> executeMethod, Func<bool> canExecuteMethod)
        {
            var command = new DelegateCommand(executeMethod, canExecuteMethod);
            return command;
        }

        /// <summary>
        /// Passes null as the parameter, which the wrapping lambdas ignore.
        /// </summary>
        public virtual async Task Execute()
        {
            await base.Execute(null);
        }

        public virtual bool CanExecute()
        {
            return base.CanExecute(null);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Validated during the delegate wrapping")]
        private DelegateCommand(Func<Task> executeMethod)
            : this(executeMethod, () => true)
        {
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Validated during the delegate wrapping")]
        private DelegateCommand(Func<Task> executeMethod, Func<bool> canExecuteMethod)
            : base((o) => executeMethod(), (o) => canExecuteMethod())
        {
            if (executeMethod == null || canExecuteMethod == null)
                throw new ArgumentNullException(nameof(executeMethod));
        }
    }
}
