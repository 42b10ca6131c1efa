/*
 * Subclass of QR built with index 0 and false; the SO override does nothing.
 */
using ZenleRex.TaxEngine;
namespace A
{
	public sealed class AXC: QR
	{
		public AXC(OBB owner): base(owner, 0, false)
		{
		}
		protected override void SO(bool value)
		{
		}
	}
}
