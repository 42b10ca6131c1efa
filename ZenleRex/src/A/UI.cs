using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// The details behind one of HH's link cells for one copy of the schedule: a detail table laid
	/// out as HH's (row 0: titles in the schedule's two wordings and, in column 3, the engine key;
	/// each later row: its wordings and, in column 3, its field key) gives one amount per line,
	/// read from and written to the return. X is their total. Written from its caller.
	/// </summary>
	public sealed class UI : Form
	{
		private readonly ZUB engine;
		private readonly int copy;
		private readonly string[,] table;
		private readonly TextBox[] amounts;

		public UI(ZUB engine, int copy, bool second, string[,] table)
		{
			this.engine = engine;
			this.copy = copy;
			this.table = table;
			int rows = table.GetLength(0);
			this.amounts = new TextBox[rows];
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ClientSize = new Size(460, 30 * rows + 56);
			if (rows != 0)
			{
				this.Text = second ? table[0, 1] : table[0, 0];
			}
			for (int i = 1; i < rows; i++)
			{
				Label label = new Label();
				label.Text = second ? table[i, 1] : table[i, 0];
				label.Location = new Point(8, 30 * i - 20);
				label.Size = new Size(300, 24);
				TextBox box = new TextBox();
				box.Location = new Point(316, 30 * i - 20);
				box.Size = new Size(130, 20);
				box.TextAlign = HorizontalAlignment.Right;
				box.Text = engine.LE(table[0, 3], table[i, 3], copy).ToString("N2", CultureInfo.CurrentCulture);
				box.Tag = i;
				box.KeyPress += new KeyPressEventHandler(this.AmountKeyPress);
				box.TextChanged += new System.EventHandler(this.AmountChanged);
				this.amounts[i] = box;
				this.Controls.Add(label);
				this.Controls.Add(box);
			}
			VG buttonBar = new VG();
			buttonBar.Dock = DockStyle.Bottom;
			buttonBar.K = true;
			this.Controls.Add(buttonBar);
		}

		public double X
		{
			get
			{
				double total = 0.0;
				for (int i = 1; i < this.amounts.Length; i++)
				{
					total += IG.F(this.amounts[i].Text);
				}
				return total;
			}
		}

		private void AmountKeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = !IG.D(((TextBox)sender).Text, e.KeyChar);
		}

		private void AmountChanged(object sender, System.EventArgs e)
		{
			TextBox box = (TextBox)sender;
			int row = (int)box.Tag;
			this.engine.VD(this.table[0, 3], this.table[row, 3], this.copy, IG.F(box.Text));
		}
	}
}
