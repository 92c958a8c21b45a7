using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace App
{
    public partial class MainWindow2 : System.Windows.Window, System.Windows.Markup.IComponentConnector
	{
        /// <summary>
        /// Called by the XAML loader once per named or event-bearing element, with the id that the
        /// markup compiler gave that element. Each case casts the target to the exact element type,
        /// so changing an element's type in the markup without rebuilding makes the cast throw.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        void global::System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) 
        {
            int connectionId_ = connectionId; 
            switch (connectionId_)
            {
            case 1:
                // Id 1 is the window itself, so every window-level handler is attached here,
                // before Loaded fires.
                this.RootWindow = ((App.MainWindow2)target);
                this.RootWindow.Loaded += new System.Windows.RoutedEventHandler(this.Chou2Window_Loaded);
                this.RootWindow.KeyUp += new System.Windows.Input.KeyEventHandler(this.Chou2Window_KeyUp);
                this.RootWindow.MouseMove += new System.Windows.Input.MouseEventHandler(this.Chou2Window_MouseMove);
                this.RootWindow.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.Chou2Window_MouseLeftButtonDown);
                // Closing takes a CancelEventHandler, so Chou2Window_Closing can stop the window
                // from closing by setting Cancel.
                this.RootWindow.Closing += new System.ComponentModel.CancelEventHandler(this.Chou2Window_Closing);
                this.RootWindow.KeyDown += new System.Windows.Input.KeyEventHandler(this.Chou2Window_KeyDown);
                return;
            case 2:
                this.ContentViewbox = ((System.Windows.Controls.Viewbox)(target));
                return;
            case 3:
                this.MainPanel = ((App.ImageRainCanvas)(target));
                return;
            case 4:
                this.TitleText = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 5:
                this.SubtitleText = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 6:
                this.LoadingPanel = ((App.PulseTextControl)(target));
                return;
            case 7:
                this.ChildHost = ((App.AnimationCanvas)(target));
                return;
            case 8:
                this.ValueText = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 9:
                this.LabelText = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 10:
                this.LeftIcon = ((System.Windows.Controls.Image)(target));
                return;
            case 11:
                this.RightIcon = ((System.Windows.Controls.Image)(target));
                return;
            case 12:
                this.FooterPanel = ((App.FadeTextControl)(target));
                return;
            case 13:
                this.StatusText = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 14:
                this.DetailText = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 15:
                this.ContentBorder = ((System.Windows.Controls.Border)(target));
                return;
            case 16:
                this.ContentPanel = ((App.SlideshowView)(target));
                return;
            case 17:
                this.FooterPanel2 = ((App.GameBoard)(target));
                return;
            case 18:
                this.ErrorPanel = ((App.PictureGrid)(target));
                return;
            case 19:
                this.ResultPanel = ((App.SpinWheelPanel)(target));
                return;
            case 20:
                this.SettingsPanel = ((App.RotatingGalleryView)(target));
                return;
            // An id with no case does not throw. It only sets hasUnmappedPart, so a markup element
            // with no matching field is never connected.
            default:
                this.hasUnmappedPart = true;
                return;
            }
        }
        
        /// <summary>
        /// A grid position as a plain value type. Copies are independent, so changing Row or Column
        /// on a copy leaves the original unchanged.
        /// </summary>
        public struct CellIndex
        {
            
            public int Row;
            
            public int Column;
            
            public CellIndex(int row, int column)
            {
                this.Row = row;
                this.Column = column;
            }
        }

        /// <summary>
        /// Takes no arguments and returns nothing, which lets a refresh be passed as a single
        /// callback.
        /// </summary>
        private delegate void RefreshCallback();

        /// <summary>
        /// The numbers are set explicitly, so a stored or cast int keeps its meaning if members are
        /// reordered. For example, 4 always maps back to Failed.
        /// </summary>
        public enum ViewState : int
        {
            Idle = 0,
            
            Loading = 1,
            
            Ready = 2,
            
            Saving = 3,
            
            Failed = 4,

        }

    }
}
