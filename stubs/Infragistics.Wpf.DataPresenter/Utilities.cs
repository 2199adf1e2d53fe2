// Stand-in for the Infragistics Windows library, which no package registry serves: Utilities finds
// the nearest ancestor of a given type, e.g. the grid row under a double click.
using System;
using System.Windows;
using System.Windows.Media;

namespace Infragistics.Windows
{
    public static class Utilities
    {
        public static DependencyObject GetAncestorFromType(DependencyObject start, Type type, bool checkLogicalTree)
        {
            DependencyObject current = start;
            while (current != null)
            {
                if (type.IsInstanceOfType(current))
                {
                    return current;
                }
                DependencyObject parent = null;
                if (current is Visual)
                {
                    parent = VisualTreeHelper.GetParent(current);
                }
                if (parent == null && checkLogicalTree)
                {
                    parent = LogicalTreeHelper.GetParent(current);
                }
                current = parent;
            }
            return null;
        }
    }
}
