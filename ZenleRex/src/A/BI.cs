using System.Windows.Forms;

namespace A
{
	/// <summary>
	/// The state set of tax options AG reruns the return with, as ZE with one more step: JD tells
	/// whether an option is chosen, ID how many steps a rerun takes (each raises A), PD runs first,
	/// KD applies the options, LD reruns the return, MD keeps the result and ND undoes the options.
	/// Written from AG; the options were not shipped, so the set offers none: no option is chosen, a
	/// rerun has no step, and AG calls none of PD and KD to ND.
	/// </summary>
	public sealed class BI : UserControl
	{
		public event ZF A;

		public int ID
		{
			get { return 0; }
		}

		public bool JD
		{
			get { return false; }
		}

		public void PD()
		{
		}

		public void KD()
		{
		}

		public void LD()
		{
		}

		public void MD()
		{
		}

		public void ND()
		{
		}
	}
}
