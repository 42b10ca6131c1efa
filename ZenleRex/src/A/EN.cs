namespace A
{
	/// <summary>
	/// One item a return's form lists for review (GN.CG): a heading when G is A, else the field D
	/// of copy H of table C to correct, with its kind E or its choices F; B is its text. Written
	/// from its callers (RF, HI, MC).
	/// </summary>
	public sealed class EN
	{
		public static int A = 0;

		public string B = "";
		public string C = "";
		public string D = "";
		public string E = "";
		public string[] F;
		public int G;
		public int H;
	}

	/// <summary>
	/// A review heading the user ticks once it is seen: S its text, P raised when it is ticked or
	/// cleared, Q true once it is ticked. Written from its callers (RF, HI, MC).
	/// </summary>
	public sealed class OJ : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.CheckBox box = new System.Windows.Forms.CheckBox();

		public event FI P;

		public OJ(ZUB A)
		{
			this.box.Dock = System.Windows.Forms.DockStyle.Fill;
			this.box.CheckedChanged += delegate { if (this.P != null) this.P(this); };
			this.Controls.Add(this.box);
			this.Size = new System.Drawing.Size(600, 24);
		}

		public string S
		{
			get { return this.box.Text; }
			set { this.box.Text = value; }
		}

		/// <summary>The heading is ticked (MC's AC waits for every item).</summary>
		public bool Q()
		{
			return this.box.Checked;
		}
	}

	/// <summary>
	/// A review row: its text S, the field it names in the return (a box, or a list of the
	/// choices given) and a link to that field's form. Editing writes the field and raises M;
	/// the link raises N with the form (the table's name). Q: the field holds a value. Written
	/// from its callers (RF, HI, MC).
	/// </summary>
	public sealed class XG : System.Windows.Forms.UserControl, WG
	{
		private ZUB engine;
		private string table;
		private string column;
		private int copy;
		private System.Windows.Forms.LinkLabel link = new System.Windows.Forms.LinkLabel();
		private System.Windows.Forms.Control field;

		public event FI M;
		public event GI N;

		public XG(ZUB A, string B, string C, int D, string E)
			: this(A, B, C, D, new System.Windows.Forms.TextBox())
		{
		}

		public XG(ZUB A, string B, string C, int D, string[] E)
			: this(A, B, C, D, new System.Windows.Forms.ComboBox())
		{
			((System.Windows.Forms.ComboBox)this.field).Items.AddRange(E);
		}

		private XG(ZUB A, string B, string C, int D, System.Windows.Forms.Control E)
		{
			this.engine = A;
			this.table = B;
			this.column = C;
			this.copy = D;
			this.field = E;
			this.field.Text = A.ME(B, C, D);
			this.field.SetBounds(300, 2, 200, 20);
			this.field.TextChanged += delegate
			{
				this.engine.VD(this.table, this.column, this.copy, this.field.Text);
				if (this.M != null) this.M(this);
			};
			this.link.SetBounds(0, 4, 290, 20);
			this.link.LinkClicked += delegate { if (this.N != null) this.N(this, this.table); };
			this.Controls.Add(this.link);
			this.Controls.Add(this.field);
			this.Size = new System.Drawing.Size(600, 26);
		}

		public string S
		{
			get { return this.link.Text; }
			set { this.link.Text = value; }
		}

		public bool Q()
		{
			return this.field.Text.Length != 0;
		}
	}
}
