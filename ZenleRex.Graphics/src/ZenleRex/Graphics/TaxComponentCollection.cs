/*
 * Holds the drawable parts of one tax form page, together with its world size, its border
 * rectangle and whether it is a federal, provincial or transparent page, and draws, prints, saves
 * and loads those parts. LoadList reads a binary header and then one part per stored type byte,
 * attaching WinForms controls to an optional canvas and adding the parts in file order.
 * SaveToOutStream writes the same header fields in the same order, so the two must change
 * together. Draw and Print walk the list in several passes by part type, so clear areas go
 * underneath and lines go on top. Parts are cast to TaxFormComponent when drawn, printed or saved,
 * so only such objects should be added.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using ZenleRex.TaxEngine;


namespace ZenleRex.Graphics
{
	#region TaxComponentCollection

	public sealed class TaxComponentCollection : MarshalByRefObject, IDataParameterCollection
	{
		#region Private Variables

		/// <summary>
		/// Parts in drawing and saving order; each pass of Draw and Print keeps this order within
		/// its own type.
		/// </summary>
		private System.Collections.ArrayList m_components;

		// Size of the world we work with
		private int m_worldWidth,m_worldHeight;
		/// <summary>
		/// Keeps only the part of the path from \Forms\ onward; the TemplateFileName getter adds
		/// the install directory back.
		/// </summary>
		private string m_templateFileName;
		private bool m_isFederal, m_isTransparent;

		// the words border is made of 4 variables because sometimes we
		// only want to process the inside of it.
		private int m_startBorderX,m_startBorderY,m_borderWidth,m_borderHeight;
		#endregion

		#region Construction
		/// <summary>
		/// World size, border and kind keep their zero and false defaults; the template name is
		/// empty, so TemplateFileName returns "".
		/// </summary>
		public TaxComponentCollection()
		{
			m_components = new System.Collections.ArrayList();
			m_templateFileName = "";
			
		}

		
		public TaxComponentCollection(String templFileName,bool isFed,int width, int height)
		{
			m_worldWidth = width;
			m_worldHeight = height;
			m_templateFileName ="";
			
			
			// A non-empty name must contain \Forms\, or IndexOf gives -1 and Substring throws; for
			// example "C:\App\Forms\X\t.tif" is kept as "\Forms\X\t.tif". A null name throws at
			// Length.
			if (templFileName.Length!=0)
			{
				// save Only part of the templafeName (from \\Forms\\....) to enable portability
				m_templateFileName = templFileName.Substring(templFileName.IndexOf("\\Forms\\"));
			} 
			m_isFederal = isFed;
			m_components = new System.Collections.ArrayList();
		}
		#endregion
		
		#region Colors and StreamDelimiter Private Variables		
		/// <summary>
		/// Stored as the "Definition" header value; LoadList rejects any file whose first string
		/// differs from it.
		/// </summary>
		private static String SecondaryTemplateStreamDelimiter = "EndComponent";
		/// <summary>
		/// Background fill for federal pages; LoadList also gives it to date, SIN and cell controls
		/// so that they match the page.
		/// </summary>
		private static Color m_federalColor = Color.FromArgb(209,226,255);
		private static Color m_provincialColor = Color.FromArgb(243,195,192);
		#endregion
		
		#region Properties

		public String TemplateFileName
		{
			set
			{
				// Same rule as the constructor: the value must contain \Forms\, or Substring
				// throws.
				m_templateFileName = value.Substring(value.IndexOf("\\Forms\\"));
			}
			get
			{
				if (m_templateFileName !=null && m_templateFileName.Length != 0)
				{
					// Rebuilds the full path, for example InstallDir + "\Forms\X\t.tif", so that
					// stored names survive a move of the install directory.
					return TaxEngine.TaxEngineManager.InstallDir + m_templateFileName;
				} else
					return "";
			}
		}
		public int WorldWidth
		{
			get
			{
				return m_worldWidth;
			}
		}
		public bool IsFed
		{
			get
			{
				return m_isFederal;
			}
			set
			{
				m_isFederal = value;
			}
		}
		public bool IsTransparent
		{
			get
			{
				return m_isTransparent;
			}
			set
			{
				m_isTransparent = value;
			}
		}
		public int WorldHeight
		{
			get
			{
				return m_worldHeight;
			}
		}
		/// <summary>
		/// A page wider than it is high.
		/// </summary>
		public bool IsLandscape
		{
			get
			{
				return m_worldWidth > m_worldHeight;
			}
		}
		public int StartBorderX
		{
			set
			{
				m_startBorderX = value;
			}
			get
			{
				return m_startBorderX;
			}
		}
		public int StartBorderY
		{
			set
			{
				m_startBorderY = value;
			}
			get
			{
				return m_startBorderY;
			}
		}

		public int BorderWidth
		{
			set
			{
				m_borderWidth = value;
			}
			get
			{
				return m_borderWidth;
			}
		}
		public int BorderHeight
		{
			set
			{
				m_borderHeight = value;
			}
			get
			{
				return m_borderHeight;
			}
		}
		#endregion

		#region Generic Collection methods
		// Methods of Ienumerable
		
		public void CopyTo(System.Array array, int index)
		{
			m_components.CopyTo(array,index);
		}
		
		public int Count
		{
			get
			{
				return m_components.Count;
			}
		}
		
		
		public bool IsSynchronized
		{
			get
			{
				return m_components.IsSynchronized;
			}
		}
		
		public object SyncRoot
		{
			get
			{
				return m_components.SyncRoot;
			}
		}
		
		
		public IEnumerator GetEnumerator()
		{
			return m_components.GetEnumerator();
		}
		// Methods of IList
		
		public int Add(Object value)
		{
			// Accepts any object and returns its index; the drawing, printing and saving loops
			// will throw on an element that is not a TaxFormComponent.
			return m_components.Add(value);
		}
		
		public void Clear()
		{
			m_components.Clear();
		}
		
		public bool Contains(Object value)
		{
			return m_components.Contains(value);
		}
		
		public int IndexOf(Object value)
		{
			return m_components.IndexOf(value);
		}
		
		public void Insert(int index,Object value)
		{
			m_components.Insert(index,value);
		}
		
		public void Remove(Object value)
		{
			m_components.Remove(value);
		}
		
		public void RemoveAt(int index)
		{
			m_components.RemoveAt(index);
		}
		
		
		public bool IsFixedSize
		{
			get
			{
				return m_components.IsFixedSize;
			}
		}
		
		public bool IsReadOnly
		{
			get
			{
				return m_components.IsReadOnly;
			}
		}
		
		
		public Object this[int index]
		{
			get
			{
				return m_components[index];
			}
			set
			{
				m_components[index] = value;
			}
		}
		#endregion

		// Methods of IDataParameterCollection
		
		public bool Contains(String parameterName)
		{
			return true;
		}
		
		public int IndexOf(String parameterName)
{
			return 0;
		}
		
		public void RemoveAt(String parameterName)
		{
		}
		
		public Object this[String parameterName]
		{
			set
			{
			}

			get
			{
			return null;
			}
		}

		// only related to draw
		#region Draw Method to display TAXFORM

		public void Draw(System.Drawing.Graphics grph,  Pen pen, float xScale, float yScale,TaxFormLanguage lg,bool seeThrough)
		{
			System.Drawing.Point p1,startBorder,endBorder;
			Brush bkgBrush;
			Point[] bkgboundaryPoints = null;

			// The background is filled only when xScale is not exactly 1; yScale is not checked,
			// and a transparent page is never filled.
			if(xScale != 1f)
			{
				p1 = new Point((int)(m_startBorderX * xScale), (int)(m_startBorderY * yScale));
				endBorder = new Point((int)((m_startBorderX +  m_borderWidth) * xScale), (int)((m_startBorderY + m_borderHeight) * yScale));
				startBorder = new Point((int)((m_startBorderX +  m_borderWidth) * xScale), (int)(m_startBorderY * yScale));

				if (m_isTransparent == false)
				{
					bkgBrush = new SolidBrush(m_isFederal ? m_federalColor : m_provincialColor );
					// Corners run top-left, top-right, bottom-right, bottom-left and back to the
					// start; for a border at (10,20) of size 100x50 at scale 2, these are (20,40),
					// (220,40), (220,140), (20,140).
					bkgboundaryPoints = new Point[]{p1,startBorder, endBorder, new Point((int)(m_startBorderX * xScale), (int)((m_startBorderY + m_borderHeight) * yScale)),p1};
					grph.FillPolygon(bkgBrush,bkgboundaryPoints);
				}
			}

			// First print the cleared area because should not see through now ..
			if (seeThrough == false)
			{
				// With seeThrough true, clear areas are not drawn at all, because the loop below
				// skips them too.
				foreach (Object component in this)
				{
					if (component is ZenleRex.Graphics.TaxFormClearArea)
					{
						// let the form exctract date from the collection
						((TaxFormComponent)component).Draw(grph,pen, xScale,yScale,lg);
					}
				}
			}
			// Everything other than a clear area is drawn here in list order, so later parts paint
			// over earlier ones.
			foreach (Object component in this)
			{
				if ((component is ZenleRex.Graphics.TaxFormClearArea) == false)
				{
					// let the form exctract date from the collection
					((TaxFormComponent)component).Draw(grph,pen, xScale,yScale,lg);
				} 
			}
		}

		/// <summary>
		/// There are four passes: clear areas, then input lines, then every other part except plain
		/// lines, then lines last. Lines go last so that they stay visible where parts overlap.
		/// </summary>
		/// <summary>
		/// Prints the page moved by x_off, y_off device units.
		/// </summary>
		public void Print(System.Drawing.Graphics grph, Pen pen, float xScale, float yScale, int x_off, int y_off, TaxFormLanguage lg)
		{
			// The offset is applied for the nested Print and then undone by translating by the
			// negated amounts, so later drawing on the same Graphics is not shifted.
			grph.TranslateTransform(x_off, y_off);
			Print(grph, pen, xScale, yScale, lg);
			grph.TranslateTransform(-x_off, -y_off);
		}

		public void Print(System.Drawing.Graphics grph,  Pen pen, float xScale, float yScale,TaxFormLanguage lg)
		{
			foreach (Object component in this)
			{
				if (component is ZenleRex.Graphics.TaxFormClearArea)
				{	
					((TaxFormComponent)component).Print(grph,pen, xScale,yScale,lg);
				} 
			} 
			// Print first the numbers, then the form and on top when there is possible superimposition 
			foreach (Object component in this)
			{
				if (component is ZenleRex.Graphics.TaxFormInputLine)
				{
					// let the form exctract date from the collection
					((TaxFormComponent)component).Print(grph,pen, xScale,yScale,lg);
				} 
			} // Then print the lines
			// This pass takes every part that matches none of the three special types: labels,
			// rectangles, controls and so on.
			foreach (Object component in this)
			{
				if ((component is ZenleRex.Graphics.TaxFormInputLine) == false 
					&& (component is ZenleRex.Graphics.TaxFormClearArea) == false 
					&& (component is ZenleRex.Graphics.TaxFormLine) == false)
				{
					// let the form exctract date from the collection
					((TaxFormComponent)component).Print(grph,pen, xScale,yScale,lg);
				} 
			}						
			// TaxFormLineOld derives from TaxFormLine, so lines loaded from type 1 records are
			// printed in this last pass too.
			foreach (Object component in this)
			{
				if (component is ZenleRex.Graphics.TaxFormLine)
				{
					// let the form exctract date from the collection
					((TaxFormComponent)component).Print(grph,pen, xScale,yScale,lg);
				} 
			}						
		}
		#endregion

		#region ReInit Form
		/// <summary>
		/// Only parts that are TaxFormWinFormComponent get InitValue; drawn-only parts are left as
		/// they are.
		/// </summary>
		public void ReInitialize()
		{
			foreach (Object component in this)
			{
				TaxFormWinFormComponent winComponent = component as TaxFormWinFormComponent;

				if (winComponent != null)
					winComponent.InitValue();
			}
		}
		#endregion

		#region Load and Save from disk
		#region helper function
		private void SaveAsXml(String fileName)
		{
			// For example "C:\F\a.xml" becomes "C:\F\a.bak.xml" and then
			// "C:\F\Specimen\a.bak.xml"; a name without ".xml" only gets the Specimen folder
			// inserted before its last backslash.
			String fileName2 = fileName.Replace(".xml",".bak.xml");					
			fileName2 = fileName2.Insert(fileName2.LastIndexOf("\\"),"\\Specimen");
			
			TaxFormXmlWriterReader outFile = new TaxFormXmlWriterReader(new StreamWriter(fileName2).BaseStream);
			SaveToOutStream(outFile);
			outFile.Flush();
			outFile.Close();

		}
		#endregion helper function
		/// <summary>
		/// Writes the binary file and then the XML companion; the earlier contents are copied to
		/// fileName + ".tmpFile" first.
		/// </summary>
		public void SaveToFile(String fileName)
		{
			String fileNameTmp = fileName + ".tmpFile";
			
			if (File.Exists(fileName))
			{
				File.Copy(fileName,fileNameTmp,true);
			}
			// FileMode.Create truncates the existing file, which is why the copy above is made
			// before this line.
			BinaryWriter bw = new BinaryWriter(new FileStream(fileName, FileMode.Create));
			TaxFormBinaryWriterReader outFile = new TaxFormBinaryWriterReader(bw);
			SaveToOutStream(outFile);
			outFile.Flush();
			outFile.Close();

			// To allow for debugging create and export an associated XML file
			SaveAsXml(fileName);
			// Delete the temporary file only when the save has been successfull

			if (File.Exists(fileNameTmp))
			{
				File.Delete(fileNameTmp);
			}
		}

		/// <summary>
		/// The header order here (definition, creation time, width, height, the four border values,
		/// page kind, part count) must match the order in which LoadList reads it.
		/// </summary>
		private void SaveToOutStream(TaxFormWriterReader outFile)
		{
			outFile.StartHeader();

			outFile.Write("Definition",SecondaryTemplateStreamDelimiter);
			outFile.Write("CreationSTT",DateTime.Now.ToString());
			outFile.Write("Width",m_worldWidth);
			outFile.Write("Height",m_worldHeight);
			outFile.Write("borderX",m_startBorderX);
			outFile.Write("borderY",m_startBorderY);
			outFile.Write("borderWidth",m_borderWidth);
			outFile.Write("borderHeight",m_borderHeight);
			// Transparent takes precedence: a transparent page is stored as "Transparent" even
			// when m_isFederal is true.
			if (m_isTransparent)
				outFile.Write("Tranparency","Transparent");
			else if (m_isFederal == true)
				outFile.Write("Tranparency","Federal");
			else 
				outFile.Write("Tranparency","Provincial");

			// The part count lets LoadList know how many records to read after the header.
			outFile.Write("TWriter11Component",this.Count);

			outFile.EndHeader();
			
			// Each part is framed by NewForm with its id and EndForm, with its own Write in
			// between.
			foreach (Object component in this)
			{
				outFile.NewForm(((TaxFormComponent)component).GetId());
				((TaxFormComponent)component).Write(outFile);
				outFile.EndForm();
			}
		}

		/// <summary>
		/// Opens fileName for reading, checks the definition string and rebuilds a collection. When
		/// Canves is not null, the controls of the WinForms parts are added to it. taxEngine and
		/// row are given to each WinForms part before it reads its data.
		/// </summary>
		public static TaxComponentCollection LoadList( String fileName,System.Windows.Forms.PictureBox Canves,TaxEngineManager taxEngine ,int row)
		{
			BinaryReader br = new BinaryReader(new FileStream(fileName, FileMode.Open));
			TaxFormBinaryWriterReader inFile = new TaxFormBinaryWriterReader(br);
			TaxFormComponent key;
			String tempo;

			tempo = inFile.ReadString("Definition");
			
			// The reader is closed before throwing, so a rejected file is not left open.
			if (!(tempo.Equals(SecondaryTemplateStreamDelimiter)))
			{
				br.Close();
				throw new Exception("Invalid file format");
			}

			String toDay = inFile.ReadString("CreationSTT");
			int width = inFile.ReadInt("Width");
			int height = inFile.ReadInt("Height");

			int borderX = inFile.ReadInt("borderX");
			int borderY = inFile.ReadInt("borderY");
			int borderWidth = inFile.ReadInt("borderWidth");
			int borderHeight = inFile.ReadInt("borderHeight");
			// Goes through the constructor, which keeps only the portion from \Forms\ onward.
			String baseTemplFile = TaxEngine.TaxEngineManager.InstallDir +
				"\\Forms\\FEDERAL\\2005-9999\\Template\\templateVide.tif";

			
			String tranparency ="";

			tranparency = inFile.ReadString("Tranparency");
		

			// Read how many Records it has
			int count = inFile.ReadInt("TWriter11Component");
			
			// IsFed is true only for "Federal"; a "Transparent" page gets IsFed false and
			// IsTransparent true.
			TaxComponentCollection componentCollection = new TaxComponentCollection(baseTemplFile,tranparency.Equals("Federal"),width,height);
			if (tranparency.Equals("Transparent"))
			{
				// Deux formularies transparents
				componentCollection.IsTransparent = true;
			}
			
			
			componentCollection.StartBorderX = borderX;
			componentCollection.StartBorderY = borderY;
			componentCollection.BorderWidth = borderWidth;
			componentCollection.BorderHeight= borderHeight;
			
			// For each component
			for (int i = 0; i < count; i++)
			{
				key = null;
				// First byte defines the type of object
				byte type =  inFile.ReadByte("Type");
				switch (type) 
				{
					case 1 :
						// Type 1 records store integer end points, which TaxFormLineOld reads and
						// converts.
						key = new TaxFormLineOld();
						// You need to make sure the good width is assigned after inrtialization to the module..
						break;
					case 2: 
						key = new TaxFormLineForLanguage();
						break;
					case 3: 
						key = new TaxFormRectangle();
						break;
					case 4: 
						key = new TaxFormLabel();
						break;
					case 5: 
						key = new TaxFormClearArea();
						break;
					case 6: 
						TaxFormCheckBox cb = new TaxFormCheckBox();
						if (Canves != null)
							Canves.Controls.Add(cb.WinForm);
						key = cb;
						break;
					case 7:
						TaxFormImage im = new TaxFormImage();
						if (Canves != null)
							Canves.Controls.Add(im.WinForm);
						key = im;
						break;
					case 8: 
						TaxFormText tx = new TaxFormText();
						if (Canves != null)
							Canves.Controls.Add(tx.WinForm);
						key = tx;
						break;
					case 9:
						TaxFormInputLine il = new TaxFormInputLine();
						if (Canves != null)
							Canves.Controls.Add(il.WinForm);
						key = il;
						break;
					case 10:
						TaxFormCheckBoxNoPrint cbnp = new TaxFormCheckBoxNoPrint();
						if (Canves != null)
							Canves.Controls.Add(cbnp.WinForm);
						key = cbnp;
						break;
					case 11:
						TaxFormDate da = new TaxFormDate();
						// On a transparent page the control takes the window color; otherwise it
						// takes the same federal or provincial color that Draw fills behind it.
						if (tranparency.Equals("Transparent"))
						{
							da.ParentColor = Color.FromKnownColor(KnownColor.Window);
						}
						else
							da.ParentColor = (tranparency.Equals("Federal") ? m_federalColor : m_provincialColor);
						
						// I don't like the default color comming from Windows .....
						if (Canves != null)
							Canves.Controls.Add(da.WinForm);
						key = da;
						break;
					case 12:
						TaxFormSIN sin = new TaxFormSIN();
						if (tranparency.Equals("Transparent"))
						{
							sin.ParentColor = Color.FromKnownColor(KnownColor.Window);
						}
						else
							sin.ParentColor = (tranparency.Equals("Federal") ? m_federalColor : m_provincialColor);
						
						// I don't like the default color comming from Windows .....
						if (Canves != null)
							Canves.Controls.Add(sin.WinForm);
						key = sin;
						break;
					case 13:
						key = new TaxFormRotatedLabel();
						break;
					case 14:
						key = new TaxFormLine();
						break;
					case 15:
						key = new TaxFormPolygon();
						break;
					case 16:
						TaxFormCells cell =new TaxFormCells();
						if (tranparency.Equals("Transparent"))
						{
							cell.ParentColor = Color.FromKnownColor(KnownColor.Window);
						}
						else
							cell.ParentColor = (tranparency.Equals("Federal") ? m_federalColor : m_provincialColor);
						
						// I don't like the default color comming from Windows .....
						if (Canves != null)
							Canves.Controls.Add(cell.WinForm);
						key = cell;
						break;
					case 17:
						TaxFormButton b = new TaxFormButton();
						if (Canves != null)
							Canves.Controls.Add(b.WinForm);
						key = b;
						break;
					case 18:
						key = new TaxFormLabelLine();
						break;
				}
				if (key != null)
				{
					// Engine and row are set before Read is called, so they are already in place
					// while the part reads its stored values.
					TaxFormWinFormComponent winForm = key as TaxFormWinFormComponent;
					if (winForm != null)
					{
						winForm.CurrentTaxEngineMgr= taxEngine;
						winForm.Row = row;
					}
					key.Read(inFile);
					// Parts are appended in file order, which fixes their drawing order within
					// each pass.
					int index = componentCollection.Add(key);
				}
			} 

			br.Close();
			return componentCollection;
		}
		#endregion
	}
	#endregion
	#region TaxFormLineOldHelper
	/// <summary>
	/// Reads type 1 line records, whose end points were stored as integer Points, and turns them
	/// into the float points of a TaxFormLine.
	/// </summary>
	public class TaxFormLineOld:TaxFormLine
	{
		public TaxFormLineOld(){}
		/// <summary>
		/// The order lineWidth, point1, point2 and then the base fields must match the stored
		/// layout of a type 1 record; for example the point (3,4) becomes (3.0,4.0).
		/// </summary>
		public override void Read(TaxFormWriterReader inFile)
		{
			lineWidth = inFile.ReadFloat("lineWidth");
			Point p1 = inFile.ReadPoint("point1");
			Point p2 = inFile.ReadPoint("point2");
			point1 = new PointF(p1.X,p1.Y);
			point2 = new PointF(p2.X,p2.Y);
			ReadBase(inFile);
		}		
	}
	#endregion TaxFormLineOldHelper

}
