/*
 * Validates a UQM and throws a plain Exception on the first mismatch: a major version of -1, a
 * major/minor pair other than the static V and Z, or a ProductType ending in neither the GQM
 * value's number nor one other accepted string.
 */
using System;

namespace A
{
	public static class MQM
	{
		public static int V = 13;

		public static int Z = 0;

		public static void K(UQM V, GQM Z)
		{
			if (V.MajorVersion == -1)
			{
				throw new Exception((PQM.WZ == 0) ? YNM.K(471508) : YNM.K(470984));
			}
			if (V.MajorVersion != MQM.V || V.MinorVersion != MQM.Z)
			{
				string foundVersion = string.Format(YNM.K(471926), V.MajorVersion, V.MinorVersion);
				string expectedVersion = string.Format(YNM.K(471926), MQM.V, MQM.Z);
				throw new Exception(YNM.K(471947) + foundVersion + YNM.K(472002) + expectedVersion + YNM.K(472087));
			}
			string text = "";
			try
			{
				string code = V.ProductType;
				string lastChar = code.Substring(code.Length - 1, 1);
				string expected = System.Convert.ToString((int)Z);
				if (!lastChar.Equals(expected))
				{
					if (!lastChar.Equals(YNM.K(601)))
					{
						if (lastChar.Equals(System.Convert.ToString(2)))
						{
							text = YNM.K(472140);
						}
						else if (Z == GQM.V)
						{
							text = YNM.K(472446);
						}
						else
						{
							text = YNM.K(472624);
						}
					}
				}
			}
			catch (Exception)
			{
				// An empty or null ProductType makes Length or Substring throw, which lands here
				// with text still empty.
				if (text.Length == 0)
				{
					text = YNM.K(472822);
				}
			}
			if (text.Length != 0)
			{
				throw new Exception(text);
			}
		}
	}
}
