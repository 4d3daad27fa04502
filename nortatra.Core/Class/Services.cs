/*
 * Keeps one shared tracker that saves and restores every form's position, size and window state,
 * identified by form name together with the virtual screen size.
 */
using System.Windows.Forms;
using Jot;
using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing;

namespace nortatra.Core.Class
{
    public static class Services
    {
        public static Jot.Tracker Tracker;

        static Services()
        {
            Tracker = new Tracker();
            // Position and size are skipped while a form is minimized or maximized, so only normal
            // bounds are stored; tracking ends when the form closes.
            Tracker.Configure<Form>()
            .Id(f => f.Name, System.Windows.Forms.SystemInformation.VirtualScreen.Size, true)
            .Properties(f => new { f.Top, f.Width, f.Height, f.Left, f.WindowState })
            .PersistOn("Move", "Resize", "FormClosing")
            .WhenPersistingProperty((f, p) => p.Cancel = f.WindowState !=
            FormWindowState.Normal && (p.Property == "Height"
            || p.Property == "Width" || p.Property == "Top" || p.Property == "Left"))
            .StopTrackingOn("FormClosing");
        }
       
    }


}
