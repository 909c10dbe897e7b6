/*
 * Extension that lazily walks a WPF visual tree depth-first and yields every descendant of the
 * requested type.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace MelnoRel.Pages
{
    internal static class VisualTreeExtensions
    {
        public static IEnumerable<T> FindVisualChildren<T>(this DependencyObject parent)
            where T : DependencyObject
        {
            int count = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                if (child is T match)
                    yield return match;
                // Recursing after yielding the child gives pre-order, so a matching parent comes
                // before its own matching descendants.
                foreach (var descendant in child.FindVisualChildren<T>())
                    yield return descendant;
            }
        }
    }
}
