// Stand-in for Crownwood.Magic.Docking (DockingManager, Content, WindowContent, State): a content
// is shown in a captioned panel docked to one side of the host, between its outer and inner controls.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.Magic.Collections;
using Crownwood.Magic.Common;

namespace Crownwood.Magic.Docking
{
    public enum State { DockLeft }

    public class Content
    {
        internal WindowContent Window;
        string fullTitle;

        public Content(Control control, string title)
        {
            Control = control;
            Title = title;
            FullTitle = title;
        }

        public Control Control { get; private set; }

        public string Title { get; set; }

        public string FullTitle
        {
            get { return fullTitle; }
            set { fullTitle = value; if (Window != null) Window.Caption.Text = value; }
        }

        public Size DisplaySize { get; set; } = new Size(150, 150);

        public Point DisplayLocation { get; set; }

        public Size AutoHideSize { get; set; }

        public bool CloseButton { get; set; } = true;
    }

    public class WindowContent : Panel
    {
        internal readonly Label Caption = new Label();

        internal WindowContent(Content content, Font captionFont, Color textColor)
        {
            Caption.Text = content.FullTitle;
            Caption.Dock = DockStyle.Top;
            Caption.BackColor = SystemColors.ActiveCaption;
            Caption.ForeColor = textColor;
            if (captionFont != null)
                Caption.Font = captionFont;
            Caption.Height = Caption.Font.Height + 6;
            content.Control.Dock = DockStyle.Fill;
            Controls.Add(content.Control);
            Controls.Add(Caption);
            content.Window = this;
        }

        public bool RedockAllowed { get; set; } = true;
    }

    public class DockingManager
    {
        readonly ContainerControl host;
        readonly List<WindowContent> windows = new List<WindowContent>();

        public DockingManager(ContainerControl host, VisualStyle style)
        {
            this.host = host;
        }

        public ContentCollection Contents { get; } = new ContentCollection();

        /// <summary>The control that fills the host; docked panels go just behind it.</summary>
        public Control InnerControl { get; set; }

        /// <summary>The control docked before the panels (menus, toolbars).</summary>
        public Control OuterControl { get; set; }

        public Font CaptionFont { get; set; }

        public Color ActiveTextColor { get; set; }

        public Color InactiveTextColor { get; set; }

        public WindowContent AddContentWithState(Content content, State state)
        {
            if (!Contents.Contains(content))
                Contents.Add(content);
            WindowContent window = new WindowContent(content, CaptionFont, ActiveTextColor);
            window.Dock = DockStyle.Left;
            window.Width = content.DisplaySize.Width;
            host.Controls.Add(window);
            // WinForms docks the controls from the back of the z-order forward: in front of the
            // outer control and behind the inner one, the panel takes its side after the outer
            // control and before the inner control fills what is left.
            if (InnerControl != null && InnerControl.Parent == host)
                host.Controls.SetChildIndex(window, host.Controls.GetChildIndex(InnerControl) + 1);
            else if (OuterControl != null && OuterControl.Parent == host)
                host.Controls.SetChildIndex(window, host.Controls.GetChildIndex(OuterControl));
            windows.Add(window);
            return window;
        }

        public void ShowAllContents()
        {
            foreach (WindowContent window in windows)
                window.Visible = true;
        }

        public void HideAllContents()
        {
            foreach (WindowContent window in windows)
                window.Visible = false;
        }
    }
}
