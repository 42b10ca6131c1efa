using System.Xml.Schema;

namespace ZenleRex.Graphics
{
	/// <summary>
	/// Subclasses of this class implement all routines for reading and writing
	/// a ZenleRex Form
	/// </summary>
	public abstract class TaxFormWriterReader
	{
		/// <summary>
		/// Enter a new form
		/// </summary>
		/// <param name="id"></param>
		public abstract void NewForm(byte id);
		/// <summary>
		/// Exit the current form
		/// </summary>
		public abstract void EndForm();
		/// <summary>
		/// Enter the form header
		/// </summary>
		public abstract void StartHeader();
		/// <summary>
		/// Exit the current form header
		/// </summary>
		public abstract void EndHeader();
		/// <summary>
		/// Write a string
		/// </summary>
		/// <param name="name"></param>
		/// <param name="val"></param>
		public abstract void Write(string name, string val);
		/// <summary>
		/// Write a float
		/// </summary>
		/// <param name="name"></param>
		/// <param name="val"></param>
		public abstract void Write(string name, float val);
		/// <summary>
		/// Write an int
		/// </summary>
		/// <param name="name"></param>
		/// <param name="val"></param>
		public abstract void Write(string name, int val);
		/// <summary>
		/// Write a point
		/// </summary>
		/// <param name="name"></param>
		/// <param name="val"></param>
		public abstract void Write(string name, System.Drawing.Point val);
		/// <summary>
		/// Write a point
		/// </summary>
		/// <param name="name"></param>
		/// <param name="val"></param>
		public abstract void Write(string name, System.Drawing.PointF val);
		/// <summary>
		/// Write a byte
		/// </summary>
		/// <param name="name"></param>
		/// <param name="val"></param>
		public abstract void Write(string name, byte val);
		/// <summary>
		/// Get the new form id
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public abstract int GetNewFormId(string name);
		/// <summary>
		/// Read a string
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public abstract string ReadString(string name);
		/// <summary>
		/// Read a float
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public abstract float ReadFloat(string name);
		/// <summary>
		/// Read an int
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public abstract int ReadInt(string name);
		/// <summary>
		/// Read a point
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public abstract System.Drawing.Point ReadPoint(string name);
		/// <summary>
		/// Read a point
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public abstract System.Drawing.PointF ReadPointF(string name);
		/// <summary>
		/// Read a byte
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public abstract byte ReadByte(string name);
		/// <summary>
		/// Flush the output stream
		/// </summary>
		public abstract void Flush();
		/// <summary>
		/// Close the stream
		/// </summary>
		public abstract void Close();
	} // End TaxFormWriterReader class
}
