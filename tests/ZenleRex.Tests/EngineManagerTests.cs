using System;
using System.IO;
using Xunit;
using ZenleRex.Graphics;
using ZenleRex.TaxEngine;

namespace ZenleRex.Tests
{
  public class EngineManagerTests
  {
    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets its own folder and saved files
    /// never collide.
    /// </summary>
    private readonly string dir = Path.Combine(Path.GetTempPath(), "zr-engine-" + Guid.NewGuid().ToString("N"));

    public EngineManagerTests()
    {
      Directory.CreateDirectory(dir);
      ApplicationStorage.KeyName = @"\ZenleRexTests";
    }

    [Fact]
    public void NewReturnSavedToAFileLoadsBackWithItsValues()
    {
      // As the program's window creates it.
      var engine = new TaxEngineManager();
      int refreshes = 0;
      // Five calls follow this subscription but only three announcements are expected, so the test
      // fixes which calls announce.
      engine.ProcessEndProcessing += s => refreshes++;
      engine.NewReturn();
      engine.SetData("USERINFO", "FirstName", "Ann");
      engine.SetData("T4", "Amount", 0, 1000.0);
      // A currency string is stored as its number and reads back as 250.5.
      engine.SetData("T4", "Amount", 2, "$250.50");
      engine.AddProvForm("ON428");
      Assert.Equal(3, refreshes);
      Assert.False(engine.DataSaved);

      string file = Path.Combine(dir, "ann.tax");
      engine.Save(file);
      Assert.True(engine.DataSaved);

      var reopened = new TaxEngineManager();
      reopened.Load(file, "");
      Assert.Equal("Ann", reopened.GetString("USERINFO", "FirstName"));
      Assert.Equal(250.5, reopened.GetValue("T4", "Amount", 2));
      // Rows 0 and 2 are summed and the empty row 1 adds nothing: 1000 + 250.5 = 1250.5.
      Assert.Equal(1250.5, reopened.GetMultiValue("T4", "Amount"));
      Assert.Equal(new[] { "ON428" }, reopened.GetProvForms().Cast());
      // Entries are "name|path", where the name is the file name without its extension, so ann.tax
      // gives "ann".
      Assert.Contains("ann|" + file, reopened.RecentReturns.Cast());
    }

    [Fact]
    public void NewReturnHoldsARowInEachTypedTableForTheCalculators()
    {
      var engine = new TaxEngineManager();
      engine.NewReturn();
      Assert.Single(engine.DataCache.UserInfo.Rows);
      engine.SetData("USERINFO", "FirstName", "Ann");
      Assert.Equal("Ann", engine.DataCache.UserInfo.Rows[0]["FirstName"]);
    }

    [Fact]
    public void WrongPasswordIsRefusedOnLoad()
    {
      var engine = new TaxEngineManager();
      engine.NewReturn();
      engine.SetData("USERINFO", "FirstName", "Ann");
      engine.Password = "secret";
      string file = Path.Combine(dir, "locked.tax");
      engine.Save(file);

      var other = new TaxEngineManager();
      Assert.True(other.PasswordProtected(file));
      // A wrong password throws and leaves no return loaded. The same manager can then load the
      // file with the right password.
      var ex = Assert.Throws<ArgumentException>(() => other.Load(file, "wrong"));
      Assert.Equal("File is password protected", ex.Message);
      Assert.Equal(0, other.NumberOfReturns());
      other.Load(file, "secret");
      Assert.Equal("Ann", other.GetString("USERINFO", "FirstName"));
    }

    [Fact]
    public void SpouseReturnIsSavedInTheSameFileAndLoadsBackLinked()
    {
      var engine = new TaxEngineManager();
      engine.NewReturn();
      engine.SetData("USERINFO", "SIN", "046454286");
      int spouse = engine.NewSpouseReturn();
      engine.SetData(spouse, "USERINFO", "SIN", "193456787");
      // The SIN is stored as text but looked up as a number; Activate gives back the spouse
      // return's id.
      Assert.Equal(spouse, engine.Activate(193456787));
      Assert.True(engine.SinExists(46454286));
      engine.ActivateSpouseReturn();
      string file = Path.Combine(dir, "couple.tax");
      engine.Save(file);

      var reopened = new TaxEngineManager();
      int unlinked = 0;
      reopened.RefreshLinkedReturns += s => unlinked++;
      reopened.Load(file, "");
      Assert.True(reopened.IsLinkedReturns);
      // The SIN comes back as it was stored, as text, hence the conversion.
      Assert.Equal(193456787, Convert.ToInt32(reopened.GetData(reopened.SpouseReturnId, "USERINFO", "SIN")));
      reopened.UnlinkReturns();
      Assert.False(reopened.IsLinkedReturns);
      // Unlinking raises RefreshLinkedReturns exactly once, and both returns stay open.
      Assert.Equal(1, unlinked);
      Assert.Equal(2, reopened.NumberOfReturns());
    }

    [Fact]
    public void ChangesInATransactionAreAnnouncedOnceAtCommit()
    {
      var engine = new TaxEngineManager();
      engine.NewReturn();
      int refreshes = 0;
      engine.ProcessEndProcessing += s => refreshes++;
      engine.StartTransaction();
      engine.SetData("T1", "L101", 10.0);
      // An empty string clears the value, which then reads back as 0.0.
      engine.SetData("T1", "L101", "");
      // Inside a transaction nothing is announced, however many changes are made.
      Assert.Equal(0, refreshes);
      engine.CommitTransaction();
      Assert.Equal(1, refreshes);
      Assert.Equal(0.0, engine.GetData("T1", "L101"));
    }

    [Fact]
    public void LanguageChosenIsKeptForTheNextStart()
    {
      ApplicationStorage.Language = TaxFormLanguage.FRENCH;
      TaxEngineNLS.InitMsg();
      Assert.True(TaxEngineNLS.IsFrensh);
      // The test ends on English, since the language is static and later tests compare English
      // messages.
      ApplicationStorage.Language = TaxFormLanguage.ENGLISH;
      TaxEngineNLS.InitMsg();
      Assert.False(TaxEngineNLS.IsFrensh);
    }

    [Fact]
    public void ReportedErrorReachesTheProgramsHandler()
    {
      var engine = new TaxEngineManager();
      // The starting value differs from the one reported, so the check fails if the event is never
      // raised.
      TaxEngineSeverity seen = TaxEngineSeverity.general;
      string text = null;
      engine.ProcessError += (s, en, fr, sev) => { text = en; seen = sev; };
      engine.ReportError(TaxEngineSeverity.Error, TaxEngineNLS.SIN_NOT_VALID);
      Assert.Equal(TaxEngineSeverity.Error, seen);
      // SIN_NOT_VALID is expected to give the English text of MSGID.InvldSIN.
      Assert.Equal(TaxEngineNLS.ErrorMessage(MSGID.InvldSIN), text);
    }
  }

  static class StringCollectionExtensions
  {
    /// <summary>
    /// Copies to an array so that Assert.Equal and Assert.Contains compare the strings one by one.
    /// </summary>
    public static string[] Cast(this System.Collections.Specialized.StringCollection c)
    {
      var a = new string[c.Count];
      c.CopyTo(a, 0);
      return a;
    }
  }
}

namespace ZenleRex.Tests
{
  public class SchemaVersionTests
  {
    class Db : DbDriverInterface
    {
      public int MajorVersion { get; set; }
      public int MinorVersion { get; set; }
      public string ProductType { get; set; }
    }

    [Fact]
    public void DatabaseOfAnotherSchemaOrEditionIsRefused()
    {
      var edition = (ProductVersionType)0;
      // Major 14 passes with either of these product types. Major 13, or the third product type,
      // throws.
      SchemaVersion.VersionCheck(new Db { MajorVersion = 14, MinorVersion = 0, ProductType = "1.0 - 5-0" }, edition);
      SchemaVersion.VersionCheck(new Db { MajorVersion = 14, MinorVersion = 0, ProductType = "1.0 - 5-9" }, edition);
      var old = Assert.Throws<Exception>(() => SchemaVersion.VersionCheck(new Db { MajorVersion = 13, MinorVersion = 0, ProductType = "1.0 - 5-0" }, edition));
      // The refusal message names the database's own version.
      Assert.Contains("13.0 (2022)", old.Message);
      Assert.Throws<Exception>(() => SchemaVersion.VersionCheck(new Db { MajorVersion = 14, MinorVersion = 0, ProductType = "1.0 - 5-3" }, edition));
    }
  }
}
