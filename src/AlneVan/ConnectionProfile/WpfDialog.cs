using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using AlneVan.StringResources;

namespace AlneVan.ConnectionProfile
{
    /// <summary>
    /// Builds the plain layouts of the WPF dialogs written in code: a list with its buttons beside
    /// it, labelled text boxes, and the closing buttons.
    /// </summary>
    internal static class WpfDialog
    {
        public static Button Button(string text, RoutedEventHandler click)
        {
            Button button = new Button { Content = text, MinWidth = 75, Margin = new Thickness(4) };
            if (click != null)
            {
                button.Click += click;
            }
            return button;
        }

        /// <summary>
        /// A caption above the list, and the buttons stacked on the list's right.
        /// </summary>
        public static UIElement ListWithButtons(string caption, Control list, params Button[] buttons)
        {
            StackPanel buttonPanel = new StackPanel();
            foreach (Button button in buttons)
            {
                buttonPanel.Children.Add(button);
            }
            DockPanel.SetDock(buttonPanel, Dock.Right);
            list.Height = 150;
            list.Margin = new Thickness(4);
            return new StackPanel
            {
                Children =
                {
                    new Label { Content = caption },
                    new DockPanel { Children = { buttonPanel, list } }
                }
            };
        }

        /// <summary>
        /// The list with Add, Edit and Remove beside it: Add appends what read gives, Edit puts it
        /// in place of the selected item, Remove takes the selected item out.
        /// </summary>
        public static UIElement EditableList<T>(string caption, Selector list, ObservableCollection<T> items, Func<T> read)
        {
            return ListWithButtons(caption, list,
                Button(Strings.Add, (sender, e) => items.Add(read())),
                Button(Strings.Edit, (sender, e) =>
                {
                    if (list.SelectedIndex >= 0)
                    {
                        items[list.SelectedIndex] = read();
                    }
                }),
                Button(Strings.Remove, (sender, e) =>
                {
                    if (list.SelectedIndex >= 0)
                    {
                        items.RemoveAt(list.SelectedIndex);
                    }
                }));
        }

        /// <summary>
        /// A caption beside its text box.
        /// </summary>
        public static UIElement Field(string caption, TextBox textBox)
        {
            Label label = new Label { Content = caption, MinWidth = 110 };
            DockPanel.SetDock(label, Dock.Left);
            textBox.Margin = new Thickness(4);
            return new DockPanel { Children = { label, textBox } };
        }

        /// <summary>
        /// Stacks the parts and puts the closing buttons under them: OK, which closes with true,
        /// and Cancel; or only Close.
        /// </summary>
        public static void SetContent(Window window, bool isOkCancel, params UIElement[] parts)
        {
            StackPanel content = new StackPanel { Margin = new Thickness(8) };
            foreach (UIElement part in parts)
            {
                content.Children.Add(part);
            }
            StackPanel closingButtons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            if (isOkCancel)
            {
                Button ok = Button(Strings.Ok, (sender, e) => window.DialogResult = true);
                ok.IsDefault = true;
                closingButtons.Children.Add(ok);
            }
            Button cancel = Button(isOkCancel ? Strings.Cancel : Strings.Close, null);
            cancel.IsCancel = true;
            closingButtons.Children.Add(cancel);
            content.Children.Add(closingButtons);
            window.Content = content;
            window.Width = 460;
            window.SizeToContent = SizeToContent.Height;
            window.ResizeMode = ResizeMode.NoResize;
            window.ShowInTaskbar = false;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
        }
    }
}
