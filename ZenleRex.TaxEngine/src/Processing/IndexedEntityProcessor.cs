namespace Processing
{
    // The processor classes ArTransactionProcessor.cs names and no shipped file holds, with what it
    // uses.

    /// <summary>
    /// Holds the processors made for it.
    /// </summary>
    public class ProcessorContext
    {
    }

    /// <summary>
    /// A processor of its context's records, bound to one index of the database's schema and made
    /// with a flag; each kind processes in its own way.
    /// </summary>
    public abstract class IndexedEntityProcessor
    {
        private readonly ProcessorContext context;
        private readonly NativeDatabase.Schema.Indexes index;
        private readonly bool flag;

        protected IndexedEntityProcessor(ProcessorContext context, NativeDatabase.Schema.Indexes index,
            bool flag)
        {
            this.context = context;
            this.index = index;
            this.flag = flag;
        }

        protected abstract void OnProcess(bool flag);
    }
}

namespace NativeDatabase.Schema
{
    /// <summary>
    /// The database's indexes, as the processors name them.
    /// </summary>
    public enum Indexes
    {
        AR_Transaction_UIX_REFNBR
    }
}
