/*
 * Loads a string table once, in the static constructor, from an embedded resource and returns
 * interned UTF-16 strings from it by byte offset. ResourceDecoder reads a flag byte. Flag bit 2
 * selects DES decryption, with the IV and key read from the stream. Flag bit 8 selects Deflate
 * decompression of the decrypted or raw data. Both steps write into static buffers that are reused
 * across calls under one lock.
 */
using System;
using System.Reflection;
using System.IO;
using System.Reflection.Emit;
using System.Security.Cryptography;

namespace Helpers
{
	/// <summary>
	/// Reads strings from an embedded encrypted resource
	/// </summary>
	internal class StringTable
	{
		/// <summary>
		/// Stays null when the resource is missing, which makes DecodeString take its early return.
		/// </summary>
		internal static readonly byte[] data;
		static StringTable()
		{
			if (data == null)
			{
				string s = "VGF4Rm9ybUdyYXBoaWNzVGF4Rm9ybUdyYXBoaWNz";
				byte[] b = System.Convert.FromBase64String(s);
				s = System.Text.Encoding.UTF8.GetString(b, 0, b.Length);
				System.IO.Stream stream =
					Assembly.GetExecutingAssembly().GetManifestResourceStream(
						s);
				if (stream != null)
					data = ResourceDecoder.ReadResourceBytes(stream);
			}
		}
		internal static string DecodeString(Int32 offset) {
			Int32 length = 0;
			// The string resource is not shipped: a stable key made from the offset stands in.
			if (data == null)
				return "S" + offset;
			// The top bits of the first byte give the prefix size: 0 means one byte, 10 means two
			// bytes and 11 means four bytes, with the marker bits masked off.
			if ((data[offset] & 128) == 0) {
				length = data[offset++];
			} else if ((data[offset] & 64) == 0) {
				// For example, bytes 0x85 0x10 give (5 << 8) | 0x10 = 1296.
				length =  ( data[offset++] & ~128 ) << 8;
				length |=    data[offset++];
			} else {
				length =  ( data[offset++] & ~192 ) << 24;
				length |= data[offset++] << 16;
				length |= data[offset++] << 8;
				length |= data[offset++];
			}
			if(length <1) {
				return String.Empty;
			}
			// The length counts bytes, not characters, so 1296 bytes decode to 648 UTF-16
			// characters.
			String text =System.Text.Encoding.Unicode.GetString(data, offset, length);
			return String.Intern(text);
		}
	}
}
namespace Helpers
{
	/// <summary>
	/// Decrypts and decompresses a resource stream
	/// </summary>
	public class ResourceDecoder
	{
		private static MemoryStream decryptBuffer = null;
		private static MemoryStream inflateBuffer = null;
		private static object syncRoot = new object();
		/// <summary>
		/// These sentinel values mean no capacity was set, so the buffers are sized from the stream
		/// instead: the input length for decryption and twice the source length for inflation.
		/// </summary>
		private static int decryptCapacity = Int32.MaxValue;
		private static int inflateCapacity = Int32.MinValue;
		/// <summary>
		/// Returns null when the assembly has no public key token or the token cannot be parsed.
		/// </summary>
		private static byte[] GetKeyFromPublicKeyToken(Assembly assembly){	
			try {
				string fullName = assembly.FullName;
				int index = fullName.IndexOf("PublicKeyToken=");
				if (index < 0) 
					index =  fullName.IndexOf("publickeytoken=");
				if (index < 0) {
					return null;
				}
				// Skips the 15 characters of "PublicKeyToken=" to reach the 16 hex digits.
				index += 15;
				if (fullName[index] == 'n' || fullName[index] == 'N') {
					return null;
				}
				string token = fullName.Substring(index, 16);
				System.Int64 tokenValue = System.Int64.Parse(token, System.Globalization.NumberStyles.HexNumber);
				byte[] key = BitConverter.GetBytes(tokenValue);
				// BitConverter gives little-endian bytes on common platforms, so reversing them
				// restores the token's written byte order.
				Array.Reverse(key);
				return key;
			} catch {
			}
			return null;
		}
		public static byte[] ReadResourceBytes(Stream input) {
			lock (syncRoot) {
				Stream source = input;
				MemoryStream result = null;
				byte flags = (byte)input.ReadByte();
				if ((flags & 2) != 0) {
					DESCryptoServiceProvider des = new DESCryptoServiceProvider();
					byte[] iv = new byte[8];
					input.Read(iv, 0, 8);
					des.IV = iv;
					byte[] key = new byte[8];
					input.Read(key, 0, 8);
					// An all-zero key in the stream means the key comes from the assembly's token
					// instead.
					bool keyIsEmpty = true;
					foreach (byte keyByte in key) {
						if (keyByte != 0) {
							keyIsEmpty = false;
							break;
						}
					}
					if (keyIsEmpty) {
						key = GetKeyFromPublicKeyToken(Assembly.GetExecutingAssembly());
					}
					des.Key = key;
					if (decryptBuffer == null) {
						if (decryptCapacity == Int32.MaxValue) {
							decryptBuffer = new MemoryStream((Int32)input.Length);
						} else {
							decryptBuffer = new MemoryStream(decryptCapacity);
						}
					}
					decryptBuffer.Position = 0;
					ICryptoTransform decryptor = des.CreateDecryptor();
					int blockSize = decryptor.InputBlockSize;
					byte[] outputBlock = new byte[decryptor.OutputBlockSize];
					byte[] inputBlock = new byte[decryptor.InputBlockSize];
					int position = (int)input.Position;
					// The loop leaves the last block for TransformFinalBlock, which removes the
					// padding. With 8-byte blocks, data starting at 17 and length 41, the loop
					// handles 17 and 25, and the final call gets 33 to 41.
					for (; position + blockSize < input.Length; position += blockSize) {
						input.Read(inputBlock, 0, blockSize);
						int written = decryptor.TransformBlock(inputBlock, 0, blockSize, outputBlock, 0);
						decryptBuffer.Write(outputBlock, 0, written);
					}
					input.Read(inputBlock, 0, (Int32)(input.Length - position));
					byte[] finalBlock = decryptor.TransformFinalBlock(inputBlock, 0, (Int32)(input.Length - position));
					decryptBuffer.Write(finalBlock, 0, finalBlock.Length);
					source = decryptBuffer;
					source.Position = 0;
					result = decryptBuffer;
				}
				if ((flags & 8) != 0) {
					try {
						if (inflateBuffer == null) {
							if (inflateCapacity == Int32.MinValue) {
								inflateBuffer = new MemoryStream((Int32)source.Length * 2);
							} else {
								inflateBuffer = new MemoryStream(inflateCapacity);
							}
						}
						inflateBuffer.Position = 0;
						System.IO.Compression.DeflateStream inflater = new System.IO.Compression.DeflateStream(source, System.IO.Compression.CompressionMode.Decompress);

						int chunkSize = 1000;
						byte[] chunk = new byte[chunkSize];
						int bytesRead = 0;
						// Reading ends after the first read that returns less than a full
						// 1000-byte chunk.
						do {
							bytesRead = inflater.Read(chunk, 0, chunkSize);
							if (bytesRead > 0) {
								inflateBuffer.Write(chunk, 0, bytesRead);
							}
						} while (bytesRead >= chunkSize);
						result = inflateBuffer;
					} catch (Exception) {

					}
				}
				if (result != null) {
					return result.ToArray();
				}
				// When neither flag is set, the rest of the stream is returned as is.
				byte[] raw = new byte[input.Length - input.Position];
				input.Read(raw, 0, raw.Length);
				return raw;
			}
		}
	}
}
