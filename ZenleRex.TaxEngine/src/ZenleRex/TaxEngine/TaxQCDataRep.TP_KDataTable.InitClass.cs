/*
 * Defines the schema of the TP_KDataTable nested in the TaxQCDataRep DataSet. InitClass creates
 * 100 typed columns, keeps each one in its own field, appends it to Columns, and then caps the
 * length of every string column. Column names are not written here; they are fetched from
 * StringTable.Get by integer key, so the name a caller uses with Columns[...] or sees in XML comes
 * from that lookup. Column ordinals follow the order of the Add calls, from 0 for columnSIN to 99
 * for columnLine98. The MaxLength settings are applied only after all columns exist.
 */
using System;
using System.Data;
using System.Collections;

namespace ZenleRex.TaxEngine {
public partial class TaxQCDataRep : DataSet
{
	public partial class TP_KDataTable : DataTable, IEnumerable
	{
		/// <summary>
		/// Builds the columns on the table it runs on. Columns.Add rejects a second column with the
		/// same name, so a second call on the same instance, or two keys that StringTable.Get
		/// resolves to the same text, throws DuplicateNameException partway through. The columns
		/// added before that point stay in place.
		/// </summary>
		private void InitClass()
		{
			// Each column uses the four-argument DataColumn constructor. The null expression makes
			// it a plain stored column rather than a computed one, and MappingType.Element makes
			// WriteXml emit its value as a child element of the row. Nothing here sets
			// DefaultValue or AllowDBNull, so those keep their DataColumn defaults and new rows
			// hold DBNull until assigned.
			columnSIN = new DataColumn(StringTable.Get(63868), typeof(string), null, MappingType.Element);
			Columns.Add(columnSIN);
			// The first numeric group, columnLine36 through columnLine48 at ordinals 1 to 8,
			// stores double. A value that cannot be converted to double throws when it is assigned
			// to the row.
			columnLine36 = new DataColumn(StringTable.Get(69545), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine36);
			columnLine37 = new DataColumn(StringTable.Get(69405), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine37);
			columnLine40 = new DataColumn(StringTable.Get(66557), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine40);
			columnLine41 = new DataColumn(StringTable.Get(69431), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine41);
			columnLine42 = new DataColumn(StringTable.Get(69797), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine42);
			columnLine44 = new DataColumn(StringTable.Get(69497), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine44);
			columnLine46 = new DataColumn(StringTable.Get(70910), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine46);
			columnLine48 = new DataColumn(StringTable.Get(81108), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine48);
			// columnLine50 through columnLine59, at ordinals 9 to 18, switch to string storage.
			// Their MaxLength of 5 is set further down, not at creation.
			columnLine50 = new DataColumn(StringTable.Get(70645), typeof(string), null, MappingType.Element);
			Columns.Add(columnLine50);
			columnLine51 = new DataColumn(StringTable.Get(81151), typeof(string), null, MappingType.Element);
			Columns.Add(columnLine51);
			columnLine52 = new DataColumn(StringTable.Get(69458), typeof(string), null, MappingType.Element);
			Columns.Add(columnLine52);
			columnLine53 = new DataColumn(StringTable.Get(71021), typeof(string), null, MappingType.Element);
			Columns.Add(columnLine53);
			columnLine54 = new DataColumn(StringTable.Get(81215), typeof(string), null, MappingType.Element);
			Columns.Add(columnLine54);
			columnLine55 = new DataColumn(StringTable.Get(70966), typeof(string), null, MappingType.Element);
			Columns.Add(columnLine55);
			columnLine56 = new DataColumn(StringTable.Get(70953), typeof(string), null, MappingType.Element);
			Columns.Add(columnLine56);
			columnLine57 = new DataColumn(StringTable.Get(81245), typeof(string), null, MappingType.Element);
			Columns.Add(columnLine57);
			columnLine58 = new DataColumn(StringTable.Get(81258), typeof(string), null, MappingType.Element);
			Columns.Add(columnLine58);
			columnLine59 = new DataColumn(StringTable.Get(81288), typeof(string), null, MappingType.Element);
			Columns.Add(columnLine59);
			// This is the first run of month-named string columns, at ordinals 19 to 29, each
			// capped at 5 characters below. Ordinals follow the Add order as written, so
			// columnApr1 is 21 and columnMar1 is 22, and code that reads these columns by index
			// sees that order.
			columnJan1 = new DataColumn(StringTable.Get(111303), typeof(string), null, MappingType.Element);
			Columns.Add(columnJan1);
			columnFev1 = new DataColumn(StringTable.Get(111312), typeof(string), null, MappingType.Element);
			Columns.Add(columnFev1);
			columnApr1 = new DataColumn(StringTable.Get(111321), typeof(string), null, MappingType.Element);
			Columns.Add(columnApr1);
			columnMar1 = new DataColumn(StringTable.Get(111330), typeof(string), null, MappingType.Element);
			Columns.Add(columnMar1);
			columnMai1 = new DataColumn(StringTable.Get(111339), typeof(string), null, MappingType.Element);
			Columns.Add(columnMai1);
			columnJun1 = new DataColumn(StringTable.Get(111348), typeof(string), null, MappingType.Element);
			Columns.Add(columnJun1);
			columnJul1 = new DataColumn(StringTable.Get(111357), typeof(string), null, MappingType.Element);
			Columns.Add(columnJul1);
			columnSep1 = new DataColumn(StringTable.Get(111366), typeof(string), null, MappingType.Element);
			Columns.Add(columnSep1);
			columnOct1 = new DataColumn(StringTable.Get(111375), typeof(string), null, MappingType.Element);
			Columns.Add(columnOct1);
			columnNov1 = new DataColumn(StringTable.Get(111384), typeof(string), null, MappingType.Element);
			Columns.Add(columnNov1);
			columnDec1 = new DataColumn(StringTable.Get(111393), typeof(string), null, MappingType.Element);
			Columns.Add(columnDec1);
			// columnLine60 to columnLine62 are int columns at ordinals 30 to 32. They get no
			// MaxLength, because the limits below are set only on string columns.
			columnLine60 = new DataColumn(StringTable.Get(81301), typeof(int), null, MappingType.Element);
			Columns.Add(columnLine60);
			columnLine61 = new DataColumn(StringTable.Get(81314), typeof(int), null, MappingType.Element);
			Columns.Add(columnLine61);
			columnLine62 = new DataColumn(StringTable.Get(81344), typeof(int), null, MappingType.Element);
			Columns.Add(columnLine62);
			// columnLine64 to columnLine73, at ordinals 33 to 42, form a second block of short
			// string columns. They match columnLine50 to columnLine59 in type and length limit.
			columnLine64 = new DataColumn(StringTable.Get(81387), typeof(string), null, MappingType.Element);
			Columns.Add(columnLine64);
			columnLine65 = new DataColumn(StringTable.Get(81400), typeof(string), null, MappingType.Element);
			Columns.Add(columnLine65);
			columnLine66 = new DataColumn(StringTable.Get(81413), typeof(string), null, MappingType.Element);
			Columns.Add(columnLine66);
			columnLine67 = new DataColumn(StringTable.Get(81426), typeof(string), null, MappingType.Element);
			Columns.Add(columnLine67);
			columnLine68 = new DataColumn(StringTable.Get(81439), typeof(string), null, MappingType.Element);
			Columns.Add(columnLine68);
			columnLine69 = new DataColumn(StringTable.Get(81452), typeof(string), null, MappingType.Element);
			Columns.Add(columnLine69);
			columnLine70 = new DataColumn(StringTable.Get(81482), typeof(string), null, MappingType.Element);
			Columns.Add(columnLine70);
			columnLine71 = new DataColumn(StringTable.Get(70058), typeof(string), null, MappingType.Element);
			Columns.Add(columnLine71);
			columnLine72 = new DataColumn(StringTable.Get(81495), typeof(string), null, MappingType.Element);
			Columns.Add(columnLine72);
			columnLine73 = new DataColumn(StringTable.Get(81508), typeof(string), null, MappingType.Element);
			Columns.Add(columnLine73);
			// The second month-named run, at ordinals 43 to 53, repeats the first run's names with
			// the suffix 2 and keeps the same string type and 5-character cap. Here too columnApr2
			// is added before columnMar2.
			columnJan2 = new DataColumn(StringTable.Get(111402), typeof(string), null, MappingType.Element);
			Columns.Add(columnJan2);
			columnFev2 = new DataColumn(StringTable.Get(111411), typeof(string), null, MappingType.Element);
			Columns.Add(columnFev2);
			columnApr2 = new DataColumn(StringTable.Get(111420), typeof(string), null, MappingType.Element);
			Columns.Add(columnApr2);
			columnMar2 = new DataColumn(StringTable.Get(111429), typeof(string), null, MappingType.Element);
			Columns.Add(columnMar2);
			columnMai2 = new DataColumn(StringTable.Get(111438), typeof(string), null, MappingType.Element);
			Columns.Add(columnMai2);
			columnJun2 = new DataColumn(StringTable.Get(111447), typeof(string), null, MappingType.Element);
			Columns.Add(columnJun2);
			columnJul2 = new DataColumn(StringTable.Get(111456), typeof(string), null, MappingType.Element);
			Columns.Add(columnJul2);
			columnSep2 = new DataColumn(StringTable.Get(111465), typeof(string), null, MappingType.Element);
			Columns.Add(columnSep2);
			columnOct2 = new DataColumn(StringTable.Get(111474), typeof(string), null, MappingType.Element);
			Columns.Add(columnOct2);
			columnNov2 = new DataColumn(StringTable.Get(111483), typeof(string), null, MappingType.Element);
			Columns.Add(columnNov2);
			columnDec2 = new DataColumn(StringTable.Get(111492), typeof(string), null, MappingType.Element);
			Columns.Add(columnDec2);
			// columnLine74 to columnLine76, at ordinals 54 to 56, are the second set of int
			// columns. They match columnLine60 to columnLine62 in position within their block.
			columnLine74 = new DataColumn(StringTable.Get(81521), typeof(int), null, MappingType.Element);
			Columns.Add(columnLine74);
			columnLine75 = new DataColumn(StringTable.Get(81534), typeof(int), null, MappingType.Element);
			Columns.Add(columnLine75);
			columnLine76 = new DataColumn(StringTable.Get(81547), typeof(int), null, MappingType.Element);
			Columns.Add(columnLine76);
			// The Line77 to Line83 double columns come in four sets of six, named A1, B1, A2 and
			// B2, each listed in the same line order. The A1 set takes ordinals 57 to 62.
			columnLine77A1 = new DataColumn(StringTable.Get(111501), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine77A1);
			columnLine78A1 = new DataColumn(StringTable.Get(111518), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine78A1);
			columnLine79A1 = new DataColumn(StringTable.Get(111535), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine79A1);
			columnLine81A1 = new DataColumn(StringTable.Get(111552), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine81A1);
			columnLine82A1 = new DataColumn(StringTable.Get(111569), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine82A1);
			columnLine83A1 = new DataColumn(StringTable.Get(111586), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine83A1);
			// The B1 set takes ordinals 63 to 68.
			columnLine77B1 = new DataColumn(StringTable.Get(111603), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine77B1);
			columnLine78B1 = new DataColumn(StringTable.Get(111620), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine78B1);
			columnLine79B1 = new DataColumn(StringTable.Get(111637), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine79B1);
			columnLine81B1 = new DataColumn(StringTable.Get(111654), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine81B1);
			columnLine82B1 = new DataColumn(StringTable.Get(111671), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine82B1);
			columnLine83B1 = new DataColumn(StringTable.Get(111688), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine83B1);
			// The A2 set takes ordinals 69 to 74, and the B2 set follows at 75 to 80.
			columnLine77A2 = new DataColumn(StringTable.Get(111705), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine77A2);
			columnLine78A2 = new DataColumn(StringTable.Get(111722), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine78A2);
			columnLine79A2 = new DataColumn(StringTable.Get(111739), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine79A2);
			columnLine81A2 = new DataColumn(StringTable.Get(111756), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine81A2);
			columnLine82A2 = new DataColumn(StringTable.Get(111773), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine82A2);
			columnLine83A2 = new DataColumn(StringTable.Get(111790), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine83A2);
			columnLine77B2 = new DataColumn(StringTable.Get(111807), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine77B2);
			columnLine78B2 = new DataColumn(StringTable.Get(111824), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine78B2);
			columnLine79B2 = new DataColumn(StringTable.Get(111841), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine79B2);
			columnLine81B2 = new DataColumn(StringTable.Get(111858), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine81B2);
			columnLine82B2 = new DataColumn(StringTable.Get(111875), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine82B2);
			columnLine83B2 = new DataColumn(StringTable.Get(111892), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine83B2);
			// The closing block holds 19 double columns, from columnLine84 at ordinal 81 to
			// columnLine98 at ordinal 99. The _1 and _2 sub-lines sit directly after their parent,
			// for example columnLine87 at 84, columnLine87_1 at 85 and columnLine87_2 at 86.
			columnLine84 = new DataColumn(StringTable.Get(95641), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine84);
			columnLine85 = new DataColumn(StringTable.Get(111909), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine85);
			columnLine86 = new DataColumn(StringTable.Get(111922), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine86);
			columnLine87 = new DataColumn(StringTable.Get(111935), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine87);
			columnLine87_1 = new DataColumn(StringTable.Get(111948), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine87_1);
			columnLine87_2 = new DataColumn(StringTable.Get(111965), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine87_2);
			columnLine88 = new DataColumn(StringTable.Get(111982), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine88);
			columnLine89 = new DataColumn(StringTable.Get(111995), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine89);
			columnLine90 = new DataColumn(StringTable.Get(112008), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine90);
			columnLine91 = new DataColumn(StringTable.Get(112021), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine91);
			columnLine92 = new DataColumn(StringTable.Get(112034), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine92);
			columnLine93 = new DataColumn(StringTable.Get(112047), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine93);
			// columnLine94 at ordinal 93 is followed by columnLine94_1 and columnLine94_2 at 94
			// and 95.
			columnLine94 = new DataColumn(StringTable.Get(110330), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine94);
			columnLine94_1 = new DataColumn(StringTable.Get(112060), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine94_1);
			columnLine94_2 = new DataColumn(StringTable.Get(112077), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine94_2);
			columnLine95 = new DataColumn(StringTable.Get(112094), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine95);
			columnLine96 = new DataColumn(StringTable.Get(112107), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine96);
			columnLine97 = new DataColumn(StringTable.Get(112120), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine97);
			// This is the last column added, which leaves the table with 100 columns: 51 double, 6
			// int and 43 string.
			columnLine98 = new DataColumn(StringTable.Get(110302), typeof(double), null, MappingType.Element);
			Columns.Add(columnLine98);
			// Length limits are applied only after every column is in Columns. MaxLength on a
			// string column makes assigning a longer value throw ArgumentException, so columnSIN
			// accepts at most 50 characters.
			columnSIN.MaxLength = 50;
			// Each of the remaining 42 string columns is capped at 5 characters; for example,
			// "12345" can be stored in columnLine50 but "123456" throws on assignment. Together
			// with columnSIN, this covers all 43 string columns, and no double or int column gets
			// a limit.
			columnLine50.MaxLength = 5;
			columnLine51.MaxLength = 5;
			columnLine52.MaxLength = 5;
			columnLine53.MaxLength = 5;
			columnLine54.MaxLength = 5;
			columnLine55.MaxLength = 5;
			columnLine56.MaxLength = 5;
			columnLine57.MaxLength = 5;
			columnLine58.MaxLength = 5;
			columnLine59.MaxLength = 5;
			// The month-named columns share the same 5-character cap, so a longer month entry is
			// rejected on assignment rather than shortened.
			columnJan1.MaxLength = 5;
			columnFev1.MaxLength = 5;
			columnApr1.MaxLength = 5;
			columnMar1.MaxLength = 5;
			columnMai1.MaxLength = 5;
			columnJun1.MaxLength = 5;
			columnJul1.MaxLength = 5;
			columnSep1.MaxLength = 5;
			columnOct1.MaxLength = 5;
			columnNov1.MaxLength = 5;
			columnDec1.MaxLength = 5;
			// The second block of line columns, columnLine64 to columnLine73, gets the same cap as
			// columnLine50 to columnLine59.
			columnLine64.MaxLength = 5;
			columnLine65.MaxLength = 5;
			columnLine66.MaxLength = 5;
			columnLine67.MaxLength = 5;
			columnLine68.MaxLength = 5;
			columnLine69.MaxLength = 5;
			columnLine70.MaxLength = 5;
			columnLine71.MaxLength = 5;
			columnLine72.MaxLength = 5;
			columnLine73.MaxLength = 5;
			// The second run of month-named columns is capped like the first run.
			columnJan2.MaxLength = 5;
			columnFev2.MaxLength = 5;
			columnApr2.MaxLength = 5;
			columnMar2.MaxLength = 5;
			columnMai2.MaxLength = 5;
			columnJun2.MaxLength = 5;
			columnJul2.MaxLength = 5;
			columnSep2.MaxLength = 5;
			columnOct2.MaxLength = 5;
			columnNov2.MaxLength = 5;
			// After this line the schema is complete. InitClass adds no constraints, primary key
			// or relations, so the only rules it puts on values are the column types and these
			// length caps.
			columnDec2.MaxLength = 5;
		}
	}
}
}
