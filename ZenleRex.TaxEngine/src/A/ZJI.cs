/*
 * Builds a ZJ from a DFI owner, always passing 0 and false to the base constructor.
 */
namespace A
{
	public class ZJI : ZJ
	{
		public ZJI(DFI owner) : base(owner, 0, false)
		{
		}

		/// <summary>
		/// Empty body: the value is ignored and the base UF is not called.
		/// </summary>
		protected override void UF(bool value)
		{
		}
	}
}
