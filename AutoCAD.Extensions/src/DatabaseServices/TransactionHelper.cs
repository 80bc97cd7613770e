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

        public static void Wrap(Action<Transaction> action) => Wrap<object>(transaction =>
        {
            action(transaction);
            return null;
        });
    }
}
