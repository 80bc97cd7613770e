using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace PelsaVel.Framework.UI.WPF.Utilities
{
    public static class DependencyObjectExtensions
    {
        private static readonly PropertyInfo InheritanceContext = typeof(DependencyObject).GetProperty("InheritanceContext", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>
        /// The parents from the nearest up: visual parent, else logical parent, else the object
        /// that holds it as a property value (a GridViewColumn is held by its GridView, which is
        /// held by its ListView).
        /// </summary>
        public static IEnumerable<DependencyObject> GetParents(this DependencyObject child)
        {
            DependencyObject parent = child;
            while ((parent = getParent(parent)) != null)
                yield return parent;
        }

        private static DependencyObject getParent(DependencyObject child)
        {
            DependencyObject parent = null;
            if (child is Visual || child is Visual3D)
                parent = VisualTreeHelper.GetParent(child);
            return parent ?? LogicalTreeHelper.GetParent(child) ?? InheritanceContext.GetValue(child) as DependencyObject;
        }
    }
}
