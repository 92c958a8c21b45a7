using System.Windows.Controls;

namespace App
{
    /// <summary>
    /// The face of a card that a flip reveals: the prize picture, its name below it and a cover
    /// that dims the face when the card is shown as a non-winning result.
    /// </summary>
    public partial class PaiItem : UserControl
    {
        public PaiItem()
        {
            InitializeComponent();
        }

        bool canClick = false;

        /// <summary>
        /// Whether the face still takes clicks; a revealed face does not.
        /// </summary>
        public bool CanClick
        {
            get { return canClick; }
            set { canClick = value; }
        }
    }
}
