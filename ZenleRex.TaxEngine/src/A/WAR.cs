/*
 * Subclass of AQ that fixes the base arguments to 0 and false and ignores MV calls.
 */
using System.Data.Common;
using System.Data.SqlClient;

namespace A
{
    public class WAR : AQ
    {
        public WAR(OOR owner)
            : base(owner, 0, false)
        {
        }

        /// <summary>
        /// The empty body never calls base.MV, so calls on a WAR have no effect.
        /// </summary>
        protected override void MV(bool flag)
        {
        }
    }
}
