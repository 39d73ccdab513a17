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
            SelectionMode = SelectionMode.Extended;
        }

        public ObservableCollection<TransferRequestEx> TransferRequests
        {
            set { ItemsSource = value; }
        }

        private bool _isMultipleSelectionEnabled = true;

        /// <summary>
        /// While false, only the item picked last stays selected. The selection mode stays Extended,
        /// because the queue changes SelectedItems itself, which WPF refuses in Single mode.
        /// </summary>
        public bool IsMultipleSelectionEnabled
        {
            set { _isMultipleSelectionEnabled = value; }
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            if (!_isMultipleSelectionEnabled && SelectedItems.Count > 1 && e.AddedItems.Count > 0)
            {
                SelectedItem = e.AddedItems[e.AddedItems.Count - 1];
                return;
            }
            base.OnSelectionChanged(e);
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
