/*
 * Builds and keeps up a tab group of tax form pages from the AllForms table that subclasses
 * supply. AddForms, AddForm and GoToForms send simple forms to a one-page panel and other forms to
 * a panel of stacked pages. Each new tab and panel gets the form as its Tag, so the event handlers
 * below can find it again. Subclasses hear about each added or removed tab through FormAdded and
 * FormRemoved. After processing, tax engine events reload the current form's pages unless a
 * loading run is in progress, and panel painting rescales pages to the global zoom.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Crownwood.Magic.Controls;
using System.Collections;
using System.Collections.Specialized;
using ZenleRex.TaxEngine;
using TabPage = Crownwood.Magic.Controls.TabPage;

namespace ZenleRex
{
	/// <summary>
	/// Keeps one tab in formTG per loaded ZenleRexForm. The loaded flag guards against adding a
	/// second tab for the same form, and it is cleared again when the tab is removed.
	/// </summary>
	public abstract class ZenleRexForms
	{
		protected TaxEngineManager taxEngine;
		protected TabGroupLeaf formTG;
		protected int deviceWidth,deviceHeight;
		/// <summary>
		/// Zoom last applied by Panel_Paint, as a fraction where 1.0 is unscaled; it is not read by
		/// the code here.
		/// </summary>
		private float scaleFactor;
		protected string tfdFileRepository;
		/// <summary>
		/// True from a ProcessStartLoading event until the next ProcessEndProcessing, so
		/// OnEndProcessing can skip reloading pages during that run.
		/// </summary>
		private bool forcePrinting = false;
		/// <summary>
		/// Maps each Panel to the zoom fraction its pages were last laid out for; a panel with no
		/// entry counts as 1.0.
		/// </summary>
		private Hashtable panelScales = new Hashtable();

		public ZenleRexForms(TaxEngineManager taxEngine, TabGroupLeaf tabG, int deviceWidth, int deviceHeight)
		{
			this.taxEngine = taxEngine;
			formTG = tabG;
			this.deviceWidth = deviceWidth;
			this.deviceHeight = deviceHeight;
			scaleFactor = 1.0f;
			forcePrinting = false;
			// Form files named in AllForms are resolved relative to the template folder under the
			// install directory.
			tfdFileRepository = ApplicationStorage.InstallDir +"\\template\\"; 
			// OnEndProcessing is registered before OnEndPrint on the same event, so when handlers
			// run in that order a flagged end event skips the reload first and only then clears
			// the flag.
			taxEngine.ProcessEndProcessing += new TaxEngineManager.ProcessEndProcessingEventHandler(OnEndProcessing);
			taxEngine.ProcessStartLoading += new TaxEngineManager.ProcessStartLoadingEventHandler(OnStartProcessing);
			taxEngine.ProcessEndProcessing += new TaxEngineManager.ProcessEndProcessingEventHandler(OnEndPrint);
		}
		/// <summary>
		/// Leaves taxEngine and formTG null and subscribes to no events, so the tab and reload
		/// methods need the other constructor.
		/// </summary>
		public ZenleRexForms()
		{
			forcePrinting = false;
			tfdFileRepository = ApplicationStorage.InstallDir +"\\template\\"; 
		}
		public abstract void FormAdded(string name);
		public abstract void FormRemoved(string name);

		public abstract ZenleRexForm[] AllForms
		{
			get;
		}
		public abstract StringCollection PrintForms
		{
			get;
		}

		/// <summary>
		/// Marks every form as not shown, so a following AddForms or AddForm builds its tab again.
		/// </summary>
		public void InitForms()
		{
			for(int i=0;i<AllForms.Length;i++)
				if(AllForms[i]!=null)
					AllForms[i].loaded = false;
		}
		private void AddSimpleForm(int n)
		{
			ZenleRexForm tf = AllForms[n];

			// A form that already has a tab is never added twice.
			if(tf.loaded) return;

			Panel panel = new Panel();
			panel.Name = tf.name + "_panel";
			panel.Size = new Size(deviceWidth,deviceHeight);
			panel.Location = new Point(0,0);
			panel.AutoScroll = true;
			panel.Paint += new PaintEventHandler(Panel_Paint);
			TaxFormPage tp = new TaxFormPage(taxEngine,tf.row,deviceWidth,deviceHeight,tfdFileRepository + tf.formFiles[0],true);
			panel.Controls.Add(tp);
			TabPage tpage = new TabPage(tf.ShortDesc,panel);
			tpage.Enter +=new EventHandler(Tpage_Enter);
			tpage.GotFocus +=new EventHandler(Tpage_GotFocus);
			tpage.Name = tf.name;
			// The page returned by Add is the one kept and selected from here on.
			tpage = formTG.TabPages.Add(tpage);
			tpage.Selected = true;
			FormAdded(tpage.Name);
			tf.tps[0] = tp;
			tf.loaded = true;
			// These Tag links let Tpage_Enter, Panel_Paint and UpdateLanguage find the form from
			// the control that raised an event.
			tpage.Tag = tf;
			tp.AutoScroll = true;
			tpage.AllowDrop = false;
			tp.Tag = tf;
			panel.Tag = tf;
		}
		private void AddFormPage(int n)
		{
			ZenleRexForm tf = AllForms[n];
			if(tf.loaded) return;

			int cout = tf.formFiles.GetLength(0);
			for(int i=0;i<cout;i++)
				tf.tps[i] = new TaxFormPage(taxEngine,tf.row,deviceWidth,deviceHeight,tfdFileRepository + tf.formFiles[i],true);
			Panel panel = new Panel();
			panel.Name = tf.name + "_panel";
			// Pages are stacked vertically at (deviceHeight + 10) * i, so with deviceHeight 1100
			// the second page starts at y = 1110.
			panel.Size = new Size(deviceWidth,deviceHeight*cout);
			panel.Location = new Point(0,0);

			for(int i=0;i<cout;i++)
			{
				panel.Controls.Add(tf.tps[i]);
				tf.tps[i].Location = new Point(0,(deviceHeight + 10)*i);
				tf.tps[i].Size = new Size(deviceWidth + 10 , deviceHeight + 10);
			}
			panel.AutoScroll  = true;
			panel.Paint += new PaintEventHandler(Panel_Paint);
			TabPage tpage = new TabPage(tf.ShortDesc,panel);
			tpage.Name = tf.name;
			tpage.AutoScroll = true;

			formTG.TabPages.Add(tpage);
			// Pages are reloaded only after the tab is in the group, which happens before the tab
			// is selected and the subclass is notified.
			for(int i=0;i<cout;i++)
				tf.tps[i].Reload();
			tpage.Selected = true;
			FormAdded(tpage.Name);
			tf.loaded = true;
			panel.Tag = tf;
			tpage.Tag = tf;

		}
		/// <summary>
		/// Adds every non-optional form that is not already shown, in table order; optional forms
		/// appear only when asked for by name.
		/// </summary>
		public virtual void AddForms()
		{
	
			for(int i=0;i<AllForms.Length;i++)
				if(AllForms[i]!=null && !AllForms[i].optional)
					if(!AllForms[i].loaded)
					{
						if(AllForms[i].simple) 
							AddSimpleForm(i);
						else
							AddFormPage(i);
					}
						
		}
		/// <summary>
		/// Only the first entry whose name matches is considered, and nothing happens when no name
		/// matches.
		/// </summary>
		public void AddForm(string frm)
		{
			for(int i=0;i<AllForms.Length;i++)
			{
				if(AllForms[i]!=null)
					if(frm.Equals(AllForms[i].name))
					{
						if(!AllForms[i].loaded)
						{
							if(AllForms[i].simple)
								AddSimpleForm(i);
							else
								AddFormPage(i);
							
							return ;
						}
					}
			}
		}

		public void PrintForm(System.Drawing.Graphics grph, string frm, int paperWidth, int paperHeight) 
		{
			string frmName = "";
			int row=0;
			for(int i=0;i<AllForms.Length;i++)
			{
				if(frm.Equals(AllForms[i].name))
				{
					for (int j=0; j < AllForms[i].formFiles.Length; j++)
					{
						frmName = AllForms[i].formFiles[j] ;
						row = AllForms[i].row;
						if(frmName.Length!=0)
						{
							TaxFormPage tp = new TaxFormPage(taxEngine,row,paperWidth,paperHeight,tfdFileRepository + frmName,true);
							throw new Exception("print form error");
						}
					}

				}
			}
		}

		public void RemoveForm(string frm)
		{
			foreach(TabPage tpage in formTG.TabPages)
			{
				if(tpage.Name.ToString().Equals(frm))
				{
					// The loop stops right after the removal, so enumeration does not go on over
					// the changed collection.
					formTG.TabPages.Remove(tpage);
					for(int i=0;i<AllForms.Length;i++)
						if(AllForms[i]!=null)
							if(AllForms[i].name.Equals(frm))
								AllForms[i].loaded = false;
					FormRemoved(frm);
					break;
				}
			}
		}

		public ZenleRexForm FindForm(string name)
		{
			for(int i=0;i<AllForms.Length;i++)
				if(AllForms[i]!=null)
					if(AllForms[i].name.Equals(name))
						return AllForms[i];
			return null;
		}

		/// <summary>
		/// Selects an open tab by name, or opens the form if AllForms knows it. Returns false only
		/// for names in neither place; added is true only when a new tab was requested.
		/// </summary>
		public virtual bool GoToForms(string toForm, out bool added)
		{
			added = false;
			foreach(TabPage tpage in formTG.TabPages)
				if(tpage.Name.Equals(toForm))
				{
					tpage.Selected = true;
					return true;
				}
			for(int i=0;i<AllForms.Length;i++)
			{
				if(AllForms[i]!=null)
					if(AllForms[i].name.Equals(toForm))
					{
						AddForm(toForm);
						added = true;
						foreach(TabPage newPage in formTG.TabPages)
							if(newPage.Name.Equals(toForm))
							{
								newPage.Selected = true;
								break;
							}
						return true;
					}
			}
			return false;
		}

		/// <summary>
		/// Titles are re-read from ShortDesc for every tab whose Tag is a ZenleRexForm.
		/// </summary>
		public virtual void UpdateLanguage(bool isFrensh)
		{
			if(formTG == null || formTG.Count == 0) return;

			foreach(TabPage tpage in formTG.TabPages)
			{
				ZenleRexForm tf = tpage.Tag as ZenleRexForm;
				if(tf != null)
					tpage.Title = tf.ShortDesc;
			}
		}

		/// <summary>
		/// Each panel keeps the last zoom it was laid out for, so a relayout runs when the global
		/// zoom differs from the last value seen by that panel. Painting also records which form is
		/// current, and OnEndProcessing reloads only that form.
		/// </summary>
		private void Panel_Paint(Object sender, PaintEventArgs e)
		{
			Panel p = sender as Panel;
			if(p == null) return;

			ZenleRexForm tpf = p.Tag as ZenleRexForm;
			if(tpf == null) return;

			float sf = ZenleRex.ScaleFactor/100.0f;
			// Example: with ScaleFactor 150, sf is 1.5; a panel not yet recorded compares against
			// 1.0, so its pages are resized, e.g. width 850 becomes 1275 + 10.
			float lastSf = panelScales.Contains(p) ? (float)panelScales[p] : 1.0f;
			if(lastSf!=sf)
			{
				// Scrolling is switched off while pages move and is turned back on afterwards.
				p.AutoScroll = false;
				int wi = (int)(deviceWidth*sf);
				int hi = (int)(deviceHeight*sf);
				scaleFactor = sf;
				panelScales[p] = sf;
				for(int i=0;i<tpf.tps.Length;i++)
				{
					tpf.tps[i].Location = new Point(0,(hi + 10)*i);
					tpf.tps[i].Size = new Size(wi + 10 , hi + 10);
				}
				p.AutoScroll = true;
			}
			ZenleRexForm.currentId = tpf.ID;
		}


		/// <summary>
		/// Reloads only the form whose ID Panel_Paint last recorded, and only when it is shown and
		/// has pages.
		/// </summary>
		private void OnEndProcessing(object sender)
		{
			if(forcePrinting) return;
			for(int i=0;i<AllForms.Length;i++)
				if(AllForms[i]!=null)
					if(ZenleRexForm.currentId == AllForms[i].ID)
						if(AllForms[i].loaded && AllForms[i].tps!=null)
							for(int j=0;j<AllForms[i].tps.Length;j++)
								AllForms[i].tps[j].Reload();
		}
		private void OnEndPrint(object sender)
		{
			forcePrinting = false;
		}

		private void OnStartProcessing(object sender, string mess)
		{
			forcePrinting = true;
		}

		/// <summary>
		/// Attached only by AddSimpleForm; it reloads every page of the tab's form each time the
		/// tab is entered or gets focus.
		/// </summary>
		private void Tpage_Enter(object sender, EventArgs e)
		{
			TabPage tp = sender as TabPage;

			if(tp==null) return;
			ZenleRexForm tf = tp.Tag as ZenleRexForm;
			TaxFormPage[] tps = tf == null ? null : tf.tps;

			if(tps == null) return;

			for(int i=0;i<tps.Length;i++)
				tps[i].Reload();
			
		}

		private void Tpage_GotFocus(object sender, EventArgs e)
		{
			Tpage_Enter(sender,e);
		}

		private void tform_Paint(object sender, PaintEventArgs e)
		{
			TaxFormPage tf = sender as TaxFormPage;
			if(tf==null) return;
			
			ZenleRexForm tpf = tf.Tag as ZenleRexForm;
			if(tpf == null) return;

			ZenleRexForm.currentId = tpf.ID;

		}

		/// <summary>
		/// Unboxing needs the exact type, so a boxed int fails the double cast and is read by the
		/// second attempt; any other type, or null, gives 0.0.
		/// </summary>
		protected double ToDbl(object val)
		{
			try
			{
				return (double)val;
			}
			catch(Exception ex)
			{
			}
			try
			{
				return (int)val;
			}
			catch(Exception exx)
			{
				return 0.0;
			}
		}
		/// <summary>
		/// Any failure in the lookup or the conversion gives 0.0.
		/// </summary>
		protected double GetValue(string tableName, string columnName)
		{
			try
			{			
				return Convert.ToDouble(taxEngine.GetData(tableName,columnName));
			}
			catch(Exception ex)
			{
			}
			return 0.0;
		}
		/// <summary>
		/// A failed lookup, or a null value whose ToString throws, gives an empty string.
		/// </summary>
		protected string GetString(string tableName, string columnName)
		{
			try
			{			
				return taxEngine.GetData(tableName,columnName).ToString();
			}
			catch(Exception ex)
			{
			}
			return "";
		}
		protected string GetString(DataRow row, string columnName)
		{
			try
			{			
				return row[columnName].ToString();
			}
			catch(Exception ex)
			{
			}
			return "";
		}
	}
}
