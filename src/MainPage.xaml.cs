using System.Linq;
using System.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls;

namespace GridViewComboBoxColumn_RDDS
{
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// Holds the customer key the edited order had before the confirmed edit, so that the
        /// dialog callback can put it back after the edit has ended.
        /// </summary>
        private string customerID;
        /// <summary>
        /// The order whose cell was edited, so that the key goes back to it and not to whichever
        /// row is selected, if any, when the dialog closes.
        /// </summary>
        private GridViewComboBoxColumn_RDDS.Web.Order order;
        public MainPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fires after the grid has already written the new value into the order, so declining the
        /// dialog has to undo the change rather than block it.
        /// </summary>
        private void grid_CellEditEnded(object sender, GridViewCellEditEndedEventArgs e)
        {
            if (e.Cell.Column.UniqueName == "Customer")
            {
                // Only a pick of this one customer key triggers the confirmation; every other
                // choice in the column is committed without asking.
                if (e.NewData.ToString() == "ANATR")
                {
                    // Captured before the dialog opens, because the dialog closes later, after
                    // this handler has returned and the cell no longer holds the old value.
                    this.customerID = e.OldData.ToString();
                    this.order = e.Cell.DataContext as GridViewComboBoxColumn_RDDS.Web.Order;
                    RadWindow.Confirm(new DialogParameters()
                    {
                        Content = "Are you sure?",
                        Closed = this.OnDialogClosed
                    });
                }
            }
        }

        private void OnDialogClosed(object sender, WindowClosedEventArgs e)
        {
            // Only an explicit "no" restores the old key; accepting, or any other result, keeps
            // the new one.
            if (e.DialogResult == false)
            {                
                this.order.CustomerID = this.customerID;
            }
        }
    }
}
