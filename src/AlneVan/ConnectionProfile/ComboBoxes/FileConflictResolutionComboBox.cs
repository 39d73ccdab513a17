/*
 * Fills the combo box with each FileConflictResolution value as the item itself. Selection, Remove
 * and Contains therefore work on enum values, while OnFormat swaps in the display text. Remove
 * lets a caller narrow the choices, and Reset brings all of them back.
 */
using System;
using System.Windows.Forms;
using AlneVan.StringResources;
using FtpTransferCore.TransferRequest;

namespace AlneVan.ConnectionProfile.ComboBoxes
{
    /// <summary>
    /// Holds one item per FileConflictResolution value and shows each under its localized text.
    /// </summary>
    public class FileConflictResolutionComboBox : ComboBox
    {
        public FileConflictResolutionComboBox()
        {
            Reset();
        }

        public FileConflictResolution SelectedConflictResolution
        {
            // Unboxing a null SelectedItem, as after Reset, throws NullReferenceException.
            get { return (FileConflictResolution)SelectedItem; }
            set { SelectedItem = value; }
        }

        public void Remove(FileConflictResolution value)
        {
            Items.Remove(value);
        }

        public bool Contains(FileConflictResolution value)
        {
            return Items.Contains(value);
        }

        /// <summary>
        /// Brings back the full list. The selection is cleared; the caller selects again.
        /// </summary>
        public void Reset()
        {
            Items.Clear();
            // Enum.GetValues returns values in ascending numeric order, so the list follows the
            // enum's numbers.
            foreach (FileConflictResolution value in Enum.GetValues(typeof(FileConflictResolution)))
            {
                Items.Add(value);
            }
        }

        /// <summary>
        /// Only the shown text changes; the items stay enum values.
        /// </summary>
        protected override void OnFormat(ListControlConvertEventArgs e)
        {
            e.Value = GetText((FileConflictResolution)e.ListItem);
        }

        private static string GetText(FileConflictResolution value)
        {
            switch (value)
            {
                case FileConflictResolution.ResumeTransfer: return Strings.ConflictResumeTransfer;
                case FileConflictResolution.ResumeTransferIfFileHasBeenModified: return Strings.ConflictResumeIfModified;
                case FileConflictResolution.Rename: return Strings.ConflictRename;
                case FileConflictResolution.SkipFile: return Strings.ConflictSkipFile;
                case FileConflictResolution.OverwriteIfNewer: return Strings.ConflictOverwriteIfNewer;
                // A value without its own string shows its enum name, as for any member not among
                // the five cases above.
                default: return value.ToString();
            }
        }
    }
}
