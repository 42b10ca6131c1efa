using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// Lays out one income page of UG's wizard in its panel, for the return A, as the page is
	/// entered: one method per income kind (UG's handlers RP to FQ). Written from UG; the kinds'
	/// field lists were not shipped, so each method only clears the panel of what it held, and the
	/// page shows no field. What B of each method selects is not known (UG always passes false).
	/// </summary>
	public sealed class NI
	{
		/// <summary>
		/// Also written from HH: the two field lists its detail links open in UI (laid out as HH's
		/// schedule tables: row 0 the header, then one row per line). Not shipped either: no rows.
		/// </summary>
		internal static readonly string[,] QB = new string[0, 7];
		internal static readonly string[,] RB = new string[0, 7];

		private readonly ZUB data;
		private readonly Panel panel;

		public NI(ZUB A, Panel B)
		{
			this.data = A;
			this.panel = B;
		}

		private void Fill(bool B)
		{
			this.panel.Controls.Clear();
		}

		public void AB(bool A) { this.Fill(A); }
		public void BB(bool A) { this.Fill(A); }
		public void CB(bool A) { this.Fill(A); }
		public void EB(bool A) { this.Fill(A); }
		public void FB(bool A) { this.Fill(A); }
		public void GB(bool A) { this.Fill(A); }
		public void HB(bool A) { this.Fill(A); }
		public void IB(bool A) { this.Fill(A); }
		public void JB(bool A) { this.Fill(A); }
		public void KB(bool A) { this.Fill(A); }
		public void LB(bool A) { this.Fill(A); }
		public void MB(bool A) { this.Fill(A); }
		public void NB(bool A) { this.Fill(A); }
		public void OB(bool A) { this.Fill(A); }
		public void PB(bool A) { this.Fill(A); }
	}
}
