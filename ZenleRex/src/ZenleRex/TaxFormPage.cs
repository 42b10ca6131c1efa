/*
 * Shows one tax form page, loaded from a file, as a user control that draws the page's components
 * onto a white picture box inside a panel, and prints them. The constructor loads the component
 * list, swaps the device width and height for landscape pages, sizes the picture box and panel,
 * and works out world-to-device scale factors. On each paint, if scaling is on, the global scale
 * percentage can resize the picture box and panel before the list is reinitialized and drawn.
 * SetAutoRefresh ties reinitialization to engine events, and the remaining methods shift, delete
 * or relabel components by their position.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using ZenleRex.Graphics;
using ZenleRex.TaxEngine;

namespace ZenleRex
{
	/// <summary>
	/// Summary description for TaxFormPage.
	/// </summary>
	public class TaxFormPage : System.Windows.Forms.UserControl
	{

		PictureBox[] m_pictureBox;
		PictureBox m_blackBack;
		TaxFormPanel m_box;
      
		// Required designer variable.
		private System.ComponentModel.Container components = null;

		TaxComponentCollection m_pageList;
      
		int m_granular_width;
		int m_granular_height;
		float m_xFactor;
		float m_yFactor;
        float m_scalefactor;
		bool m_scalable;

        TaxEngineManager m_TaxEngineMgr;

		public TaxFormPage(TaxEngineManager taxEngine, int row, int devidth, int devHeight, string fileName, bool scalable)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            m_box = new TaxFormPanel();
			m_pictureBox = new PictureBox[2];
			m_pictureBox[0] = m_blackBack;

            m_blackBack.BorderStyle = BorderStyle.FixedSingle;
			
            m_TaxEngineMgr = taxEngine;
			try 
			{
				m_pageList = TaxComponentCollection.LoadList(fileName, m_blackBack, taxEngine, row);
			} 
			catch (Exception) 
			{
				taxEngine.ReportError1 (TaxEngineSeverity.Error, MSGID.MSGUNABLE_LOAD_PAGE, fileName);
				// If loading fails, m_pageList stays null and the rest of setup is skipped; the
				// null checks in the event handlers, paint, Print and Reload cover this case.
				return;
			}

			// For example, with devidth 850 and devHeight 1100, a landscape page gets a granular
			// width of 1100 and a granular height of 850.
			if (m_pageList.IsLandscape) 
			{   //	 Landscape orientation
				m_granular_width = devHeight;
				m_granular_height = devidth;

			} 
			else 
			{  // Standard Portrait orientation
				m_granular_width = devidth;
				m_granular_height = devHeight;
			}

			// So that we can position windows at start
			this.SetBounds(  0, 0, m_granular_width+50, m_granular_height+50);
			m_blackBack.SetBounds (0, 0, m_granular_width, m_granular_height);
            m_blackBack.Location = new System.Drawing.Point(0, 0);

            m_blackBack.Size = new System.Drawing.Size(m_granular_width, m_granular_height);

			// The panel is kept 5 pixels larger than the picture box in each dimension, and the
			// paint handler restores that margin.
			m_box.Size = new System.Drawing.Size(m_granular_width+5, m_granular_height+5);

			// The designer added the picture box directly to this control; here it is moved into
			// the panel.
			this.Controls.Remove (m_blackBack);

			
			this.Controls.Add (m_box);
			m_box.Controls.Add (m_blackBack);
			m_blackBack.BackColor = System.Drawing.Color.White;

			// Uses the unswapped device sizes over the world sizes; for example, devidth 850
			// against a WorldWidth of 8500 gives 0.1 device units per world unit.
			m_xFactor = ((float)devidth)/((float)m_pageList.WorldWidth);
			m_yFactor = ((float)devHeight)/((float)m_pageList.WorldHeight);
            // Holds the last applied scale; the paint handler resizes only when the global factor
            // differs from this value.
            m_scalefactor = 0.8f;

			m_scalable = scalable;
		}

		public bool IsLandscape {
			get {
				return m_pageList.IsLandscape;
			}
		}

		public void SetAutoRefresh()
		{
			// Each call adds another set of handlers, so calling it twice makes each event
			// reinitialize the page twice.
			m_TaxEngineMgr.ProcessEndProcessing += new TaxEngine.TaxEngineManager.ProcessEndProcessingEventHandler(OnProcessEndProcessing);
			m_TaxEngineMgr.RefreshLinkedReturnsToStart += new TaxEngine.TaxEngineManager.ProcessRefreshLinkedReturnsToStartHandler(OnProcessRefreshLinkedReturnsToStart);
			m_TaxEngineMgr.RefreshLinkedReturnsEnd += new TaxEngine.TaxEngineManager.ProcessRefreshLinkedReturnsEndHandler(OnProcessRefreshLinkedReturnsEnd);
		}

		void OnProcessEndProcessing(Object source)
		{
			if (m_pageList != null)
			{
				m_pageList.ReInitialize();
			}
		}
		void OnProcessRefreshLinkedReturnsEnd(Object source)
		{
			if (m_pageList != null)
			{
				m_pageList.ReInitialize();
			}
            // Reattaches the end-processing handler that was removed when the linked-return
            // refresh started, after one reinitialization for the whole refresh.
            m_TaxEngineMgr.ProcessEndProcessing += new TaxEngine.TaxEngineManager.ProcessEndProcessingEventHandler(OnProcessEndProcessing);
		}
		void OnProcessRefreshLinkedReturnsToStart(Object source)
		{
			// While linked returns refresh, end-processing events no longer reinitialize this
			// page; removing a new delegate works because delegates compare equal by target and
			// method.
			m_TaxEngineMgr.ProcessEndProcessing -= new TaxEngine.TaxEngineManager.ProcessEndProcessingEventHandler(OnProcessEndProcessing);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_blackBack = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// m_blackBack
			// 
			this.m_blackBack.BackColor = System.Drawing.SystemColors.Window;
			this.m_blackBack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_blackBack.Location = new System.Drawing.Point(16, 16);
			this.m_blackBack.Name = "m_blackBack";
			this.m_blackBack.Size = new System.Drawing.Size(368, 440);
			this.m_blackBack.TabIndex = 0;
			this.m_blackBack.TabStop = false;
			this.m_blackBack.Paint += new System.Windows.Forms.PaintEventHandler(this.m_blackBack_Paint);
			// 
			// TaxFormPage
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.m_blackBack);
			this.Name = "TaxFormPage";
			this.Size = new System.Drawing.Size(400, 485);
			this.ResumeLayout(false);
		}
		#endregion

		private void m_blackBack_Paint(object sender, PaintEventArgs pe)
		{
			PictureBox pb = sender as PictureBox;

			if (pb == null)
			{
				 return;
			}

			pe.Graphics.TextRenderingHint=System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
			// create black pen		
			Pen pencil = new Pen(System.Drawing.Color.Black, 1.0F);

			// get factors	
			float xFac, yFac;

			int devWid, devHt;
			float factor;

			if (m_scalable) 
			{
				// ScaleFactor is a percentage; 125 gives 1.25, so a granular size of 850x1100
				// becomes a picture box of 1062x1375 (truncated) and a panel of 1067x1380.
				factor = ((float)ZenleRex.ScaleFactor) / 100.0F;

				if (m_scalefactor != factor) 
				{
					// if we dont set screen size as well, then the page
					// does not autoscroll properly
					devWid = (int)(m_granular_width * factor);
					devHt = (int)(m_granular_height * factor);

					m_box.Size = new System.Drawing.Size(devWid+5, devHt+5);
					
					
					// set to new size
					pb.SetBounds (0, 0, devWid, devHt);
					
					pb.Size = new System.Drawing.Size(devWid, devHt);

					m_scalefactor = factor;
				}

				xFac = m_xFactor * factor;
				yFac = m_yFactor * factor;

			}
			else 
			{
				xFac = m_xFactor;
				yFac = m_yFactor;
			}

			Size newSize = m_box.Size;

			// Whether or not a resize just happened, the panel is brought back to 5 pixels beyond
			// the picture box.
			if (newSize.Width != pb.Size.Width + 5
				|| newSize.Height != pb.Size.Height + 5)
			{
				m_box.Size = new System.Drawing.Size(pb.Size.Width + 5, pb.Size.Height + 5);
			}

			// Actually draw form elements onto control from list	
			if (m_pageList != null) 
			{
				// The list is reinitialized on every paint, before it is drawn with the scaled
				// factors and the current form language.
				m_pageList.ReInitialize();

				m_pageList.Draw(pe.Graphics, pencil, xFac, yFac, (global::ZenleRex.Graphics.TaxFormLanguage)ZenleRex.taxFormLanguage, false);
			}	

		}

		public void ShiftY(Point pt1, Point pt2, float y_off)
		{
			object Obj;
			TaxFormComponent comp;

			// Every element is cast to TaxFormComponent, and only those lying within the area
			// given by pt1 and pt2 move by y_off.
			foreach (object l_Obj in m_pageList) 
			{
				Obj = l_Obj;
				comp = (TaxFormComponent) Obj;
				if (comp.Within(pt1, pt2))
				{
					comp.PlusY(y_off);
				}
			}
		}

		public void DeleteWhithin(Point pt1, Point pt2)
		{
			// Matches are gathered first and removed in a second pass, so m_pageList is not
			// changed while it is being enumerated.
			TaxComponentCollection collKilled = new TaxComponentCollection();
			object Obj;
			TaxFormComponent comp;

			foreach (object l_Obj in m_pageList) 
			{
				Obj = l_Obj;
				comp = (TaxFormComponent) Obj;
				if (comp.Within(pt1, pt2))
				{
					collKilled.Add (comp);
				}
			}

			foreach (object l_Obj in collKilled) 
			{
				Obj = l_Obj;
				m_pageList.Remove (Obj);
			}
		}


		public void SubstLabel(Point loc, string oldVal, string newVal)
		{

			foreach (object l_Obj in m_pageList) 
			{
				object Obj;
				TaxFormLabel lbl;


				Obj = l_Obj;

				lbl = Obj as TaxFormLabel;

				if (lbl != null) 
				{
					// Locations are truncated to int before they are compared, and every label
					// that matches both position and old text is changed, not just the first.
					if ((int)lbl.Location.X == loc.X && (int)lbl.Location.Y == loc.Y) 
					{

						if (lbl.Label.Equals(oldVal)) 
						{
							// found the component, so redefine it
							lbl.Label = newVal;
						}
					}
				}
			}
		}

		public void Print (System.Drawing.Graphics grph, int x_off, int y_off)
		{
			// create black pen		
			Pen pencil = new Pen(System.Drawing.Color.Black, 1.0F);
			// If there are some objects to print
			if (m_pageList != null) 
			{
				// Printing always uses the unscaled factors, so screen zoom does not affect
				// output; x_off and y_off are passed through as the page offset.
				m_pageList.Print (grph, pencil, m_xFactor, m_yFactor, x_off, y_off, (global::ZenleRex.Graphics.TaxFormLanguage)ZenleRex.taxFormLanguage);
			}
		}

		public void Reload()
		{
			if (m_pageList != null) 
			{
				m_pageList.ReInitialize();
			}
		}

	}
}
