// Stand-in for ComponentOne C1.Win.C1Ribbon.C1Ribbon: a strip docked at the top of the form with
// the application menu button, one caption per tab and the quick-access and configuration
// buttons; under it the selected tab's groups of items.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    public class C1Ribbon : Control, ISupportInitialize
    {
        internal const int StripHeight = 24;
        const int RibbonHeight = StripHeight + GroupView.GroupHeight + 3;

        readonly RibbonTabCollection _tabs;
        readonly RibbonItemCollection _qatItems;
        readonly Strip _strip;
        readonly Panel _body;
        RibbonApplicationMenu _appMenu;
        RibbonConfigToolBar _configToolBar;
        RibbonQat _qat;
        RibbonTab _selected;
        bool _initializing;

        public C1Ribbon()
        {
            _tabs = new RibbonTabCollection(Rebuild);
            _qatItems = new RibbonItemCollection(null, null);
            _strip = new Strip(this);
            _body = new Panel { Dock = DockStyle.Fill, BackColor = RibbonStyle.Surface };
            Controls.Add(_body);
            Controls.Add(_strip);
            Dock = DockStyle.Top;
            Height = RibbonHeight;
        }

        public RibbonTabCollection Tabs
        {
            get { return _tabs; }
        }

        public RibbonItemCollection QatItemsHolder
        {
            get { return _qatItems; }
        }

        public RibbonApplicationMenu ApplicationMenuHolder
        {
            get { return _appMenu; }
            set { _appMenu = value; _strip.Watch(value); Rebuild(); }
        }

        public RibbonConfigToolBar ConfigToolBarHolder
        {
            get { return _configToolBar; }
            set { _configToolBar = value; _strip.Watch(value); Rebuild(); }
        }

        public RibbonQat QatHolder
        {
            get { return _qat; }
            set { _qat = value; _strip.Watch(value); Rebuild(); }
        }

        public int MinimumHeight { get; set; }

        public int MinimumWidth { get; set; }

        public void BeginInit()
        {
            _initializing = true;
        }

        public void EndInit()
        {
            _initializing = false;
            Rebuild();
        }

        /// <summary>The tab whose groups are shown.</summary>
        internal RibbonTab SelectedTab
        {
            get { return _selected; }
            set
            {
                _selected = value;
                foreach (Control c in _body.Controls)
                    c.Visible = c.Tag == value;
                foreach (var h in _strip.Controls.OfType<TabHeader>())
                    h.Sync();
            }
        }

        /// <summary>Every item reachable from the ribbon (for ShortcutKeys).</summary>
        internal IEnumerable<RibbonItem> AllItems()
        {
            foreach (var t in _tabs) yield return t;
            if (_appMenu != null) yield return _appMenu;
            if (_configToolBar != null) yield return _configToolBar;
            foreach (var i in _qatItems) yield return i;
        }

        /// <summary>
        /// The height passed in is always replaced by the constant RibbonHeight, so the ribbon
        /// keeps one fixed height and has no minimized state, unlike C1Ribbon, whose body can be
        /// collapsed down to its tab strip.
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width, RibbonHeight, specified);
        }

        void Rebuild()
        {
            if (_initializing) return;
            SuspendLayout();
            _strip.Rebuild();
            var tabs = _tabs.Cast<RibbonItem>().ToList();
            if (!ItemViews.Shows(_body, tabs))
                ItemViews.Fill(_body, tabs, true);
            if (_selected == null || !_tabs.Contains(_selected))
                SelectedTab = _tabs.FirstOrDefault(t => t.Visible);
            else
                SelectedTab = _selected;
            ResumeLayout(true);
        }

        /// <summary>The tab strip; it is also a view of the application menu, QAT and config bar,
        /// so changes to them rebuild it.</summary>
        sealed class Strip : Panel, IItemView
        {
            readonly C1Ribbon _ribbon;
            readonly List<RibbonItem> _rightItems = new List<RibbonItem>();

            internal Strip(C1Ribbon ribbon)
            {
                _ribbon = ribbon;
                Dock = DockStyle.Top;
                Height = StripHeight;
                BackColor = RibbonStyle.Accent;
            }

            internal void Watch(RibbonItem item)
            {
                if (item != null) item.AddWatcher(this);
            }

            public void Sync()
            {
                _ribbon.Rebuild();
            }

            List<object> Wanted()
            {
                var list = new List<object>();
                if (_ribbon._appMenu != null) list.Add(_ribbon._appMenu);
                list.AddRange(_ribbon._tabs);
                if (_ribbon._qat != null && _ribbon._qat.Visible) list.AddRange(_ribbon._qat.ItemLinks);
                if (_ribbon._configToolBar != null && _ribbon._configToolBar.Visible) list.AddRange(_ribbon._configToolBar.Items);
                return list;
            }

            internal void Rebuild()
            {
                var wanted = Wanted();
                if (Controls.Cast<Control>().Select(c => c.Tag).SequenceEqual(wanted)) return;
                SuspendLayout();
                foreach (var c in Controls.Cast<Control>().ToList())
                {
                    Controls.Remove(c);
                    c.Dispose();
                }
                _rightItems.Clear();
                if (_ribbon._appMenu != null) Controls.Add(_ribbon._appMenu.NewView(false));
                foreach (var t in _ribbon._tabs)
                    Controls.Add(t.AddView(new TabHeader(t, _ribbon)));
                foreach (var o in wanted.Skip(Controls.Count))
                {
                    var item = (RibbonItem)o;
                    _rightItems.Add(item);
                    var v = item.NewView(false);
                    v.ForeColor = Color.White;
                    Controls.Add(v);
                }
                ResumeLayout(true);
            }

            protected override void OnLayout(LayoutEventArgs e)
            {
                base.OnLayout(e);
                int x = 2, right = Width - 2;
                var rights = new List<Control>();
                foreach (Control c in Controls)
                {
                    if (!ItemViews.Shown(c)) continue;
                    if (_rightItems.Contains(c.Tag as RibbonItem)) { rights.Add(c); continue; }
                    ItemViews.Place(c, x, 1, c.Width, StripHeight - 2);
                    x += c.Width + 2;
                }
                for (int i = rights.Count - 1; i >= 0; i--)
                {
                    var c = rights[i];
                    right -= c.Width;
                    ItemViews.Place(c, right, 1, c.Width, StripHeight - 2);
                    right -= 2;
                }
            }
        }
    }
}
