/*
 * A section built with zero and false that ignores every update.
 */
namespace TaxEngine
{
    public class EmptySection : SectionBase
	{
        public EmptySection(SectionOwner owner)
            : base(owner, 0, false)
        {
        }

        /// <summary>
        /// Any value passed in is discarded.
        /// </summary>
        protected override void Update(bool value)
        {
        }
    }
}
