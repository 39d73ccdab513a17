// Stand-in for the maker's OK/Cancel message box.
using System.Windows.Forms;

namespace DSUtilities.CustomMessageBox
{
    public class OkCancelMsgBox : MsgBox
    {
        public OkCancelMsgBox(string message, string caption, MessageBoxIcon icon)
            : base(message, caption, icon, CustomDialogResult.Cancel, CustomDialogResult.OK, CustomDialogResult.Cancel)
        {
        }
    }
}
