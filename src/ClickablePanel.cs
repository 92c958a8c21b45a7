namespace App {
    public class ClickablePanel : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        public delegate void CompletedHandler();

        private bool canClick;
        private ClickablePanel.CompletedHandler completedCallback;
        internal System.Windows.Controls.Grid layoutGrid;
        private bool contentLoaded;

        public ClickablePanel() {
            InitHolder.Invoke(this);
            SlotHolder015.Invoke(this, new System.Windows.Input.MouseButtonEventHandler(Panel1_MouseDown));
            InstanceHolder127.Invoke(this, new System.Windows.Input.MouseButtonEventHandler(Panel1_MouseDown));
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
                    CompletedHandler reduced = (CompletedHandler)SelfHolder032.Invoke(original, value);
                    current = System.Threading.Interlocked.CompareExchange(ref completedCallback, reduced, original);
                } while ((object)current != (object)original);
            }
        }

        public void Panel1_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            if (!ClickCheckHolder.Invoke(this)) {
                return;
            }
            LoadingSpinner spinner = (LoadingSpinner)VisualTreeExtensions.FindAncestor(this);
            SpinnerHolder1.Call(spinner, new LoadingSpinner.CompletedHandler(OnSpinnerCompleted));
            SpinnerHolder2.Call(spinner, new LoadingSpinner.CompletedHandler(OnSpinnerCompleted));
            if (spinner != null) {
                spinner.Animate(true);
            }
        }

        private void OnSpinnerCompleted() {
            try {
                InstanceHolder0054.Call(completedCallback);
            }
            catch {
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (contentLoaded) {
                return;
            }
            contentLoaded = true;
            System.Uri resourceLocator = InstanceHolder106.Invoke(ResourceStrings2.GetResourceString(33120), System.UriKind.Relative);
            ResourceLoader.Invoke(this, resourceLocator);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            int id = connectionId;
            if (id == 1) {
                layoutGrid = (System.Windows.Controls.Grid)target;
                return;
            }
            contentLoaded = true;
        }
    }
}
