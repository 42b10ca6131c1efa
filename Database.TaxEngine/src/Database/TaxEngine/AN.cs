using ZenleRex.TaxEngine;

namespace Database.TaxEngine
{
    /// <summary>
    /// Which value column of a name/value row holds the value: the engine's DataRowType under this
    /// part's names.
    /// </summary>
    internal static class AN
    {
        internal const int cTypeFloat = (int)DataRowType.DOUBLE;
        internal const int cTypeNumber = (int)DataRowType.INTEGER;
        internal const int cTypeClob = (int)DataRowType.STRING;
    }
}
