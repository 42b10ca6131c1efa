// Stand-in for Crownwood.Magic.Controls.TabbedGroups and its TabGroupBase / TabGroupLeaf /
// TabGroupSequence: a TabbedGroups here holds one sequence with one leaf, whose TabControl fills it.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.Magic.Controls
{
    public abstract class TabGroupBase
    {
        public abstract Control GroupControl { get; }
    }

    public class TabGroupLeaf : TabGroupBase
    {
        readonly TabControl tabControl = new TabControl();

        public TabGroupLeaf()
        {
            tabControl.Dock = DockStyle.Fill;
        }

        public override Control GroupControl { get { return tabControl; } }

        public TabPageCollection TabPages { get { return tabControl.TabPages; } }

        public int Count { get { return TabPages.Count; } }
    }

    public class TabGroupSequence : TabGroupBase
    {
        readonly List<TabGroupBase> children = new List<TabGroupBase>();
        readonly Control owner;

        internal TabGroupSequence(Control owner)
        {
            this.owner = owner;
        }

        public override Control GroupControl { get { return owner; } }

        public int Count { get { return children.Count; } }

        public TabGroupBase this[int index] { get { return children[index]; } }

        internal void Add(TabGroupBase child)
        {
            children.Add(child);
            owner.Controls.Add(child.GroupControl);
        }
    }

    public class TabbedGroups : Panel, ISupportInitialize
    {
        public TabbedGroups()
        {
            RootSequence = new TabGroupSequence(this);
            TabGroupLeaf leaf = new TabGroupLeaf();
            RootSequence.Add(leaf);
            ActiveLeaf = leaf;
        }

        public TabGroupSequence RootSequence { get; private set; }

        public TabGroupLeaf ActiveLeaf { get; set; }

        public TabGroupLeaf ProminentLeaf { get; set; }

        public bool AtLeastOneLeaf { get; set; }

        public bool LayoutLock { get; set; }

        public Color ResizeBarColor { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
