// Stand-in for Crownwood.Magic.Controls.WizardControl and WizardPage: a header (title, subtitle,
// picture), the selected page, and Back / Next / Finish / Cancel buttons. Next and Back raise
// NextClick / BackClick and then step one page unless a handler sets Cancel.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.Magic.Collections;

namespace Crownwood.Magic.Controls
{
    public class WizardPageCollection : NotifyCollection<WizardPage> { }

    public class WizardPage : TabPage
    {
        public string SubTitle { get; set; }

        public string CaptionTitle { get; set; }

        /// <summary>A full page hides the wizard's header.</summary>
        public bool FullPage { get; set; }

        /// <summary>The wizard raises the page's Enter and Leave as it steps onto and off it.</summary>
        internal void Raise(bool enter) { if (enter) OnEnter(EventArgs.Empty); else OnLeave(EventArgs.Empty); }
    }

    public class WizardControl : UserControl
    {
        public enum Status { Default, Yes, No, Enabled, Disabled }

        public delegate void WizardPageHandler(WizardPage wp, WizardControl wc);

        readonly Panel header = new Panel();
        readonly Label titleLabel = new Label();
        readonly Label subTitleLabel = new Label();
        readonly PictureBox pictureBox = new PictureBox();
        readonly FlowLayoutPanel buttons = new FlowLayoutPanel();
        readonly TabControl pages = new TabControl();
        Status enableNext, enableBack, enableFinish, enableCancel, showNext, showBack, showFinish, showCancel;
        string title;
        WizardPage current;

        public Button BackButton { get; } = new Button();
        public Button NextButton { get; } = new Button();
        public Button FinishButton { get; } = new Button();
        public Button CancelButton { get; } = new Button();

        public event CancelEventHandler NextClick;
        public event CancelEventHandler BackClick;
        public event EventHandler FinishClick;
        public event EventHandler CancelClick;
        public event WizardPageHandler WizardPageEnter;
        public event WizardPageHandler WizardPageLeave;

        public WizardControl()
        {
            titleLabel.Font = new Font(Font, FontStyle.Bold);
            titleLabel.Dock = DockStyle.Top;
            subTitleLabel.Dock = DockStyle.Fill;
            pictureBox.Dock = DockStyle.Right;
            pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            header.Dock = DockStyle.Top;
            header.Height = 60;
            header.Controls.AddRange(new Control[] { subTitleLabel, pictureBox, titleLabel });
            BackButton.Text = "< Back";
            NextButton.Text = "Next >";
            FinishButton.Text = "Finish";
            CancelButton.Text = "Cancel";
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 36;
            buttons.Controls.AddRange(new Control[] { CancelButton, FinishButton, NextButton, BackButton });
            pages.ShowTabs = false;
            pages.Dock = DockStyle.Fill;
            Controls.AddRange(new Control[] { pages, header, buttons });

            NextButton.Click += delegate { Step(NextClick, 1); };
            BackButton.Click += delegate { Step(BackClick, -1); };
            FinishButton.Click += delegate { if (FinishClick != null) FinishClick(this, EventArgs.Empty); };
            CancelButton.Click += delegate { if (CancelClick != null) CancelClick(this, EventArgs.Empty); };
            WizardPages.Changed += delegate
            {
                pages.TabPages.Replace(WizardPages);
                UpdateState();
            };
            pages.SelectionChanged += delegate { OnPageChanged(); };
        }

        public WizardPageCollection WizardPages { get; } = new WizardPageCollection();

        /// <summary>The control that holds the pages.</summary>
        public TabControl TabControl { get { return pages; } }

        public int SelectedIndex
        {
            get { return pages.SelectedIndex; }
            set { pages.SelectedIndex = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; UpdateState(); }
        }

        public Image Picture
        {
            get { return pictureBox.Image; }
            set { pictureBox.Image = value; }
        }

        public Status EnableNextButton { get { return enableNext; } set { enableNext = value; UpdateState(); } }
        public Status EnableBackButton { get { return enableBack; } set { enableBack = value; UpdateState(); } }
        public Status EnableFinishButton { get { return enableFinish; } set { enableFinish = value; UpdateState(); } }
        public Status EnableCancelButton { get { return enableCancel; } set { enableCancel = value; UpdateState(); } }
        public Status ShowNextButton { get { return showNext; } set { showNext = value; UpdateState(); } }
        public Status ShowBackButton { get { return showBack; } set { showBack = value; UpdateState(); } }
        public Status ShowFinishButton { get { return showFinish; } set { showFinish = value; UpdateState(); } }
        public Status ShowCancelButton { get { return showCancel; } set { showCancel = value; UpdateState(); } }

        void Step(CancelEventHandler handler, int delta)
        {
            CancelEventArgs e = new CancelEventArgs();
            if (handler != null)
                handler(this, e);
            int index = SelectedIndex + delta;
            if (!e.Cancel && index >= 0 && index < WizardPages.Count)
                SelectedIndex = index;
        }

        void OnPageChanged()
        {
            if (current != null && WizardPageLeave != null)
                WizardPageLeave(current, this);
            current?.Raise(false);
            current = (WizardPage)pages.SelectedTab;
            UpdateState();
            if (current != null && WizardPageEnter != null)
                WizardPageEnter(current, this);
            current?.Raise(true);
        }

        static bool On(Status status, bool byDefault)
        {
            return status == Status.Default ? byDefault : status == Status.Yes || status == Status.Enabled;
        }

        void UpdateState()
        {
            int index = SelectedIndex;
            NextButton.Enabled = On(enableNext, index < WizardPages.Count - 1);
            BackButton.Enabled = On(enableBack, index > 0);
            FinishButton.Enabled = On(enableFinish, true);
            CancelButton.Enabled = On(enableCancel, true);
            NextButton.Visible = On(showNext, true);
            BackButton.Visible = On(showBack, true);
            FinishButton.Visible = On(showFinish, true);
            CancelButton.Visible = On(showCancel, true);
            WizardPage page = current;
            header.Visible = page == null || !page.FullPage;
            titleLabel.Text = page != null && !string.IsNullOrEmpty(page.Title) ? page.Title : title;
            subTitleLabel.Text = page != null ? page.SubTitle : null;
        }
    }
}
