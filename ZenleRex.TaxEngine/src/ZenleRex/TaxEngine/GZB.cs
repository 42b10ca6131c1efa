using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;

using ZenleRex.TaxEngine.CRAXML;

namespace ZenleRex.TaxEngine
{
	// What CYC.cs (the worksheet CYC) names and no shipped file holds: its base GZB, the
	// form USA it works on, its row IPC with the table that makes such rows, and AAFM, which
	// fills the CRA meal and lodging expense data. Nothing makes a CYC in this program.

	/// <summary>
	/// The form a worksheet works on: its data set, the name of the worksheet's table in it, the
	/// tax year (yyyy) dates are compared with, and whether an amount entered above its limit
	/// is kept (FB) rather than lowered to the limit.
	/// </summary>
	public class USA
	{
		/// <summary>
		/// IPCDataTable passes this name to its base, so the worksheet's table is found in the data
		/// set under it.
		/// </summary>
		public const string IPC = "IPC";

		/// <summary>
		/// Static, so one setting holds for every USA and every worksheet in the process, not per
		/// form.
		/// </summary>
		public static bool FB;
		/// <summary>
		/// Static like FB, so one tax year serves every form until it is set again.
		/// </summary>
		public static string SC = "";

		private readonly DataSet taxData;

		public USA(DataSet taxData)
		{
			this.taxData = taxData;
		}

		public DataSet TaxData
		{
			get { return taxData; }
		}
	}

	/// <summary>
	/// Base of a worksheet: EXECUTE calculates it, and when X_EXECUTE holds it is written to the
	/// client export (P2, P3) and to the CRA selected financial data (P1).
	/// </summary>
	public abstract class GZB
	{
		/// <summary>
		/// The form is kept rather than its data set, so TaxData always reads the set the form
		/// currently holds.
		/// </summary>
		private readonly USA form;

		/// <summary>
		/// The worksheet's copy number in the exports; 0 for the first.
		/// </summary>
		protected int Smlr;

		protected GZB(USA form)
		{
			this.form = form;
		}

		protected DataSet TaxData
		{
			get { return form.TaxData; }
		}

		public abstract string EXECUTE();

		public abstract bool X_EXECUTE { get; }

		protected abstract StringCollection VALIDATE { get; }

		public abstract string P2_EXEC_CLIENT();

		public abstract int P3_EXEC_CLIENT(StreamWriter tosFile, int ictr, int reportSeq);

		public abstract void P1_EXEC_FED(SelectedFinancialDataType tofp, int sqn);

		/// <summary>
		/// Whether the form's line is flagged: the table has a column of that line whose first
		/// row holds a non-zero value.
		/// </summary>
		protected bool CHECKFORM(DataTable table, string line)
		{
			// The checks run left to right and stop early. A missing column gives false before the
			// column is indexed, and an empty table gives false before Rows[0] is read, so neither
			// case throws. Through Val, a cell holding "0", nothing or non-numeric text counts as
			// not flagged, and "1" counts as flagged.
			return table.Columns.Contains(line) && table.Rows.Count > 0 && Val(table.Rows[0][line]) != 0;
		}

		protected static double MIN(double a, double b)
		{
			return Math.Min(a, b);
		}

		/// <summary>
		/// Whether an amount is nil (nothing entered).
		/// </summary>
		protected static bool AVLL(double value)
		{
			// This is an exact comparison with no tolerance, so 0.001 counts as entered. TBX is
			// its exact negation.
			return value == 0;
		}

		/// <summary>
		/// Whether an amount is there (non-zero).
		/// </summary>
		protected static bool TBX(double value)
		{
			return value != 0;
		}

		/// <summary>
		/// A cell's amount; empty or not a number gives 0.
		/// </summary>
		protected static double Val(object value)
		{
			double amount;
			if (value == null || value == DBNull.Value)
			{
				return 0;
			}
			// Parsing uses the current culture. A double cell gives its own value back, so 12.5
			// stays 12.5, while text such as "n/a" gives 0, the same as an empty cell.
			return double.TryParse(Convert.ToString(value), out amount) ? amount : 0;
		}

		/// <summary>
		/// A field of the client export: the text padded with spaces or cut to its width.
		/// </summary>
		protected static string PAR(string text, int width)
		{
			// Padding first makes the text at least width long, so Substring never runs past its
			// end. PAR("AB", 4) gives "AB  " and PAR("ABCDEF", 4) gives "ABCD". A null text or a
			// negative width throws.
			return text.PadRight(width).Substring(0, width);
		}

		protected static GenericReturnLineType WGRL(string line, int amount)
		{
			GenericReturnLineType returnLine = new GenericReturnLineType();
			returnLine.LineNumber = line;
			// The amount is a whole number, so 1250 is written as "1250". Any cents must be
			// dropped before the call.
			returnLine.Amount = Convert.ToString(amount);
			return returnLine;
		}
	}

	/// <summary>
	/// Sets the parts of the CRA meal and lodging expense data.
	/// </summary>
	public static class AAFM
	{
		public static MealLodgingExpenseDataType X()
		{
			return new MealLodgingExpenseDataType();
		}

		public static void I(MealLodgingExpenseDataType data, GenericReturnLineType[] lines)
		{
			data.ReturnLine = lines;
		}

		public static void E(SelectedFinancialDataType financialData, MealLodgingExpenseDataType data)
		{
			financialData.Item = data;
		}

		public static void G(SelectedFinancialDataType financialData, ItemChoiceType choice)
		{
			// In this choice pattern the serializer writes Item under the element that
			// ItemElementName names, so E and G must be given matching data and choice.
			financialData.ItemElementName = choice;
		}
	}

	/// <summary>
	/// The table of the CYC worksheet's rows (named USA.IPC): its amounts start at 0, its dates
	/// RC, SC and TC empty.
	/// </summary>
	public class IPCDataTable : DataTable
	{
		/// <summary>
		/// The order here is the column order of the table. Names must be unique, because adding a
		/// second column with the same name throws.
		/// </summary>
		private static readonly string[] Amounts = {
			"GC", "AC", "CC", "EC", "IC", "KC", "NC", "PC", "HC", "BC", "DC", "FC", "JC", "LC", "OC", "QC",
			"GD", "DD", "AD", "XC", "JD", "ND", "HD", "ED", "BD", "YC", "KD", "OD", "ID", "FD", "CD", "ZC",
			"LD", "PD", "MD", "BB", "GB", "X", "Y", "Z", "AB", "CB", "DB", "EB", "W", "HB", "V", "JB", "IB",
			"QB", "KB", "LB", "MB", "NB", "OB", "SB", "RB", "UB", "TB", "F", "G", "H", "Q", "U", "D", "E",
			"I", "J", "K", "L", "N", "O", "P", "R", "YB", "XB", "VB", "WB", "ZB", "S", "T", "005", "006",
			"001", "002", "003", "004", "OE", "OF", "011", "012", "013", "014", "015", "OG" };

		public IPCDataTable() : base(USA.IPC)
		{
			foreach (string name in Amounts)
			{
				// With a default of 0.0, a new row holds 0 in every amount, so the (double) casts
				// in IPC's getters do not meet DBNull.
				this.Columns.Add(name, typeof(double)).DefaultValue = 0.0;
			}
			// These three have no default and start as DBNull. IPC's RC, SC and TC getters throw
			// on DBNull, so check WI, YI or AJ first.
			this.Columns.Add("RC", typeof(string));
			this.Columns.Add("SC", typeof(string));
			this.Columns.Add("TC", typeof(string));
		}

		protected override Type GetRowType()
		{
			return typeof(IPC);
		}

		/// <summary>
		/// Together with GetRowType, this makes NewRow on this table return an IPC, so its rows can
		/// be cast to IPC.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
		{
			return new IPC(builder);
		}
	}

	public class IPC : DataRow
	{
		/// <summary>
		/// Internal, so rows are made only through the table's NewRow.
		/// </summary>
		internal IPC(DataRowBuilder builder) : base(builder)
		{
		}

		public double GC
		{
			get { return (double)this["GC"]; }
			set { this["GC"] = value; }
		}

		public double AC
		{
			get { return (double)this["AC"]; }
			set { this["AC"] = value; }
		}

		public double CC
		{
			get { return (double)this["CC"]; }
			set { this["CC"] = value; }
		}

		public double EC
		{
			get { return (double)this["EC"]; }
			set { this["EC"] = value; }
		}

		public double IC
		{
			get { return (double)this["IC"]; }
			set { this["IC"] = value; }
		}

		public double KC
		{
			get { return (double)this["KC"]; }
			set { this["KC"] = value; }
		}

		public double NC
		{
			get { return (double)this["NC"]; }
			set { this["NC"] = value; }
		}

		public double PC
		{
			get { return (double)this["PC"]; }
			set { this["PC"] = value; }
		}

		public double HC
		{
			get { return (double)this["HC"]; }
			set { this["HC"] = value; }
		}

		public double BC
		{
			get { return (double)this["BC"]; }
			set { this["BC"] = value; }
		}

		public double DC
		{
			get { return (double)this["DC"]; }
			set { this["DC"] = value; }
		}

		public double FC
		{
			get { return (double)this["FC"]; }
			set { this["FC"] = value; }
		}

		public double JC
		{
			get { return (double)this["JC"]; }
			set { this["JC"] = value; }
		}

		public double LC
		{
			get { return (double)this["LC"]; }
			set { this["LC"] = value; }
		}

		public double OC
		{
			get { return (double)this["OC"]; }
			set { this["OC"] = value; }
		}

		public double QC
		{
			get { return (double)this["QC"]; }
			set { this["QC"] = value; }
		}

		public double GD
		{
			get { return (double)this["GD"]; }
			set { this["GD"] = value; }
		}

		public double DD
		{
			get { return (double)this["DD"]; }
			set { this["DD"] = value; }
		}

		public double AD
		{
			get { return (double)this["AD"]; }
			set { this["AD"] = value; }
		}

		public double XC
		{
			get { return (double)this["XC"]; }
			set { this["XC"] = value; }
		}

		public double JD
		{
			get { return (double)this["JD"]; }
			set { this["JD"] = value; }
		}

		public double ND
		{
			get { return (double)this["ND"]; }
			set { this["ND"] = value; }
		}

		public double HD
		{
			get { return (double)this["HD"]; }
			set { this["HD"] = value; }
		}

		public double ED
		{
			get { return (double)this["ED"]; }
			set { this["ED"] = value; }
		}

		public double BD
		{
			get { return (double)this["BD"]; }
			set { this["BD"] = value; }
		}

		public double YC
		{
			get { return (double)this["YC"]; }
			set { this["YC"] = value; }
		}

		public double KD
		{
			get { return (double)this["KD"]; }
			set { this["KD"] = value; }
		}

		public double OD
		{
			get { return (double)this["OD"]; }
			set { this["OD"] = value; }
		}

		public double ID
		{
			get { return (double)this["ID"]; }
			set { this["ID"] = value; }
		}

		public double FD
		{
			get { return (double)this["FD"]; }
			set { this["FD"] = value; }
		}

		public double CD
		{
			get { return (double)this["CD"]; }
			set { this["CD"] = value; }
		}

		public double ZC
		{
			get { return (double)this["ZC"]; }
			set { this["ZC"] = value; }
		}

		public double LD
		{
			get { return (double)this["LD"]; }
			set { this["LD"] = value; }
		}

		public double PD
		{
			get { return (double)this["PD"]; }
			set { this["PD"] = value; }
		}

		public double MD
		{
			get { return (double)this["MD"]; }
			set { this["MD"] = value; }
		}

		public double BB
		{
			get { return (double)this["BB"]; }
			set { this["BB"] = value; }
		}

		public double GB
		{
			get { return (double)this["GB"]; }
			set { this["GB"] = value; }
		}

		public double X
		{
			get { return (double)this["X"]; }
			set { this["X"] = value; }
		}

		public double Y
		{
			get { return (double)this["Y"]; }
			set { this["Y"] = value; }
		}

		public double Z
		{
			get { return (double)this["Z"]; }
			set { this["Z"] = value; }
		}

		public double AB
		{
			get { return (double)this["AB"]; }
			set { this["AB"] = value; }
		}

		public double CB
		{
			get { return (double)this["CB"]; }
			set { this["CB"] = value; }
		}

		public double DB
		{
			get { return (double)this["DB"]; }
			set { this["DB"] = value; }
		}

		public double EB
		{
			get { return (double)this["EB"]; }
			set { this["EB"] = value; }
		}

		public double W
		{
			get { return (double)this["W"]; }
			set { this["W"] = value; }
		}

		public double HB
		{
			get { return (double)this["HB"]; }
			set { this["HB"] = value; }
		}

		public double V
		{
			get { return (double)this["V"]; }
			set { this["V"] = value; }
		}

		public double JB
		{
			get { return (double)this["JB"]; }
			set { this["JB"] = value; }
		}

		public double IB
		{
			get { return (double)this["IB"]; }
			set { this["IB"] = value; }
		}

		public double QB
		{
			get { return (double)this["QB"]; }
			set { this["QB"] = value; }
		}

		public double KB
		{
			get { return (double)this["KB"]; }
			set { this["KB"] = value; }
		}

		public double LB
		{
			get { return (double)this["LB"]; }
			set { this["LB"] = value; }
		}

		public double MB
		{
			get { return (double)this["MB"]; }
			set { this["MB"] = value; }
		}

		public double NB
		{
			get { return (double)this["NB"]; }
			set { this["NB"] = value; }
		}

		public double OB
		{
			get { return (double)this["OB"]; }
			set { this["OB"] = value; }
		}

		public double SB
		{
			get { return (double)this["SB"]; }
			set { this["SB"] = value; }
		}

		public double RB
		{
			get { return (double)this["RB"]; }
			set { this["RB"] = value; }
		}

		public double UB
		{
			get { return (double)this["UB"]; }
			set { this["UB"] = value; }
		}

		public double TB
		{
			get { return (double)this["TB"]; }
			set { this["TB"] = value; }
		}

		public double F
		{
			get { return (double)this["F"]; }
			set { this["F"] = value; }
		}

		public double G
		{
			get { return (double)this["G"]; }
			set { this["G"] = value; }
		}

		public double H
		{
			get { return (double)this["H"]; }
			set { this["H"] = value; }
		}

		public double Q
		{
			get { return (double)this["Q"]; }
			set { this["Q"] = value; }
		}

		public double U
		{
			get { return (double)this["U"]; }
			set { this["U"] = value; }
		}

		public double D
		{
			get { return (double)this["D"]; }
			set { this["D"] = value; }
		}

		public double E
		{
			get { return (double)this["E"]; }
			set { this["E"] = value; }
		}

		public double I
		{
			get { return (double)this["I"]; }
			set { this["I"] = value; }
		}

		public double J
		{
			get { return (double)this["J"]; }
			set { this["J"] = value; }
		}

		public double K
		{
			get { return (double)this["K"]; }
			set { this["K"] = value; }
		}

		public double L
		{
			get { return (double)this["L"]; }
			set { this["L"] = value; }
		}

		public double N
		{
			get { return (double)this["N"]; }
			set { this["N"] = value; }
		}

		public double O
		{
			get { return (double)this["O"]; }
			set { this["O"] = value; }
		}

		public double P
		{
			get { return (double)this["P"]; }
			set { this["P"] = value; }
		}

		public double R
		{
			get { return (double)this["R"]; }
			set { this["R"] = value; }
		}

		public double YB
		{
			get { return (double)this["YB"]; }
			set { this["YB"] = value; }
		}

		public double XB
		{
			get { return (double)this["XB"]; }
			set { this["XB"] = value; }
		}

		public double VB
		{
			get { return (double)this["VB"]; }
			set { this["VB"] = value; }
		}

		public double WB
		{
			get { return (double)this["WB"]; }
			set { this["WB"] = value; }
		}

		public double ZB
		{
			get { return (double)this["ZB"]; }
			set { this["ZB"] = value; }
		}

		public double S
		{
			get { return (double)this["S"]; }
			set { this["S"] = value; }
		}

		public double T
		{
			get { return (double)this["T"]; }
			set { this["T"] = value; }
		}

		public string RC
		{
			get { return (string)this["RC"]; }
			set { this["RC"] = value; }
		}

		public string SC
		{
			get { return (string)this["SC"]; }
			set { this["SC"] = value; }
		}

		public string TC
		{
			get { return (string)this["TC"]; }
			set { this["TC"] = value; }
		}

		/// <summary>
		/// True while RC holds no date, which is also when reading RC would throw.
		/// </summary>
		public bool WI()
		{
			return IsNull("RC");
		}

		public bool YI()
		{
			return IsNull("SC");
		}

		public bool AJ()
		{
			return IsNull("TC");
		}
	}
}
