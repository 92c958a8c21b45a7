using System.Windows.Controls;

namespace App
{
    /// <summary>
    /// One entry of the draw reel: a text scaled to fill the control's size.
    /// </summary>
    public partial class FittedTextControl : UserControl
    {
        public FittedTextControl()
        {
            InitializeComponent();
        }

        string txtValue = "";

        public string Txt
        {
            set
            {
                txtValue = value;
                this.DisplayText.Text = value;
            }
            get { return txtValue; }
        }
    }
}
