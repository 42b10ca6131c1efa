namespace TaxEngine
{
    // The section classes EmptySection.cs names and no shipped file holds, with what it uses.

    /// <summary>
    /// Holds the sections made for it.
    /// </summary>
    public class SectionOwner
    {
    }

    /// <summary>
    /// A section of its owner, made with its base value and flag; each kind updates itself in
    /// its own way.
    /// </summary>
    public abstract class SectionBase
    {
        private readonly SectionOwner owner;
        private readonly int baseValue;
        private readonly bool flag;

        protected SectionBase(SectionOwner owner, int baseValue, bool flag)
        {
            this.owner = owner;
            this.baseValue = baseValue;
            this.flag = flag;
        }

        protected abstract void Update(bool value);
    }
}
