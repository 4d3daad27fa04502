// Stand-in for ComponentOne C1.Win.C1Ribbon.C1RibbonForm: a Form that keeps its VisualStyle and
// runs the ShortcutKeys of the RibbonButtons in its own ribbons and status bars.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    public class C1RibbonForm : Form
    {
        public VisualStyle VisualStyle { get; set; }

        /// <summary>The designer's copy of VisualStyle.</summary>
        public VisualStyle VisualStyleHolder
        {
            get { return VisualStyle; }
            set { VisualStyle = value; }
        }

        public Color BackgroundColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (ProcessShortcut(this, keyData))
                return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Finds a visible, enabled RibbonButton whose ShortcutKeys equal keys in the ribbons and
        /// status bars of form (not in other forms it holds) and raises its Click.
        /// </summary>
        internal static bool ProcessShortcut(Form form, Keys keys)
        {
            if (keys == Keys.None)
                return false;
            var seen = new HashSet<RibbonItem>();
            foreach (var item in ItemsOf(form, seen))
            {
                var button = item as RibbonButton;
                if (button != null && button.ShortcutKeys == keys && button.CanClick)
                {
                    button.PerformClick();
                    return true;
                }
            }
            return false;
        }

        static IEnumerable<RibbonItem> ItemsOf(Control parent, HashSet<RibbonItem> seen)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is Form)
                    continue;
                IEnumerable<RibbonItem> roots = null;
                if (c is C1Ribbon)
                    roots = ((C1Ribbon)c).AllItems();
                else if (c is C1StatusBar)
                    roots = ((C1StatusBar)c).AllItems();
                if (roots != null)
                    foreach (var item in roots)
                        foreach (var x in RibbonItem.Walk(item, seen))
                            yield return x;
                foreach (var x in ItemsOf(c, seen))
                    yield return x;
            }
        }
    }
}
