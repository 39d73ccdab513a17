/*
 * A tab control with a settable list of context-menu items that can focus its selected tab and
 * refuses drag data not tagged as coming from the transfer tab control. Its Dispose is virtual and
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace AlneVan.TransferTabControl
{
    public partial class TabControlEx : System.IDisposable
    {
        public virtual IEnumerable<MenuItem> TabContextMenuItems { get; set; }

        public TabControlEx()
        {
            InitializeComponent();
        }

        public void FocusSelectedTabItem()
        {
            TabItemEx selectedTabItem = SelectedItem as TabItemEx;
            if (selectedTabItem != null) selectedTabItem.Focus();
        }

        private void ProcessDragOver(object sender, DragEventArgs e)
        {
            RejectDroppedItemsNotFromTransfertTabControl(e);
        }

        private void ProcessDragEnter(object sender, DragEventArgs e)
        {
            RejectDroppedItemsNotFromTransfertTabControl(e);
        }

        private static void RejectDroppedItemsNotFromTransfertTabControl(DragEventArgs e)
        {
            // If the data carries no ItemsSource value, the nullable is null and does not match,
            // so the drop is refused. Only TransferTabControl leaves the event's effects
            // unchanged.
            ItemsSource? itemSource = (ItemsSource?)e.Data.GetData(typeof(ItemsSource));
            if (itemSource == AlneVan.ItemsSource.TransferTabControl) return;
            e.Effects = DragDropEffects.None;
            e.Handled = true;
        }

        public virtual void Dispose()
        {
        }
    }
}
