using nortatra.Core.Class;
using nortatra.Data;
using nortatra.ims.Forms;
using bridge.Auth;
using C1.Win.C1Ribbon;
using System.Data.Entity;
using System.Windows.Forms;

namespace nortatra.frontend
{
    public partial class MainForm : C1RibbonForm
    {
    }
}
