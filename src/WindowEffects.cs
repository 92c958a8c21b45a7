/*
 * Plays short animations on WPF elements and windows: scale, rotation, skew, opacity, horizontal
 * slides and a blinking foreground color. StartTransition drives the only timed sequence. It runs
 * a 150 ms spin-in at once, then a DispatcherTimer polls every 10 ms and starts the matching
 * spin-out 150 ms before the requested total duration, then stops. Each Build method creates fresh
 * transforms, registers them by name on the window, points one storyboard per animation at those
 * names, begins them with the window as the name scope, and then unregisters the names. The
 * transition state sits in instance fields that StartTransition writes and OnTimerTick reads; the
 * other helpers take everything they need as arguments, and CreateRandomTransition picks one of
 * four transition factories at random.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media;
using System.Windows.Threading;

namespace App
{
    /// <summary>
    /// One instance holds one timed transition at a time, because a second StartTransition call
    /// overwrites the target, duration and start time that the timer reads.
    /// </summary>
    class WindowEffects
    {
        /// <summary>
        /// Element, window and timings stored by StartTransition so that OnTimerTick can build the
        /// spin-out against the same target later.
        /// </summary>
        private FrameworkElement targetElement;
        /// <summary>
        /// Total length in milliseconds of the whole sequence: spin-in, pause, then spin-out.
        /// </summary>
        private int transitionDuration;
        private Window targetWindow;
        /// <summary>
        /// Length of each spin in milliseconds. It is also how far before transitionDuration the
        /// spin-out starts, so the spin-out ends close to the total.
        /// </summary>
        private int transitionDelayMs;
        /// <summary>
        /// Local clock time when StartTransition ran; every tick measures elapsed time against it,
        /// so tick jitter only shifts the switch point by about one interval.
        /// </summary>
        private DateTime startTime;
        private Storyboard storyboard = new Storyboard();
        /// <summary>
        /// Reused for every transition of this instance; StartTransition stops it before changing
        /// its interval or handler.
        /// </summary>
        private DispatcherTimer timer = new DispatcherTimer();

        /// <summary>
        /// Public static switches, so a single assignment changes them for every instance and every
        /// caller at once.
        /// </summary>
        public static Boolean SkipRotation = false;
        public static Boolean UseFadeOut = true;
        public static Boolean LoopAnimations = false;
        public static Boolean PauseOnHover = false;
        public static Boolean MirrorEffect = false;
        public static Boolean ClipToBounds = true;
        public static Boolean SmoothTransitions = true;
        public static Boolean DebugMode = false;
        public static Boolean RandomizeTransition = true;
        public static Boolean ReverseDirection = false;

        /// <summary>
        /// Example: a duration of 2000 gives a spin-in from 0 to 150 ms, a pause, then a spin-out
        /// that starts once 1850 ms have elapsed and ends near 2000 ms. A duration of 150 or less
        /// starts the spin-out on the first tick. Any exception thrown during setup or the spin-in
        /// is caught and the method returns without reporting it.
        /// </summary>
        public void StartTransition(FrameworkElement element, int duration, Window uiWindow)
        {
            try
            {
                var delayIntervalMs = 150;
                // Stopping first cancels a spin-out still pending from an earlier call, so it
                // cannot fire against the new element or start time.
                timer.Stop();
                timer.Interval = TimeSpan.FromMilliseconds(10);
                // Removing before adding keeps exactly one handler attached no matter how often
                // StartTransition runs; removing a handler that is not attached does nothing.
                timer.Tick -= OnTimerTick;
                timer.Tick += OnTimerTick;

                targetElement = element;
                transitionDuration = duration;
                targetWindow = uiWindow;
                transitionDelayMs = delayIntervalMs;
                startTime = DateTime.Now;

                timer.Start();
                // The spin-in runs for delayIntervalMs (150 ms), not for duration; duration only
                // sets when the spin-out begins.
                BuildSpinAnimation(element, duration, uiWindow, delayIntervalMs);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs every 10 ms while the timer is active. The first tick whose elapsed time reaches
        /// transitionDuration minus transitionDelayMs starts the spin-out and stops the timer, so
        /// each StartTransition call gives exactly one spin-out.
        /// </summary>
        private void OnTimerTick(object sender, EventArgs e)
        {
            TimeSpan ts = DateTime.Now - startTime;
            if (ts.TotalMilliseconds >= transitionDuration - transitionDelayMs)
            {
                BuildFlipAnimation(targetElement, transitionDuration, targetWindow, transitionDelayMs);
                timer.Stop();
            }
        }

        /// <summary>
        /// Creates a From/To animation, sets the name its target will be resolved from when the
        /// storyboard begins, and adds it to owner. The caller must still set the target property
        /// with Storyboard.SetTargetProperty before calling Begin.
        /// </summary>
        private static DoubleAnimation AddDoubleAnimation(Storyboard owner, string targetName, int animationDuration, double from, double to)
        {
            DoubleAnimation animation = new DoubleAnimation();
            Storyboard.SetTargetName(animation, targetName);
            owner.Children.Add(animation);
            animation.Duration = new Duration(TimeSpan.FromMilliseconds(animationDuration));
            animation.From = from;
            animation.To = to;
            return animation;
        }

        /// <summary>
        /// Spins element into view over animationDuration ms: scale X and Y grow while the angle
        /// makes one full turn, each on its own storyboard, all begun together.
        /// </summary>
        public void BuildSpinAnimation(FrameworkElement element, int duration, Window uiWindow, int animationDuration)
        {
            string scaleXName = ResourceStrings2.GetResourceString(42823);
            string scaleYName = ResourceStrings2.GetResourceString(42830);
            string rotateName = ResourceStrings2.GetResourceString(42837);

            // New transforms on every call; assigning the new group to RenderTransform drops
            // whatever transforms an earlier effect left on the element.
            ScaleTransform scaleTransformScaleX = new ScaleTransform();
            Storyboard scaleXAnimation = new Storyboard();
            ScaleTransform scaleTransformScaleY = new ScaleTransform();
            Storyboard scaleYAnimation = new Storyboard();
            RotateTransform rotateTransform = new RotateTransform();
            Storyboard rotateTransformAnimation = new Storyboard();

            // Names go on the window because Begin(uiWindow) looks up each animation's target name
            // in that window's name scope. Registering a name that is already taken throws, so the
            // names must be removed again at the end.
            uiWindow.RegisterName(scaleXName, scaleTransformScaleX);
            uiWindow.RegisterName(scaleYName, scaleTransformScaleX);
            uiWindow.RegisterName(rotateName, rotateTransform);

            // Angle runs from 0 to 360 degrees, one full clockwise turn, since positive angles
            // rotate clockwise in WPF.
            DoubleAnimation rotationAngleAnimation = AddDoubleAnimation(rotateTransformAnimation, rotateName, animationDuration, 0d, 360d);
            // Grows from nothing (0) to full size (1), so the element spins into view.
            DoubleAnimation scaleXAnimationSX1 = AddDoubleAnimation(scaleXAnimation, scaleXName, animationDuration, 0d, 1d);
            // Y uses the same 0 to 1 range and duration as X, so the element keeps its proportions
            // while it grows.
            DoubleAnimation scaleYAnimationSX1 = AddDoubleAnimation(scaleYAnimation, scaleYName, animationDuration, 0d, 1d);

            // Order is scale X, scale Y, then rotate, so the rotation is applied to the already
            // scaled element.
            TransformGroup transformGroup = new TransformGroup();
            transformGroup.Children.Add(scaleTransformScaleX);
            transformGroup.Children.Add(scaleTransformScaleY);
            transformGroup.Children.Add(rotateTransform);
            element.RenderTransform = transformGroup;
            // An origin of (0.5, 0.5) makes the element scale and turn around its centre instead
            // of its top-left corner.
            element.RenderTransformOrigin = new System.Windows.Point(0.5, 0.5);

            // The scale properties are set by path strings taken from ResourceStrings2, while the
            // angle uses its dependency property directly.
            Storyboard.SetTargetProperty(scaleXAnimationSX1, new PropertyPath(ResourceStrings2.GetResourceString(42844), new object[0]));
            Storyboard.SetTargetProperty(scaleYAnimationSX1, new PropertyPath(ResourceStrings2.GetResourceString(42857), new object[0]));
            Storyboard.SetTargetProperty(rotationAngleAnimation, new PropertyPath(RotateTransform.AngleProperty));

            // Begin resolves the names and starts the clocks; the three storyboards have equal
            // durations and start back to back, so they finish together.
            scaleXAnimation.Begin(uiWindow);
            scaleYAnimation.Begin(uiWindow);
            rotateTransformAnimation.Begin(uiWindow);

            // Unregistering after Begin works because the targets were already resolved. It frees
            // the names so the next Build call can register the same names without throwing.
            uiWindow.UnregisterName(scaleXName);
            uiWindow.UnregisterName(scaleYName);
            uiWindow.UnregisterName(rotateName);
        }

        /// <summary>
        /// Spins element out of view; OnTimerTick calls it with the same element, window and 150 ms
        /// length used for the spin-in, so the two spins mirror each other.
        /// </summary>
        public void BuildFlipAnimation(FrameworkElement element, int duration, Window uiWindow, int animationDuration)
        {
            string scaleXName = ResourceStrings2.GetResourceString(42870);
            string scaleYName = ResourceStrings2.GetResourceString(42879);
            // The rotate name comes from the same lookup as the spin-in's, and it can be
            // registered again only because BuildSpinAnimation unregistered it after Begin.
            string rotateName = ResourceStrings2.GetResourceString(42837);

            ScaleTransform scaleTransformScaleX = new ScaleTransform();
            Storyboard scaleXAnimation = new Storyboard();
            ScaleTransform scaleTransformScaleY = new ScaleTransform();
            Storyboard scaleYAnimation = new Storyboard();
            RotateTransform rotateTransform = new RotateTransform();
            Storyboard rotateTransformAnimation = new Storyboard();

            uiWindow.RegisterName(scaleXName, scaleTransformScaleX);
            uiWindow.RegisterName(scaleYName, scaleTransformScaleX);
            uiWindow.RegisterName(rotateName, rotateTransform);

            DoubleAnimation rotationAngleAnimation = AddDoubleAnimation(rotateTransformAnimation, rotateName, animationDuration, 0d, 360d);
            // Shrinks from full size to 0 while turning, the reverse of the opening spin, so the
            // element spins out of view.
            DoubleAnimation scaleXAnimationSX1 = AddDoubleAnimation(scaleXAnimation, scaleXName, animationDuration, 1d, 0d);
            DoubleAnimation scaleYAnimationSX1 = AddDoubleAnimation(scaleYAnimation, scaleYName, animationDuration, 1d, 0d);

            TransformGroup transformGroup = new TransformGroup();
            transformGroup.Children.Add(scaleTransformScaleX);
            transformGroup.Children.Add(scaleTransformScaleY);
            transformGroup.Children.Add(rotateTransform);
            // The new group replaces the spin-in transforms, so the spin-out starts from its own
            // From values (full size, 0 degrees), not from where the spin-in stopped.
            element.RenderTransform = transformGroup;
            element.RenderTransformOrigin = new System.Windows.Point(0.5, 0.5);

            Storyboard.SetTargetProperty(scaleXAnimationSX1, new PropertyPath(ResourceStrings2.GetResourceString(42844), new object[0]));
            Storyboard.SetTargetProperty(scaleYAnimationSX1, new PropertyPath(ResourceStrings2.GetResourceString(42857), new object[0]));
            Storyboard.SetTargetProperty(rotationAngleAnimation, new PropertyPath(RotateTransform.AngleProperty));

            scaleXAnimation.Begin(uiWindow);
            scaleYAnimation.Begin(uiWindow);
            rotateTransformAnimation.Begin(uiWindow);

            uiWindow.UnregisterName(scaleXName);
            uiWindow.UnregisterName(scaleYName);
            uiWindow.UnregisterName(rotateName);
        }

        /// <summary>
        /// Same as the spin-in except the angle reaches 720 degrees, two full turns in the same
        /// time. Example: over 300 ms it turns 2.4 degrees per millisecond instead of 1.2.
        /// </summary>
        public void BuildDoubleSpinAnimation(FrameworkElement element, Window uiWindow, int animationDuration)
        {
            string scaleXName = ResourceStrings2.GetResourceString(42823);
            string scaleYName = ResourceStrings2.GetResourceString(42830);
            string rotateName = ResourceStrings2.GetResourceString(42837);

            ScaleTransform scaleTransformScaleX = new ScaleTransform();
            Storyboard scaleXAnimation = new Storyboard();
            ScaleTransform scaleTransformScaleY = new ScaleTransform();
            Storyboard scaleYAnimation = new Storyboard();
            RotateTransform rotateTransform = new RotateTransform();
            Storyboard rotateTransformAnimation = new Storyboard();

            uiWindow.RegisterName(scaleXName, scaleTransformScaleX);
            uiWindow.RegisterName(scaleYName, scaleTransformScaleX);
            uiWindow.RegisterName(rotateName, rotateTransform);

            DoubleAnimation rotationAngleAnimation = AddDoubleAnimation(rotateTransformAnimation, rotateName, animationDuration, 0d, 720d);
            DoubleAnimation scaleXAnimationSX1 = AddDoubleAnimation(scaleXAnimation, scaleXName, animationDuration, 0d, 1d);
            DoubleAnimation scaleYAnimationSX1 = AddDoubleAnimation(scaleYAnimation, scaleYName, animationDuration, 0d, 1d);

            TransformGroup transformGroup = new TransformGroup();
            transformGroup.Children.Add(scaleTransformScaleX);
            transformGroup.Children.Add(scaleTransformScaleY);
            transformGroup.Children.Add(rotateTransform);
            element.RenderTransform = transformGroup;
            element.RenderTransformOrigin = new System.Windows.Point(0.5, 0.5);

            Storyboard.SetTargetProperty(scaleXAnimationSX1, new PropertyPath(ResourceStrings2.GetResourceString(42844), new object[0]));
            Storyboard.SetTargetProperty(scaleYAnimationSX1, new PropertyPath(ResourceStrings2.GetResourceString(42857), new object[0]));
            Storyboard.SetTargetProperty(rotationAngleAnimation, new PropertyPath(RotateTransform.AngleProperty));

            scaleXAnimation.Begin(uiWindow);
            scaleYAnimation.Begin(uiWindow);
            rotateTransformAnimation.Begin(uiWindow);

            uiWindow.UnregisterName(scaleXName);
            uiWindow.UnregisterName(scaleYName);
            uiWindow.UnregisterName(rotateName);
        }

        /// <summary>
        /// Grows element from nothing to full size around its centre, with no rotation; only scale
        /// is animated and opacity keeps its current value.
        /// </summary>
        public void BuildFadeZoomAnimation(FrameworkElement element, Window uiWindow, int animationDuration)
        {
            string scaleXName = ResourceStrings2.GetResourceString(42823);
            string scaleYName = ResourceStrings2.GetResourceString(42830);

            ScaleTransform scaleTransformScaleX = new ScaleTransform();
            Storyboard scaleXAnimation = new Storyboard();
            ScaleTransform scaleTransformScaleY = new ScaleTransform();
            Storyboard scaleYAnimation = new Storyboard();

            uiWindow.RegisterName(scaleXName, scaleTransformScaleX);
            uiWindow.RegisterName(scaleYName, scaleTransformScaleX);

            DoubleAnimation scaleXAnimationSX1 = AddDoubleAnimation(scaleXAnimation, scaleXName, animationDuration, 0d, 1d);
            DoubleAnimation scaleYAnimationSX1 = AddDoubleAnimation(scaleYAnimation, scaleYName, animationDuration, 0d, 1d);

            // The group holds only the two scale transforms, so any rotation or skew set earlier
            // on RenderTransform is dropped.
            TransformGroup transformGroup = new TransformGroup();
            transformGroup.Children.Add(scaleTransformScaleX);
            transformGroup.Children.Add(scaleTransformScaleY);
            element.RenderTransform = transformGroup;
            element.RenderTransformOrigin = new System.Windows.Point(0.5, 0.5);

            Storyboard.SetTargetProperty(scaleXAnimationSX1, new PropertyPath(ResourceStrings2.GetResourceString(42844), new object[0]));
            Storyboard.SetTargetProperty(scaleYAnimationSX1, new PropertyPath(ResourceStrings2.GetResourceString(42857), new object[0]));

            scaleXAnimation.Begin(uiWindow);
            scaleYAnimation.Begin(uiWindow);

            uiWindow.UnregisterName(scaleXName);
            uiWindow.UnregisterName(scaleYName);
        }

        /// <summary>
        /// Grows element like the spin-in while skewing it: AngleY runs from 0 to 360 degrees. Skew
        /// uses the tangent of the angle, so the element stretches sharply near 90 and 270 degrees
        /// and is flat again at 180 and 360. The skew name reuses the lookup used for the rotate
        /// name in the other methods.
        /// </summary>
        public void BuildSkewAnimation(FrameworkElement element, Window uiWindow, int animationDuration)
        {
            string scaleXName = ResourceStrings2.GetResourceString(42823);
            string scaleYName = ResourceStrings2.GetResourceString(42830);
            string skewName = ResourceStrings2.GetResourceString(42837);

            ScaleTransform scaleTransformScaleX = new ScaleTransform();
            Storyboard scaleXAnimation = new Storyboard();
            ScaleTransform scaleTransformScaleY = new ScaleTransform();
            Storyboard scaleYAnimation = new Storyboard();
            SkewTransform skewTransform = new SkewTransform();
            Storyboard skewTransformAnimation = new Storyboard();

            uiWindow.RegisterName(scaleXName, scaleTransformScaleX);
            uiWindow.RegisterName(scaleYName, scaleTransformScaleX);
            uiWindow.RegisterName(skewName, skewTransform);

            DoubleAnimation skewAngleAnimation = AddDoubleAnimation(skewTransformAnimation, skewName, animationDuration, 0d, 360d);
            DoubleAnimation scaleXAnimationSX1 = AddDoubleAnimation(scaleXAnimation, scaleXName, animationDuration, 0d, 1d);
            DoubleAnimation scaleYAnimationSX1 = AddDoubleAnimation(scaleYAnimation, scaleYName, animationDuration, 0d, 1d);

            TransformGroup transformGroup = new TransformGroup();
            transformGroup.Children.Add(scaleTransformScaleX);
            transformGroup.Children.Add(scaleTransformScaleY);
            transformGroup.Children.Add(skewTransform);
            element.RenderTransform = transformGroup;
            element.RenderTransformOrigin = new System.Windows.Point(0.5, 0.5);

            Storyboard.SetTargetProperty(scaleXAnimationSX1, new PropertyPath(ResourceStrings2.GetResourceString(42844), new object[0]));
            Storyboard.SetTargetProperty(scaleYAnimationSX1, new PropertyPath(ResourceStrings2.GetResourceString(42857), new object[0]));
            // The skew angle targets AngleY, so the element's horizontal edges tilt while its
            // vertical edges stay upright.
            Storyboard.SetTargetProperty(skewAngleAnimation, new PropertyPath(SkewTransform.AngleYProperty));

            scaleXAnimation.Begin(uiWindow);
            scaleYAnimation.Begin(uiWindow);
            skewTransformAnimation.Begin(uiWindow);

            uiWindow.UnregisterName(scaleXName);
            uiWindow.UnregisterName(scaleYName);
            uiWindow.UnregisterName(skewName);
        }

        /// <summary>
        /// Random.Next(0, 22) returns 0 through 21, and the cases cycle fade, translate, rotate,
        /// scale. That gives fade and translate 6 of the 22 values each, and rotate and scale 5
        /// each. Example: index 13 leaves remainder 1 when divided by 4, so it picks translate.
        /// </summary>
        public static Transitionals.Transition CreateRandomTransition()
        {
            Random random = new Random();
            int index = random.Next(0, 22);
            Transitionals.Transition transition;
            switch (index)
            {
                case 0:
                    transition = FadeTransitionFactory.Create();
                    break;
                case 1:
                    transition = TranslateTransitionFactory.Create();
                    break;
                case 2:
                    transition = RotateTransitionFactory.Create();
                    break;
                case 3:
                    transition = ScaleTransitionFactory.Create();
                    break;
                case 4:
                    transition = FadeTransitionFactory.Create();
                    break;
                case 5:
                    transition = TranslateTransitionFactory.Create();
                    break;
                case 6:
                    transition = RotateTransitionFactory.Create();
                    break;
                case 7:
                    transition = ScaleTransitionFactory.Create();
                    break;
                case 8:
                    transition = FadeTransitionFactory.Create();
                    break;
                case 9:
                    transition = TranslateTransitionFactory.Create();
                    break;
                case 10:
                    transition = RotateTransitionFactory.Create();
                    break;
                case 11:
                    transition = ScaleTransitionFactory.Create();
                    break;
                case 12:
                    transition = FadeTransitionFactory.Create();
                    break;
                case 13:
                    transition = TranslateTransitionFactory.Create();
                    break;
                case 14:
                    transition = RotateTransitionFactory.Create();
                    break;
                case 15:
                    transition = ScaleTransitionFactory.Create();
                    break;
                case 16:
                    transition = FadeTransitionFactory.Create();
                    break;
                case 17:
                    transition = TranslateTransitionFactory.Create();
                    break;
                case 18:
                    transition = RotateTransitionFactory.Create();
                    break;
                case 19:
                    transition = ScaleTransitionFactory.Create();
                    break;
                case 20:
                    transition = FadeTransitionFactory.Create();
                    break;
                case 21:
                    transition = TranslateTransitionFactory.Create();
                    break;
                default:
                    transition = TranslateTransitionFactory.Create();
                    break;
            }
            return transition;
        }

        /// <summary>
        /// Animates Window.Left from minus the element's ActualWidth to value over
        /// animationDuration ms, so a window slides in from one width left of the screen origin.
        /// Example: a width of 400 and a value of 100 go from -400 to 100. ActualWidth is 0 before
        /// layout, so the slide then starts at 0. A new call replaces any slide still running on
        /// Left.
        /// </summary>
        public static void SlideWindowHorizontal(FrameworkElement element, double value, double animationDuration)
        {
            DoubleAnimation doubleAnimation = new DoubleAnimation();
            doubleAnimation.From = -element.ActualWidth;
            doubleAnimation.To = value;
            doubleAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(animationDuration));
            element.BeginAnimation(System.Windows.Window.LeftProperty, doubleAnimation);
        }

        /// <summary>
        /// Animates Canvas.Left from plus ActualWidth to value, so the element enters from one
        /// width to the right of where it ends. Example: a width of 200 and a value of 0 slide it
        /// from 200 to 0. Canvas.Left moves an element only when its parent is a Canvas.
        /// </summary>
        public static void SlideCanvasHorizontal(FrameworkElement element, double value, double animationDuration)
        {
            DoubleAnimation doubleAnimation = new DoubleAnimation();
            doubleAnimation.From = element.ActualWidth;
            doubleAnimation.To = value;
            doubleAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(animationDuration));
            element.BeginAnimation(System.Windows.Controls.Canvas.LeftProperty, doubleAnimation);
        }

        /// <summary>
        /// Fades element in from opacity 0 to 1 while shrinking it from five times its size to
        /// normal, both around its centre over animationDuration ms. The element itself is
        /// registered under the third name so the opacity animation can target it through the
        /// window.
        /// </summary>
        public static void BuildPulseAnimation(FrameworkElement element, Window uiWindow, int animationDuration)
        {
            string scaleXName = ResourceStrings2.GetResourceString(42823);
            string scaleYName = ResourceStrings2.GetResourceString(42830);
            string opacityName = ResourceStrings2.GetResourceString(42837);

            ScaleTransform scaleTransformScaleX = new ScaleTransform();
            Storyboard scaleXAnimation = new Storyboard();
            ScaleTransform scaleTransformScaleY = new ScaleTransform();
            Storyboard scaleYAnimation = new Storyboard();
            DoubleAnimation pulseAnimation = new DoubleAnimation();
            Storyboard opacityStoryboard = new Storyboard();

            uiWindow.RegisterName(scaleXName, scaleTransformScaleX);
            uiWindow.RegisterName(scaleYName, scaleTransformScaleX);
            uiWindow.RegisterName(opacityName, element);

            DoubleAnimation opacityAnimation = AddDoubleAnimation(opacityStoryboard, opacityName, animationDuration, 0d, 1d);
            // Scale starts at 5, so a 40 px wide element first draws 200 px wide, then shrinks to
            // 40. This is a render transform only, so layout does not change.
            DoubleAnimation scaleXAnimationSX1 = AddDoubleAnimation(scaleXAnimation, scaleXName, animationDuration, 5d, 1d);
            DoubleAnimation scaleYAnimationSX1 = AddDoubleAnimation(scaleYAnimation, scaleYName, animationDuration, 5d, 1d);

            TransformGroup transformGroup = new TransformGroup();
            transformGroup.Children.Add(scaleTransformScaleX);
            transformGroup.Children.Add(scaleTransformScaleY);
            element.RenderTransform = transformGroup;
            element.RenderTransformOrigin = new System.Windows.Point(0.5, 0.5);

            Storyboard.SetTargetProperty(scaleXAnimationSX1, new PropertyPath(ResourceStrings2.GetResourceString(42844), new object[0]));
            Storyboard.SetTargetProperty(scaleYAnimationSX1, new PropertyPath(ResourceStrings2.GetResourceString(42857), new object[0]));
            Storyboard.SetTargetProperty(opacityAnimation, new PropertyPath(UIElement.OpacityProperty));

            scaleXAnimation.Begin(uiWindow);
            scaleYAnimation.Begin(uiWindow);
            opacityStoryboard.Begin(uiWindow);

            uiWindow.UnregisterName(scaleXName);
            uiWindow.UnregisterName(scaleYName);
            uiWindow.UnregisterName(opacityName);
        }

        /// <summary>
        /// Blinks element's foreground from its current color to red and back, starting after
        /// delayMs. Each half of the cycle takes a fixed 800 ms, and AutoReverse makes one
        /// iteration a 1600 ms round trip. So a repeatCount of 3 runs for 4800 ms after the delay.
        /// </summary>
        public void AnimateBrushColor(int repeatCount, Control element, int delayMs, int animationDuration)
        {
            // The as cast gives null both when Foreground is unset and when it is not a solid
            // brush, such as a gradient; either case starts from a new white brush.
            SolidColorBrush brush = element.Foreground as SolidColorBrush;
            if (brush == null)
            {
                brush = new SolidColorBrush(Colors.White);
            }
            else if (brush.IsFrozen)
            {
                // Frozen brushes, such as the shared ones in Brushes, cannot be animated, so an
                // unfrozen copy is animated instead.
                brush = brush.Clone();
            }
            ColorAnimation colorAnimation = new ColorAnimation();
            colorAnimation.From = brush.Color;
            colorAnimation.To = Colors.Red;
            colorAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(800d));
            // A value of -1 means endless repetition. Any other value is used as an iteration
            // count, and RepeatBehavior throws for a negative count.
            if (repeatCount != -1)
            {
                colorAnimation.RepeatBehavior = new RepeatBehavior((double)repeatCount);
            }
            else
            {
                colorAnimation.RepeatBehavior = RepeatBehavior.Forever;
            }
            colorAnimation.AutoReverse = true;
            // BeginTime holds the animation back for delayMs, and the brush shows its own color
            // until then.
            colorAnimation.BeginTime = TimeSpan.FromMilliseconds(delayMs);
            brush.BeginAnimation(SolidColorBrush.ColorProperty, colorAnimation);
            // The brush is assigned back so that a newly created or copied brush becomes the element's
            // foreground and the running animation is visible.
            element.Foreground = brush;
        }
    }
}
