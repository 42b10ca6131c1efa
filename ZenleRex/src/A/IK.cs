using System;
using System.Text;
using System.IO;
using System.Reflection;

namespace A
{
	internal sealed class IK
	{
		static internal readonly byte[] A;

		/// <summary>
		/// Loads the string table once from an embedded resource. Every IK.B call reads from it.
		/// </summary>
		static IK() {
			if (null == A)
			{
				string restorekey = "U3R1ZGlvVGF4U3R1ZGlvVGF4";
				byte[] utf8bytes = Convert.FromBase64String(restorekey);
				restorekey = System.Text.Encoding.UTF8.GetString(utf8bytes, 0, utf8bytes.Length);

				Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(restorekey);
				// HK is 001's ResourceDecoder; the string resource is not shipped, so stream is null.
				if (stream != null)
					A = Helpers.ResourceDecoder.ReadResourceBytes(stream);
			}
		}
		
        /// <summary>
        /// Reads a length-prefixed UTF-16 string at offset. Top bit clear: one length byte, 0 to
        /// 127. Top bits 10: two bytes holding 14 bits, so 0x81 0x04 gives 260. Top bits 11: four
        /// bytes holding 30 bits. The length counts bytes, not characters.
        /// </summary>
        static internal String B(Int32 offset)
        {
			int len = 0;
			// The string resource is not shipped: a stable key made from the offset stands in.
			if (A == null)
				return "IK" + offset;
			if ((A[offset] & 0x80) == 0)
			{
				len = A[offset];
				offset++;
			}
			else if ((A[offset] & 0x40) == 0)
			{
				len = ((A[offset] & ~0x80) << 8);
				len |= A[offset + 1];
				offset += 2;
			}
			else
			{
				len = ((A[offset] & ~0xC0) << 24);
				len |= (A[offset + 1] << 16);
				len |= (A[offset + 2] << 8);
				len |= A[offset + 3];
				offset += 4;
			}

			if (len < 1)
			{
				return String.Empty;
			}

			String text = Encoding.Unicode.GetString(A, offset, len);
			return String.Intern(text);
        }
    }
}
