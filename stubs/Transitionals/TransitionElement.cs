// Stand-in for Transitionals.Controls.TransitionElement (see Transition.cs).
using System.Windows;
using System.Windows.Controls;

namespace Transitionals.Controls
{
    public class TransitionElement : Grid
    {
        private object content;
        private ContentPresenter current;

        public Transition Transition { get; set; }

        public object Content
        {
            get { return content; }
            set
            {
                content = value;
                ContentPresenter old = current;
                if (value == null)
                {
                    Children.Clear();
                    current = null;
                    return;
                }
                current = new ContentPresenter { Content = value };
                Children.Add(current);
                if (old == null)
                {
                    return;
                }
                if (Transition == null)
                {
                    Children.Remove(old);
                    return;
                }
                Transition.Begin(old, current, () => Children.Remove(old));
            }
        }
    }
}
