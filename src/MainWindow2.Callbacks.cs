/*
 * Declares nested types on the window: a row-and-column cell position, a parameterless refresh
 * delegate type, and a view-state enum.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace App
{
    public partial class MainWindow2 : System.Windows.Window, System.Windows.Markup.IComponentConnector
	{
        /// <summary>
        /// Mutable value type, so changing a copy's Row or Column leaves the original unchanged.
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

        private delegate void RefreshCallback();

        /// <summary>
        /// Explicit values keep each state's integer fixed if members are reordered.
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
