namespace TaxEngine
{
    /// <summary>
    /// An item IDataStore.GetItems returns for a key (no shipped file holds it; nothing reads
    /// its members).
    /// </summary>
    public class QHF
    {
    }
}
