/*
 * Declares shared contracts for namespace A: three small int-backed enums, two delegates taking an
 * object sender, and the LQM interface, whose members take LLM objects and expose filing tab and
 * filing value tables from the TaxDataRep data set.
 */
namespace A
{
    public enum AQM : int
    {
        /// <summary>
        /// AQM starts at 1, so Z is 2 and K is 3, and zero is not a named member.
        /// </summary>
        V = 1,
        Z,
        K
    }
    public enum GQM : int
    {
        V = 0,
        Z,
        K
    }
    public delegate void JLM (object sender, string form);
    public interface LLM
    {
        void WG ();
    }
    public interface LQM
    {
        string SVZ (LLM V);
        string HVZ (LLM V);
        string WR ();
        System.Collections.Specialized.StringCollection BR ();
        System.Xml.XmlDocument MVZ (LLM V, bool Z, bool K);
        void WVZ ();
        System.Collections.Specialized.StringCollection NVZ (bool V, bool Z = false);
        YZM YR ();
        YZM YR (bool V);
        System.Collections.ArrayList HR ();
        YZM ZVZ ();
        YZM OR (string V, bool Z);
        void UVZ ();
        bool VVZ ();
        void AZZ ();
        void KZZ ();
        void MZZ (string V, string Z);
        void VZZ (string V, string Z);
        void UZZ ();
        ZenleRex.TaxEngine.TaxDataRep.FilingsTabDataTable EVZ
        {
            get;
        }
        ZenleRex.TaxEngine.TaxDataRep.FilingsValuesDataTable RVZ
        {
            get;
        }
    }
    public enum LZM : int
    {
        V = 0,
        Z,
        K,
        A
    }
    public delegate void NLM (object sender);
}
