using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZenleRex.Graphics;
using ZenleRex.TaxEngine;

namespace ZenleRex.Tests
{
  public class LayoutFilesTests
  {
    // As TaxFormPage loads a page: onto its picture box, with the engine and row -1.
    static TaxComponentCollection Load(TaxEngineManager engine, string file)
    {
      // Pages are read from the Forms folder of the install directory.
      string path = Path.Combine(ApplicationStorage.InstallDir, "Forms", file);
      return TaxComponentCollection.LoadList(path, new PictureBox(), engine, -1);
    }

    [Fact]
    public void ShippedT1PagesLoadWithFieldsBoundToTheReturn()
    {
      var engine = new TaxEngineManager();
      engine.NewReturn();

      var page1 = Load(engine, "TP-1(01)-E-FormI.1048.pdf");
      var page2 = Load(engine, "TP-2(09)-E-S1E.2298.pdf");
      // These values are set after both pages have loaded.
      engine.SetData("UserInfo", "FirstName", "Ann");
      engine.SetData("UserIncome", "Line101", 52000.0);
      // ReInitialize refreshes page1's texts from the engine; without it the name would not show
      // "Ann".
      page1.ReInitialize();

      var name = page1.OfType<TaxFormText>().Single(t => t.ColumnName == "FirstName");
      Assert.Equal("Ann", name.WinForm.Text);
      var inputs = page2.OfType<TaxFormInputLine>().Where(l => l.ComponentFieldType == FieldType.User).ToList();
      Assert.NotEmpty(inputs);
      // Every user input field must name a column its engine table has.
      Assert.All(inputs, l => Assert.True(engine.FindTable(l.TableName).Columns.Contains(l.ColumnName)));
      // No ReInitialize on page2: GetValue reads the engine directly.
      Assert.Equal(52000.0, (double)inputs.Single(l => l.ColumnName == "Line101").GetValue());
    }

    [Fact]
    public void OntarioIdentificationPageShowsTheDateOfBirthTheWizardWrites()
    {
      var engine = new TaxEngineManager();
      engine.NewReturn();
      // Stored as the string "19750412", and it must show unchanged.
      engine.SetData("USERINFO", "BIRTH", "19750412");
      var page = Load(engine, "ZenleRex2.T1P1");
      page.ReInitialize();
      Assert.Contains(page.OfType<TaxFormText>(), t => t.WinForm.Text == "19750412");
    }
  }
}
