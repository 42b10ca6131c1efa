/*
 * Defines an f subclass with fixed base arguments and no-op LT.
 */
namespace A
{
    public class SMB : f
    {
        public SMB(YYB parent)
            : base(parent, 0, false)
        {
        }

        /// <summary>
        /// Empty override, so any value passed to LT is ignored.
        /// </summary>
        protected override void LT(bool value)
        {
        }
    }
}
