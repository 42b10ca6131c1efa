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
    public void NewReturnWizardPutsTheTaxpayersAnswersInTheEngine()
    {
      var engine = new TaxEngineManager();
      engine.NewReturn();
      using (var wizard = new TaxWizard(engine, true))
      {
        wizard.Show();
        Control Find(string name) => wizard.Controls.Find(name, true).Single();
        Find("textBox1").Text = "Tremblay";
        Find("textBox2").Text = "Marie";
        Find("textBox3").Text = "046";
        Find("textBox4").Text = "454";
        Find("textBox5").Text = "286";
        Find("textBox6").Text = "1980";
        ((ComboBox)Find("comboBox2")).SelectedIndex = 2;
        ((ComboBox)Find("comboBox3")).SelectedIndex = 8;
        ((ComboBox)Find("comboBox1")).SelectedIndex = 5;
        ((ComboBox)Find("comboBox5")).SelectedItem = "ON";
        ((RadioButton)Find("radioButton1")).Checked = true;
        var steps = (WizardControl)Find("wizardControl1");
        Assert.True(steps.NextButton.Enabled);
        while (steps.NextButton.Enabled)
          steps.NextButton.PerformClick();
        steps.FinishButton.PerformClick();
        Assert.False(wizard.CancelPressed);
      }
      Assert.Equal("Marie", engine.GetString("USERINFO", "FirstName"));
      Assert.Equal(46454286, engine.SIN);
      Assert.Equal("19800309", engine.GetString("USERINFO", "BIRTH"));
      Assert.Equal("ON", engine.ProvSymbol);
      Assert.False(engine.IsMaried);
    }
  }
}
