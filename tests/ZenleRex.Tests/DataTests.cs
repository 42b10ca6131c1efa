/*
 * Checks that return data survives a round trip: a Quebec dataset through XML in memory, and a
 * return saved by the 2020 engine and imported into the current engine with InitFrom2005Return.
 * Each carry-forward test saves a prior-year return to a temporary file, opens a fresh return with
 * NewReturn and then imports the file, so the new return exists before the import writes into it.
 * The last test builds an untyped DataSet by hand through AmountTable and hands it to the
 * ReturnDataLoader of namespace A.
 */
using System.IO;
using Xunit;
using ZenleRex.TaxEngine;

namespace ZenleRex.Tests
{
  public class DataTests
  {
    [Fact]
    public void QuebecReturnRowKeepsItsValuesThroughXml()
    {
      var data = new TaxQCDataRep();
      // A row made by NewTP_DRow belongs to no table until AddTP_DRow, so the round trip would
      // write nothing without that call.
      var row = data.TP_D.NewTP_DRow();
      row.SIN = "046454286";
      row.Line98 = 1250.5;
      data.TP_D.AddTP_DRow(row);

      var ms = new MemoryStream();
      data.WriteXml(ms);
      // WriteXml leaves the stream at its end, so it must be rewound or ReadXml would find nothing
      // to read.
      ms.Position = 0;
      var back = new TaxQCDataRep();
      back.ReadXml(ms);

      Assert.Equal("046454286", back.TP_D[0].SIN);
      Assert.Equal(1250.5, back.TP_D[0].Line98);
    }

    [Fact]
    public void NewReturnTakesTheFilerOfLastYearsReturn()
    {
      // The global:: name picks the 2020 engine's manager, while the unqualified TaxEngineManager
      // below is the current one from the using directive.
      var lastYear = new global::ZenleRex.TaxEngine2020.TaxEngineManager();
      lastYear.NewReturn();
      lastYear.SetData("Filer", "sin", 46454286);
      lastYear.SetData("Filer", "addr_line_1", "12 Main St");
      // GetTempFileName creates an empty file and returns its path, which Save then writes over.
      string file = Path.GetTempFileName();
      lastYear.Save(file);

      var engine = new TaxEngineManager();
      engine.NewReturn();
      engine.InitFrom2005Return(file, "");

      Assert.Equal("12 Main St", engine.GetString("Filer", "addr_line_1"));
      Assert.Equal(46454286, engine.GetNumber("Filer", "sin", 0));
    }

    [Fact]
    public void LastYearsSorElectionWithoutAQuebecTypeIsCarriedWithTheSpouseSin()
    {
      var lastYear = new global::ZenleRex.TaxEngine2020.TaxEngineManager();
      lastYear.NewReturn();
      lastYear.SetData("Filer", "sin", 46454286);
      lastYear.SetData("SorJointElection", "will_sor_election_type", "sor");
      // The Quebec election type is left null, so the asserts show that the spouse's number is
      // still carried with the federal type.
      lastYear.SetData("SorJointElection", "elect_sor_type_qc", null);
      lastYear.SetData("SorJointElection", "elect_sor_spouse_sin", 193456787);
      string file = Path.GetTempFileName();
      lastYear.Save(file);

      var engine = new TaxEngineManager();
      engine.NewReturn();
      engine.InitFrom2005Return(file, "");

      Assert.Equal("sor", engine.GetString("SorJointElection", "will_sor_election_type"));
      Assert.Equal(193456787, engine.GetNumber("SorJointElection", "elect_sor_spouse_sin", 0));
    }

    [Fact]
    public void LastYearsCorporateTaxWithoutFedneftaxStillCarriesTheLaterFields()
    {
      var lastYear = new global::ZenleRex.TaxEngine2020.TaxEngineManager();
      lastYear.NewReturn();
      lastYear.SetData("Filer", "sin", 46454286);
      // No fedneftax value is set, only fields around it; the import must still reach
      // fed_large_incorp_ta.
      lastYear.SetData("R_S_CorporateTax", "totrev211", 1000.0);
      lastYear.SetData("R_S_CorporateTax", "fed_large_incorp_ta", 250.0);
      string file = Path.GetTempFileName();
      lastYear.Save(file);

      var engine = new TaxEngineManager();
      engine.NewReturn();
      engine.InitFrom2005Return(file, "");

      Assert.Equal(250.0, engine.GetValue("R_S_CorporateTax", "fed_large_incorp_ta"));
    }

    [Fact]
    public void ReturnDataLoaderTakesAnEmptyCarriedOrTransferredAmountAsNothingAndFillsTheRest()
    {
      var source = new System.Data.DataSet();
      // Tables with a null amount hold DBNull; the asserts on the last two tables show the loader
      // keeps filling after them.
      AmountTable(source, A.PWB.B(104534), A.PWB.B(104551), 42.0);
      AmountTable(source, A.PWB.B(113526), A.PWB.B(587847), null);
      AmountTable(source, A.PWB.B(105578), A.PWB.B(140803), null);
      AmountTable(source, A.PWB.B(116001), A.PWB.B(114418), 25.0, A.PWB.B(105964), 30.0);
      AmountTable(source, A.PWB.B(116945), A.PWB.B(123041), 80.0);
      var target = new A.ZUB(false);
      new A.ReturnDataLoader(target).Load(source);
      Assert.Equal(25.0, target.LE(A.PWB.B(116001), A.PWB.B(114418)));
      Assert.Equal(30.0, target.LE(A.PWB.B(116001), A.PWB.B(105964)));
      Assert.Equal(80.0, target.LE(A.PWB.B(116945), A.PWB.B(123041)));
    }

    /// <summary>
    /// Reads columnsAndValues as name/value pairs, making each a double column and one cell of a
    /// single row; for example ("a", 25.0, "b", 30.0) gives columns a and b. A null value becomes
    /// DBNull.Value, since a DataRow cell cannot hold null, and an odd-length array throws on the
    /// missing value.
    /// </summary>
    private static void AmountTable(System.Data.DataSet data, string name, params object[] columnsAndValues)
    {
      var table = data.Tables.Add(name);
      var row = table.NewRow();
      for (int i = 0; i < columnsAndValues.Length; i += 2)
      {
        table.Columns.Add((string)columnsAndValues[i], typeof(double));
        row[(string)columnsAndValues[i]] = columnsAndValues[i + 1] ?? System.DBNull.Value;
      }
      table.Rows.Add(row);
    }
  }
}
