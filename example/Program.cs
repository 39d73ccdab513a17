/*
 * Runs a form that hosts AutomatedTransferSettingsPage with a local folder on the left and an FTP
 * server on the right, built from up to five command-line arguments with defaults for any left
 * out. The form passes itself to the page as its IPageNavigator. OK asks the page to validate,
 * then writes its rules, report options and list counts to the console and closes. Cancel closes
 * with nothing written.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AlneVan.ConnectionProfile.CreateProfileWizard;
using DSUtilities.Templates.Wizard;
using FtpTransferCore.ClientSettings;

namespace Example
{
    /// <summary>
    /// Hosts the automated-transfer rules page as the wizard would, between a local folder and an
    /// FTP server. Arguments: [folder] [host] [port] [user] [password]. OK prints the rules.
    /// </summary>
    public class Program : Form, IPageNavigator
    {
        private readonly AutomatedTransferSettingsPage _page;

        private Program(string[] args)
        {
            // The host is read once and serves both as the client's display name and as the server
            // to connect to.
            string host = Arg(args, 1, "127.0.0.1");
            _page = new AutomatedTransferSettingsPage(this)
            {
                Dock = DockStyle.Fill,
                LeftClientSettings = new LocalClientSettings { CurrentWorkingDirectory = Path.GetFullPath(Arg(args, 0, ".")) },
                RightClientSettings = new FtpClientSettings
                {
                    ClientName = host,
                    CurrentWorkingDirectory = "/",
                    FtpConnectionSettings =
                    {
                        Host = host,
                        Port = int.Parse(Arg(args, 2, "2121")),
                        UserName = Arg(args, 3, "anonymous"),
                        Password = Arg(args, 4, string.Empty)
                    }
                }
            };
            var okButton = new Button { Text = "OK" };
            var cancelButton = new Button { Text = "Cancel" };
            okButton.Click += OkButton_Click;
            cancelButton.Click += (sender, e) => Close();
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(okButton);
            // Sized before the page is docked, which would fit it to the form's default size.
            ClientSize = new System.Drawing.Size(_page.Width, _page.Height + buttons.Height);
            // The page is added before the bottom-docked buttons, so the buttons are laid out
            // first along the bottom and the filled page takes the space left above them.
            Controls.Add(_page);
            Controls.Add(buttons);
            CancelButton = cancelButton;
            Text = "Automated transfer rules";
        }

        private static string Arg(string[] args, int index, string fallback)
        {
            // Example: with two arguments given, index 1 returns the second one and index 2
            // returns its fallback.
            return args.Length > index ? args[index] : fallback;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            if (!_page.ValidatePage())
            {
                return;
            }
            // The cast needs the page to return AutomatedTransferSettingsPageData; any other type
            // throws InvalidCastException.
            var data = (AutomatedTransferSettingsPageData)_page.GetPageData();
            var rules = data.AutomatedTransferSettings;
            Console.WriteLine("Transfer rule: " + rules.TransferRule);
            Console.WriteLine("After transfer from left: " + rules.ActionAfterTransferFromLeft + " " + rules.LeftMoveLocation);
            Console.WriteLine("After transfer from right: " + rules.ActionAfterTransferFromRight + " " + rules.RightMoveLocation);
            Console.WriteLine("Delete unique files from left: " + rules.IsToDeleteUniqueFilesFromLeft);
            Console.WriteLine("Delete unique files from right: " + rules.IsToDeleteUniqueFilesFromRight);
            Console.WriteLine("Rename after transfer: " + rules.IsToRenameFileAfterTransfer);
            Console.WriteLine("File conflict resolution: " + data.FileConflictResolution);
            Console.WriteLine("Transfer report: " + data.IsToSaveTransferReport);
            var report = data.TransferReportSettings;
            // This line reads through FtpConnectionSettingsEx.FtpConnectionSettings and
            // EmailSettings, so each must be non-null in the page's data.
            Console.WriteLine("Report on PC, FTP server, e-mail: " + report.IsToSaveReportOnPcLocaton + ", " + report.IsToUploadReportOnFtpServer + ", " + report.IsToSendReportAsEmail + " (" + report.FtpConnectionSettingsEx.FtpConnectionSettings.Host + ", " + report.EmailSettings.From + ")");
            Console.WriteLine("Schedules: " + data.Schedules.Count);
            // Include and exclude patterns are added together, e.g. 2 included and 1 excluded
            // prints 3.
            Console.WriteLine("Filters: " + (data.FilterCollection.IncludePatterns.Count + data.FilterCollection.ExcludePatterns.Count));
            Console.WriteLine("Actions: " + data.ActionsToPerform.Count);
            Console.WriteLine("Rename rules: " + data.RenameFileSettings.Count);
            Close();
        }

        /// <summary>
        /// WinForms needs a single-threaded apartment on the UI thread for dialogs and the
        /// clipboard.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new Program(args));
        }
    }
}
