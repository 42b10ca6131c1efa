/*
 * Holds one record of string, integer, object and reference fields that other code reads and
 * writes directly; the constructor sets only some of them and leaves the rest at their defaults.
 */
using ZenleRex;
using ZenleRex.TaxEngine;
using SeriousBit;

namespace A
{
    public sealed class CGD
    {
        public string A;
        public string B;
        public string C;
        public string D;
        public string E;
        public string F;
        public int G;
        public int H;
        public object I;
        public object J;
        public BGD K;
        public ZFD L;
        public string M;
        /// <summary>
        /// Parameter names do not match field names: C goes to G, D goes to C, and E goes to L. F,
        /// H and M keep their defaults, and K starts as BGD.A.
        /// </summary>
        public CGD(string A, string B, int C, string D, ZFD E)
        {
            this.A = A;
            this.B = B;
            this.G = C;
            this.L = E;
            this.C = D;
            this.K = BGD.A;
            this.E = "";
            this.D = "";
            this.I = null;
            this.J = null;
        }
    }


}
