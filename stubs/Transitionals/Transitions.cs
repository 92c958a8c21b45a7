// Stand-ins for the transitions of the Transitionals library (see Transition.cs).
using System;
using System.Windows;
using System.Windows.Media;

namespace Transitionals.Transitions
{
    /// <summary>The new content fades in over the old one, which fades out.</summary>
    public class FadeTransition : Transition
    {
        protected internal override void Begin(UIElement oldContent, UIElement newContent, Action done)
        {
            Animate(oldContent, UIElement.OpacityProperty, 1, 0, done);
            Animate(newContent, UIElement.OpacityProperty, 0, 1, null);
        }
    }

    /// <summary>The new content slides in from the left while the old one slides out to the right.</summary>
    public class TranslateTransition : Transition
    {
        protected internal override void Begin(UIElement oldContent, UIElement newContent, Action done)
        {
            double width = ((FrameworkElement)VisualTreeHelper.GetParent(newContent)).ActualWidth;
            TranslateTransform moveOut = new TranslateTransform();
            TranslateTransform moveIn = new TranslateTransform();
            oldContent.RenderTransform = moveOut;
            newContent.RenderTransform = moveIn;
            Animate(moveOut, TranslateTransform.XProperty, 0, width, done);
            Animate(moveIn, TranslateTransform.XProperty, -width, 0, null);
        }
    }

    /// <summary>The new content turns in about its centre from a quarter turn while the old one fades out.</summary>
    public class RotateTransition : Transition
    {
        protected internal override void Begin(UIElement oldContent, UIElement newContent, Action done)
        {
            RotateTransform turn = new RotateTransform();
            newContent.RenderTransformOrigin = new Point(0.5, 0.5);
            newContent.RenderTransform = turn;
            Animate(oldContent, UIElement.OpacityProperty, 1, 0, done);
            Animate(turn, RotateTransform.AngleProperty, 90, 0, null);
        }
    }

    /// <summary>The new content grows from its centre while the old one fades out.</summary>
    public class ScaleTransition : Transition
    {
        protected internal override void Begin(UIElement oldContent, UIElement newContent, Action done)
        {
            ScaleTransform scale = new ScaleTransform();
            newContent.RenderTransformOrigin = new Point(0.5, 0.5);
            newContent.RenderTransform = scale;
            Animate(oldContent, UIElement.OpacityProperty, 1, 0, done);
            Animate(scale, ScaleTransform.ScaleXProperty, 0, 1, null);
            Animate(scale, ScaleTransform.ScaleYProperty, 0, 1, null);
        }
    }
}
