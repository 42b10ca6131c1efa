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
      var row = data.TP_D.NewTP_DRow();
      row.SIN = "046454286";
      row.Line98 = 1250.5;
      data.TP_D.AddTP_DRow(row);

      var ms = new MemoryStream();
      data.WriteXml(ms);
      // WriteXml leaves the stream at its end, so it is rewound first; otherwise ReadXml would
      // find nothing to read.
      ms.Position = 0;
      var back = new TaxQCDataRep();
      back.ReadXml(ms);

      // SIN is text, so the leading zero must survive the round trip.
      Assert.Equal("046454286", back.TP_D[0].SIN);
      Assert.Equal(1250.5, back.TP_D[0].Line98);
    }

    [Fact]
    public void NewReturnTakesTheFilerOfLastYearsReturn()
    {
      // Last year's file is written by the TaxEngine2020 manager and read back by the current
      // engine.
      var lastYear = new global::ZenleRex.TaxEngine2020.TaxEngineManager();
      lastYear.NewReturn();
      lastYear.SetData("Filer", "sin", 46454286);
      lastYear.SetData("Filer", "addr_line_1", "12 Main St");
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
      // The Quebec election type is left null on purpose, because the spouse SIN must still carry
      // over without it.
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
      // No fedneftax value is set, yet fed_large_incorp_ta, a later field, must still arrive.
      lastYear.SetData("R_S_CorporateTax", "totrev211", 1000.0);
      lastYear.SetData("R_S_CorporateTax", "fed_large_incorp_ta", 250.0);
      string file = Path.GetTempFileName();
      lastYear.Save(file);

      var engine = new TaxEngineManager();
      engine.NewReturn();
      engine.InitFrom2005Return(file, "");

      Assert.Equal(250.0, engine.GetValue("R_S_CorporateTax", "fed_large_incorp_ta"));
    }
  }
}
