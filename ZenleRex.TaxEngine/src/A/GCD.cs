/*
 * Holds a DataSet with history flags. UG looks a table up first in CKU.C(this) and then in the
 * held DataSet. QG writes the history status into the first row of XDD.D(this).
 */
using System;
using System.IO;
using System.Data;
using ZenleRex.TaxEngine;

namespace A
{
	public sealed class GCD : TaxDataRep
	{
		private DataSet _TaxDataSet;
		
		private bool _History;
		
		private MemoryStream _Stream;
		
		private bool _ForceHistory;
		
		#region "Properties"
		public DataSet JG
		{
			get 
			{
				return _TaxDataSet;
			}
			set 
			{
				// The old DataSet is disposed only when it is set to null; assigning another
				// DataSet leaves the old one undisposed.
				if (value == null && _TaxDataSet != null) 
				{
					_TaxDataSet.Dispose();
				}
				_TaxDataSet = value;
			}
		}
		
		public MemoryStream KG
		{
			get {
				return _Stream;
			}
			set{
				_Stream = value;
			}
		}
		
		
		public bool QG
		{
			get {
				return _History;
			}
			set {
				_History = value;
				
				string status = _History ? HDD.B(476) : HDD.B(2120);
				
				// The status is written and committed with AcceptChanges when CF() is true or the
				// stored status differs, which avoids needless commits.
				if (ADEB.B(XDD.D(this), 0).CF() || (!(ADEB.B(XDD.D(this), 0).JB.Equals(status))))
				{
					ADEB.B(XDD.D(this), 0).JB = status;
					XDD.D(this).AcceptChanges();
				}				
			}
		}
		
		public bool RG
		{
			get
			{
				return _ForceHistory;
			}
			set
			{
				_ForceHistory = value;
			}
		}
		#endregion
		
		/// <summary>
		/// These return a default value whatever exception is passed.
		/// </summary>
		public static double LG(Exception exception)
		{
			return 0.0;
		}
		
		public static int MG(Exception exception)
		{
			return 0;
		}
		
		public static short NG(Exception exception)
		{
			return 0;
		}
		
		public static byte OG(Exception exception)
		{
			return 0;
		}
		
		public static string PG(Exception exception)
		{
			return "";
		}

		public GCD()
		{
			_History = false;
			_ForceHistory = false;
		}
		
		public DataTableCollection SG()
		{
	        return CKU.C(this);
		}
		
		public DataTableCollection TG()
		{
			if ( _TaxDataSet != null)
				return _TaxDataSet.Tables;
			
			return null;
		}
		
		public DataTable UG(string tableName)
		{
	        // Tables in CKU.C(this) take precedence over same-named tables in the DataSet. The
	        // result is null when neither source has the table.
	        if (CKU.C(this).Contains(tableName))
	        {
	            return CKU.C(this)[tableName];
	        }
			if ( _TaxDataSet != null)
				return _TaxDataSet.Tables[tableName];
			
			return null;
		}
		
		public bool VG(string tableName)
		{
			DataTable table = UG(tableName);
			
			// The result is false when the table is not found.
			if ( table != null )
				return table.Columns.Contains(HDD.B(19393));
			
			return false;
		}
		
	}
}
