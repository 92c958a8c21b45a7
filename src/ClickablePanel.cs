namespace App {
    public partial class ClickablePanel : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        public delegate void CompletedHandler();

        private bool canClick;
        private ClickablePanel.CompletedHandler completedCallback;

        public ClickablePanel() {
            ClickablePanelInitializer.Invoke(this);
            MouseDownRemover.Invoke(this, new System.Windows.Input.MouseButtonEventHandler(Panel1_MouseDown));
            MouseDownSubscriber.Invoke(this, new System.Windows.Input.MouseButtonEventHandler(Panel1_MouseDown));
        }

        public bool CanClick {
            get { return canClick; }
            set { canClick = value; }
        }

        public event CompletedHandler completed {
            add {
                CompletedHandler current = completedCallback;
                CompletedHandler original;
                do {
                    original = current;
                    CompletedHandler combined = (CompletedHandler)DelegateCombiner.Invoke(original, value);
                    current = System.Threading.Interlocked.CompareExchange(ref completedCallback, combined, original);
                } while ((object)current != (object)original);
            }
            remove {
                CompletedHandler current = completedCallback;
                CompletedHandler original;
                do {
                    original = current;
                    CompletedHandler reduced = (CompletedHandler)DelegateRemover.Invoke(original, value);
                    current = System.Threading.Interlocked.CompareExchange(ref completedCallback, reduced, original);
                } while ((object)current != (object)original);
            }
        }

        public void Panel1_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            if (!PanelCanClickReader.Invoke(this)) {
                return;
            }
            LoadingSpinner spinner = (LoadingSpinner)VisualTreeExtensions.FindAncestor(this);
            SpinnerFinishedRemover.Call(spinner, new LoadingSpinner.CompletedHandler(OnSpinnerCompleted));
            SpinnerFinishedAdder.Call(spinner, new LoadingSpinner.CompletedHandler(OnSpinnerCompleted));
            if (spinner != null) {
                spinner.Animate(true);
            }
        }

        private void OnSpinnerCompleted() {
            try {
                CompletedHandlerInvoker.Call(completedCallback);
            }
            catch {
            }
        }
    }
}
