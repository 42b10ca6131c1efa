/*
 * Derives from CYH, giving the base the owner with fixed arguments 0 and false.
 */
using A;

namespace A
{
    public class VFX : CYH
    {
        public VFX(OHX owner) : base(owner, 0, false)
        {
        }

        /// <summary>
        /// The empty body does not call the base implementation, so IHH calls do nothing here.
        /// </summary>
        protected override void IHH(bool enabled)
        {
        }
    }
}
