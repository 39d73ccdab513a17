/*
 * Loads an FTP connection from the given settings, or a blank one when they hold none, into host,
 * port, user, password and protocol rows. GetFtpConnectionSettingsEx builds a new settings object
 * from the fields and leaves the given one unchanged. Passive mode has no field, so it is carried
 * over from the settings loaded.
 */
using System;
using System.Windows.Forms;
using AlneVan.StringResources;
using DSUtilities.Templates;
using FtpTransferCore.ClientSettings;
using FtpTransferCore.FtpComponentContract.Enums;
using TransferProfiles;

namespace AlneVan.ConnectionProfile.CreateProfileWizard
{
    /// <summary>
    /// Edits the FTP server the transfer reports are uploaded to. OK needs a host, as the report
    /// form counts the upload as configured only when the host is set.
    /// </summary>
    public class ConfigureFtpSettingsForm : ThemedFormTemplate
    {
        private readonly FtpConnectionSettings _settings;
        private readonly TextBox _hostTextBox;
        private readonly NumericUpDown _portUpDown;
        private readonly TextBox _userNameTextBox;
        private readonly TextBox _passwordTextBox;
        private readonly ComboBox _protocolComboBox;

        public ConfigureFtpSettingsForm(IFtpConnectionSettingsEx settings)
        {
            // A null connection falls back to new default settings, so the rows below can read
            // from it without checks.
            _settings = settings.FtpConnectionSettings ?? new FtpConnectionSettings();
            Text = lblHeading.Text = Strings.FtpServerForReports;
            _hostTextBox = FormRows.Add(pnlControlArea, Strings.Host, new TextBox { Text = _settings.Host });
            // The initializer sets Minimum and Maximum before Value, so a stored port outside 1 to
            // 65535, such as 0, throws ArgumentOutOfRangeException here.
            _portUpDown = FormRows.Add(pnlControlArea, Strings.Port, new NumericUpDown { Minimum = 1, Maximum = 65535, Value = _settings.Port });
            _userNameTextBox = FormRows.Add(pnlControlArea, Strings.UserName, new TextBox { Text = _settings.UserName });
            _passwordTextBox = FormRows.Add(pnlControlArea, Strings.Password, new TextBox { Text = _settings.Password, UseSystemPasswordChar = true });
            _protocolComboBox = FormRows.Add(pnlControlArea, Strings.Protocol, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            // The items follow the enum's order, so an item's index is its protocol.
            foreach (FtpProtocol protocol in Enum.GetValues(typeof(FtpProtocol)))
            {
                // The upper-cased enum names are display text only; the choice is read back by
                // index.
                _protocolComboBox.Items.Add(protocol.ToString().ToUpperInvariant());
            }
            // Example: a protocol whose value is 1 selects the second item.
            _protocolComboBox.SelectedIndex = (int)_settings.Protocol;
            FormRows.EnableWhileFilled(FormRows.AddOkCancel(this, pnlControlArea, pnlCommandArea), _hostTextBox);
        }

        public IFtpConnectionSettingsEx GetFtpConnectionSettingsEx()
        {
            // Host is trimmed, but user name and password are kept as typed, spaces included.
            return new FtpConnectionSettingsEx
            {
                FtpConnectionSettings = new FtpConnectionSettings
                {
                    Host = _hostTextBox.Text.Trim(),
                    Port = (int)_portUpDown.Value,
                    UserName = _userNameTextBox.Text,
                    Password = _passwordTextBox.Text,
                    Protocol = (FtpProtocol)_protocolComboBox.SelectedIndex,
                    IsPassiveMode = _settings.IsPassiveMode
                }
            };
        }
    }
}
