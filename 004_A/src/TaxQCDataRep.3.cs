using System;
using System.Data;
using System.Collections;

[Serializable]
[System.ComponentModel.ToolboxItem(true)]
[System.ComponentModel.DesignerCategory("code")]
[System.Diagnostics.DebuggerStepThrough]
public partial class TaxQCDataRep : DataSet
{
	[System.Diagnostics.DebuggerStepThrough]
	public partial class TP_KDataTable : DataTable, IEnumerable
	{
		/// <summary>
		/// Builds the table's 100 columns in a fixed order, so each column's ordinal follows from
		/// where it is added: Key at 0, Amount1-8 at 1-8, Code1-21 at 9-29, Count1-3 at 30-32,
		/// Code22-42 at 33-53, Count4-6 at 54-56 and Amount9-51 at 57-99. Anything that reads or
		/// fills rows by position relies on this sequence. Inserting, removing or moving one column
		/// shifts the ordinal of every column after it.
		/// </summary>
		private void InitClass()
		{
			// Column names come from StringTable at run time rather than from literals. Two
			// columns must not resolve to the same name, because adding a name that is already in
			// Columns throws DuplicateNameException. The fields, not the names, are the stable
			// handles for these columns in code.
			columnKey = new DataColumn(StringTable.Get(63868), typeof(string), null, MappingType.Element);
			Columns.Add(columnKey);
			// Amount columns hold double. Because no DefaultValue is set, they start as DBNull and
			// not as 0, so readers must check for null before converting.
			columnAmount1 = new DataColumn(StringTable.Get(69545), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount1);
			columnAmount2 = new DataColumn(StringTable.Get(69405), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount2);
			columnAmount3 = new DataColumn(StringTable.Get(66557), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount3);
			columnAmount4 = new DataColumn(StringTable.Get(69431), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount4);
			columnAmount5 = new DataColumn(StringTable.Get(69797), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount5);
			columnAmount6 = new DataColumn(StringTable.Get(69497), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount6);
			columnAmount7 = new DataColumn(StringTable.Get(70910), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount7);
			columnAmount8 = new DataColumn(StringTable.Get(81108), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount8);
			// Code columns hold strings, and each one gets the same 5-character limit further
			// down. The limit is checked when a value is assigned, not when the column is created.
			columnCode1 = new DataColumn(StringTable.Get(70645), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode1);
			columnCode2 = new DataColumn(StringTable.Get(81151), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode2);
			columnCode3 = new DataColumn(StringTable.Get(69458), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode3);
			columnCode4 = new DataColumn(StringTable.Get(71021), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode4);
			columnCode5 = new DataColumn(StringTable.Get(81215), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode5);
			columnCode6 = new DataColumn(StringTable.Get(70966), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode6);
			columnCode7 = new DataColumn(StringTable.Get(70953), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode7);
			columnCode8 = new DataColumn(StringTable.Get(81245), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode8);
			columnCode9 = new DataColumn(StringTable.Get(81258), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode9);
			columnCode10 = new DataColumn(StringTable.Get(81288), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode10);
			columnCode11 = new DataColumn(StringTable.Get(111303), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode11);
			columnCode12 = new DataColumn(StringTable.Get(111312), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode12);
			columnCode13 = new DataColumn(StringTable.Get(111321), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode13);
			columnCode14 = new DataColumn(StringTable.Get(111330), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode14);
			columnCode15 = new DataColumn(StringTable.Get(111339), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode15);
			columnCode16 = new DataColumn(StringTable.Get(111348), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode16);
			columnCode17 = new DataColumn(StringTable.Get(111357), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode17);
			columnCode18 = new DataColumn(StringTable.Get(111366), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode18);
			columnCode19 = new DataColumn(StringTable.Get(111375), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode19);
			columnCode20 = new DataColumn(StringTable.Get(111384), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode20);
			columnCode21 = new DataColumn(StringTable.Get(111393), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode21);
			// Count columns hold int and are not grouped with the other counts. Count1-3 come
			// after Code21, and Count4-6 come after Code42. This split has to stay as it is to
			// keep the ordinals listed above.
			columnCount1 = new DataColumn(StringTable.Get(81301), typeof(int), null, MappingType.Element);
			Columns.Add(columnCount1);
			columnCount2 = new DataColumn(StringTable.Get(81314), typeof(int), null, MappingType.Element);
			Columns.Add(columnCount2);
			columnCount3 = new DataColumn(StringTable.Get(81344), typeof(int), null, MappingType.Element);
			Columns.Add(columnCount3);
			// Code22 continues the numbering after Count3. The code columns are in two runs, and
			// the Count1-3 group sits between them.
			columnCode22 = new DataColumn(StringTable.Get(81387), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode22);
			columnCode23 = new DataColumn(StringTable.Get(81400), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode23);
			columnCode24 = new DataColumn(StringTable.Get(81413), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode24);
			columnCode25 = new DataColumn(StringTable.Get(81426), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode25);
			columnCode26 = new DataColumn(StringTable.Get(81439), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode26);
			columnCode27 = new DataColumn(StringTable.Get(81452), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode27);
			columnCode28 = new DataColumn(StringTable.Get(81482), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode28);
			columnCode29 = new DataColumn(StringTable.Get(70058), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode29);
			columnCode30 = new DataColumn(StringTable.Get(81495), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode30);
			columnCode31 = new DataColumn(StringTable.Get(81508), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode31);
			columnCode32 = new DataColumn(StringTable.Get(111402), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode32);
			columnCode33 = new DataColumn(StringTable.Get(111411), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode33);
			columnCode34 = new DataColumn(StringTable.Get(111420), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode34);
			columnCode35 = new DataColumn(StringTable.Get(111429), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode35);
			columnCode36 = new DataColumn(StringTable.Get(111438), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode36);
			columnCode37 = new DataColumn(StringTable.Get(111447), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode37);
			columnCode38 = new DataColumn(StringTable.Get(111456), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode38);
			columnCode39 = new DataColumn(StringTable.Get(111465), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode39);
			columnCode40 = new DataColumn(StringTable.Get(111474), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode40);
			columnCode41 = new DataColumn(StringTable.Get(111483), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode41);
			columnCode42 = new DataColumn(StringTable.Get(111492), typeof(string), null, MappingType.Element);
			Columns.Add(columnCode42);
			columnCount4 = new DataColumn(StringTable.Get(81521), typeof(int), null, MappingType.Element);
			Columns.Add(columnCount4);
			columnCount5 = new DataColumn(StringTable.Get(81534), typeof(int), null, MappingType.Element);
			Columns.Add(columnCount5);
			columnCount6 = new DataColumn(StringTable.Get(81547), typeof(int), null, MappingType.Element);
			Columns.Add(columnCount6);
			// Amount9 onward is added last, after Count6. New columns added at the end of the
			// table leave all the existing ordinals unchanged.
			columnAmount9 = new DataColumn(StringTable.Get(111501), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount9);
			columnAmount10 = new DataColumn(StringTable.Get(111518), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount10);
			columnAmount11 = new DataColumn(StringTable.Get(111535), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount11);
			columnAmount12 = new DataColumn(StringTable.Get(111552), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount12);
			columnAmount13 = new DataColumn(StringTable.Get(111569), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount13);
			columnAmount14 = new DataColumn(StringTable.Get(111586), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount14);
			columnAmount15 = new DataColumn(StringTable.Get(111603), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount15);
			columnAmount16 = new DataColumn(StringTable.Get(111620), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount16);
			columnAmount17 = new DataColumn(StringTable.Get(111637), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount17);
			columnAmount18 = new DataColumn(StringTable.Get(111654), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount18);
			columnAmount19 = new DataColumn(StringTable.Get(111671), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount19);
			columnAmount20 = new DataColumn(StringTable.Get(111688), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount20);
			columnAmount21 = new DataColumn(StringTable.Get(111705), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount21);
			columnAmount22 = new DataColumn(StringTable.Get(111722), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount22);
			columnAmount23 = new DataColumn(StringTable.Get(111739), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount23);
			columnAmount24 = new DataColumn(StringTable.Get(111756), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount24);
			columnAmount25 = new DataColumn(StringTable.Get(111773), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount25);
			columnAmount26 = new DataColumn(StringTable.Get(111790), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount26);
			columnAmount27 = new DataColumn(StringTable.Get(111807), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount27);
			columnAmount28 = new DataColumn(StringTable.Get(111824), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount28);
			columnAmount29 = new DataColumn(StringTable.Get(111841), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount29);
			columnAmount30 = new DataColumn(StringTable.Get(111858), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount30);
			columnAmount31 = new DataColumn(StringTable.Get(111875), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount31);
			columnAmount32 = new DataColumn(StringTable.Get(111892), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount32);
			columnAmount33 = new DataColumn(StringTable.Get(95641), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount33);
			columnAmount34 = new DataColumn(StringTable.Get(111909), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount34);
			columnAmount35 = new DataColumn(StringTable.Get(111922), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount35);
			columnAmount36 = new DataColumn(StringTable.Get(111935), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount36);
			columnAmount37 = new DataColumn(StringTable.Get(111948), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount37);
			columnAmount38 = new DataColumn(StringTable.Get(111965), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount38);
			columnAmount39 = new DataColumn(StringTable.Get(111982), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount39);
			columnAmount40 = new DataColumn(StringTable.Get(111995), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount40);
			columnAmount41 = new DataColumn(StringTable.Get(112008), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount41);
			columnAmount42 = new DataColumn(StringTable.Get(112021), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount42);
			columnAmount43 = new DataColumn(StringTable.Get(112034), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount43);
			columnAmount44 = new DataColumn(StringTable.Get(112047), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount44);
			columnAmount45 = new DataColumn(StringTable.Get(110330), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount45);
			columnAmount46 = new DataColumn(StringTable.Get(112060), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount46);
			columnAmount47 = new DataColumn(StringTable.Get(112077), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount47);
			columnAmount48 = new DataColumn(StringTable.Get(112094), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount48);
			columnAmount49 = new DataColumn(StringTable.Get(112107), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount49);
			columnAmount50 = new DataColumn(StringTable.Get(112120), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount50);
			columnAmount51 = new DataColumn(StringTable.Get(110302), typeof(double), null, MappingType.Element);
			Columns.Add(columnAmount51);
			// MaxLength is applied once every column exists, and it is set only on string columns;
			// double and int columns keep the default of -1. Assigning a longer string throws
			// ArgumentException instead of truncating the value. For example, a 51-character key
			// or a 6-character code is rejected on assignment.
			columnKey.MaxLength = 50;
			// Every code column, Code1 through Code42, has the same 5-character limit. A new code
			// column needs its own line here, or it will have no length limit.
			columnCode1.MaxLength = 5;
			columnCode2.MaxLength = 5;
			columnCode3.MaxLength = 5;
			columnCode4.MaxLength = 5;
			columnCode5.MaxLength = 5;
			columnCode6.MaxLength = 5;
			columnCode7.MaxLength = 5;
			columnCode8.MaxLength = 5;
			columnCode9.MaxLength = 5;
			columnCode10.MaxLength = 5;
			columnCode11.MaxLength = 5;
			columnCode12.MaxLength = 5;
			columnCode13.MaxLength = 5;
			columnCode14.MaxLength = 5;
			columnCode15.MaxLength = 5;
			columnCode16.MaxLength = 5;
			columnCode17.MaxLength = 5;
			columnCode18.MaxLength = 5;
			columnCode19.MaxLength = 5;
			columnCode20.MaxLength = 5;
			columnCode21.MaxLength = 5;
			columnCode22.MaxLength = 5;
			columnCode23.MaxLength = 5;
			columnCode24.MaxLength = 5;
			columnCode25.MaxLength = 5;
			columnCode26.MaxLength = 5;
			columnCode27.MaxLength = 5;
			columnCode28.MaxLength = 5;
			columnCode29.MaxLength = 5;
			columnCode30.MaxLength = 5;
			columnCode31.MaxLength = 5;
			columnCode32.MaxLength = 5;
			columnCode33.MaxLength = 5;
			columnCode34.MaxLength = 5;
			columnCode35.MaxLength = 5;
			columnCode36.MaxLength = 5;
			columnCode37.MaxLength = 5;
			columnCode38.MaxLength = 5;
			columnCode39.MaxLength = 5;
			columnCode40.MaxLength = 5;
			columnCode41.MaxLength = 5;
			columnCode42.MaxLength = 5;
		}
	}
}
