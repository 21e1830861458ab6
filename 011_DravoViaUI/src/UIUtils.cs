/*
 * Helpers that search WPF element trees for elements of a given type.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace DravoVia.UI
{
    public static class UIUtils
    {
        /// <summary>
        /// Searches depth-first through the visual tree and returns the first child of type T. Each
        /// child is tested before the search goes down into it. Returns null if the start element
        /// is null or nothing matches.
        /// </summary>
        public static T FindVisualChild<T>(DependencyObject depObj) where T : DependencyObject
        {
            if (depObj != null)
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(depObj, i);
                    if ((child != null) && (child is T))
                    {
                        return (T)child;
                    }

                    T childItem = FindVisualChild<T>(child);
                    if (childItem != null) return childItem;
                }
            }
            return null;
        }

        /// <summary>
        /// Lazily yields every match, including the start element itself. Despite its name, it
        /// walks the logical tree through LogicalTreeHelper.
        /// </summary>
        public static IEnumerable<T> FindVisualChildren<T>(DependencyObject obj) where T : DependencyObject
        {
            if (obj == null) yield break;

            if (obj is T) yield return obj as T;

            foreach (var child in LogicalTreeHelper.GetChildren(obj).OfType<DependencyObject>())
                foreach (var item in FindVisualChildren<T>(child))
                    yield return item;
        }
    }
}
