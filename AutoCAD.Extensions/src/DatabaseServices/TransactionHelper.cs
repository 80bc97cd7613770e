using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace AutoCAD.Extensions.DatabaseServices
{
    public static class TransactionHelper
    {
        /// <summary>
        /// Runs the function in a new top transaction of the working database and commits it.
        /// </summary>
        public static T Wrap<T>(Func<Transaction, T> func)
        {
            using (var transaction = HostApplicationServices.WorkingDatabase.TransactionManager.StartTransaction())
            {
                var result = func(transaction);
                transaction.Commit();
                return result;
            }
        }

        /// <summary>
        /// Throws unless a transaction of the working database is running; the caller names itself.
        /// </summary>
        public static void Check(string caller)
        {
            if (HostApplicationServices.WorkingDatabase.TransactionManager.TopTransaction == null)
                throw new InvalidOperationException(caller + " needs a running transaction.");
        }

        public static void Wrap(Action<Transaction> action) => Wrap<object>(transaction =>
        {
            action(transaction);
            return null;
        });
    }
}
