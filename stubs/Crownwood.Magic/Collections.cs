// Stand-in for Crownwood.Magic.Collections: the typed lists behind MenuCommands and Contents, and
// the base of TabPageCollection and WizardPageCollection. Each tells its owner when it changes.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Crownwood.Magic.Docking;
using Crownwood.Magic.Menus;

namespace Crownwood.Magic.Collections
{
    public class NotifyCollection<T> : Collection<T>
    {
        bool quiet;

        public event EventHandler Changed;

        /// <summary>Replaces all items, telling the owner once.</summary>
        internal void Replace(IEnumerable<T> items)
        {
            quiet = true;
            Clear();
            foreach (T item in items)
                Add(item);
            quiet = false;
            OnChanged();
        }

        public new T Add(T item)
        {
            base.Add(item);
            return item;
        }

        public void AddRange(T[] items)
        {
            foreach (T item in items)
                Add(item);
        }

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }

        void OnChanged()
        {
            if (!quiet && Changed != null)
                Changed(this, EventArgs.Empty);
        }
    }

    public class MenuCommandCollection : NotifyCollection<MenuCommand> { }

    public class ContentCollection : NotifyCollection<Content>
    {
        public Content Add(System.Windows.Forms.Control control, string title)
        {
            Content content = new Content(control, title);
            Add(content);
            return content;
        }
    }
}
