/*
 * Extends TaxDataRep with a held DataSet, a MemoryStream and two flags. Table lookups check
 * NAL.D(this) first and fall back to the held set. Setting GG also writes one of two texts to the
 * first header row and commits it.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ZenleRex.TaxEngine;
using ZenleRex.TaxEngine.TaxDatabaseNative;
using ZenleRex.TaxEngine.TaxForms;
using System.IO;
using System.Data.SqlClient;
using System.Management;
using System.Resources;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using ZenleRex.TaxEngine.Configuration;

namespace A
{
	public sealed class VHC : TaxDataRep
	{
		public bool GG
		{
			get
			{
				return ggState;
			}
			set
			{
				ggState = value;
				TaxDataRep.UserInfoRow headerRow = FDU.B(DJC.D(this), 0);
				string text;
				if (!ggState)
				{
					text = NIC.B(1837);
				}
				else
				{
					text = NIC.B(410);
				}
				headerRow.HB = text;
				// AcceptChanges commits the header edit, so the row no longer counts as modified.
				DJC.D(this).AcceptChanges();
			}
		}

		public bool HG
		{
			get
			{
				return hgState;
			}
			set
			{
				hgState = value;
			}
		}

		public VHC()
		{
			ggState = false;
			hgState = false;
		}

		public DataTableCollection IG()
		{
			return NAL.D(this);
		}

		public DataTableCollection JG()
		{
			DataTableCollection result;
			if (dataSet != null)
			{
			    result = dataSet.Tables;
			}
			else
			{
			    result = null;
			}
			return result;
		}

		public DataTable KG(string A)
		{
			DataTable result;
			// Returns null when neither NAL.D(this) nor the held set has a table named A.
			if (NAL.D(this).Contains(A))
			{
				result = NAL.D(this)[A];
			}
			else
			{
				if (dataSet != null)
				{
					result = dataSet.Tables[A];
				}
				else
				{
					result = null;
				}
			}
			return result;
		}

		public DataSet ZF
		{
			get
			{
				return dataSet;
			}
			set
			{
				// Assigning null disposes the current set before the field is cleared.
				if (value == null)
				{
					if (dataSet != null)
					{
						dataSet.Dispose();
					}
				}
				dataSet = value;
			}
		}

		public MemoryStream AG
		{
			get
			{
				return memoryStream;
			}
			set
			{
				memoryStream = value;
			}
		}

		public bool LG(string A)
		{
			DataTable dataTable = KG(A);
			return dataTable != null && dataTable.Columns.Contains(NIC.B(136034));
		}

		/// <summary>
		/// Each of these helpers returns its type's zero value or an empty string, whatever
		/// exception is passed.
		/// </summary>
		public static double BG(Exception A)
		{
			return 0.0;
		}

		public static int CG(Exception A)
		{
			return 0;
		}

		public static short DG(Exception A)
		{
			return 0;
		}

		public static byte EG(Exception A)
		{
			return 0;
		}

		public static string FG(Exception A)
		{
			return "";
		}
		
		private DataSet dataSet;

		private bool ggState;

		private MemoryStream memoryStream;

		private bool hgState;
	}
}
