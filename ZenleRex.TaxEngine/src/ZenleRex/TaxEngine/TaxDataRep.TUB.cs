using System.Data;

namespace ZenleRex.TaxEngine
{
    public partial class TaxDataRep
    {
        /// <summary>
        /// A row of the TUB build's balance table, as the US program's tax-options screen (003's AG)
        /// reads it: CB the balance due for the year, BB the balance of the prior year. Written from
        /// that caller; the build's table itself (and the calculators that fill it) were not shipped.
        /// </summary>
        public partial class CPB : DataRow
        {
            internal CPB(DataRowBuilder rb)
                : base(rb)
            {
            }

            public double CB
            {
                get { return (double)this["CB"]; }
            }

            public double BB
            {
                get { return (double)this["BB"]; }
            }
        }
    }
}
