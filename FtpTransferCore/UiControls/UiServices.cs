using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;

namespace FtpTransferCore.UiControls
{
    public static class UiServices
    {
        private static bool _isBusy;

        /// <summary>
        /// Makes the WinForms form the owner of the WPF window.
        /// </summary>
        public static void SetParent(Window window, Form parent)
        {
            new WindowInteropHelper(window).Owner = parent.Handle;
        }

        /// <summary>
        /// Shows the wait cursor until the dispatcher of the calling thread is idle again.
        /// </summary>
        public static void SetBusyState()
        {
            if (_isBusy)
            {
                return;
            }
            _isBusy = true;
            Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
            new DispatcherTimer(TimeSpan.Zero, DispatcherPriority.ApplicationIdle, OnIdle, Dispatcher.CurrentDispatcher);
        }

        private static void OnIdle(object sender, EventArgs e)
        {
            _isBusy = false;
            Mouse.OverrideCursor = null;
            ((DispatcherTimer)sender).Stop();
        }

        /// <summary>
        /// The nearest ancestor of type T, or null.
        /// </summary>
        public static T TryFindParent<T>(DependencyObject child) where T : DependencyObject
        {
            DependencyObject parent = GetParent(child);
            while (parent != null && !(parent is T))
            {
                parent = GetParent(parent);
            }
            return parent as T;
        }

        private static DependencyObject GetParent(DependencyObject child)
        {
            DependencyObject parent = child is Visual ? VisualTreeHelper.GetParent(child) : null;
            return parent ?? LogicalTreeHelper.GetParent(child);
        }
    }
}
