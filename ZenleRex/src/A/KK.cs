/*
 * Confirms at call time that the running assembly carries an expected public key token and passes
 * a forced strong-name signature check. If either fails, it throws an Exception whose message
 * includes the assembly name.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

using RDBMSInterface;
using SeriousBit.Licensing;

namespace A
{
    internal sealed class KK 
	{
        public KK()
        {
		}

		static internal void C() 
		{
			bool passed = false;

			try
			{
				string PublicKey = IK.B(337702);
				if (PublicKey != null)
				{
					if (PublicKey.Length > 0)
					{
						byte[] blob = System.Convert.FromBase64String(PublicKey);
						if (blob != null)
						{
							byte[] mytoken = Assembly.GetExecutingAssembly().GetName().GetPublicKeyToken();
							for (int i = 0; i < blob.Length; i++)
							{
								// A byte mismatch throws into the empty catch, as does any other
								// failure in the try, so passed stays false.
								if (blob[i] != mytoken[i])
								{
									throw new Exception();
								}
							}
						}
					}
				}


				bool IsVerified = false;
				bool Res = false;
				Res = StrongNameSignatureVerificationEx(Assembly.GetExecutingAssembly().Location, true, ref IsVerified);

				// Both the call's return value and the verified flag must be true.
				passed = IsVerified && Res;
			}
			catch
			{

			}


			if (passed == false)
			{
				string msg = IK.B(337727) + Assembly.GetExecutingAssembly().GetName().Name + IK.B(337810);
				throw new Exception(msg);
			}
		}

		/// <summary>
		/// Calls the runtime's strong-name verifier; the U1 marshalling passes the bools as single
		/// bytes.
		/// </summary>
		[DllImport("mscoree.dll", CharSet = CharSet.Unicode)]
        
		internal static extern bool StrongNameSignatureVerificationEx(string wszFilePath, [MarshalAs(UnmanagedType.U1)] bool fForceVerification, [MarshalAs(UnmanagedType.U1)] ref bool pfWasVerified);

	}
}
