/*
 * Follows Parent links upward from the given object and returns the first FrameworkElement or
 * Control that implements ISpinnable, the object itself included. It returns null once the chain
 * reaches null or a parent that is neither type.
 */
using System.Windows;
using System.Windows.Controls;

namespace App
{
    public class VisualTreeExtensions
    {

        #region Methods (1) 

        // Public Methods (1) 

        public static ISpinnable FindAncestor(object element)
        {
            FrameworkElement child = element as FrameworkElement;
            Control ctrl = element as Control;
            if (child != null || ctrl != null)
            {
                ISpinnable parent = element as ISpinnable;
                if (parent == null)
                    return FindAncestor(child == null ? ctrl.Parent : child.Parent);
                else
                    return parent;
            }
            else return null;
        }

        #endregion Methods 

    }

}
