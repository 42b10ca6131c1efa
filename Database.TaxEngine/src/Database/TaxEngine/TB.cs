namespace Database.TaxEngine
{
    /// <summary>
    /// Hidden-string table of this part. Its text is not shipped: B returns a stable key made from
    /// its argument, never text.
    /// </summary>
    internal static class TB
    {
        internal static string B(int n)
        {
            return "TB" + n;
        }
    }
}
