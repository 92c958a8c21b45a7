/*
 * A WPF window that serves as a strip of up to seven clickable panels. When one of the mouse-down
 * handlers runs, it writes the chosen section into SelectedSection and raises a notification with
 * no arguments, and subscribers then read that field. Separately, a caller sets CurrentState and
 * then calls ApplyViewState. That method shows or collapses each panel according to the state,
 * sizes the window to fit the visible panels, and slides and fades each visible panel in. The
 * Hidden state instead collapses the whole window.
 */
namespace App {
    using System;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Media.Animation;

    public partial class MainWindow4 : Window {
        /// <summary>
        /// Settings sits between Item5 and Item6, so its underlying value is 5 and Item6 is 6; any
        /// code that casts these values to int sees that order.
        /// </summary>
        public enum PageSection {
            Item1,
            Item2,
            Item3,
            Item4,
            Item5,
            Settings,
            Item6
        }

        /// <summary>
        /// Each value selects a fixed set of visible panels in ApplyViewState. Hidden also
        /// collapses the window itself.
        /// </summary>
        public enum ViewState {
            State0,
            State1,
            State2,
            State3,
            State4,
            State5,
            State6,
            State7,
            State8,
            Hidden
        }

        /// <summary>
        /// Every click handler sets this field just before raising the notification. Subscribers
        /// read it here because the delegate carries no arguments.
        /// </summary>
        public PageSection SelectedSection;
        public delegate void SectionChangedHandler();
        /// <summary>
        /// Backing list for the dosmth event. It is null while nobody is subscribed, which is why
        /// every raise uses the null-conditional call.
        /// </summary>
        private SectionChangedHandler sectionChanged;
        /// <summary>
        /// Only ApplyViewState reads this field, so assigning it changes nothing on screen until
        /// that method is called.
        /// </summary>
        public ViewState CurrentState;

        /// <summary>
        /// Subscribing and unsubscribing use a lock-free compare-and-swap loop. Each pass builds a
        /// new delegate list from a snapshot and stores it only if the field still holds that
        /// snapshot, so concurrent adds and removes are not lost.
        /// </summary>
        public event SectionChangedHandler dosmth {
            add {
                SectionChangedHandler current = sectionChanged;
                SectionChangedHandler previous;
                do {
                    previous = current;
                    SectionChangedHandler combined = (SectionChangedHandler)Delegate.Combine(previous, value);
                    // CompareExchange returns the value it found. If that differs from the
                    // snapshot, another thread changed the list in between, and the loop retries
                    // using the newer value.
                    current = System.Threading.Interlocked.CompareExchange(ref sectionChanged, combined, previous);
                } while (current != previous);
            }

            remove {
                SectionChangedHandler current = sectionChanged;
                SectionChangedHandler previous;
                do {
                    previous = current;
                    // Removing a handler that is not in the list leaves it unchanged. Removing the
                    // last handler makes the field null again.
                    SectionChangedHandler combined = (SectionChangedHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref sectionChanged, combined, previous);
                } while (current != previous);
            }
        }

        /// <summary>
        /// InitializeComponent creates the named panels such as ItemPanel1, so ApplyViewState must
        /// not run before the constructor finishes.
        /// </summary>
        public MainWindow4() {
            InitializeComponent();
        }

        /// <summary>
        /// The section is stored before the notification is raised, so handlers that read
        /// SelectedSection see the new value. The raise happens synchronously inside this click
        /// handler.
        /// </summary>
        private void StackPanel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            SelectedSection = PageSection.Item1;
            // There is no check for a change, so clicking the already-selected panel raises the
            // notification again.
            sectionChanged?.Invoke();
        }

        private void StackPanel_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e) {
            SelectedSection = PageSection.Item2;
            sectionChanged?.Invoke();
        }

        private void StackPanel_MouseLeftButtonDown_2(object sender, MouseButtonEventArgs e) {
            SelectedSection = PageSection.Item3;
            sectionChanged?.Invoke();
        }

        private void StackPanel_MouseLeftButtonDown_3(object sender, MouseButtonEventArgs e) {
            SelectedSection = PageSection.Item4;
            sectionChanged?.Invoke();
        }

        private void StackPanel_MouseLeftButtonDown_4(object sender, MouseButtonEventArgs e) {
            SelectedSection = PageSection.Item5;
            sectionChanged?.Invoke();
        }

        private void StackPanel_MouseLeftButtonDown_5(object sender, MouseButtonEventArgs e) {
            SelectedSection = PageSection.Item6;
            sectionChanged?.Invoke();
        }

        /// <summary>
        /// This is the one handler that maps to Settings, not to a numbered item.
        /// </summary>
        private void setSet_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            SelectedSection = PageSection.Settings;
            sectionChanged?.Invoke();
        }

        /// <summary>
        /// Rebuilds the strip from CurrentState. First it sets the visibility of all seven panels,
        /// then it resets the window size and re-animates every visible panel. Calling it
        /// repeatedly is allowed; each call restarts the animations.
        /// </summary>
        public void ApplyViewState() {
            ViewState state = CurrentState;

            // Every listed case assigns all seven panels, so no visibility is left over from the
            // previous state. A value outside the enum matches no case and leaves the panels as
            // they were, but the sizing below still runs.
            switch (state) {
                case ViewState.State0: {
                        ItemPanel1.Visibility = Visibility.Visible;
                        ItemPanel2.Visibility = Visibility.Visible;
                        ItemPanel3.Visibility = Visibility.Collapsed;
                        ItemPanel4.Visibility = Visibility.Collapsed;
                        ItemPanel5.Visibility = Visibility.Collapsed;
                        ItemPanel6.Visibility = Visibility.Visible;
                        ItemPanel7.Visibility = Visibility.Collapsed;
                        break;
                    }

                case ViewState.State4: {
                        ItemPanel1.Visibility = Visibility.Visible;
                        ItemPanel2.Visibility = Visibility.Visible;
                        ItemPanel3.Visibility = Visibility.Collapsed;
                        ItemPanel4.Visibility = Visibility.Collapsed;
                        ItemPanel5.Visibility = Visibility.Visible;
                        ItemPanel6.Visibility = Visibility.Visible;
                        ItemPanel7.Visibility = Visibility.Collapsed;
                        break;
                    }

                case ViewState.State1: {
                        ItemPanel1.Visibility = Visibility.Collapsed;
                        ItemPanel2.Visibility = Visibility.Collapsed;
                        ItemPanel3.Visibility = Visibility.Collapsed;
                        ItemPanel4.Visibility = Visibility.Collapsed;
                        ItemPanel5.Visibility = Visibility.Collapsed;
                        ItemPanel6.Visibility = Visibility.Visible;
                        ItemPanel7.Visibility = Visibility.Collapsed;
                        break;
                    }

                case ViewState.State5: {
                        ItemPanel1.Visibility = Visibility.Collapsed;
                        ItemPanel2.Visibility = Visibility.Collapsed;
                        ItemPanel3.Visibility = Visibility.Collapsed;
                        ItemPanel4.Visibility = Visibility.Visible;
                        ItemPanel5.Visibility = Visibility.Collapsed;
                        ItemPanel6.Visibility = Visibility.Visible;
                        ItemPanel7.Visibility = Visibility.Collapsed;
                        break;
                    }

                case ViewState.State2: {
                        ItemPanel1.Visibility = Visibility.Visible;
                        ItemPanel2.Visibility = Visibility.Visible;
                        ItemPanel3.Visibility = Visibility.Collapsed;
                        ItemPanel4.Visibility = Visibility.Collapsed;
                        ItemPanel5.Visibility = Visibility.Collapsed;
                        ItemPanel6.Visibility = Visibility.Collapsed;
                        ItemPanel7.Visibility = Visibility.Collapsed;
                        break;
                    }

                case ViewState.State3: {
                        ItemPanel1.Visibility = Visibility.Visible;
                        ItemPanel2.Visibility = Visibility.Visible;
                        ItemPanel3.Visibility = Visibility.Visible;
                        ItemPanel4.Visibility = Visibility.Collapsed;
                        ItemPanel5.Visibility = Visibility.Collapsed;
                        ItemPanel6.Visibility = Visibility.Collapsed;
                        ItemPanel7.Visibility = Visibility.Collapsed;
                        break;
                    }

                case ViewState.State6: {
                        ItemPanel1.Visibility = Visibility.Visible;
                        ItemPanel2.Visibility = Visibility.Collapsed;
                        ItemPanel3.Visibility = Visibility.Collapsed;
                        ItemPanel4.Visibility = Visibility.Collapsed;
                        ItemPanel5.Visibility = Visibility.Collapsed;
                        ItemPanel6.Visibility = Visibility.Collapsed;
                        ItemPanel7.Visibility = Visibility.Collapsed;
                        break;
                    }

                case ViewState.State7: {
                        ItemPanel1.Visibility = Visibility.Visible;
                        ItemPanel2.Visibility = Visibility.Collapsed;
                        ItemPanel3.Visibility = Visibility.Collapsed;
                        ItemPanel4.Visibility = Visibility.Collapsed;
                        ItemPanel5.Visibility = Visibility.Collapsed;
                        ItemPanel6.Visibility = Visibility.Collapsed;
                        ItemPanel7.Visibility = Visibility.Visible;
                        break;
                    }

                case ViewState.State8: {
                        ItemPanel1.Visibility = Visibility.Collapsed;
                        ItemPanel2.Visibility = Visibility.Collapsed;
                        ItemPanel3.Visibility = Visibility.Collapsed;
                        ItemPanel4.Visibility = Visibility.Collapsed;
                        ItemPanel5.Visibility = Visibility.Collapsed;
                        ItemPanel6.Visibility = Visibility.Collapsed;
                        ItemPanel7.Visibility = Visibility.Visible;
                        break;
                    }

                case ViewState.Hidden: {
                        ItemPanel1.Visibility = Visibility.Collapsed;
                        ItemPanel2.Visibility = Visibility.Collapsed;
                        ItemPanel3.Visibility = Visibility.Collapsed;
                        ItemPanel4.Visibility = Visibility.Collapsed;
                        ItemPanel5.Visibility = Visibility.Collapsed;
                        ItemPanel6.Visibility = Visibility.Collapsed;
                        ItemPanel7.Visibility = Visibility.Collapsed;
                        break;
                    }
            }

            // Width restarts at 14 and grows by 70 for each visible panel. For example, State0
            // shows panels 1, 2 and 6, giving 14 + 3 × 70 = 224. Height stays fixed at 70.
            this.Width = 14;
            this.Height = 70;
            // Hidden returns before the loop, so no animations start. The width stays at the reset
            // value of 14.
            if (CurrentState == ViewState.Hidden) {
                this.Visibility = Visibility.Collapsed;
                return;
            }

            this.Visibility = Visibility.Visible;
            // ItemPanel7 is listed before ItemPanel6. Only visibility is tested, so this order
            // affects the sequence in which animations start, not the final width.
            FrameworkElement[] elements = new FrameworkElement[7] { ItemPanel1, ItemPanel2, ItemPanel3, ItemPanel4, ItemPanel5, ItemPanel7, ItemPanel6 };
            for (var i = 0; i < elements.Length; i++) {
                if (elements[i].Visibility == Visibility.Visible) {
                    // Each step adds to the current Width, which relies on the reset to 14 above
                    // to avoid growing across calls.
                    this.Width = Width + 70;
                    // Both animations share this 200 ms duration, so the fade and the slide finish
                    // together.
                    var num = 200;
                    var opacityAnimation = new DoubleAnimation();
                    opacityAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(num));
                    var moveAnimation = new ThicknessAnimation();
                    moveAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(num));
                    opacityAnimation.From = 0.0;
                    opacityAnimation.To = 1.0;
                    // The slide starts at a left margin equal to the panel's negative height and
                    // ends at 10.
                    moveAnimation.From = new Thickness(-elements[i].Height, 0, 0, 0);
                    moveAnimation.To = new Thickness(10, 0, 0, 0);
                    // BeginAnimation replaces any animation already running on the property, and
                    // the starting values are set explicitly, so every call restarts the fade from
                    // 0. By default the final values of 1 opacity and a margin of 10 are held
                    // after the animations end.
                    elements[i].BeginAnimation(UIElement.OpacityProperty, opacityAnimation);
                    elements[i].BeginAnimation(FrameworkElement.MarginProperty, moveAnimation);
                }
            }
        }

        private void chou2sub_Loaded(object sender, RoutedEventArgs e) { }
    }
}
