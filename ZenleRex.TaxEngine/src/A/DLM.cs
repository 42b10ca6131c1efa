/*
 * Holds a set of string fields plus an int U, a byte N and optional Q and L, filled by four
 * constructors: the int form sets U and leaves Q null, the string forms set U to -1 and take Q
 * from an argument, with L either a fixed string or a given one, and the two-argument form sets
 * only K and N.
 */
namespace A
{
    public class DLM
    {
        public string K;
        public string A;
        public string M;
        public int U;
        public string Q;
        public string L;
        public byte N;
        public string B;
        public static byte V = 1;
        public static byte Z = 2;

        /// <summary>
        /// Parameters V and Z shadow the static fields of the same names, so every constructor
        /// reads its arguments and never the statics.
        /// </summary>
        public DLM(string V, string Z, string K, int A, string M)
        {
            this.K = V;
            this.A = Z;
            this.M = K;
            this.U = A;
            this.Q = null;
            this.N = 0;
            this.B = M;
        }

        public DLM(string V, string Z, string K, string A, string M)
        {
            this.K = V;
            this.A = Z;
            this.M = K;
            this.U = -1;
            this.Q = A;
            this.L = YNM.K(0x2b8);
            this.N = 0;
            this.B = M;
        }

        public DLM(string V, string Z, string K, string A, string M, string U)
        {
            this.K = V;
            this.A = Z;
            this.M = K;
            this.U = -1;
            this.Q = A;
            this.L = M;
            this.N = 0;
            this.B = U;
        }

        public DLM(string V, byte Z)
        {
            this.K = V;
            this.N = Z;
        }
    }
}
