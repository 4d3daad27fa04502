// Stand-in for ComponentOne C1.Win.C1Ribbon.C1StatusBar: a bar docked at the bottom of the form;
// LeftPaneItems run from the left edge, RightPaneItems end at the right edge. Buttons in it are
// flat buttons that raise the item's Click. The real bar draws its items itself, so a click on a
// button is also a click on the bar: the bar's Click is raised first, then the item's.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    /// <summary>
    /// Lays out the status bar's item views. Left-pane views run rightward from x = 2, one pixel
    /// apart. Right-pane views are placed leftward from the right edge, less the 14-pixel grip when
    /// SizingGrip is on. Rebuild refills the views from both collections, skipping the refill when
    /// they already show the same items and the same left count. Rebuild is held off between
    /// BeginInit and EndInit.
    /// </summary>
    public class C1StatusBar : Control, ISupportInitialize
    {
        const int GripWidth = 14;
        readonly RibbonItemCollection _left, _right;
        bool _initializing;
        bool _sizingGrip = true;
        int _leftCount;

        public C1StatusBar()
        {
            _left = new RibbonItemCollection(null, Rebuild);
            _right = new RibbonItemCollection(null, Rebuild);
            SetStyle(ControlStyles.ResizeRedraw, true);
            Dock = DockStyle.Bottom;
            Height = 23;
            BackColor = Color.FromArgb(218, 227, 240);
        }

        public RibbonItemCollection LeftPaneItems
        {
            get { return _left; }
        }

        public RibbonItemCollection RightPaneItems
        {
            get { return _right; }
        }

        public bool SizingGrip
        {
            get { return _sizingGrip; }
            set { _sizingGrip = value; PerformLayout(); Invalidate(); }
        }

        public void BeginInit()
        {
            _initializing = true;
        }

        public void EndInit()
        {
            _initializing = false;
            Rebuild();
        }

        internal void ItemClicked()
        {
            OnClick(EventArgs.Empty);
        }

        internal IEnumerable<RibbonItem> AllItems()
        {
            return _left.Concat(_right).ToList();
        }

        void Rebuild()
        {
            if (_initializing) return;
            var all = _left.Concat(_right).ToList();
            if (ItemViews.Shows(this, all) && _leftCount == _left.Count) return;
            ItemViews.Fill(this, new List<RibbonItem>(), false);
            ItemViews.Fill(this, all, false);
            _leftCount = _left.Count;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int h = Math.Min(ItemViews.RowHeight, Math.Max(4, Height - 2));
            int x = 2;
            for (int i = 0; i < Controls.Count && i < _leftCount; i++)
            {
                var c = Controls[i];
                if (!ItemViews.Shown(c)) continue;
                int ch = c is ProgressView ? Math.Min(c.Height, h) : h;
                ItemViews.Place(c, x, (Height - ch) / 2, c.Width, ch);
                x += c.Width + 1;
            }
            int right = Width - 2 - (_sizingGrip ? GripWidth : 0);
            for (int i = Controls.Count - 1; i >= _leftCount; i--)
            {
                var c = Controls[i];
                if (!ItemViews.Shown(c)) continue;
                right -= c.Width;
                ItemViews.Place(c, right, (Height - h) / 2, c.Width, h);
                right -= 1;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var p = new Pen(Color.FromArgb(180, 190, 205)))
                e.Graphics.DrawLine(p, 0, 0, Width, 0);
            if (_sizingGrip)
                ControlPaint.DrawSizeGrip(e.Graphics, BackColor, new Rectangle(Width - GripWidth, Height - GripWidth, GripWidth, GripWidth));
        }
    }
}
