// Stand-in for the maker's OK message box.
using System.Windows.Forms;

namespace DSUtilities.CustomMessageBox
{
    public class OkMsgBox : MsgBox
    {
        public OkMsgBox(string message, string caption, MessageBoxIcon icon)
            : base(message, caption, icon, CustomDialogResult.OK, CustomDialogResult.OK)
        {
        }
    }
}
