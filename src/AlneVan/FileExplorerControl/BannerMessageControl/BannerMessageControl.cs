using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace AlneVan.FileExplorerControl.BannerMessageControl
{
    /// <summary>
    /// Shows a BannerMessage: its Text, and its LinkText as a link only when it is not empty. A click
    /// on the link calls the message's OnLinkClicked.
    /// </summary>
    public class BannerMessageControl : UserControl
    {
        private readonly TextBlock _textBlock = new TextBlock { TextWrapping = TextWrapping.Wrap };
        private readonly Run _linkRun = new Run();
        private readonly TextBlock _linkBlock;
        private BannerMessage _message;

        public BannerMessageControl()
        {
            var link = new Hyperlink(_linkRun);
            link.Click += Link_Click;
            _linkBlock = new TextBlock(link) { TextWrapping = TextWrapping.Wrap };

            var panel = new StackPanel();
            panel.Children.Add(_textBlock);
            panel.Children.Add(_linkBlock);
            Content = panel;
        }

        public BannerMessage Message
        {
            get { return _message; }
            set
            {
                _message = value;
                _textBlock.Text = value.Text;
                _linkRun.Text = value.LinkText;
                _linkBlock.Visibility = string.IsNullOrEmpty(value.LinkText) ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        private void Link_Click(object sender, RoutedEventArgs e)
        {
            _message.OnLinkClicked();
        }
    }
}
