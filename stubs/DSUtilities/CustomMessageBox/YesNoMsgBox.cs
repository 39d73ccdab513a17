// Stand-in for the maker's Yes/No message box.
using System.Windows.Forms;

namespace DSUtilities.CustomMessageBox
{
    public class YesNoMsgBox : MsgBox
    {
        public YesNoMsgBox(string message, string caption, MessageBoxIcon icon)
            : base(message, caption, icon, CustomDialogResult.No, CustomDialogResult.Yes, CustomDialogResult.No)
        {
        }
    }
}
