/*
 * Subclasses XE, passing the given ZOF to the base constructor with fixed arguments 0 and false.
 */
namespace A
{
    public class YHF : XE
    {
        public YHF(ZOF context) : base(context, 0, false)
        {
        }

        /// <summary>
        /// The empty override makes ZIY a no-op here, whatever the flag value.
        /// </summary>
        protected override void ZIY(bool flag)
        {
        }
    }
}
