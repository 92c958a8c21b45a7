/*
 * Holds a two-way choice: releasing the left mouse button on the common button records "dismiss"
 * when the first option is checked and "check" otherwise, marks the panel done and closes the
 * window that errorLogger.AsWindow returns for this control.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace App
{
    /// <summary>
    /// 游戏答题 的摘要说明。
    /// </summary>
    public partial class ChoicePanel : UserControl
    {
        /// <summary>
        /// Starts as "p", which is neither value the click handler writes.
        /// </summary>
        private string sType = "p";

        public ChoicePanel()
        {
            InitializeComponent();
        }

        public string Seltype
        {
            get { return sType; }
            set { sType = value; }
        }

        private ActivationChecker errorLogger = new ActivationChecker();

        /// <summary>
        /// Set to true only by the click handler, just before the window closes.
        /// </summary>
        private bool isDone = false;

        public bool Isdone
        {
            get { return isDone; }
            set { isDone = value; }
        }

        private void btnCommon1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // IsChecked is nullable, and null counts as not chosen. Any state other than the first
            // option being checked selects "check".
            if ((null != firstOption.IsChecked) && (bool)firstOption.IsChecked)
            {
                this.Seltype = "dismiss";
            }
            else
            {
                this.Seltype = "check";
            }
            // Set before closing, so code reading the panel after the window shuts sees the choice
            // as finished.
            this.Isdone = true;
            errorLogger.AsWindow(this).Close();
        }

    

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Passes the string read from the UI_BIG_FONT_SIZE resource path to TagSetter.Invoke
            // with this control.
            TagSetter.Invoke(this, ResourceStrings.ReadResourceByPath("UI_BIG_FONT_SIZE"));
        }
      
    }
}
