// Stand-in for the maker's folder browser dialog: hands on to the WinForms FolderBrowserDialog.
using System.Windows.Forms;

namespace DSUtilities.Controls.FolderBrowserDialogEx
{
    public class FolderBrowserDialogEx
    {
        public string SelectedPath { get; set; }

        public string Description { get; set; }

        public DialogResult ShowDialog()
        {
            using (var dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = SelectedPath;
                dialog.Description = Description;
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    SelectedPath = dialog.SelectedPath;
                }
                return result;
            }
        }
    }
}
