using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using FtpTransferCore.TransferRequest;

namespace AlneVan.TransferQueueControl
{
    public class TransferQueueListView : ListView, IDisposable
    {
        public TransferQueueListView()
        {
            DisplayMemberPath = "SourceItemName";
        }

        public ObservableCollection<TransferRequestEx> TransferRequests
        {
            set { ItemsSource = value; }
        }

        public bool IsMultipleSelectionEnabled
        {
            set { SelectionMode = value ? SelectionMode.Extended : SelectionMode.Single; }
        }

        /// <summary>
        /// Puts SelectedItems in the order of the items in the list, so the remove and move code
        /// can walk them from the top down.
        /// </summary>
        public void OrderSelectedItemsbyIndexInAscending()
        {
            var ordered = SelectedItems.Cast<object>().OrderBy(Items.IndexOf).ToArray();
            SelectedItems.Clear();
            foreach (var item in ordered)
            {
                SelectedItems.Add(item);
            }
        }

        public void Dispose()
        {
            ItemsSource = null;
        }
    }
}
