// Stand-in for Crownwood.Magic.Controls.TabControl and TabPage: a row of tab buttons over the
// pages; the selected page fills the rest, the others are hidden.
using System;
using System.Windows.Forms;
using Crownwood.Magic.Collections;

namespace Crownwood.Magic.Controls
{
    public class TabPageCollection : NotifyCollection<TabPage> { }

    public class TabPage : Panel
    {
        internal readonly ToolStripButton Button = new ToolStripButton();
        internal TabControl Owner;
        int imageIndex = -1;
        System.Drawing.Icon icon;
        Control control;

        /// <summary>Which property of a page changed (the type of a handler's argument).</summary>
        public enum Property { }

        public TabPage()
        {
            Button.Click += delegate { Selected = true; };
        }

        public TabPage(string title, Control control) : this()
        {
            Title = title;
            Control = control;
        }

        /// <summary>The control that fills the page.</summary>
        public Control Control
        {
            get { return control; }
            set
            {
                if (control != null)
                    Controls.Remove(control);
                control = value;
                if (value != null)
                {
                    value.Dock = DockStyle.Fill;
                    Controls.Add(value);
                }
            }
        }

        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }

        public int ImageIndex
        {
            get { return imageIndex; }
            set { imageIndex = value; UpdateButton(); }
        }

        /// <summary>The icon of the page's tab, shown when no ImageIndex picks one.</summary>
        public System.Drawing.Icon Icon
        {
            get { return icon; }
            set { icon = value; UpdateButton(); }
        }

        /// <summary>Shows this page in the TabControl that holds it.</summary>
        public bool Selected
        {
            get { return Owner != null && Owner.SelectedTab == this; }
            set { if (value && Owner != null) Owner.SelectedTab = this; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            UpdateButton();
        }

        internal void UpdateButton()
        {
            Button.Text = Text;
            ImageList images = Owner != null ? Owner.ImageList : null;
            Button.Image = images != null && imageIndex >= 0 && imageIndex < images.Images.Count ? images.Images[imageIndex] : null;
            if (Button.Image == null && icon != null)
                Button.Image = icon.ToBitmap();
        }
    }

    public class TabControl : Panel
    {
        readonly ToolStrip strip = new ToolStrip();
        readonly Panel body = new Panel();
        TabPage current;

        public TabControl()
        {
            strip.GripStyle = ToolStripGripStyle.Hidden;
            strip.Dock = DockStyle.Top;
            body.Dock = DockStyle.Fill;
            Controls.Add(body);
            Controls.Add(strip);
            TabPages.Changed += delegate { Rebuild(); };
        }

        public TabPageCollection TabPages { get; } = new TabPageCollection();

        public ImageList ImageList { get; set; }

        public bool IDEPixelArea { get; set; }

        /// <summary>The row of tab buttons; the wizard hides it and steps with its own buttons.</summary>
        public bool ShowTabs
        {
            get { return strip.Visible; }
            set { strip.Visible = value; }
        }

        public event EventHandler SelectionChanged;

        public int SelectedIndex
        {
            get { return TabPages.IndexOf(current); }
            set
            {
                if (value >= -1 && value < TabPages.Count)
                    SelectedTab = value >= 0 ? TabPages[value] : null;
            }
        }

        public TabPage SelectedTab
        {
            get { return current; }
            set
            {
                if (value != null && !TabPages.Contains(value))
                    return;
                bool changed = current != value;
                current = value;
                foreach (TabPage page in TabPages)
                {
                    page.Visible = page == value;
                    page.Button.Checked = page == value;
                }
                if (changed && SelectionChanged != null)
                    SelectionChanged(this, EventArgs.Empty);
            }
        }

        void Rebuild()
        {
            body.Controls.Clear();
            strip.Items.Clear();
            foreach (TabPage page in TabPages)
            {
                page.Owner = this;
                page.Dock = DockStyle.Fill;
                page.UpdateButton();
                body.Controls.Add(page);
                strip.Items.Add(page.Button);
            }
            SelectedTab = TabPages.Contains(current) ? current : (TabPages.Count > 0 ? TabPages[0] : null);
        }
    }
}
