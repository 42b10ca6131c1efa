/*
 * Tests tax processors: calculations that follow SetData, saving and reloading a computed line,
 * netfile XML, the SFD barcode, tracking of SIN changes, foreign tax cleared before netfile, and
 * capital gains from T5008 slips. Most tests take a processor from GetProcessor with a form name
 * and 0, while two build a provincial processor on the id that NewReturn returns. Calculated
 * amounts are compared to six decimal places.
 */
using Xunit;
using ZenleRex.TaxEngine;

namespace ZenleRex.Tests
{
  public class ProcessorTests
  {
    [Fact]
    public void ActiveProvincialProcessorWorksTheGst370RebateOutWhenItsExpensesAreEntered()
    {
      // As TaxWizard.NewTaxYear makes it for an Ontario return.
      var engine = new TaxEngineManager();
      int id = engine.NewReturn();
      TaxProcessor processor = new OntarioTaxProcessor(engine, id);
      // The processor is made active before any data is entered; the asserts show results are in
      // place after SetData alone, with no ProcessForm call.
      processor.IsActive = true;

      // With GSTC1 at 1050 and A1 at 101, the asserts expect Line1 1050, Line4 50, F5 1 and
      // Line457 51.
      engine.SetData("GST370", "GSTC1", 1050.0);
      engine.SetData("GST370", "A1", 101.0);

      Assert.Equal("ON", processor.ProvSymbol);
      Assert.Equal(1050.0, engine.GetValue("GST370", "Line1"));
      Assert.Equal(50.0, engine.GetValue("GST370", "Line4"), 6);
      Assert.Equal(1.0, engine.GetValue("GST370", "F5"));
      Assert.Equal(51.0, engine.GetValue("UserTaxResult", "Line457"), 6);

      // The computed line is saved with the return and loads back.
      string file = System.IO.Path.GetTempFileName();
      engine.Save(file);
      var reopened = new TaxEngineManager();
      // Reloading into a new manager checks that the computed Line457 was stored in the file, not
      // only worked out again.
      reopened.Load(file, "");
      Assert.Equal(51.0, reopened.GetValue("UserTaxResult", "Line457"), 6);
      Assert.Equal(1050.0, reopened.GetValue("GST370", "GSTC1"));
    }

    [Fact]
    public void NetfileOfAReturnIsWrittenAsXmlWithItsAmounts()
    {
      var engine = new TaxEngineManager();
      engine.NewReturn();
      engine.SetData("USERINFO", "SIN", "046454286");
      engine.SetData("UserIncome", "Line101", 52000.0);
      string file = System.IO.Path.GetTempFileName();

      var processor = engine.GetProcessor("GST370", 0);
      // An empty list from ValidateForNetfile is required before the file is written.
      Assert.Empty(processor.ValidateForNetfile());
      processor.GenNetFile(file, null);
      // The assert below expects a non-empty NETFILE_USERPOSTED value in NETFILE_DATA once this
      // has run.
      processor.PostProcessNetfile();

      var xml = new System.Xml.XmlDocument();
      xml.Load(file);
      // Amounts are written under /Netfile/table/column with two decimals, so 52000.0 becomes
      // "52000.00".
      Assert.Equal("52000.00", xml.SelectSingleNode("/Netfile/UserIncome/Line101").InnerText);
      Assert.NotEqual("", engine.GetString(TaxEngine.TaxEngine.NETFILE_DATA, TaxEngine.TaxEngine.NETFILE_USERPOSTED));
    }

    [Fact]
    public void SfdBarcodeIsMadeForAReturnWithThreeT2091Rows()
    {
      var engine = new TaxEngineManager();
      engine.NewReturn();
      engine.SetData("USERINFO", "SIN", "046454286");
      // Rows 0, 1 and 2 of T2091 each get 1000 in L9954.
      for (int i = 0; i < 3; i++)
        engine.SetData("T2091", "L9954", i, 1000.0);

      string barcode = engine.GetProcessor("GST370", 0).GenBarCodeDataForSFD(true);

      // The first four characters must give the barcode's full length in decimal, so a
      // 1234-character barcode starts with "1234".
      Assert.Equal(barcode.Length, int.Parse(barcode.Substring(0, 4)));
      Assert.Contains("1000", barcode);
    }

    [Fact]
    public void ChangingTheSinOfASavedReturnMarksItForTheSaveCount()
    {
      var engine = new TaxEngineManager();
      TaxProcessor processor = new AlbertaTaxProcessor(engine, engine.NewReturn());
      engine.SetData("USERINFO", "SIN", "046454286");
      // Setting the SIN on a new return already sets the flag.
      Assert.True(processor.SinChanged);

      processor.SinChanged = false;   // as after a save
      Assert.False(processor.SinChanged);
      engine.SetData("USERINFO", "SIN", "193456787");
      Assert.True(processor.SinChanged);
    }

    [Fact]
    public void ForeignTaxOfACountryWithNoIncomeIsTakenOffTheTaxTotal()
    {
      var engine = new TaxEngineManager();
      engine.NewReturn();
      engine.SetData("T2209", "ForTcn1N", 300.0);    // slot 1: tax but no income
      engine.SetData("T2209", "ForIcn2N", 1000.0);
      engine.SetData("T2209", "ForTcn2N", 150.0);
      engine.SetData("T2209", "L433", 1000.0);
      engine.SetData("T2209", "L431", 450.0);

      // The asserts expect slot 1's tax cleared and L431 reduced by it, 450 − 300 = 150, while
      // L433 stays 1000.
      engine.GetProcessor("GST370", 0).ProcessNetfileOnlyLines();

      Assert.Equal(0.0, engine.GetValue("T2209", "ForTcn1N"));
      Assert.Equal(150.0, engine.GetValue("T2209", "L431"), 6);
      Assert.Equal(1000.0, engine.GetValue("T2209", "L433"), 6);
    }

    [Fact]
    public void T5008SlipWithAnEmptyCostStillCountsItsProceeds()
    {
      var engine = new TaxEngineManager();
      engine.NewReturn();
      engine.SetData("T5008", "Line21", 0, 1000.0);
      engine.SetData("T5008", "Line20", 0, null);      // the cost left empty

      // The S3 processor must still put the 1000 of proceeds into Line131_8 and Line132_8 when the
      // cost is empty.
      engine.GetProcessor("S3", 0).ProcessForm();

      Assert.Equal(1000.0, engine.GetValue("UserCapitalGain", "Line131_8"), 6);
      Assert.Equal(1000.0, engine.GetValue("UserCapitalGain", "Line132_8"), 6);
    }
  }
}
