namespace Database.TaxEngine
{
    /// <summary>
    /// A database that holds tax returns, as this part names it (QB is the Oracle one; the engine's
    /// SQLite driver stands for the same role under DbDriverInterface). Nothing calls a member through
    /// it, so it names none.
    /// </summary>
    public interface CN
    {
    }
}
