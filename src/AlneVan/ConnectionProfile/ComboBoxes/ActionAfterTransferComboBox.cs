using System.Windows.Forms;
using TransferProfiles;

namespace AlneVan.ConnectionProfile.ComboBoxes
{
    /// <summary>
    /// Offers Delete then Move, in that order: the page reads Move as index 1.
    /// </summary>
    public class ActionAfterTransferComboBox : ComboBox
    {
        public ActionAfterTransferComboBox()
        {
            Items.Add(ActionAfterTransfer.Delete);
            Items.Add(ActionAfterTransfer.Move);
        }

        public new ActionAfterTransfer SelectedItem
        {
            get { return (ActionAfterTransfer)base.SelectedItem; }
            set { base.SelectedItem = value; }
        }
    }
}
