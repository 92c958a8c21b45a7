// Stand-in for the Transitionals library (WPF content transitions), which no registry here serves.
// Only what the project calls: a TransitionElement that shows its Content and, when the Content is
// replaced, animates the old content out and the new one in through its current Transition.
using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace Transitionals
{
    public abstract class Transition : DependencyObject
    {
        public Duration Duration { get; set; } = new Duration(TimeSpan.FromMilliseconds(600));

        /// <summary>Animates oldContent out and newContent in; calls done when the old content may go.</summary>
        protected internal abstract void Begin(UIElement oldContent, UIElement newContent, Action done);

        protected void Animate(IAnimatable element, DependencyProperty property, double from, double to, Action done)
        {
            DoubleAnimation animation = new DoubleAnimation(from, to, Duration);
            if (done != null)
            {
                animation.Completed += (s, e) => done();
            }
            element.BeginAnimation(property, animation);
        }
    }
}
