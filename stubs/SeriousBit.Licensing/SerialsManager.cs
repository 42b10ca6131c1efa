// Stand-in for SeriousBit.Licensing.SerialsManager, the outside licence-key checker, which no
// registry serves. It refuses every serial and key: nothing passes the licence check with it.
namespace SeriousBit.Licensing
{
    public class SerialsManager
    {
        public bool IsValid(string serial)
        {
            return false;
        }

        /// <summary>The information a valid key carries; no key is valid here, so there is none.</summary>
        public string GetInfo(string serial)
        {
            return string.Empty;
        }
    }
}
