/*
 * Describes one form made of one or more pages, with a form file name for each page, descriptions
 * in both languages and a numeric ID. The ID comes from a static counter shared by all instances.
 * One constructor wraps an existing page: it marks the form loaded and hooks Paint, so painting
 * that page records the form's ID in the static currentId. The other constructors store file names
 * and allocate an equal number of empty page slots, leaving the form unloaded. Desc and ShortDesc
 * split the description for the current language at its first "(". AddPrintForms copies the file
 * names into a print list.
 */
using System;
using System.Windows.Forms;
using System.Collections.Specialized;

using ZenleRex.TaxFormGraphics;
using ZenleRex.Graphics;
using ZenleRex.TaxEngine;
using ZenleRex.PrintEngine;

namespace ZenleRex
{
	#region ZenleRexForm
	public class ZenleRexForm
	{
		/// <summary>
		/// Shared by all forms; formPage_Paint sets it to the ID of the form whose page painted
		/// most recently.
		/// </summary>
		public static int currentId = 0;
		/// <summary>
		/// Post-increment gives IDs in construction order starting at 0.
		/// </summary>
		static int currentFormIdGenerator = 0;
		public string name;
		bool m_loaded;
		public bool changed;
		public bool simple;  // (just one single form)
		public bool optional;

		public string frDesc;
		public string enDesc;

		public string[] formFiles;
		public int row;

		public TaxFormPage[] tps;
		int m_ID;
		
		// simple form constructor (existing form file not used anymore)
		public ZenleRexForm(string name, TaxFormPage tp, string shortDesc)
		{
			this.name = name;
			m_ID = currentFormIdGenerator++;
			// This constructor leaves formFiles null, so TaxForms and AddPrintForms, which read
			// formFiles, are for forms built by the other constructors.
			tps = new TaxFormPage[1];
			tps[0] = tp;
			m_loaded = true;
			simple = true;

			// The Tag back-reference lets formPage_Paint find this form from the page that raised
			// the event.
			tp.Tag = this;
			optional = false;
			// For example, shortDesc "Page 1" gives "Page 1 (Form T1)"; ShortDesc then returns
			// "Page 1 " and Desc returns "Form T1)".
			frDesc=enDesc=shortDesc + " (Form T1)";
			
			tp.Paint += new PaintEventHandler(formPage_Paint);
		}

		
		// simple associated to a form file
		public ZenleRexForm(string name, string formFile, string enDesc, string frDesc, bool optional)
		{
			m_ID = currentFormIdGenerator++;
			this.name = name;
			simple = true;
			m_loaded = false;
			changed = false;
			this.frDesc=frDesc;
			this.enDesc=enDesc;
			this.optional = optional;
			formFiles = new string[1];
			formFiles[0] = formFile;
			tps = new TaxFormPage[1];
			// A row of -1 is what AddPrintForms returns for forms built here and by the two-file
			// constructor.
			row = -1;
		}

		// form associated to 2 form files
		public ZenleRexForm(string name, string formFile1, string formFile2, string enDesc, string frDesc, bool optional)
		{
			m_ID = currentFormIdGenerator++;
			this.name = name;
			formFiles = new string[2];
			tps = new TaxFormPage[2];
			formFiles[0] = formFile1;
			formFiles[1] = formFile2;
			simple = false;
			m_loaded = false;
			changed = false;
			this.frDesc=frDesc;
			this.enDesc=enDesc;
			this.optional = optional;
			row = -1;
		}

		// multiform constructor
		public ZenleRexForm(string name, int row, string[] fFiles, string enDesc, string frDesc, bool optional)
		{
			m_ID = currentFormIdGenerator++;
			this.name = name;
			// The caller's array is stored by reference, so TaxForms writes into that same array.
			formFiles = fFiles;

			tps = new TaxFormPage[fFiles.Length];
			simple = false;
			m_loaded = false;
			changed = false;
			this.frDesc=frDesc;
			this.enDesc=enDesc;
			this.optional = optional;
			this.row = row;
		}

		public string[] TaxForms
		{
			set
			{
				// Names are replaced in place only when the counts match; on a mismatch the setter
				// returns and leaves every name unchanged.
				if(formFiles.Length != value.Length) return; // length error
				for(int p=0; p < value.Length; p++)
					formFiles[p] = value[p];
			}
		}

		public int ID
		{
			get
			{
				return m_ID;
			}
		}

		private void formPage_Paint(object sender, PaintEventArgs e)
		{
			TaxFormPage tfp = sender as TaxFormPage;
			// The handler returns silently if the sender is not a TaxFormPage or its Tag is not a
			// ZenleRexForm.
			if(tfp == null) return;
			ZenleRexForm stf = tfp.Tag as ZenleRexForm;
			if(stf == null) return;

			ZenleRexForm.currentId = stf.ID;
		}	

		public bool loaded
		{
			get
			{
				return m_loaded;
			}
			set
			{
				// In both branches, m_loaded ends equal to the value assigned.
				m_loaded = value;
				if(!m_loaded)
				{
					m_loaded = false;
					return;
				}

				m_loaded = true;
			}
		}

		public string Desc
		{
			get
			{
				string desc;
				
				if(ZenleRex.taxFormLanguage == TaxFormLanguage.English)
					desc = enDesc;
				else
					desc = frDesc;

				// A description with no "(" is returned whole.
				if(desc.IndexOf("(") == -1)
					return desc;
				
				string l = desc.Substring(desc.IndexOf("(")+1);
				return l.TrimStart(' ');



			}
		}

		public string ShortDesc
		{
			get
			{
				string desc;

				if(ZenleRex.taxFormLanguage == TaxFormLanguage.English)
					desc = enDesc;
				else
					desc = frDesc;

				if(desc.IndexOf("(") == -1)
					return desc;
				// The text before the first "(" is kept, including any trailing space.
				return desc.Substring(0,desc.IndexOf("("));
			}
		}

		public int AddPrintForms(StringCollection col)
		{
			// Adds every file name in page order and gives the caller the stored row.
			foreach(string f in formFiles)
			{
				col.Add(f);
			}
			
			return row;
		}	
	}
	#endregion
}
