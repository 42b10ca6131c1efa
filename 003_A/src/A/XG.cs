using System;
using System.Drawing;
using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// A value a return still needs before it is filed (an EN item): S says what it is; the value
	/// typed goes into the return at table A, column B, copy C, and M is raised; the link (the form
	/// D that holds the value) raises N to go there. Q is true once a value is in. Written from HI
	/// and MC.
	/// </summary>
	public sealed class XG : UserControl, WG
	{
		private ZUB data;
		private string table;
		private string column;
		private int copy;
		private Label caption = new Label();
		private TextBox value = new TextBox();
		private LinkLabel formLink = new LinkLabel();

		public event FI M;

		public event GI N;

		public XG(ZUB data, string A, string B, int C, string D)
		{
			this.data = data;
			this.table = A;
			this.column = B;
			this.copy = C;
			this.caption.SetBounds(0, 3, 300, 20);
			this.value.SetBounds(304, 0, 120, 20);
			this.formLink.SetBounds(430, 3, 130, 20);
			this.formLink.Text = D;
			this.value.Text = data.ME(A, B, C);
			this.value.TextChanged += delegate
			{
				this.data.VD(this.table, this.column, this.copy, this.value.Text);
				if (this.M != null)
				{
					this.M(this);
				}
			};
			this.formLink.LinkClicked += delegate
			{
				if (this.N != null)
				{
					this.N(this, D);
				}
			};
			this.Controls.AddRange(new Control[] { this.caption, this.value, this.formLink });
			this.Size = new Size(560, 26);
		}

		public string S
		{
			get { return this.caption.Text; }
			set { this.caption.Text = value; }
		}

		public bool Q()
		{
			return this.value.Text.Length != 0;
		}
	}
}
