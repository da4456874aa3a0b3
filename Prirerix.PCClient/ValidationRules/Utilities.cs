/*
 * Extension that collects every descendant of a given type from the WPF logical tree, walking it
 * depth first into one shared list.
 */
using System.Collections.Generic;
using System.Windows;

namespace Prirerix.PCClient.ValidationRules
{
    public static class Utilities
    {
        public static List<T> GetChildControls<T>(this DependencyObject parent) where T : DependencyObject
        {
            var logicalCollection = new List<T>();
            GetChildControls(parent, logicalCollection);
            return logicalCollection;
        }

        private static void GetChildControls<T>(DependencyObject parent, List<T> logicalCollection) where T : DependencyObject
        {
            var children = LogicalTreeHelper.GetChildren(parent);

            foreach (var child in children)
            {
                // Children that are not DependencyObjects, such as plain string content, are
                // skipped. A matching child is added before its own descendants are searched, so
                // nested matches come after their ancestors.
                if (child is DependencyObject)
                {
                    var depChild = child as DependencyObject;
                    if (child is T)
                    {
                        logicalCollection.Add(child as T);
                    }

                    GetChildControls(depChild, logicalCollection);
                }
            }
        }

    }
}
