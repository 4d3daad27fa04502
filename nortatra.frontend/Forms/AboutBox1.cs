using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace nortatra.frontend.Forms
{
    /// <summary>
    /// The program's title, version, copyright and description, read from the assembly.
    /// </summary>
    public class AboutBox1 : Form
    {
        public AboutBox1()
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            // If the attribute is missing, ?. gives null, and string concatenation treats that as
            // empty, so the caption becomes just "About ".
            string title = asm.GetCustomAttribute<AssemblyTitleAttribute>()?.Title;
            Text = "About " + title;
            ClientSize = new Size(360, 170);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            // CenterParent takes effect when the dialog is shown with ShowDialog over an owner.
            StartPosition = FormStartPosition.CenterParent;
            var text = new Label
            {
                Name = "lblAbout",
                Location = new Point(12, 12),
                Size = new Size(336, 110),
                Text = title + Environment.NewLine + "Version " + asm.GetName().Version + Environment.NewLine +
                       asm.GetCustomAttribute<AssemblyCopyrightAttribute>()?.Copyright + Environment.NewLine + Environment.NewLine +
                       asm.GetCustomAttribute<AssemblyDescriptionAttribute>()?.Description
            };
            // Clicking the button closes a modal dialog with OK, and AcceptButton makes Enter do
            // the same.
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(273, 132) };
            Controls.AddRange(new Control[] { text, ok });
            AcceptButton = ok;
        }
    }
}
