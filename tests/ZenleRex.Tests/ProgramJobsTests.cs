using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZenleRex.TaxEngine;

namespace ZenleRex.Tests
{
  public class ProgramJobsTests
  {
    [Fact]
    public void ItemizedListOfAFieldDialogWritesItsRowsToTheEngine()
    {
      var engine = new TaxEngineManager();
      engine.NewReturn();
      engine.SetData("TLipItemized", "Amount", 0, 40.0);
      var list = new DetailedAmountList { TaxEngine = engine, TableName = "TLipItemized" };
      // Loads the engine's TLipItemized rows into the grid; the stored 40.0 shows as "40".
      list.InitGrid(10.0);
      var grid = list.Controls[0].Controls.OfType<DataGridView>().Single();
      Assert.Equal("40", grid.Rows[0].Cells[0].Value);

      grid.Rows[0].Cells[0].Value = "12.5";
      grid.Rows[0].Cells[1].Value = "Red Cross";
      // Only Commit writes the edited rows; until then the engine keeps 40.0.
      list.Commit();

      Assert.Equal(12.5, engine.GetValue("TLipItemized", "Amount", 0));
      Assert.Equal("Red Cross", engine.GetString("TLipItemized", "Name", 0));
    }
  }
}
