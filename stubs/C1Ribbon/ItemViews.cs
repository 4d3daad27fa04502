// Stand-in for the ComponentOne C1.Win.C1Ribbon item rendering: plain Windows Forms controls that
// show a ribbon item and follow its properties (one view per place the item is shown).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    internal interface IItemView
    {
        void Sync();
    }

    internal static class ItemViews
    {
        internal const int RowHeight = 22;

        static ToolTip _tips;

        internal static ToolTip Tips
        {
            get { return _tips ?? (_tips = new ToolTip()); }
        }

        internal static void SetTip(Control c, string tip)
        {
            if (!string.IsNullOrEmpty(tip) || !string.IsNullOrEmpty(Tips.GetToolTip(c)))
                Tips.SetToolTip(c, tip ?? "");
        }

        /// <summary>True when host already shows exactly these items, in this order.</summary>
        internal static bool Shows(Control host, IList<RibbonItem> items)
        {
            if (host.Controls.Count != items.Count) return false;
            for (int i = 0; i < items.Count; i++)
                if (host.Controls[i].Tag != items[i]) return false;
            return true;
        }

        /// <summary>Replaces host's child views with new views of items, unless it already shows them.</summary>
        internal static void Fill(Control host, IList<RibbonItem> items, bool large)
        {
            if (Shows(host, items)) return;
            host.SuspendLayout();
            foreach (var c in host.Controls.Cast<Control>().ToList())
            {
                host.Controls.Remove(c);
                c.Dispose();
            }
            foreach (var item in items)
                host.Controls.Add(item.NewView(large));
            host.ResumeLayout(true);
        }

        /// <summary>Whether a child view should take space: its item's Visible (the control's own
        /// Visible reads false while a parent is hidden).</summary>
        internal static bool Shown(Control c)
        {
            var item = c.Tag as RibbonItem;
            return item != null ? item.Visible : c.Visible;
        }

        internal static void Place(Control c, int x, int y, int w, int h)
        {
            var r = new Rectangle(x, y, w, h);
            if (c.Bounds != r) c.Bounds = r;
        }

        internal static Image Shrink(Image large, ref Image source, ref Image scaled)
        {
            if (large == null) return null;
            if (large.Width <= 16 && large.Height <= 16) return large;
            if (source != large)
            {
                if (scaled != null) scaled.Dispose();
                scaled = new Bitmap(large, 16, 16);
                source = large;
            }
            return scaled;
        }
    }

    /// <summary>Button, toggle button, menu, split button and application menu.</summary>
    internal sealed class ButtonView : Button, IItemView
    {
        readonly RibbonItem _item;
        readonly bool _large;
        Image _source, _scaled;

        internal ButtonView(RibbonItem item, bool large)
        {
            _item = item;
            _large = large;
            // Like the ribbon's buttons, it does not take the focus from the form's editors.
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            FlatAppearance.MouseOverBackColor = RibbonStyle.Hot;
            FlatAppearance.MouseDownBackColor = RibbonStyle.PressedBack;
            Margin = Padding.Empty;
            Padding = Padding.Empty;
        }

        internal bool Tall
        {
            get { return _large && _item.LargeImage != null; }
        }

        public void Sync()
        {
            var text = _item.Text;
            if (_item is RibbonMenu || _item is RibbonApplicationMenu)
                text = (text + " \u25BE").Trim();
            Text = text;
            Visible = _item.Visible;
            Enabled = _item.Enabled;
            var rb = _item as RibbonButton;
            if (rb != null && rb.Font != null && Font != rb.Font)
                Font = rb.Font;

            var toggle = _item as RibbonToggleButton;
            if (_item is RibbonApplicationMenu)
            {
                BackColor = Color.FromArgb(196, 43, 28);
                ForeColor = Color.White;
            }
            else
                BackColor = toggle != null && toggle.Pressed ? RibbonStyle.PressedBack : Color.Empty;

            var img = Tall ? _item.LargeImage : (_item.SmallImage != null ? ItemViews.Shrink(_item.SmallImage, ref _source, ref _scaled) : ItemViews.Shrink(_item.LargeImage, ref _source, ref _scaled));
            Image = img;
            var ts = text.Length > 0 ? TextRenderer.MeasureText(text, Font) : Size.Empty;
            if (Tall)
            {
                TextImageRelation = TextImageRelation.ImageAboveText;
                ImageAlign = ContentAlignment.TopCenter;
                TextAlign = ContentAlignment.BottomCenter;
                Size = new Size(Math.Max(img.Width, ts.Width) + 10, GroupView.ContentHeight);
            }
            else
            {
                TextImageRelation = TextImageRelation.ImageBeforeText;
                ImageAlign = ContentAlignment.MiddleLeft;
                TextAlign = ContentAlignment.MiddleLeft;
                int w = 6 + (img != null ? img.Width + 4 : 0) + (ts.Width > 0 ? ts.Width + 4 : 0);
                Size = new Size(Math.Max(w, 22), ItemViews.RowHeight);
            }
            ItemViews.SetTip(this, _item.ToolTip ?? _item.Description);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            (Parent as C1StatusBar)?.ItemClicked();
            _item.ViewClicked(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _scaled != null) { _scaled.Dispose(); _scaled = null; }
            base.Dispose(disposing);
        }
    }

    internal sealed class LabelView : Label, IItemView
    {
        readonly RibbonItem _item;
        Image _source, _scaled;

        internal LabelView(RibbonItem item)
        {
            _item = item;
            AutoSize = false;
            Margin = Padding.Empty;
            ImageAlign = ContentAlignment.MiddleLeft;
            TextAlign = ContentAlignment.MiddleLeft;
        }

        public void Sync()
        {
            Text = _item.Text;
            Visible = _item.Visible;
            Enabled = _item.Enabled;
            var img = ItemViews.Shrink(_item.SmallImage ?? _item.LargeImage, ref _source, ref _scaled);
            Image = img;
            int pad = img != null ? img.Width + 3 : 0;
            Padding = new Padding(pad, 0, 0, 0);
            var ts = Text.Length > 0 ? TextRenderer.MeasureText(Text, Font) : Size.Empty;
            Size = new Size(pad + ts.Width + 6, ItemViews.RowHeight);
            ItemViews.SetTip(this, _item.ToolTip ?? _item.Description);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _scaled != null) { _scaled.Dispose(); _scaled = null; }
            base.Dispose(disposing);
        }
    }

    internal sealed class SeparatorView : Control, IItemView
    {
        readonly RibbonItem _item;

        internal SeparatorView(RibbonItem item)
        {
            _item = item;
            SetStyle(ControlStyles.Selectable, false);
            SetStyle(ControlStyles.ResizeRedraw, true);
            Size = new Size(7, ItemViews.RowHeight);
        }

        public void Sync()
        {
            Visible = _item.Visible;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = Width / 2;
            using (var p = new Pen(SystemColors.ControlDark))
                e.Graphics.DrawLine(p, x, 2, x, Height - 3);
        }
    }

    internal sealed class ProgressView : ProgressBar, IItemView
    {
        readonly RibbonProgressBar _item;

        internal ProgressView(RibbonProgressBar item)
        {
            _item = item;
            Size = new Size(100, 16);
        }

        public void Sync()
        {
            Value = Math.Max(Minimum, Math.Min(Maximum, _item.Value));
            Visible = _item.Visible;
            Enabled = _item.Enabled;
        }
    }

    internal sealed class ComboView : Panel, IItemView
    {
        readonly RibbonComboBox _item;
        readonly Label _label = new Label();
        readonly ComboBox _combo = new ComboBox();
        bool _syncing;

        internal ComboView(RibbonComboBox item)
        {
            _item = item;
            _label.AutoSize = false;
            _label.TextAlign = ContentAlignment.MiddleLeft;
            _combo.DropDownStyle = ComboBoxStyle.DropDownList;
            _combo.Width = 150;
            _combo.SelectedIndexChanged += delegate
            {
                if (!_syncing && _combo.SelectedIndex != _item.SelectedIndex)
                    _item.SelectedIndex = _combo.SelectedIndex;
            };
            Controls.Add(_label);
            Controls.Add(_combo);
        }

        public void Sync()
        {
            _syncing = true;
            try
            {
                _label.Text = _item.Label ?? "";
                var texts = _item.Items.Select(i => i.Text).ToList();
                if (!texts.SequenceEqual(_combo.Items.Cast<object>().Select(o => (string)o)))
                {
                    _combo.Items.Clear();
                    foreach (var t in texts) _combo.Items.Add(t);
                }
                if (_combo.SelectedIndex != _item.SelectedIndex)
                    _combo.SelectedIndex = _item.SelectedIndex;
                Visible = _item.Visible;
                Enabled = _item.Enabled;
                int lw = _label.Text.Length > 0 ? TextRenderer.MeasureText(_label.Text, Font).Width + 4 : 0;
                Size = new Size(lw + _combo.Width + 2, Math.Max(ItemViews.RowHeight, _combo.Height));
                ItemViews.SetTip(_combo, _item.ToolTip ?? _item.Description);
                PerformLayout();
            }
            finally { _syncing = false; }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int lw = Width - _combo.Width - 2;
            ItemViews.Place(_label, 0, 0, Math.Max(0, lw), Height);
            _combo.Location = new Point(Math.Max(0, lw), Math.Max(0, (Height - _combo.Height) / 2));
        }
    }

    /// <summary>A row of small item views.</summary>
    internal sealed class ListItemView : Panel, IItemView
    {
        readonly RibbonListItem _item;

        internal ListItemView(RibbonListItem item)
        {
            _item = item;
            Margin = Padding.Empty;
            Size = new Size(10, ItemViews.RowHeight);
        }

        public void Sync()
        {
            ItemViews.Fill(this, _item.Items, false);
            Visible = _item.Visible;
            Enabled = _item.Enabled;
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int x = 0;
            foreach (Control c in Controls)
            {
                if (!ItemViews.Shown(c)) continue;
                ItemViews.Place(c, x, 0, c.Width, ItemViews.RowHeight);
                x += c.Width;
            }
            var size = new Size(Math.Max(x, 4), ItemViews.RowHeight);
            if (Size != size) Size = size;
        }
    }

    /// <summary>A ribbon group: its items in columns (tall buttons take a column, small items stack
    /// three high), caption underneath.</summary>
    internal sealed class GroupView : Panel, IItemView
    {
        internal const int ContentHeight = 3 * ItemViews.RowHeight;
        internal const int CaptionHeight = 17;
        internal const int GroupHeight = ContentHeight + CaptionHeight + 6;
        readonly RibbonGroup _group;

        internal GroupView(RibbonGroup group)
        {
            _group = group;
            SetStyle(ControlStyles.ResizeRedraw, true);
            Margin = Padding.Empty;
            Size = new Size(40, GroupHeight);
        }

        public void Sync()
        {
            ItemViews.Fill(this, _group.Items, true);
            Visible = _group.Visible;
            Enabled = _group.Enabled;
            ItemViews.SetTip(this, _group.GroupToolTip);
            PerformLayout();
            Invalidate();
        }

        static bool IsTall(Control c)
        {
            var b = c as ButtonView;
            return c is SeparatorView || (b != null && b.Tall);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int x = 4, row = 0, colWidth = 0;
            const int top = 3;
            foreach (Control c in Controls)
            {
                if (!ItemViews.Shown(c)) continue;
                if (IsTall(c))
                {
                    if (row > 0) { x += colWidth + 2; row = 0; colWidth = 0; }
                    ItemViews.Place(c, x, top, c.Width, ContentHeight);
                    x += c.Width + 2;
                    continue;
                }
                int h = Math.Min(c.Height, ContentHeight);
                if (row > 0 && row + h > ContentHeight) { x += colWidth + 2; row = 0; colWidth = 0; }
                ItemViews.Place(c, x, top + row, c.Width, h);
                row += h;
                colWidth = Math.Max(colWidth, c.Width);
            }
            if (row > 0) x += colWidth + 2;
            int caption = TextRenderer.MeasureText(_group.Text, Font).Width + 10;
            int w = Math.Max(x + 3, caption);
            if (Width != w) Width = w;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var r = new Rectangle(0, Height - CaptionHeight - 1, Width - 1, CaptionHeight);
            TextRenderer.DrawText(e.Graphics, _group.Text, Font, r, Enabled ? SystemColors.GrayText : SystemColors.ControlDark,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            using (var p = new Pen(Color.FromArgb(200, 205, 215)))
                e.Graphics.DrawLine(p, Width - 1, 3, Width - 1, Height - 4);
        }
    }

    /// <summary>The body of a ribbon tab: its groups side by side.</summary>
    internal sealed class TabView : Panel, IItemView
    {
        readonly RibbonTab _tab;

        internal TabView(RibbonTab tab)
        {
            _tab = tab;
            Dock = DockStyle.Fill;
        }

        public void Sync()
        {
            ItemViews.Fill(this, _tab.Groups.Cast<RibbonItem>().ToList(), true);
            Enabled = _tab.Enabled;
            PerformLayout();
        }

        /// <summary>
        /// Groups are placed side by side at their full width and are never shrunk or collapsed
        /// when the tab is too narrow to hold them all, unlike C1Ribbon, which reduces group sizes
        /// so that they fit.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int x = 2;
            foreach (Control c in Controls)
            {
                if (!ItemViews.Shown(c)) continue;
                ItemViews.Place(c, x, 1, c.Width, GroupView.GroupHeight);
                x += c.Width + 1;
            }
        }
    }

    /// <summary>The caption of a tab in the ribbon's tab strip.</summary>
    internal sealed class TabHeader : Button, IItemView
    {
        readonly RibbonTab _tab;
        readonly C1Ribbon _ribbon;

        internal TabHeader(RibbonTab tab, C1Ribbon ribbon)
        {
            _tab = tab;
            _ribbon = ribbon;
            Tag = tab;
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            Margin = Padding.Empty;
        }

        public void Sync()
        {
            Text = _tab.Text;
            Visible = _tab.Visible;
            Enabled = _tab.Enabled;
            bool selected = _ribbon.SelectedTab == _tab;
            BackColor = selected ? RibbonStyle.Surface : RibbonStyle.Accent;
            ForeColor = selected ? RibbonStyle.Accent : Color.White;
            FlatAppearance.MouseOverBackColor = selected ? RibbonStyle.Surface : ControlPaint.Light(RibbonStyle.Accent);
            Size = new Size(TextRenderer.MeasureText(Text, Font).Width + 20, C1Ribbon.StripHeight - 2);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            _ribbon.SelectedTab = _tab;
        }
    }

    /// <summary>Drop-down menus of ribbon items (built when they open, so they show the items as
    /// they are then).</summary>
    internal static class DropDowns
    {
        internal static void Show(Control anchor, IEnumerable<RibbonItem> items)
        {
            var menu = new ContextMenuStrip();
            Fill(menu.Items, items);
            if (menu.Items.Count == 0) { menu.Dispose(); return; }
            menu.Closed += delegate { anchor.BeginInvoke((MethodInvoker)menu.Dispose); };
            menu.Show(anchor, new Point(0, anchor.Height));
        }

        static void Fill(ToolStripItemCollection into, IEnumerable<RibbonItem> items)
        {
            foreach (var item in items.ToList())
            {
                if (!item.Visible) continue;
                var it = item;
                Image img = it.SmallImage ?? it.LargeImage;
                if (it is RibbonSeparator)
                    into.Add(new ToolStripSeparator());
                else if (it is RibbonLabel || it is RibbonComboBox || it is RibbonProgressBar)
                    into.Add(new ToolStripLabel(it.Text, it.SmallImage));
                else if (it is RibbonListItem)
                    Fill(into, ((RibbonListItem)it).Items);
                else
                {
                    var mi = new ToolStripMenuItem(it.Text, img);
                    mi.Enabled = it.Enabled;
                    mi.ToolTipText = it.ToolTip;
                    var t = it as RibbonToggleButton;
                    if (t != null) mi.Checked = t.Pressed;
                    var b = it as RibbonButton;
                    if (b != null && b.ShortcutKeys != Keys.None) mi.ShortcutKeyDisplayString = new KeysConverter().ConvertToString(b.ShortcutKeys);
                    var m = it as RibbonMenu;
                    if (m != null)
                        Fill(mi.DropDownItems, m.Items);
                    if (m == null || m is RibbonSplitButton || m.Items.Count == 0)
                        mi.Click += delegate { it.PerformClick(); };
                    into.Add(mi);
                }
            }
        }
    }
}
