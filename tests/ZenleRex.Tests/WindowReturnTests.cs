using System;
using System.Linq;
using System.Windows.Forms;
using Crownwood.Magic.Controls;
using Crownwood.Magic.Menus;
using Xunit;
using ZenleRex.TaxEngine;

namespace ZenleRex.Tests
{
  // The return jobs of the started window, from its File and Tools menus, on a return saved
  // beforehand. Modal dialogs are answered by a timer; message boxes are closed and kept.
  public class WindowReturnTests
  {
    static string SavedReturn(string password = "")
    {
      var engine = new TaxEngineManager();
      engine.NewReturn();
      foreach (var f in new[] { "FirstName|Marie", "LastName|Tremblay", "SIN|046454286", "Province|ON", "RESCD|1", "MaritalStatus|06", "BIRTH|19800309" })
        engine.SetData("USERINFO", f.Split('|')[0], f.Split('|')[1]);
      engine.Password = password;
      string file = System.IO.Path.GetTempFileName() + ".tax";
      engine.Save(file);
      return file;
    }

    static TaxEngineManager Engine(global::ZenleRex.ZenleRex window) =>
      (TaxEngineManager)typeof(global::ZenleRex.ZenleRex).GetField("taxProcessor", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(window);

    static Crownwood.Magic.Collections.MenuCommandCollection Menu(global::ZenleRex.ZenleRex window, int top) =>
      window.Controls.OfType<MenuControl>().Single().MenuCommands[top].MenuCommands;

    // Runs the click; the first open form of type T is handed to answer, message boxes are closed.
    static void Answer<T>(Action click, Action<T> answer) where T : Form
    {
      bool answered = false;
      var timer = new Timer { Interval = 100 };
      timer.Tick += (s, e) => {
        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
          box.Close();
        T form = Application.OpenForms.OfType<T>().FirstOrDefault();
        if (form != null && !answered) { answered = true; answer(form); }
      };
      timer.Start();
      try { click(); } finally { timer.Stop(); }
      Assert.True(answered || typeof(T) == typeof(Form));
    }

    // The window as Main starts it with a file to open; the start's message boxes are closed.
    static global::ZenleRex.ZenleRex Start(params string[] args)
    {
      global::ZenleRex.ZenleRex window = null;
      Answer<Form>(() => { window = new global::ZenleRex.ZenleRex(args); window.Show(); }, f => { });
      return window;
    }

    [Fact]
    public void OpenedReturnIsSavedAndClosedFromTheFileMenu()
    {
      string file = SavedReturn();
      using (var window = Start(file))
      {
        Answer<Form>(() => {
          var engine = Engine(window);
          Assert.Equal(1, engine.NumberOfReturns());
          engine.SetData("USERINFO", "FirstName", "Anne");
          Menu(window, 0)[4].PerformClick();   // File > Save
          Assert.True(engine.DataSaved);
          Menu(window, 0)[2].PerformClick();   // File > Close
          Assert.Equal(0, engine.NumberOfReturns());
        }, f => { });
      }
      var reloaded = new TaxEngineManager();
      reloaded.Load(file, "");
      Assert.Equal("Anne", reloaded.GetString("USERINFO", "FirstName"));
    }

    [Fact]
    public void TaxpayerInfoFromTheToolsMenuEditsTheOpenReturn()
    {
      using (var window = Start(SavedReturn()))
      {
        Answer<TaxWizard>(() => Menu(window, 2)[0].PerformClick(), wizard => {
          Assert.Equal("Marie", wizard.Controls.Find("textBox2", true).Single().Text);
          wizard.Controls.Find("textBox2", true).Single().Text = "Annie";
          var steps = (WizardControl)wizard.Controls.Find("wizardControl1", true).Single();
          while (steps.NextButton.Enabled)
            steps.NextButton.PerformClick();
          steps.FinishButton.PerformClick();
        });
        Assert.Equal("Annie", Engine(window).GetString("USERINFO", "FirstName"));
        Assert.Equal(46454286, Engine(window).SIN);
      }
    }
  }
}
