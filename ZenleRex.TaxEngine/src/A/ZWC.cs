/*
 * Extends TaxDataRep with an optional DataSet, a MemoryStream and two flags. Table lookups try the
 * tables from JMU.C(this) first and only then the held DataSet. The static KG–OG helpers ignore
 * their exception and return zero or an empty string.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ZenleRex.TaxEngine;
namespace A
{
	public sealed class ZWC: TaxDataRep
	{
		private DataSet dataSet;
		private bool status;
		private MemoryStream stream;
		private bool flag;
		public ZWC()
		{
			status = false;
			flag = false;
		}
		/// <summary>
		/// Only assigning null disposes the held DataSet; replacing it with another non-null set
		/// leaves the old one undisposed.
		/// </summary>
		public DataSet IG
		{
			get
			{
				return dataSet;
			}
			set
			{
				if (value == null && dataSet != null)
				{
					dataSet.Dispose();
				}
				dataSet = value;
			}
		}
		public MemoryStream JG
		{
			get
			{
				return stream;
			}
			set
			{
				stream = value;
			}
		}
		public static double KG(Exception exception)
		{
			return 0.0;
		}
		public static int LG(Exception exception)
		{
			return 0;
		}
		public static short MG(Exception exception)
		{
			return 0;
		}
		public static byte NG(Exception exception)
		{
			return 0;
		}
		public static string OG(Exception exception)
		{
			return "";
		}
		public bool PG
		{
			get
			{
				return status;
			}
			// Writes "S" or "IN" into JB of the QHEB.B(ZDD.D(this), 0) record when CF() is true or
			// the stored text differs. It then calls AcceptChanges on ZDD.D(this).
			set
			{
				status = value;
				string text = status ? "S" : "IN";
				if (QHEB.B(ZDD.D(this), 0).CF() || !QHEB.B(ZDD.D(this), 0).JB.Equals(text))
				{
					QHEB.B(ZDD.D(this), 0).JB = text;
					ZDD.D(this).AcceptChanges();
				}
			}
		}
		public bool QG
		{
			get
			{
				return flag;
			}
			set
			{
				flag = value;
			}
		}
		public DataTableCollection RG()
		{
			return JMU.C(this);
		}
		public DataTableCollection SG()
		{
			if (dataSet != null)
			{
				return dataSet.Tables;
			}
			return null;
		}
		/// <summary>
		/// A table in JMU.C(this) hides one of the same name in the DataSet; returns null when
		/// neither has it.
		/// </summary>
		public DataTable TG(string tableName)
		{
			if (JMU.C(this).Contains(tableName))
			{
				return JMU.C(this)[tableName];
			}
			if (dataSet != null)
			{
				return dataSet.Tables[tableName];
			}
			return null;
		}
		public bool UG(string tableName)
		{
			DataTable dataTable = TG(tableName);
			if (dataTable != null)
			{
				return dataTable.Columns.Contains("F470783C");
			}
			return false;
		}
	}
}
