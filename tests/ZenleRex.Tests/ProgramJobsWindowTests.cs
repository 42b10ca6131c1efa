using System.Linq;
using System.Windows.Forms;
using Crownwood.Magic.Controls;
using Xunit;
using ZenleRex.TaxEngine;

namespace ZenleRex.Tests
{
  // Jobs whose classes wait for the main window's class ZenleRex (its taxFormLanguage):
  // left out of the tests project while 003 leaves them out.
  public class ProgramJobsWindowTests
  {
    [Fact]
    public void NetfileWizardWritesTheNetfileThroughTheProcessor()
    {
      var engine = new TaxEngineManager();
      var processor = new OntarioTaxProcessor(engine, engine.NewReturn());
      engine.SetData("USERINFO", "SIN", "046454286");
      // Eight digits, so the 4+2+2 split comes out whole.
      engine.SetData("NF_State", "Phone_Num", "55501000"); // the done page splits it 4+2+2
      string file = System.IO.Path.GetTempFileName();
      using (var wizard = new NetfileWizard(engine, processor))
      {
        wizard.Show();
        // Finds by name anywhere in the wizard; Single fails on none or on duplicates.
        Control Find(string name) => wizard.Controls.Find(name, true).Single();
        Find("txtEFileDestinationFileName").Text = file;
        var steps = (WizardControl)Find("EFiler_Page_Container");
        steps.NextButton.PerformClick();
        ((RadioButton)Find("wizardLicense")).Checked = true;
        while (steps.NextButton.Visible && steps.NextButton.Enabled)
          steps.NextButton.PerformClick();
        Assert.Equal(file, Find("txtOutFileName").Text);
      }
      Assert.Contains("<SIN>046454286</SIN>", System.IO.File.ReadAllText(file));
    }

    [Fact]
    public void TSlipAmountTypedReachesTheEngine()
    {
      var engine = new TaxEngineManager();
      engine.NewReturn();
      var host = new Panel { Height = 800 };
      // The T4 page is built on a host 800 high.
      new TSlipManager(engine, host).Show_T4(true);
      var income = host.Controls.Find("TslipGridAmount", true).OfType<TslipGridAmount>()
        .First(a => a.Parent is System.Windows.Forms.TabPage && a.Top == 60);
      var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
      // The handlers are called directly with null sender and arguments. MouseDown opens the edit
      // box.
      typeof(TslipGridAmount).GetMethod("TslipGridAmount_MouseDown", flags).Invoke(income, new object[] { null, null });
      var edit = income.Controls.Find("edit", true).OfType<TextBox>().Single();
      edit.Text = "52000";
      // Leave writes the typed amount to T4 row 0.
      typeof(TslipGridAmount).GetMethod("AmntEdit_Leave", flags).Invoke(income, new object[] { edit, System.EventArgs.Empty });
      Assert.Equal(52000, engine.GetValue("T4", "EmploymentIncome", 0));
    }
  
    [Fact]
    public void CheckForUpdateFromTheHelpMenuReadsTheAddressOfItsSetting()
    {
      // A random port from 20000 to 59999; if it is taken, Start throws.
      int port = new System.Random().Next(20000, 60000);
      var server = new System.Net.HttpListener();
      server.Prefixes.Add("http://127.0.0.1:" + port + "/");
      server.Start();
      // Serves a single request; only one check is expected.
      server.BeginGetContext(r => {
        var c = server.EndGetContext(r);
        // The dialog must show the currentVersion 99.0 of this answer.
        var xml = System.Text.Encoding.UTF8.GetBytes("<update><currentVersion>99.0</currentVersion><releaseDate>2027-01-05</releaseDate>"
          + "<installUrl>http://127.0.0.1/setup.msi</installUrl><description>New rates</description></update>");
        c.Response.OutputStream.Write(xml, 0, xml.Length);
        c.Response.Close();
      }, null);
      TaxEngineNLS.InitMsg();
      using (var window = new global::ZenleRex.ZenleRex(new string[0]))
      {
        // Set after the window is built and before the click. Cleared in finally, so no later
        // window reads this address.
        ApplicationStorage.O("UpdateConfigFile", "http://127.0.0.1:" + port + "/zenlerex.config.xml");
        window.Show();
        var menu = window.Controls.OfType<Crownwood.Magic.Menus.MenuControl>().Single();
        try { menu.MenuCommands[4].MenuCommands[3].PerformClick(); }  // Help > Check for update
        finally { ApplicationStorage.O("UpdateConfigFile", ""); server.Stop(); }
        // The check has finished when the click returns, so NewUpdates is already open.
        Form updates = Application.OpenForms.OfType<NewUpdates>().Single();
        Assert.Contains("99.0", updates.Controls.OfType<TextBox>().Single().Text);
        updates.Close();
      }
    }
  }
}
