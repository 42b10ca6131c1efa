using System;
using System.Xml;
using System.IO;
using Helpers;

namespace ZenleRex.Graphics
{
	/// <summary>
	///  Implements TaxFormWriterReader for XML form files
	/// </summary>
	public class TaxFormXmlWriterReader: TaxFormWriterReader
	{
		private XmlTextWriter outFile;
		private XmlTextReader inFile;
		/// <summary>
		/// class constructor
		/// </summary>
		/// <param name="outFile"></param>
		public TaxFormXmlWriterReader(Stream outFile)
		{
			// With ASCII encoding, characters outside ASCII cannot be stored as themselves in the
			// file.
			this.outFile = new XmlTextWriter(outFile, System.Text.Encoding.ASCII);
			this.inFile = null;
			this.outFile.WriteStartDocument();
			// The root element is opened here and closed only by Flush, so Flush must run once
			// before Close.
			this.outFile.WriteStartElement(StringTable.DecodeString(2598));
		}
		/// <summary>
		/// class constructor
		/// </summary>
		/// <param name="inFile"></param>
		public TaxFormXmlWriterReader(FileStream inFile, int i)
		{
			this.outFile = null;
			this.inFile = new XmlTextReader(inFile);
			// Clearing the resolver stops the reader from fetching external DTDs or entities.
			this.inFile.XmlResolver = null;
		}

		/// <summary>
		/// Flush the output buffer
		/// </summary>
		public override void Flush()
		{
			// This writes the root end tag as well as flushing, so calling it twice emits an extra
			// end element.
			if (outFile != null)
			{
				outFile.WriteEndElement();
				outFile.Flush();
			}
		}
		/// <summary>
		/// Close the output file
		/// </summary>
		public override void Close()
		{
			if (outFile != null)
				outFile.Close();
			if (inFile != null)
				inFile.Close();
		}
		/// <summary>
		/// Enter a new form
		/// </summary>
		/// <param name="id"></param>
		public override void NewForm(byte id)
		{
			// The second argument of WriteStartElement is a namespace URI, so the id is written as
			// the element's namespace.
			outFile.WriteStartElement(StringTable.DecodeString(2516), Convert.ToString(id));
		}
		/// <summary>
		/// Exit the current form
		/// </summary>
		public override void EndForm()
		{
			outFile.WriteEndElement();
		}
		/// <summary>
		/// Enter the form header
		/// </summary>
		public override void StartHeader()
		{
			outFile.WriteStartElement(StringTable.DecodeString(2541));
			// The header is marked by an attribute whose name and value are the same string.
			outFile.WriteAttributeString(StringTable.DecodeString(2541), StringTable.DecodeString(2541));
		}
		/// <summary>
		/// Exit the current form header
		/// </summary>
		public override void EndHeader()
		{
			outFile.WriteEndElement();
		}

		public override void Write(string name, string val)
		{
			outFile.WriteElementString(name, val);
		}
		public override void Write(string name, float val)
		{
			outFile.WriteElementString(name, val.ToString());
		}
		public override void Write(string name, int val)
		{
			outFile.WriteElementString(name, val.ToString());
		}
		public override void Write(string name, byte val)
		{
			outFile.WriteElementString(name, val.ToString());
		}
		public override void Write(string name, System.Drawing.Point val)
		{
			// A Point becomes two sibling elements, named by the given name plus an X or Y suffix.
			outFile.WriteElementString(name + StringTable.DecodeString(2554), val.X.ToString());
			outFile.WriteElementString(name + StringTable.DecodeString(2559), val.Y.ToString());
		}
		public override void Write(string name, System.Drawing.PointF val)
		{
			outFile.WriteElementString(name + StringTable.DecodeString(2554), val.X.ToString());
			outFile.WriteElementString(name + StringTable.DecodeString(2559), val.Y.ToString());
		}

		/// <summary>
		/// Get the new form id
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public override int GetNewFormId(string name)
		{
			// The form id is read the same way as any other int.
			return ReadInt(name);
		}
		/// <summary>
		/// Read a string
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public override string ReadString(string name)
		{
			// Returns the text content at the reader's current position. The name argument is not
			// used.
			return inFile.ReadString();
		}
		/// <summary>
		/// Read a float
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public override float ReadFloat(string name) 
		{
			throw new Exception(StringTable.DecodeString(2564));
		}
		public override int ReadInt(string name) 
		{
			throw new Exception(StringTable.DecodeString(2564));
		}
		public override byte ReadByte(string name) 
		{
			throw new Exception(StringTable.DecodeString(2564));
		}
		public override System.Drawing.Point ReadPoint(string name)
		{
			return new System.Drawing.Point(ReadInt(StringTable.DecodeString(2595)), ReadInt(StringTable.DecodeString(2458)));
		}
		public override System.Drawing.PointF ReadPointF(string name)
		{
			return new System.Drawing.PointF(ReadFloat(StringTable.DecodeString(2595)), ReadFloat(StringTable.DecodeString(2458)));
		}
	}
}
