/*
 * Renders and edits one DataGrid text column whose behaviour is chosen per row from a
 * caller-supplied array of type tags indexed by row number. Paint reads each cell value, reformats
 * it according to that row's tag (for example padding or truncating to two decimals) and draws it
 * right-aligned. Edit records the current source and row, then either skips editing, falls back to
 * the normal text box, or shows a hidden CheckBox hosted on the grid over the cell. Toggling that
 * box writes "Y" or "N" back to the recorded row, and Commit, Abort or leaving the box hide it
 * again.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;

namespace ZenleRex
{
    public class GridCustomColumn : DataGridTextBoxColumn
    {

        private CheckBox cboColumn;
        private Object colData;
        private string propName;
        private string pattern;
        /// <summary>
        /// Optional colour overrides for Paint, set through backgroundColour and foregroundColour;
        /// when null, the brushes the grid passes to Paint are used instead.
        /// </summary>
        private Brush backBrush;
        private Brush foreBrush;
        /// <summary>
        /// One type tag per row, read with the row number as index, so it needs an entry for every
        /// row the grid can paint or edit; any tag not matched in Paint leaves the value as read.
        /// </summary>
        private string[] colType;
        private bool useCheck;
        /// <summary>
        /// Row and currency manager from the most recent Edit call; the checkbox handlers write to
        /// and test against this row, so they rely on Edit having run first.
        /// </summary>
        private int RowNumber;
        private CurrencyManager colsource;

        public GridCustomColumn(
            Object objSource,
            string strMember,
            string strValue,
            string[] colType,
            bool useCheck
            )
        {
            this.colData = objSource;
            this.propName = strMember;
            this.pattern = strValue;
            this.colType = colType;
            this.useCheck = useCheck;

            this.ReadOnly = true;

            // The checkbox exists only when useCheck is true; it starts hidden and is shown over a
            // cell by Edit.
            if (useCheck)
            {
                cboColumn = new CheckBox();
                cboColumn.Location = new Point(0, 0);
                cboColumn.Size = new Size(90, 16);
                cboColumn.TabIndex = 7;
                cboColumn.Text = "unchecked";
                cboColumn.TextAlign = ContentAlignment.MiddleRight;
                cboColumn.CheckAlign = ContentAlignment.MiddleCenter;
                cboColumn.CheckedChanged += new System.EventHandler(this.cboColumn_CheckedChanged);
                cboColumn.Leave += new System.EventHandler(cboColumn_Leave);
                cboColumn.Visible = false;

            }
        }

        private void cboColumn_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox tCheckBox = sender as CheckBox;
            if (tCheckBox == null)
            {
                return;
            }

            // The box's state is stored in the cell as "Y" or "N", the same values Paint and Edit
            // compare against, on the row recorded by the last Edit.
            if (tCheckBox.Checked)
            {
                tCheckBox.Text = "checked";
                this.SetColumnValueAtRow(colsource, RowNumber, "Y");
            }
            else
            {
                tCheckBox.Text = "unchecked";
                this.SetColumnValueAtRow(colsource, RowNumber, "N");
            }
        }

        protected override void Edit(
            CurrencyManager source,
            int rowNum,
            Rectangle bounds,
            bool readOnly,
            string instantText,
            bool cellIsVisible)
        {
            // Recorded first so that CheckedChanged, which fires when Edit sets Checked below,
            // writes to this row rather than the previously edited one.
            RowNumber = rowNum;
            colsource = source;

            if (colType[rowNum].Equals("dt"))
            {
                return;
            }

            if (!useCheck)
            {
                base.Edit(source, rowNum, bounds, readOnly, instantText, cellIsVisible);
                return;
            }

            // With the checkbox enabled, any row not tagged "not-editable" is edited as text;
            // clearing Format shows the raw value in the text box.
            if (!colType[rowNum].Equals("not-editable"))
            {
                this.ReadOnly = false;
                this.Format = "";
                base.Edit(source, rowNum, bounds, readOnly, instantText, cellIsVisible);
                return;
            }

            // Only "not-editable" rows get the checkbox: the column stays read-only for text, and
            // the box is placed over the cell and checked when the stored value is exactly "Y".
            this.ReadOnly = true;
            cboColumn.Font = this.TextBox.Font;
            Object row = this.GetColumnValueAtRow(source, rowNum);

            cboColumn.Bounds = bounds;
            // Resetting to false first means a cell holding anything but "Y" shows unchecked; a
            // change to true raises CheckedChanged, which writes "Y" back to the same row.
            cboColumn.Checked = false;
            if (row.ToString() != null)
            {
                cboColumn.Checked = (row.ToString().Equals("Y"));
            }

            cboColumn.Focus();
            cboColumn.Visible = true;
        }

        /// <summary>
        /// Hides the checkbox when focus leaves it, but only when the last edited row is tagged
        /// "not-editable", the case in which Edit showed it.
        /// </summary>
        public void cboColumn_Leave(object sender, System.EventArgs e)
        {
            if (!colType[RowNumber].Equals("not-editable"))
            {
                return;
            }
            if (useCheck)
            {
                cboColumn.Visible = false;
            }
        }

        protected override void Paint(
            System.Drawing.Graphics g,
            Rectangle bounds,
            CurrencyManager source,
            int rowNum,
            Brush backBrush,
            Brush foreBrush,
            bool alignToRight
            )
        {

            // DBNull cells are treated as "0.00", which each numeric tag below renders as an empty
            // string.
            String DataCellValue = "0.00";
            Object obj = this.GetColumnValueAtRow(source, rowNum);

            if (obj.GetType() == typeof(DBNull))
            {
                DataCellValue = "0.00";
            }
            else
            {
                DataCellValue = obj.ToString();
            }

            Rectangle rect = bounds;
            // The brush parameter shadows the field; the field wins when a colour was set,
            // otherwise the grid's brush is used, and the same choice is made for the foreground
            // below.
            if (this.backBrush == null)
            {
                g.FillRectangle(backBrush, rect);
            }
            else
            {
                g.FillRectangle(this.backBrush, rect);
            }

            switch (colType[rowNum])
            {
                case "not-editable":
                    if (useCheck)
                    {
                        if (DataCellValue.Equals("Y"))
                        {
                            DataCellValue = "checked";
                        }
                        else
                        {
                            DataCellValue = "unchecked";
                        }
                    }
                    else
                    {
                        DataCellValue = "";
                    }
                    break;
                case "td":
                case "dt":
                    // Forces two decimals by string handling, not rounding: "12" becomes "12.00",
                    // "12.5" becomes "12.50", and "12.345" is truncated to "12.34".
                    if (DataCellValue.Equals("0.00"))
                    {
                        DataCellValue = "";
                    }
                    else if (DataCellValue.IndexOf(".") == -1)
                    {
                        DataCellValue = DataCellValue + ".00";
                    }
                    else if (DataCellValue.IndexOf(".") == (DataCellValue.Length - 2))
                    {
                        DataCellValue = DataCellValue + "0";
                    }
                    else
                    {
                        DataCellValue = DataCellValue.Substring(0, DataCellValue.IndexOf(".") + 3);
                    }
                    DataCellValue = "" + DataCellValue;
                    break;
                case "tm-d":
                    // Drops the fraction: "12.75" draws as "12"; a value with no point is left as
                    // is.
                    if (DataCellValue.Equals("0.00"))
                    {
                        DataCellValue = "";
                    }
                    else if (DataCellValue.IndexOf(".") == -1)
                    {
                    }
                    else
                    {
                        DataCellValue = DataCellValue.Substring(0, DataCellValue.IndexOf("."));
                    }
                    break;
                case "tm-m":
                    // Appends ".00" to any value other than "0.00", e.g. "3" draws as "3.00".
                    if (DataCellValue.Equals("0.00"))
                    {
                        DataCellValue = "";
                    }
                    else
                    {
                        DataCellValue = DataCellValue + ".00";
                    }
                    break;
            }

            StringFormat formatString = new StringFormat();
            formatString.Alignment = StringAlignment.Far;
            if (this.foreBrush == null)
            {
                g.DrawString(DataCellValue,
                this.TextBox.Font,
                foreBrush,
                (RectangleF)rect,
                formatString);
            }
            else
            {
                g.DrawString(DataCellValue,
                this.TextBox.Font,
                this.foreBrush,
                (RectangleF)rect,
                formatString);
            }
        }

        public Color backgroundColour
        {
            set
            {
                // Transparent clears the override so Paint falls back to the grid's own brush; any
                // other colour also recolours the checkbox when it exists.
                if (value == Color.Transparent)
                {
                    backBrush = null;
                }
                else
                {
                    backBrush = new SolidBrush(value);
                    if (cboColumn != null)
                    {
                        cboColumn.BackColor = value;
                    }
                }

            }
        }

        public Color foregroundColour
        {
            set
            {
                if (value == Color.Transparent)
                {
                    foreBrush = null;
                }
                else
                {
                    foreBrush = new SolidBrush(value);
                    if (cboColumn != null)
                    {
                        cboColumn.ForeColor = value;
                    }
                }
            }
        }

        protected override void SetDataGridInColumn(DataGrid value)
        {
            // Hosting the checkbox on the grid lets the cell bounds passed to Edit position it
            // directly.
            value.Controls.Add(cboColumn);
            base.SetDataGridInColumn(value);
        }

        protected override bool Commit(CurrencyManager dataSource, int rowNum)
        {
            // Hiding here and in Abort keeps the checkbox from remaining over a cell after editing
            // ends.
            if (cboColumn != null)
            {
                cboColumn.Visible = false;
            }
            return base.Commit(dataSource, rowNum);
        }

        protected override void Abort(int rowNum)
        {
            if (cboColumn != null)
            {
                cboColumn.Visible = false;
            }
            base.Abort(rowNum);
        }

    }
}
