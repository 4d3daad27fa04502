// Stand-in for ComponentOne C1.Win.C1Ribbon ribbon items (RibbonButton, RibbonToggleButton,
// RibbonSplitButton, RibbonLabel, RibbonSeparator, RibbonMenu, RibbonComboBox, RibbonProgressBar,
// RibbonListItem, RibbonGroup, RibbonTab, RibbonApplicationMenu, RibbonQat, RibbonConfigToolBar).
// Items are components; a ribbon or status bar that holds one shows it through a Windows Forms
// view (ItemViews.cs) that follows every property change.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    /// <summary>
    /// Models ribbon items as components whose property setters store the value and then call
    /// Changed, which runs Sync on each live registered view, through BeginInvoke when the view's
    /// handle belongs to another thread. Views are created by NewView or registered by AddView and
    /// AddWatcher, and disposed ones are pruned whenever Views is read. Containers list what they
    /// hold through Children, and Walk yields a tree depth-first, returning each item once even if
    /// it is reachable twice. PerformClick raises Click only when the item is visible and the item
    /// and every Owner above it are enabled. Pressing a toggle button releases the other buttons
    /// with the same ToggleGroupName under the same owner.
    /// </summary>
    public abstract class RibbonItem : Component
    {
        string _name = "", _text = "", _toolTip, _description;
        bool _visible = true, _enabled = true;
        Image _smallImage, _largeImage;
        readonly List<Control> _views = new List<Control>();

        /// <summary>The group, tab, menu or list the item was first added to.</summary>
        internal RibbonItem Owner;

        public string Name
        {
            get { return _name; }
            set { _name = value ?? ""; foreach (var v in Views) v.Name = _name; }
        }

        public virtual string Text
        {
            get { return _text; }
            set { _text = value ?? ""; Changed(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Changed(); }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; Changed(); }
        }

        public Image SmallImage
        {
            get { return _smallImage; }
            set { _smallImage = value; Changed(); }
        }

        public Image LargeImage
        {
            get { return _largeImage; }
            set { _largeImage = value; Changed(); }
        }

        public string ToolTip
        {
            get { return _toolTip; }
            set { _toolTip = value; Changed(); }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; Changed(); }
        }

        public string KeyTip { get; set; }

        public event EventHandler Click;

        /// <summary>Raises Click, as a user's click does, if the item can be clicked.</summary>
        public void PerformClick()
        {
            if (CanClick)
                OnClick(EventArgs.Empty);
        }

        protected virtual void OnClick(EventArgs e)
        {
            var h = Click;
            if (h != null) h(this, e);
        }

        /// <summary>Visible, and enabled along with every group, tab or menu that holds it.</summary>
        internal bool CanClick
        {
            get { return _visible && IsEnabledInTree; }
        }

        internal bool IsEnabledInTree
        {
            get
            {
                for (var i = this; i != null; i = i.Owner)
                    if (!i._enabled) return false;
                return true;
            }
        }

        /// <summary>Items held inside this one (group items, menu items, list items...).</summary>
        internal virtual IEnumerable<RibbonItem> Children
        {
            get { return Enumerable.Empty<RibbonItem>(); }
        }

        internal static IEnumerable<RibbonItem> Walk(RibbonItem item, HashSet<RibbonItem> seen)
        {
            if (item == null || !seen.Add(item))
                yield break;
            yield return item;
            foreach (var child in item.Children.ToList())
                foreach (var x in Walk(child, seen))
                    yield return x;
        }

        // ----- views -----

        internal IEnumerable<Control> Views
        {
            get { _views.RemoveAll(v => v.IsDisposed); return _views.ToList(); }
        }

        /// <summary>Makes a view of this item; large is the tall form used inside ribbon groups.</summary>
        internal virtual Control CreateView(bool large)
        {
            return new ButtonView(this, large);
        }

        internal Control NewView(bool large)
        {
            var v = CreateView(large);
            v.Name = _name;
            v.Tag = this;
            _views.Add(v);
            ((IItemView)v).Sync();
            return v;
        }

        /// <summary>Registers a view made elsewhere (tab captions) and brings it up to date.</summary>
        internal Control AddView(Control view)
        {
            _views.Add(view);
            ((IItemView)view).Sync();
            return view;
        }

        /// <summary>Registers a control that is told (Sync) whenever this item changes.</summary>
        internal void AddWatcher(Control watcher)
        {
            if (!_views.Contains(watcher)) _views.Add(watcher);
        }

        /// <summary>Brings every view of this item up to date (on the view's own thread).</summary>
        internal void Changed()
        {
            foreach (var v in Views)
            {
                var iv = (IItemView)v;
                if (v.IsHandleCreated && v.InvokeRequired)
                    v.BeginInvoke((MethodInvoker)iv.Sync);
                else
                    iv.Sync();
            }
        }

        /// <summary>What a click on a view of the item does.</summary>
        internal virtual void ViewClicked(Control view)
        {
            PerformClick();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                foreach (var v in Views)
                    v.Dispose();
            base.Dispose(disposing);
        }
    }

    public class RibbonButton : RibbonItem
    {
        Font _font;

        public Keys ShortcutKeys { get; set; }

        public Font Font
        {
            get { return _font; }
            set { _font = value; Changed(); }
        }
    }

    public class RibbonToggleButton : RibbonItem
    {
        bool _pressed;

        public string ToggleGroupName { get; set; }

        /// <summary>False: a pressed button of a toggle group stays pressed when clicked again.</summary>
        public bool CanDepress { get; set; } = true;

        public bool SelectableInListItem { get; set; }

        public SupportedGroupSizing SupportedGroupSizing { get; set; }

        public bool Pressed
        {
            get { return _pressed; }
            set
            {
                if (_pressed == value) return;
                _pressed = value;
                if (value && !string.IsNullOrEmpty(ToggleGroupName) && Owner != null)
                    foreach (var other in Owner.Children.OfType<RibbonToggleButton>())
                        if (other != this && other.ToggleGroupName == ToggleGroupName)
                            other.Pressed = false;
                Changed();
            }
        }

        protected override void OnClick(EventArgs e)
        {
            if (!(Pressed && !CanDepress && !string.IsNullOrEmpty(ToggleGroupName)))
                Pressed = !Pressed;
            base.OnClick(e);
        }
    }

    public class RibbonSeparator : RibbonItem
    {
        internal override Control CreateView(bool large)
        {
            return new SeparatorView(this);
        }
    }

    public class RibbonLabel : RibbonItem
    {
        internal override Control CreateView(bool large)
        {
            return new LabelView(this);
        }
    }

    /// <summary>A button that drops down a menu of its items.</summary>
    public class RibbonMenu : RibbonItem
    {
        readonly RibbonItemCollection _items;

        public RibbonMenu()
        {
            _items = new RibbonItemCollection(this, Changed);
        }

        public RibbonItemCollection Items
        {
            get { return _items; }
        }

        internal override IEnumerable<RibbonItem> Children
        {
            get { return _items; }
        }

        internal override void ViewClicked(Control view)
        {
            if (!CanClick) return;
            PerformClick();
            DropDowns.Show(view, _items);
        }
    }

    /// <summary>A button (raises Click) that also drops down a menu of its items.</summary>
    public class RibbonSplitButton : RibbonMenu
    {
    }

    /// <summary>A row of items, shown side by side.</summary>
    public class RibbonListItem : RibbonItem
    {
        readonly RibbonItemCollection _items;

        public RibbonListItem()
        {
            _items = new RibbonItemCollection(this, Changed);
        }

        public RibbonItemCollection Items
        {
            get { return _items; }
        }

        public bool AllowSelection { get; set; } = true;

        internal override IEnumerable<RibbonItem> Children
        {
            get { return _items; }
        }

        internal override Control CreateView(bool large)
        {
            return new ListItemView(this);
        }
    }

    public class RibbonProgressBar : RibbonItem
    {
        int _value;

        public int Value
        {
            get { return _value; }
            set { _value = value; Changed(); }
        }

        internal override Control CreateView(bool large)
        {
            return new ProgressView(this);
        }
    }

    /// <summary>A labelled drop-down list of the Text of its items.</summary>
    public class RibbonComboBox : RibbonItem
    {
        readonly RibbonItemCollection _items;
        int _selectedIndex = -1;
        string _label;

        public RibbonComboBox()
        {
            _items = new RibbonItemCollection(this, ItemsChanged);
        }

        public RibbonItemCollection Items
        {
            get { return _items; }
        }

        public RibbonComboBoxStyle DropDownStyle { get; set; }

        public string Label
        {
            get { return _label; }
            set { _label = value; Changed(); }
        }

        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                if (value < -1 || value >= _items.Count)
                    throw new ArgumentOutOfRangeException("value");
                if (value == _selectedIndex) return;
                _selectedIndex = value;
                Changed();
                OnSelectedIndexChanged(EventArgs.Empty);
            }
        }

        /// <summary>The selected item's text.</summary>
        public override string Text
        {
            get { return _selectedIndex >= 0 ? _items[_selectedIndex].Text : base.Text; }
            set { base.Text = value; }
        }

        public event EventHandler SelectedIndexChanged;

        protected virtual void OnSelectedIndexChanged(EventArgs e)
        {
            var h = SelectedIndexChanged;
            if (h != null) h(this, e);
        }

        void ItemsChanged()
        {
            if (_selectedIndex >= _items.Count)
                _selectedIndex = -1;
            Changed();
        }

        internal override Control CreateView(bool large)
        {
            return new ComboView(this);
        }
    }

    public class RibbonGroup : RibbonItem
    {
        readonly RibbonItemCollection _items;

        public RibbonGroup()
        {
            _items = new RibbonItemCollection(this, Changed);
        }

        public RibbonItemCollection Items
        {
            get { return _items; }
        }

        public Image Image { get; set; }
        public string GroupKeyTip { get; set; }
        public string GroupToolTip { get; set; }
        public bool TrimLongCaption { get; set; }
        public bool HasLauncherButton { get; set; }
        public string LauncherKeyTip { get; set; }

        internal override IEnumerable<RibbonItem> Children
        {
            get { return _items; }
        }

        internal override Control CreateView(bool large)
        {
            return new GroupView(this);
        }
    }

    public class RibbonTab : RibbonItem
    {
        readonly RibbonGroupCollection _groups;

        public RibbonTab()
        {
            _groups = new RibbonGroupCollection(this);
        }

        public RibbonGroupCollection Groups
        {
            get { return _groups; }
        }

        public Image Image { get; set; }

        internal override IEnumerable<RibbonItem> Children
        {
            get { return _groups; }
        }

        internal override Control CreateView(bool large)
        {
            return new TabView(this);
        }
    }

    /// <summary>The FILE button at the left of the tab strip; it drops down its three panes.</summary>
    public class RibbonApplicationMenu : RibbonItem
    {
        readonly RibbonItemCollection _left, _right, _bottom;

        public RibbonApplicationMenu()
        {
            _left = new RibbonItemCollection(this, null);
            _right = new RibbonItemCollection(this, null);
            _bottom = new RibbonItemCollection(this, null);
        }

        public RibbonItemCollection LeftPaneItems { get { return _left; } }
        public RibbonItemCollection RightPaneItems { get { return _right; } }
        public RibbonItemCollection BottomPaneItems { get { return _bottom; } }
        public ColoredButton ColoredButton { get; set; }
        public int DropDownWidth { get; set; }
        public bool Win7Look { get; set; }

        internal override IEnumerable<RibbonItem> Children
        {
            get { return _left.Concat(_right).Concat(_bottom); }
        }

        internal override void ViewClicked(Control view)
        {
            if (!CanClick) return;
            PerformClick();
            // All three panes drop down as one list, with a separator before the right pane and
            // before the bottom pane when they hold items, unlike ComponentOne, which lays the
            // panes out as separate areas of the menu.
            var all = new List<RibbonItem>(_left);
            if (_right.Count > 0) { all.Add(new RibbonSeparator()); all.AddRange(_right); }
            if (_bottom.Count > 0) { all.Add(new RibbonSeparator()); all.AddRange(_bottom); }
            DropDowns.Show(view, all);
        }
    }

    /// <summary>Quick access toolbar: shows ItemLinks at the right of the tab strip when visible.</summary>
    public class RibbonQat : RibbonItem
    {
        readonly RibbonItemCollection _hot, _links;

        public RibbonQat()
        {
            // Links do not take ownership of the items they point at.
            _hot = new RibbonItemCollection(null, null);
            _links = new RibbonItemCollection(null, Changed);
        }

        public RibbonItemCollection HotItemLinks { get { return _hot; } }
        public RibbonItemCollection ItemLinks { get { return _links; } }

        internal override IEnumerable<RibbonItem> Children
        {
            get { return _links; }
        }
    }

    /// <summary>The small buttons at the right of the tab strip.</summary>
    public class RibbonConfigToolBar : RibbonItem
    {
        readonly RibbonItemCollection _items;

        public RibbonConfigToolBar()
        {
            _items = new RibbonItemCollection(this, Changed);
        }

        public RibbonItemCollection Items { get { return _items; } }

        internal override IEnumerable<RibbonItem> Children
        {
            get { return _items; }
        }
    }
}
