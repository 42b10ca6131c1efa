/*
 * Writes tax-form components to a binary stream and reads them back, wrapping either a
 * BinaryWriter or a BinaryReader depending on the constructor used. Every name argument is
 * ignored, so the stream holds only raw values with no field tags or separators. A component's
 * reads must therefore come in exactly the order and types of its writes. Points are stored as two
 * 32-bit ints and PointF values as two floats, X before Y, matching ReadPoint and ReadPointF.
 */
using System;
using System.IO;
using System.Drawing;

namespace ZenleRex.Graphics
{
    public class TaxFormBinaryWriterReader : TaxFormWriterReader
    {
        BinaryWriter outFile;
        BinaryReader inFile;

        /// <summary>
        /// An instance built this way only writes; the reader field stays null.
        /// </summary>
        public TaxFormBinaryWriterReader(BinaryWriter outFile)
        {
            this.outFile = outFile;
            inFile = null;
        }

        /// <summary>
        /// An instance built this way only reads; Flush has nothing to flush for it.
        /// </summary>
        public TaxFormBinaryWriterReader(BinaryReader inFile)
        {
            outFile = null;
            this.inFile = inFile;
        }

        public override void Flush()
        {
            if (outFile != null)
                outFile.Flush();
        }

        /// <summary>
        /// Closes whichever of the two streams this instance was built with.
        /// </summary>
        public override void Close()
        {
            if (outFile != null)
                outFile.Close();
            if (inFile != null)
                inFile.Close();
        }

        public override void NewForm(byte id)
        {
            // The form id is stored as a single byte; GetNewFormId reads it back with ReadByte.
            Write("fid", id);
        }

        /// <summary>
        /// The binary layout has no form or header markers, so these bracketing calls write
        /// nothing.
        /// </summary>
        public override void EndForm()
        {
        }

        public override void StartHeader()
        {
        }

        public override void EndHeader()
        {
        }

        //store functions
        public override void Write(String name, string val)
        {
            // BinaryWriter puts the string's length in front of its characters, and
            // BinaryReader.ReadString relies on that length to know where the string ends.
            outFile.Write(val);
        }

        public override void Write(String name, float val)
        {
            outFile.Write(val);
        }

        public override void Write(String name, int val)
        {
            outFile.Write(val);
        }

        public override void Write(String name, byte val)
        {
            outFile.Write(val);
        }

        public override void Write(String name, Point val)
        {
            outFile.Write(val.X);
            outFile.Write(val.Y);
        }

        public override void Write(String name, PointF val)
        {
            outFile.Write((float)val.X);
            outFile.Write((float)val.Y);
        }

        /// <summary>
        /// Reads one byte, so the id that NewForm wrote must fit in 0–255, and the stream must be
        /// positioned exactly where NewForm wrote it.
        /// </summary>
        public override int GetNewFormId(String name)
        {
            return ReadByte(name);
        }

        public override string ReadString(String name)
        {
            return inFile.ReadString();
        }

        public override float ReadFloat(String name)
        {
            return (float)inFile.ReadSingle();
        }

        public override byte ReadByte(String name)
        {
            return inFile.ReadByte();
        }

        public override int ReadInt(String name)
        {
            return inFile.ReadInt32();
        }

        public override Point ReadPoint(String name)
        {
            // C# evaluates arguments left to right, so X is read before Y, which matches the order
            // in which Write stores a Point.
            return new Point(ReadInt("x"), ReadInt("y"));
        }

        public override PointF ReadPointF(String name)
        {
            return new PointF(ReadFloat("x"), ReadFloat("y"));
        }
    }
}
