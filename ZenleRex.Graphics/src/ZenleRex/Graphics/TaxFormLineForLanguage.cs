/*
 * Line drawn only when the requested language equals its own language. The language is saved as
 * ENGLISH, FRENCH or BOTH ahead of the inherited line fields. Any unrecognized value on write or
 * read becomes BOTH.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace ZenleRex.Graphics
{
	public class TaxFormLineForLanguage:TaxFormLine
	{
    private TaxFormLanguage lg;

    public TaxFormLineForLanguage()
    {
    }

    public TaxFormLineForLanguage(TaxFormLine line, TaxFormLanguage lg):base(line)
    {
      this.lg = lg;
		}

		public override string ToString()
		{
			return("ZenleRex.Graphics.TaxFormLineForLanguage");
		}

    public override void Write(TaxFormWriterReader outFile)
    {
      switch (lg)
      {
        case TaxFormLanguage.ENGLISH:
          outFile.Write("LineLanguage", "ENGLISH");
          break;
        case TaxFormLanguage.FRENCH:
          outFile.Write("LineLanguage", "FRENCH");
          break;
        default:
          outFile.Write("LineLanguage", "BOTH");
          break;
      }
      base.Write(outFile);
    }

    public override void Read(TaxFormWriterReader inFile)
    {
      string s1;

      s1 = inFile.ReadString("LineLanguage");
      switch (s1)
      {
        case "ENGLISH":
          lg = TaxFormLanguage.ENGLISH;
          break;
        case "FRENCH":
          lg = TaxFormLanguage.FRENCH;
          break;
        default:
          lg = TaxFormLanguage.BOTH;
          break;
      }
      base.Read(inFile);
    }

    public override void Draw(System.Drawing.Graphics pg1, Pen p, float xScale, float yScale, TaxFormLanguage drawLg)
    {
      // The equality is strict: a BOTH line is drawn only for a BOTH request, not for ENGLISH.
      // Print inherits from the base and calls this, so printing follows the same filter.
      if (lg == drawLg)
      {
        base.Draw(pg1, p, xScale, yScale, drawLg);
      }
    }

  }

}
