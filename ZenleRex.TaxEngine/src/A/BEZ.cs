/*
 * Specializes PV with fixed base arguments 0 and false, and makes LKX do nothing.
 */
namespace A
{
    public class BEZ : PV
    {
        public BEZ(NTZ context)
            : base(context, 0, false)
        {
        }

        protected override void LKX(bool value)
        {
        }
    }
}
