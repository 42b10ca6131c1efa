namespace Database.TaxEngine
{
    /// <summary>
    /// One entity (client) listed from a return database: code A, description B, type C, id G, the
    /// database it came from H, its database name D, and the accounting id E, user F and extra M
    /// that a client-info table may add.
    /// </summary>
    public sealed class ZM
    {
        public string A;
        public string B;
        public string C;
        public string D = "";
        public string E = "";
        public string F = "";
        public int G;
        public CN H;
        public string M = "";

        public ZM(string code, string description, int id, string type, CN database)
        {
            this.A = code;
            this.B = description;
            this.G = id;
            this.C = type;
            this.H = database;
        }
    }
}
