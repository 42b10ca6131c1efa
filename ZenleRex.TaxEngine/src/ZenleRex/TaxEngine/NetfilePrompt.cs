/*
 * Holds one prompt and where its answer is stored, as a table and a column. The answer is either a
 * numeric Val or a yes string paired with a no string; the string constructors set Val to -1, and
 * the two-string form defaults the no string to "N". The last constructor sets only Prompt and
 * InfoId, leaving the other fields at their defaults.
 */
using System;

namespace ZenleRex.TaxEngine
{
	public class NetfilePrompt
	{
		public String
			Prompt, TabName, ColName, YesVal, NoVal, NoForm;
		public int
			Val;
		public byte
			InfoId;

		/// <summary>
		/// Values meant for InfoId; the other constructors set InfoId to 0.
		/// </summary>
		public const byte
				  NetfilePromptForMB = 1,
				  NetfilePromptForT2091 = 2;

		public NetfilePrompt (String prmt, String tab, String col, int val, String form)
		{
			Prompt = prmt;
			TabName = tab;
			ColName = col;
			Val = val;
			YesVal = null;
			InfoId = 0;	// default
			NoForm = form;
		}

		public NetfilePrompt (String prmt, String tab, String col, String yesVal, String form)
		{
			Prompt = prmt;
			TabName = tab;
			ColName = col;
			Val = -1;
			YesVal = yesVal;
			NoVal = "N";
			InfoId = 0;	// default
			NoForm = form;
		}

		public NetfilePrompt (String prmt, String tab, String col, String yesVal, String noVal, String form)
		{
			Prompt = prmt;
			TabName = tab;
			ColName = col;
			Val = -1;
			YesVal = yesVal;
			NoVal = noVal;
			InfoId = 0;	// default
			NoForm = form;
		}

		public NetfilePrompt (String prmt, byte infId)
		{
			Prompt = prmt;
			InfoId = infId;
		}
	}
}
