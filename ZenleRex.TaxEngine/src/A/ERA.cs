/*
 * Subclass of SC that fixes base arguments to 0 and false and ignores RE calls.
 */
using BD;
using H;
using SC;

namespace A
{
    public class ERA : SC
    {
        public ERA(DFA context) : base(context, 0, false)
        {
        }

        protected override void RE(bool value)
        {
        }
    }
}
