/*
 * Holds part of an abstract SPC class derived from RPC. IO checks one entry and, when it reads 0,
 * calls GT with 0 for several other entries under the same first key, each under its own
 * conditions. It then calls N.XD. The remaining members load tables from XML resources embedded in
 * the executing assembly, or are virtual defaults that derived classes override.
 */
using System;
using System.IO;
using System.Reflection;
using System.Data;
namespace A
{
	public abstract partial class SPC : RPC
	{
		public void IO()
		{
			// The whole GT block runs only when this entry reads 0; the N.XD calls after it run
			// either way.
			if ((int)IS(BID.B(1632), BID.B(38608)) == 0)
			{
				if (IS(BID.B(1632), BID.B(3727)) == 1)
				{
					// && binds tighter than ||, so a negative V.R is enough on its own, while a
					// negative V.KB also needs CB.U to be positive.
					if ((int)V.R < 0 || (int)V.KB < 0 && CB.U > 0)
					{
						GT(BID.B(1632), BID.B(3727), 0);
					}
				}
				// This groups as (entry is 1 and V.T is negative) or (MS of V.VB and OS of V.T),
				// and the OS check inside must still pass.
				if (IS(BID.B(1632), BID.B(3705)) == 1 && (int)V.T < 0 || this.MS(V.VB) && OS(V.T))
				{
					if (OS(IS(BID.B(1632), BID.B(3705))))
					{
						GT(BID.B(1632), BID.B(3705), 0);
					}
				}
				if (this.MS(P.S) || this.MS(P.AB))
				{
					if (IS(BID.B(1632), BID.B(3654)) == 1)
					{
						GT(BID.B(1632), BID.B(3654), 0);
					}
					if (IS(BID.B(1632), BID.B(5140)) == 1)
					{
						GT(BID.B(1632), BID.B(5140), 0);
					}
				}
				if (IS(BID.B(1632), BID.B(5140)) == 1 && this.MS(P.V))
				{
					GT(BID.B(1632), BID.B(5140), 0);
				}
				// For example, V 5, AB 3 and FB 10 gives -2, so GT is not called; V 5, AB 3 and FB
				// 4 gives 4, so it is.
				if (IS(BID.B(1632), BID.B(5140)) == 1 && (int)P.V + (int)P.AB - (int)P.FB > 0)
				{
					GT(BID.B(1632), BID.B(5140), 0);
				}
				if (OS(IS(BID.B(1632), BID.B(38608))) && IS(BID.B(1632), BID.B(3654)) == 1 && (int)P.AB - (int)P.FB > 0)
				{
					GT(BID.B(1632), BID.B(3654), 0);
				}
				N.XD(BID.B(1632));
			}
			N.XD(BID.B(2060));
			if (NS(P.M))
			{
				N.XD(BID.B(2472));
			}
			// XO throws unless a derived class overrides it, so this line fails in this class.
			if (XO.Equals(BID.B(1044325)) && NS(S.JB))
			{
				S.KB = S.HB;
			}
		}

		protected DataTable VT()
		{
			Assembly executingAssembly = Assembly.GetExecutingAssembly();
			// Resource names are M plus a suffix, and the indexer returns null if the XML holds no
			// table of that name.
			Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(M + BID.B(1044265));
			DataSet dataSet = new DataSet();
			dataSet.ReadXml(manifestResourceStream);
			return dataSet.Tables[BID.B(1045067)];
		}

		protected virtual string WO
		{
			get
			{
				throw new ApplicationException(BID.B(1045092));
			}
		}

		public DataTable WT()
		{
			Assembly executingAssembly = Assembly.GetExecutingAssembly();
			// WO throws in this class, so WT only works in a derived class that overrides WO.
			Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(M + BID.B(837957) + WO);
			DataSet dataSet = new DataSet();
			dataSet.ReadXml(manifestResourceStream);
			return dataSet.Tables[BID.B(1044612)];
		}

		public static DataTable XT(string tableName)
		{
			// The DataSet is parsed once into the static JB and shared by every later call and
			// instance, so later calls only look up a table by name.
			if (JB == null)
			{
				Assembly executingAssembly = Assembly.GetExecutingAssembly();
				Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(M + BID.B(1045147));
				JB = new DataSet();
				JB.ReadXml(manifestResourceStream);
			}
			if (JB != null)
			{
				return JB.Tables[tableName];
			}
			return null;
		}

		public virtual string XO
		{
			get
			{
				throw new ApplicationException(BID.B(1045176));
			}
		}

		/// <summary>
		/// Returns 0 and writes nothing unless a derived class overrides it.
		/// </summary>
		protected virtual int YO(int value, StreamWriter writer, int start, int end)
		{
			return 0;
		}

		protected virtual void ZO(ZenleRex.TaxEngine.CRAXML.SelectedFinancialDataType financialData, int index)
		{
		}

		protected virtual string AP(int index)
		{
			return "";
		}

		/// <summary>
		/// Both BP overloads and CP throw unless a derived class overrides them.
		/// </summary>
		public virtual int BP(StreamWriter writer, int start, int end)
		{
			throw new ApplicationException(BID.B(1045237));
		}

		public virtual void CP(ZenleRex.TaxEngine.CRAXML.SelectedFinancialDataType financialData, int index)
		{
			throw new ApplicationException(BID.B(1045237));
		}

		public virtual int BP(StreamWriter writer, bool flag, int start, int end)
		{
			throw new ApplicationException(BID.B(1045237));
		}

		public void GO(string name, BHD value)
		{
			// Passes the arguments straight to OR.
			OR(name, value);
		}
	}
}
