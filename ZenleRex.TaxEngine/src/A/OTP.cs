/*
 * Subclasses MGK, fixing its extra constructor arguments to 0 and false and overriding OLK with an
 * empty body.
 */
namespace A;

public class OTP : MGK
{
	public OTP(JEP K)
		: base(K, 0, false)
	{
	}

	protected override void OLK(bool K)
	{
	}
}
