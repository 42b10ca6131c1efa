// Stand-in for Crownwood.Magic.Menus (MenuCommand, MenuControl, Animation): each MenuCommand is
// shown as one ToolStrip item; MenuControl is a MenuStrip showing its commands and their submenus.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.Magic.Collections;
using Crownwood.Magic.Common;

namespace Crownwood.Magic.Menus
{
    public enum Animation { System }

    public class MenuCommand : Component
    {
        readonly ToolStripMenuItem menuItem = new ToolStripMenuItem();
        ToolStripSeparator separator;
        ImageList imageList;
        int imageIndex = -1;

        public event EventHandler Click;

        public MenuCommand(string text) : this(text, null) { }

        public MenuCommand(string text, EventHandler clickHandler)
        {
            Text = text;
            if (clickHandler != null)
                Click += clickHandler;
            menuItem.Click += delegate { if (menuItem.DropDownItems.Count == 0) PerformClick(); };
            MenuCommands.Changed += delegate
            {
                menuItem.DropDownItems.Clear();
                foreach (MenuCommand command in MenuCommands)
                    menuItem.DropDownItems.Add(command.Item);
            };
        }

        public MenuCommandCollection MenuCommands { get; } = new MenuCommandCollection();

        /// <summary>The item that shows this command; "-" shows as a separator.</summary>
        internal ToolStripItem Item
        {
            get
            {
                if (Text != "-")
                    return menuItem;
                if (separator == null)
                    separator = new ToolStripSeparator();
                return separator;
            }
        }

        public string Text
        {
            get { return menuItem.Text; }
            set { menuItem.Text = value; }
        }

        public bool Enabled
        {
            get { return menuItem.Enabled; }
            set { menuItem.Enabled = value; }
        }

        public bool Checked
        {
            get { return menuItem.Checked; }
            set { menuItem.Checked = value; }
        }

        public object Tag { get; set; }

        public ImageList ImageList
        {
            get { return imageList; }
            set { imageList = value; UpdateImage(); }
        }

        public int ImageIndex
        {
            get { return imageIndex; }
            set { imageIndex = value; UpdateImage(); }
        }

        void UpdateImage()
        {
            menuItem.Image = imageList != null && imageIndex >= 0 && imageIndex < imageList.Images.Count ? imageList.Images[imageIndex] : null;
        }

        public void PerformClick()
        {
            if (Enabled && Click != null)
                Click(this, EventArgs.Empty);
        }
    }

    public class MenuControl : MenuStrip
    {
        public MenuControl()
        {
            Dock = DockStyle.Top;
            MenuCommands.Changed += delegate
            {
                Items.Clear();
                foreach (MenuCommand command in MenuCommands)
                    Items.Add(command.Item);
            };
        }

        public MenuCommandCollection MenuCommands { get; } = new MenuCommandCollection();

        /// <summary>
        /// Stored only; this stub never animates, while Magic's MenuControl uses these when opening
        /// menus.
        /// </summary>
        public Animation AnimateStyle { get; set; }

        public int AnimateTime { get; set; }

        public Direction Direction { get; set; }

        public Color HighlightTextColor { get; set; }

        public VisualStyle Style { get; set; }
    }
}
