/*
 * Holds a record built from a code, entry, number, name and module, plus many string fields that
 * start empty and two untyped object slots.
 */
namespace A
{
	public class EYN
	{
	    public string C;

	    public string E;

	    public string N;

	    public string S = "";
	    public string M = "";
	    public string K = "";
	    public string D = "";
	    public string Z = "";
	    public string B = "";
	    public string L = "";
	    public string U = "";
	    public string Q = "";
	    public string V = "";
	    public string CI = "";
	    public string II = "";
	    public string EI = "";
	    public string NI = "";
	    public string MI = "";
	    public string KI = "";
	    public string DI = "";
	    public string ZI = "";
	    public string RI = "";
	    public int R;
	    public int T;
	    public object A;
	    public object W;
	    public IYN O;
	    public MYN P;
        /// <summary>
        /// Copies the arguments into C, E, R, N and P, sets O to IYN.C and clears M, S, A and W; T
        /// keeps its default of zero.
        /// </summary>
        public EYN(string code, string entry, int number, string name, MYN module)
        {
            this.C = code;
            this.E = entry;
            this.R = number;
            this.P = module;
            this.N = name;
            this.O = IYN.C;
            this.M = "";
            this.S = "";
            this.A = null;
            this.W = null;
        }
	}
}
