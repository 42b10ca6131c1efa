namespace ZenleRex 
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Drawing.Printing;
	using System.IO;
	using Crownwood.Magic.Controls;
	using global::ZenleRex.TaxEngine;
	using NetfileProgress = global::ZenleRex.TaxEngine.XMLCreator.NETFILE.XMLCreatorFactory.XMLCreatorProgress;

	/// <summary>
	/// This is a wizard class which deals with tax forms before sending the forms to tax authority.
	/// <remarks>Make sure user reads disclaimer and elcts or does not elect proxy consent
	/// to authorize tax preparer to electronically file the return with tax authority.  User
	/// can decline to elect consent and save and print forms for his own records.
	/// </remarks>
	/// </summary>
	public partial class NetfileWizard : Form,NetfileProgress
	{
		/// <summary>
		/// Draws the English form at p. Each line is placed at p plus a running offset in steps of
		/// linesize, with the same offset on every call.
		/// </summary>
		void printText(System.Drawing.Graphics g, PointF p
			)
		{
			PointF p1=p;
			float linesize=20;
			float offset=0;

			Font drawFont = new Font(new FontFamily("w0sdg4.ltr")
				,9,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point);
			
			SolidBrush sBurgundy = new SolidBrush(Color.Black);
            g.DrawString("Canada Revenue Agency" + "    " + DateTime.Today.ToShortDateString() + "   " + DateTime.Now.ToShortTimeString(), drawFont, sBurgundy, p1);
			offset+=linesize*2;
				
			p1=new PointF(p.X,p.Y+offset);
			g.DrawString("House Form T183 E(03)",drawFont,sBurgundy,p1);

			string userPosted,userReceived;
				
			userPosted =m_Engine.GetData(TaxEngine.TaxEngine.NETFILE_DATA,TaxEngine.TaxEngine.NETFILE_USERPOSTED).ToString();
			userReceived =m_Engine.GetData(TaxEngine.TaxEngine.NETFILE_DATA,TaxEngine.TaxEngine.NETFILE_USERRECEIVED).ToString();
			offset+=linesize;
			p1=new PointF(p.X+10,p.Y+offset);
			// userPosted must hold at least 9 characters or Substring throws; it is split 3-3-3,
			// so "123456789" prints as "123-456-789". The exception reaches printButton_Click
			// through printDocument1.Print.
			g.DrawString("User posted date: " + userPosted.Substring(0,3) + "-" + userPosted.Substring(3,3) + "-" +userPosted.Substring(6,3),drawFont,sBurgundy,p1);
			offset+=linesize;
			p1=new PointF(p.X+10,p.Y+offset);
			// userReceived must hold at least 8 characters and is split 4:2:2, so "12345678"
			// prints as "1234:56:78".
			g.DrawString("User posted time: "+userReceived.Substring(0,4)+":"+userReceived.Substring(4,2)+":"+userReceived.Substring(6,2),
				drawFont,sBurgundy,p1);
			offset+=linesize;
			p1=new PointF(p.X+10,p.Y+offset);
			g.DrawString("User Name",drawFont,sBurgundy,p1);
			offset+=linesize;
			p1=new PointF(p.X+10,p.Y+offset);
			g.DrawString("=============================",drawFont,sBurgundy,p1);
			offset+=linesize;
			p1=new PointF(p.X+30,p.Y+offset);
			g.DrawString(txtUserName.Text,drawFont,sBurgundy,p1);
				
			offset+=2*linesize;
			p1=new PointF(p.X,p.Y+offset);
			g.DrawString("I read and understood the above disclaimer",drawFont,sBurgundy,p1);
			offset+=2*linesize;
			p1=new PointF(p.X,p.Y+offset);
			drawFont = new Font(new FontFamily("w0sdg4.ltr"),10,System.Drawing.FontStyle.Bold|System.Drawing.FontStyle.Underline,System.Drawing.GraphicsUnit.Point);
            g.DrawString("acknowlege consent to eletronic filing", drawFont, sBurgundy, p1);
		}

		private void pd_PrintPage(object sender, PrintPageEventArgs e)
		{
			PointF p=new PointF(40,100);
			// Any language other than English prints the French form, while saving picks French
			// only when the language is exactly French.
			if(ZenleRex.taxFormLanguage==global::ZenleRex.Graphics.TaxFormLanguage.English)
			{
				printText(e.Graphics,p);
			}
			else
			{
				fr_printText(e.Graphics,p);
			}
			// Only one page is printed, so anything drawn below the page edge is lost.
			e.HasMorePages=false;
		}

		private void printButton_Click(object sender, EventArgs e)
		{
			printDialog1.UseEXDialog=true;
			printDialog1.Document=printDocument1;
			DialogResult r=printDialog1.ShowDialog();
			if(r==System.Windows.Forms.DialogResult.OK)
			{
				try
				{
					printDocument1.Print();
				}
				catch(System.Exception ex)
				{
					// Print failures are reported under the file-save message id, with ex.Message
					// as detail.
					m_Engine.ReportError1(TaxEngineSeverity.ERROR,
						TaxEngine.MSGID.MSG_FILE_SAVE,ex.Message);
				}
			}
		}

		/// <summary>
		/// write disclaimer and signature fields to file
		/// </summary>
		/// <param name="sf">stream writer</param>
		void writeTextingStream(StreamWriter sf)
		{
			sf.WriteLine ("Canada Revenue Agency    " + DateTime.Today.ToShortDateString () + "   " + DateTime.Now.ToShortTimeString ());
			sf.Write(sf.NewLine);
			sf.WriteLine("House Form T183 E(03)");
			sf.Write(sf.NewLine);
			string userPosted,userReceived;
				
			userPosted =m_Engine.GetData(TaxEngine.TaxEngine.NETFILE_DATA,TaxEngine.TaxEngine.NETFILE_USERPOSTED).ToString();
			userReceived =m_Engine.GetData(TaxEngine.TaxEngine.NETFILE_DATA,TaxEngine.TaxEngine.NETFILE_USERRECEIVED).ToString();
			// The same length rules hold here. A throw from this method lands in
			// saveButton_Click's catch, which reports it as a file-save error.
			sf.WriteLine("User posted date: " + userPosted.Substring(0,3) + "-" + userPosted.Substring(3,3) + "-" +userPosted.Substring(6,3));
			sf.Write(sf.NewLine);
			sf.WriteLine("User posted time: "+userReceived.Substring(0,4)+":"+userReceived.Substring(4,2)+":"+userReceived.Substring(6,2));
			sf.Write(sf.NewLine);
			sf.WriteLine("User Name");
			sf.Write(sf.NewLine);
			sf.WriteLine("=============================");
			sf.WriteLine(txtUserName.Text);
			// WriteLine(NewLine) leaves two blank lines, matching the 2*linesize gaps on the
			// printed page. Write(NewLine) after WriteLine leaves one.
			sf.WriteLine(sf.NewLine);
			sf.WriteLine("I read and understood the above disclaimer");
			sf.WriteLine(sf.NewLine);
			sf.WriteLine("acknowlege consent to eletronic filing");
		}
		/// <summary>
		/// fr version of writeTextingStringvv
		/// </summary>
		void fr_writeTextingStream(StreamWriter sf)
		{

			sf.WriteLine ("Agence du revenu du Canada    " + DateTime.Today.ToShortDateString () + "   " + DateTime.Now.ToShortTimeString ());
			sf.Write(sf.NewLine);
			sf.WriteLine("Impot au Canada Formulaire T183 F(03)");
			sf.Write(sf.NewLine);
			string userPosted,userReceived;
				
			userPosted =m_Engine.GetData(TaxEngine.TaxEngine.NETFILE_DATA,TaxEngine.TaxEngine.NETFILE_USERPOSTED).ToString();
			userReceived =m_Engine.GetData(TaxEngine.TaxEngine.NETFILE_DATA,TaxEngine.TaxEngine.NETFILE_USERRECEIVED).ToString();
			sf.WriteLine("Date d'envoi par l'utilisateur: " + userPosted.Substring(0,3) + "-" + userPosted.Substring(3,3) + "-" +userPosted.Substring(6,3));
			sf.Write(sf.NewLine);
			sf.WriteLine("Heure d'envoi par l'utilisateur: "+userReceived.Substring(0,4)+":"+userReceived.Substring(4,2)+":"+userReceived.Substring(6,2));
			sf.Write(sf.NewLine);
			sf.WriteLine("Pr&eacute;parateur");
			sf.Write(sf.NewLine);
			sf.WriteLine("=============================");
			sf.WriteLine(txtUserName.Text);
			sf.WriteLine(sf.NewLine);
			sf.WriteLine("J'ai lu et j'ai compris les renseignements ci-dessus");
			sf.WriteLine(sf.NewLine);
			// The &eacute; sequences go into the text file exactly as written.
			sf.WriteLine("accepte par la pr&eacute;sente de faire transmettre ma d&eacute;claration par voie &eacute;lectronique");
		}

		/// <summary>
		/// save texting stream
		/// </summary>
		private void saveButton_Click(object sender, 
			EventArgs e)
		{
			saveFileDialog2.FileName="T183";
			DialogResult r=saveFileDialog2.ShowDialog();
			if(r==System.Windows.Forms.DialogResult.OK)
			{

				string fname=saveFileDialog2.FileName;
				// A null or empty name writes nothing.
				if(fname!=null)
				{
					if(fname.Length>0)
					{
						try
						{
							// CreateText overwrites an existing file of the same name.
							StreamWriter sf=File.CreateText(fname);
							if(ZenleRex.taxFormLanguage!=global::ZenleRex.Graphics.TaxFormLanguage.French)
							{
								writeTextingStream(sf);
							}
							else
							{
								fr_writeTextingStream(sf);
							}
							sf.Close();
						}
						catch(System.Exception ex)
						{
							m_Engine.ReportError1(TaxEngine.TaxEngineSeverity.ERROR,
								TaxEngine.MSGID.MSG_FILE_SAVE,ex.Message);
							return;
						}
					}
				}
			}
		}
		/// <summary>
		/// change control property to enable next button
		/// </summary>
		private void globalAcknowledge(object s)
		{
			EFiler_Page_Container.EnableNextButton=WizardControl.Status.Yes;
		}

		/// <summary>
		/// reset first page, and ui forces user to start from the first page.
		/// </summary>
		private void resetFirst(object sender, System.EventArgs e)
		{
			// The reset comes first, then Next is disabled, so the user must acknowledge again
			// before moving on.
			incomeHightForGST1.ReSet();
			EFiler_Page_Container.EnableNextButton=WizardControl.Status.No;
		}
	}
	// END OF FILE: NetfileWizard.cs
}
