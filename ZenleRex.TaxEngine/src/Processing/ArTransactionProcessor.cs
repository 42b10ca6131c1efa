/*
 * Binds an IndexedEntityProcessor to the AR_Transaction_UIX_REFNBR index, passing false to the
 * base constructor; its OnProcess override adds no steps.
 */
namespace Processing
{
    using NativeDatabase.Schema;
    public class ArTransactionProcessor : IndexedEntityProcessor
    {
        public ArTransactionProcessor(ProcessorContext context)
            : base(context, Indexes.AR_Transaction_UIX_REFNBR, false)
        {
        }

        protected override void OnProcess(bool flag)
        {
        }
    }
}
