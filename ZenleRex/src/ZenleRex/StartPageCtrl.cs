using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using ZenleRex.Graphics;
using ZenleRex.TaxEngine;

namespace ZenleRex
{
	/// <summary>
	/// The start page: links to a new return, an open return, the recent returns, the other
	/// language and the update check. Each link raises its event; the main window acts on it.
	/// </summary>
	public class StartPageCtrl : System.Windows.Forms.UserControl
	{
		public delegate void ProcessRecentEventHandler(object sender, string fileName);
		public delegate void ProcessNewReturnLinkEventHandler(object sender);
		public delegate void ProcessOpenReturnLinkEventHandler(object sender);
		public delegate void ProcessLanguageHandler(object sender, EventArgs e);
		public delegate void ProcessUpdateHandler(object sender, EventArgs e);

		public event ProcessRecentEventHandler			ProcessRecent;
		public event ProcessNewReturnLinkEventHandler	ProcessNewReturnLink;
		public event ProcessOpenReturnLinkEventHandler	ProcessOpenReturnLink;
		public event ProcessLanguageHandler				ProcessLanguage;
		public event ProcessUpdateHandler				ProcessUpdate;

		private TaxEngineManager						taxEngine;
		private LinkLabel								newLink;
		private LinkLabel								openLink;
		private Label									recentLabel;
		private Panel									recentPanel;
		private LinkLabel								languageLink;
		private LinkLabel								updateLink;

		public StartPageCtrl(TaxEngineManager taxEngine)
		{
			this.taxEngine		= taxEngine;
			Dock				= DockStyle.Fill;
			BackColor			= Color.White;

			newLink				= CreateLink(20);
			newLink.LinkClicked	+= delegate { if (ProcessNewReturnLink != null) ProcessNewReturnLink(this); };
			openLink			= CreateLink(50);
			openLink.LinkClicked += delegate { if (ProcessOpenReturnLink != null) ProcessOpenReturnLink(this); };

			recentLabel			= new Label();
			recentLabel.Location = new Point(20, 90);
			recentLabel.AutoSize = true;
			recentLabel.Font	= new Font(Font, FontStyle.Bold);
			recentPanel			= new Panel();
			recentPanel.Location = new Point(20, 115);
			recentPanel.Size	= new Size(400, 200);

			languageLink		= CreateLink(330);
			languageLink.LinkClicked += delegate { if (ProcessLanguage != null) ProcessLanguage(this, EventArgs.Empty); };
			updateLink			= CreateLink(360);
			updateLink.LinkClicked += delegate { if (ProcessUpdate != null) ProcessUpdate(this, EventArgs.Empty); };

			Controls.AddRange(new Control[] { newLink, openLink, recentLabel, recentPanel, languageLink, updateLink });
			SetLanguage();
		}

		/// <summary>
		/// In front of its page's docked bars, so that filling takes only the room they leave.
		/// </summary>
		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			BringToFront();
		}

		private LinkLabel CreateLink(int y)
		{
			LinkLabel link		= new LinkLabel();
			link.Location		= new Point(20, y);
			link.AutoSize		= true;
			return link;
		}

		/// <summary>
		/// Sets the captions in the program's language and lists the recent returns whose file
		/// still exists; each entry of RecentReturns is "caption|path".
		/// </summary>
		public void SetLanguage()
		{
			bool french			= ZenleRex.taxFormLanguage == TaxFormLanguage.French;

			newLink.Text		= french ? "Nouvelle déclaration..." : "New Tax Return...";
			openLink.Text		= french ? "Ouvrir une déclaration..." : "Open Tax Return...";
			recentLabel.Text	= french ? "Déclarations récentes" : "Recent Returns";
			languageLink.Text	= french ? "English" : "Français";
			updateLink.Text		= french ? "Rechercher une mise à jour" : "Check for Update";

			recentPanel.Controls.Clear();
			int y = 0;
			foreach (string tax in taxEngine.RecentReturns)
			{
				int bar = tax.IndexOf("|");
				if (bar < 0 || !File.Exists(tax.Substring(bar + 1)))
					continue;
				LinkLabel recent	= CreateLink(y);
				recent.Location		= new Point(0, y);
				recent.Text			= tax.Substring(0, bar);
				recent.Tag			= tax.Substring(bar + 1);
				recent.LinkClicked	+= delegate(object sender, LinkLabelLinkClickedEventArgs e) {
					if (ProcessRecent != null) ProcessRecent(this, (string)((LinkLabel)sender).Tag); };
				recentPanel.Controls.Add(recent);
				y += 25;
			}
		}
	}
}
