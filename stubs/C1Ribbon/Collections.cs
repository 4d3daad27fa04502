// Stand-in for ComponentOne C1.Win.C1Ribbon collections (RibbonItemCollection,
// RibbonGroupCollection, RibbonTabCollection). Each tells its holder when it changes, so the
// views follow items added at run time.
using System;
using System.Collections.ObjectModel;

namespace C1.Win.C1Ribbon
{
    public class RibbonItemCollection : Collection<RibbonItem>
    {
        readonly RibbonItem _owner;
        readonly Action _changed;

        internal RibbonItemCollection(RibbonItem owner, Action changed)
        {
            _owner = owner;
            _changed = changed;
        }

        /// <summary>Adds a RibbonButton showing text (how combo boxes get their entries).</summary>
        public RibbonButton Add(string text)
        {
            var b = new RibbonButton();
            b.Text = text;
            Add(b);
            return b;
        }

        protected override void InsertItem(int index, RibbonItem item)
        {
            if (item == null) throw new ArgumentNullException("item");
            base.InsertItem(index, item);
            if (_owner != null && item.Owner == null)
                item.Owner = _owner;
            Notify();
        }

        protected override void SetItem(int index, RibbonItem item)
        {
            if (item == null) throw new ArgumentNullException("item");
            base.SetItem(index, item);
            if (_owner != null && item.Owner == null)
                item.Owner = _owner;
            Notify();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Notify();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Notify();
        }

        void Notify()
        {
            if (_changed != null) _changed();
        }
    }

    public class RibbonGroupCollection : Collection<RibbonGroup>
    {
        readonly RibbonTab _owner;

        internal RibbonGroupCollection(RibbonTab owner)
        {
            _owner = owner;
        }

        protected override void InsertItem(int index, RibbonGroup item)
        {
            if (item == null) throw new ArgumentNullException("item");
            base.InsertItem(index, item);
            if (item.Owner == null) item.Owner = _owner;
            _owner.Changed();
        }

        protected override void SetItem(int index, RibbonGroup item)
        {
            if (item == null) throw new ArgumentNullException("item");
            base.SetItem(index, item);
            if (item.Owner == null) item.Owner = _owner;
            _owner.Changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            _owner.Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            _owner.Changed();
        }
    }

    public class RibbonTabCollection : Collection<RibbonTab>
    {
        readonly Action _changed;

        internal RibbonTabCollection(Action changed)
        {
            _changed = changed;
        }

        protected override void InsertItem(int index, RibbonTab item)
        {
            if (item == null) throw new ArgumentNullException("item");
            base.InsertItem(index, item);
            _changed();
        }

        protected override void SetItem(int index, RibbonTab item)
        {
            if (item == null) throw new ArgumentNullException("item");
            base.SetItem(index, item);
            _changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            _changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            _changed();
        }
    }
}
