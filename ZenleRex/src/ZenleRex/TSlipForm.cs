/*
 * Shows a slip definition as an editable WinForms DataGrid, one row for each definition row after
 * the header row. The constructor builds and fills a DataTable, creates the three custom value
 * columns, then calls InitializeComponent to style the grid and attach the column styles. After
 * that it overrides the sizes and header texts. When the table has more than one value column, a
 * ColumnChanged handler writes the sum of the two value cells into the total cell. ChangeLanguage
 * rewrites the caption, headers and row names from the stored definition.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZenleRex
{
	public class TSlipForm : DataGrid
	{
		/// <summary>
		/// Number used for the next column added by AddNewColumn; it starts at 3, so the first
		/// added column ends in "3".
		/// </summary>
		private int _ColumnIndex;

		private DataTable m_DataTable;

		private bool m_bIgnoreEvent;

		/// <summary>
		/// Set from singleRow; when true the table lacks the second value and total columns, so the
		/// change handler must not run.
		/// </summary>
		private bool m_bTable;

		/// <summary>
		/// Row 0 holds the captions (index 0 or 1 by language) and the column-header prefix (index
		/// 2); later rows hold the name in each language, a format key and a value passed to the
		/// custom columns.
		/// </summary>
		private string[,] m_def;

		private DataGridTableStyle SlipGridTableStyle;

		private DataGridTextBoxColumn m_NameColumn;

		private DataGridTextBoxColumn m_FormatColumn;

		private DataGridTextBoxColumn m_Column1;

		private DataGridTextBoxColumn m_Column2;

		private DataGridTextBoxColumn m_ColumnTotal;

		public string[,] TSlipDef
		{
			get
			{
				return this.m_def;
			}
		}

		public TSlipForm(string[,] tslipDef, Point loc, bool isFrensh, bool singleRow)
		{
			this.m_def = tslipDef;
			this.m_bTable = singleRow;
			this.m_DataTable = new DataTable(Locales.GetText(161824));
			this.m_DataTable.Columns.Add(new DataColumn(Locales.GetText(32780), System.Type.GetType(Locales.GetText(119507))));
			this.m_DataTable.Columns.Add(new DataColumn(Locales.GetText(161848), System.Type.GetType(Locales.GetText(119507))));
			this.m_DataTable.Columns.Add(new DataColumn(Locales.GetText(119534), System.Type.GetType(Locales.GetText(119560))));
			if (!singleRow)
			{
				this.m_DataTable.Columns.Add(new DataColumn(Locales.GetText(119547), System.Type.GetType(Locales.GetText(119560))));
				this.m_DataTable.Columns.Add(new DataColumn(Locales.GetText(28963), System.Type.GetType(Locales.GetText(119560))));
			}
			// Each definition row after row 0 becomes a table row holding only its name and format
			// key; the value cells start empty.
			this._ColumnIndex = 3;
			int length = tslipDef.GetLength(0);
			tslipDef.GetLength(1);
			for (int i = 1; i < length; i++)
			{
				DataRow dataRow = this.m_DataTable.NewRow();
				if (isFrensh)
				{
					dataRow[Locales.GetText(32780)] = tslipDef[i, 1];
				}
				else
				{
					dataRow[Locales.GetText(32780)] = tslipDef[i, 0];
				}
				dataRow[Locales.GetText(161848)] = tslipDef[i, 2];
				this.m_DataTable.Rows.Add(dataRow);
			}
			base.SetDataBinding(this.m_DataTable, Locales.GetText(161824));
			this.m_DataTable.ColumnChanged += new DataColumnChangeEventHandler(this.DataTableEventHandler);
			string[] array = new string[tslipDef.GetLength(0)];
			for (int j = 1; j < tslipDef.GetLength(0); j++)
			{
				array[j - 1] = tslipDef[j, 4];
			}
			// These columns must exist before InitializeComponent, which adds them to the table
			// style and sets their properties.
			this.m_Column1 = new GridCustomColumn(this.m_DataTable, Locales.GetText(119534), Locales.GetText(119534), array, true);
			this.m_Column2 = new GridCustomColumn(this.m_DataTable, Locales.GetText(119547), Locales.GetText(119547), array, true);
			this.m_ColumnTotal = new GridCustomColumn(this.m_DataTable, Locales.GetText(28963), Locales.GetText(28963), array, false);
			this.InitializeComponent();
			// Set after InitializeComponent so it replaces the 680x400 set there; a definition
			// with 5 rows gives a height of 48 + 5 * 20 = 148.
			this.Size = new System.Drawing.Size(singleRow ? 460 : 700, 48 + length * 20);
			this.m_bIgnoreEvent = false;
			base.CaptionText = (isFrensh ? tslipDef[0, 1] : tslipDef[0, 0]);
			this.m_FormatColumn.HeaderText = (isFrensh ? Locales.GetText(161856) : Locales.GetText(161841));
			this.m_ColumnTotal.HeaderText = (isFrensh ? Locales.GetText(161878) : Locales.GetText(161865));
			this.m_NameColumn.HeaderText = Locales.GetText(85908);
			if (!singleRow)
			{
				this.m_Column1.HeaderText = tslipDef[0, 2] + Locales.GetText(161893);
				this.m_Column2.HeaderText = tslipDef[0, 2] + Locales.GetText(161902);
			}
			base.Location = loc;
			base.AllowSorting = false;
			this.SlipGridTableStyle.AllowSorting = false;
		}

		private void DataTableEventHandler(object sender, DataColumnChangeEventArgs e)
		{
			double num = 0.0;
			double num2 = 0.0;
			double num3;
			// Writing the total below raises ColumnChanged again, and the flag stops that nested
			// call from recomputing.
			if (this.m_bIgnoreEvent || this.m_bTable)
			{
				return;
			}
			this.m_bIgnoreEvent = true;
			// An empty cell counts as 0, so one filled cell of 3.5 gives a total of 3.5.
			if (e.Row[Locales.GetText(119534)].ToString().Length != 0)
			{
				num = System.Convert.ToDouble(e.Row[Locales.GetText(119534)]);
			}
			if (e.Row[Locales.GetText(119547)].ToString().Length != 0)
			{
				num2 = System.Convert.ToDouble(e.Row[Locales.GetText(119547)]);
			}
			// The sum is written only if either cell's runtime type name matches the configured
			// type name; otherwise the total is reset to 0.
			if (e.Row[Locales.GetText(119534)].GetType().ToString().Equals(Locales.GetText(119560)) || e.Row[Locales.GetText(119547)].GetType().ToString().Equals(Locales.GetText(119560)))
			{
				num3 = num + num2;
				e.Row[Locales.GetText(28963)] = num3;
			}
			else
			{
				e.Row[Locales.GetText(28963)] = 0.0;
			}
			this.m_bIgnoreEvent = false;
		}

		public void SelectCell(int row)
		{
			// Column 2 is the third column style, the first value column after the name and format
			// columns.
			DataGridCell current = new DataGridCell(row, 2);
			base.CurrentCell = current;
		}

		private void InitializeComponent()
		{
			this.SlipGridTableStyle = new DataGridTableStyle();
			this.m_NameColumn = new DataGridTextBoxColumn();
			this.m_FormatColumn = new DataGridTextBoxColumn();
			base.AllowNavigation = false;
			base.AllowSorting = false;
			base.BackgroundColor = SystemColors.Window;
			base.BorderStyle = BorderStyle.None;
			base.CaptionBackColor = Color.FromArgb(192, 192, 255);
			base.CaptionFont = new Font(Locales.GetText(257), 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			base.CaptionForeColor = SystemColors.ActiveCaption;
			base.CaptionText = "";
			base.DataMember = "";
			base.FlatMode = true;
			this.Font = new Font(Locales.GetText(257), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			base.GridLineColor = SystemColors.ActiveCaption;
			base.HeaderForeColor = SystemColors.ControlText;
			base.Name = Locales.GetText(161805);
			base.PreferredRowHeight = 20;
			base.RowHeadersVisible = false;
			this.Size = new System.Drawing.Size(680, 400);
			base.TabIndex = 0;
			base.TableStyles.AddRange(new DataGridTableStyle[]
			{
				this.SlipGridTableStyle
			});
			this.SlipGridTableStyle.DataGrid = this;
			this.SlipGridTableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[]
			{
				this.m_NameColumn,
				this.m_FormatColumn,
				this.m_Column1,
				this.m_Column2,
				this.m_ColumnTotal
			});
			this.SlipGridTableStyle.HeaderBackColor = Color.FromArgb(255, 192, 255);
			this.SlipGridTableStyle.HeaderForeColor = SystemColors.ControlText;
			this.SlipGridTableStyle.HeaderFont = new Font(Locales.GetText(257), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.SlipGridTableStyle.MappingName = Locales.GetText(161824);
			this.SlipGridTableStyle.PreferredColumnWidth = 200;
			this.SlipGridTableStyle.PreferredRowHeight = 20;
			this.SlipGridTableStyle.RowHeadersVisible = false;
			this.SlipGridTableStyle.RowHeaderWidth = 50;
			this.m_NameColumn.Format = "";
			this.m_NameColumn.FormatInfo = null;
			this.m_NameColumn.MappingName = Locales.GetText(32780);
			this.m_NameColumn.HeaderText = Locales.GetText(85908);
			this.m_NameColumn.NullText = "";
			this.m_NameColumn.ReadOnly = true;
			this.m_NameColumn.Width = 300;
			this.m_FormatColumn.Alignment = HorizontalAlignment.Center;
			this.m_FormatColumn.Format = "";
			this.m_FormatColumn.FormatInfo = null;
			this.m_FormatColumn.HeaderText = Locales.GetText(161841);
			this.m_FormatColumn.MappingName = Locales.GetText(161848);
			this.m_FormatColumn.NullText = "";
			this.m_FormatColumn.ReadOnly = true;
			this.m_FormatColumn.Width = 45;
			this.m_Column1.Alignment = HorizontalAlignment.Right;
			this.m_Column1.Format = Locales.GetText(161853);
			this.m_Column1.FormatInfo = null;
			this.m_Column1.HeaderText = "";
			this.m_Column1.MappingName = Locales.GetText(119534);
			this.m_Column1.NullText = "";
			this.m_Column1.Width = 110;
			this.m_Column2.Alignment = HorizontalAlignment.Right;
			this.m_Column2.Format = Locales.GetText(161853);
			this.m_Column2.FormatInfo = null;
			this.m_Column2.HeaderText = "";
			this.m_Column2.MappingName = Locales.GetText(119547);
			this.m_Column2.NullText = "";
			this.m_Column2.Width = 110;
			this.m_ColumnTotal.Alignment = HorizontalAlignment.Right;
			this.m_ColumnTotal.Format = Locales.GetText(161853);
			this.m_ColumnTotal.FormatInfo = null;
			this.m_ColumnTotal.HeaderText = Locales.GetText(28963);
			this.m_ColumnTotal.MappingName = Locales.GetText(28963);
			this.m_ColumnTotal.ReadOnly = true;
			this.m_ColumnTotal.NullText = "";
			this.m_ColumnTotal.Width = 110;
		}

		public void AddNewColumn()
		{
			DataGridTextBoxColumn dataGridTextBoxColumn = new DataGridTextBoxColumn();
			string columnNameHead = System.Convert.ToString(Locales.GetText(119612));
			// Post-increment: the new column uses the current number, and later calls go on from
			// the next one.
			int index = this._ColumnIndex++;
			string text = columnNameHead + System.Convert.ToString(index);
			this.m_DataTable.Columns.Add(new DataColumn(text, System.Type.GetType(Locales.GetText(119560))));
			dataGridTextBoxColumn.Alignment = HorizontalAlignment.Right;
			dataGridTextBoxColumn.Format = Locales.GetText(161853);
			dataGridTextBoxColumn.FormatInfo = null;
			dataGridTextBoxColumn.HeaderText = text;
			dataGridTextBoxColumn.MappingName = text;
			dataGridTextBoxColumn.NullText = Locales.GetText(27617);
			dataGridTextBoxColumn.Width = 120;
			this.SlipGridTableStyle.GridColumnStyles.Add(dataGridTextBoxColumn);
		}

		public void ChangeLanguage(bool isFrench)
		{
			// Blocks the total handler while name cells are rewritten.
			this.m_bIgnoreEvent = true;
			base.CaptionText = (isFrench ? this.m_def[0, 1] : this.m_def[0, 0]);
			this.m_FormatColumn.HeaderText = (isFrench ? Locales.GetText(161856) : Locales.GetText(161841));
			this.m_ColumnTotal.HeaderText = (isFrench ? Locales.GetText(30107) : Locales.GetText(28963));
			int length = this.m_def.GetLength(0);
			for (int i = 1; i < length; i++)
			{
				foreach (DataRow dataRow in this.m_DataTable.Rows)
				{
					// Rows are matched by format key; if keys repeat, the last matching definition
					// row sets the name for every such row.
					if (this.m_def[i, 2].Equals(dataRow[Locales.GetText(161848)]))
					{
						if (isFrench)
						{
							dataRow[Locales.GetText(32780)] = this.m_def[i, 1];
						}
						else
						{
							dataRow[Locales.GetText(32780)] = this.m_def[i, 0];
						}
					}
				}
			}
			this.m_bIgnoreEvent = false;
		}
	}
}
