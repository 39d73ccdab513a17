using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AlneVan.StringResources;

namespace AlneVan.ConnectionProfile.CreateProfileWizard
{
    /// <summary>
    /// Lays out the small settings forms built in code: label and field rows under the heading of
    /// the control area, and OK and Cancel in the command area.
    /// </summary>
    internal static class FormRows
    {
        /// <summary>
        /// Adds a label and its field as the next row, below the lowest control of the area.
        /// </summary>
        public static T Add<T>(Panel controlArea, string label, T field) where T : Control
        {
            int top = Bottom(controlArea) + 6;
            controlArea.Controls.Add(new Label { Text = label, AutoSize = true, Location = new Point(12, top + 3) });
            field.SetBounds(120, top, 260, field.Height);
            controlArea.Controls.Add(field);
            return field;
        }

        /// <summary>
        /// The lowest edge of the controls in the area.
        /// </summary>
        public static int Bottom(Panel controlArea)
        {
            return controlArea.Controls.Cast<Control>().Max(c => c.Bottom);
        }

        /// <summary>
        /// Adds OK and Cancel, which close the form with their results, and fits the form to its
        /// rows.
        /// </summary>
        public static Button AddOkCancel(Form form, Panel controlArea, Panel commandArea)
        {
            Button ok = new Button { Text = Strings.Ok, DialogResult = DialogResult.OK, Location = new Point(218, 10) };
            Button cancel = new Button { Text = Strings.Cancel, DialogResult = DialogResult.Cancel, Location = new Point(305, 10) };
            commandArea.Controls.Add(ok);
            commandArea.Controls.Add(cancel);
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            form.ClientSize = new Size(392, Bottom(controlArea) + 12 + commandArea.Height);
            return ok;
        }

        /// <summary>
        /// Keeps OK enabled only while the required text box holds more than white space.
        /// </summary>
        public static void EnableWhileFilled(Button ok, TextBox required)
        {
            EventHandler update = (sender, e) => ok.Enabled = !string.IsNullOrWhiteSpace(required.Text);
            required.TextChanged += update;
            update(required, EventArgs.Empty);
        }
    }
}
