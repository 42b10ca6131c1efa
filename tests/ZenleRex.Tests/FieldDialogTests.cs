using System;
using System.Linq;
using System.Windows.Forms;
using Crownwood.Magic.Controls;
using Xunit;
using ZenleRex.TaxEngine;

namespace ZenleRex.Tests
{
  // Field dialogs that a linked field opens through the engine's GotoForm, and the netfile jobs,
  // from the started window. Modal dialogs are answered by a timer; message boxes are closed.
  public class FieldDialogTests
  {
    /// <summary>
    /// Builds a new return with the identification the window needs, adds each "table|column|value"
    /// entry of more, and saves it. Each entry must have exactly three parts, so a value holding
    /// '|' is cut short.
    /// </summary>
    static string SavedReturn(params string[] more)
    {
      var engine = new TaxEngineManager();
      engine.NewReturn();
      foreach (var f in new[] { "USERINFO|FirstName|Marie", "USERINFO|SIN|046454286", "USERINFO|Province|ON", "USERINFO|RESCD|1", "USERINFO|MaritalStatus|06" }.Concat(more))
        engine.SetData(f.Split('|')[0], f.Split('|')[1], f.Split('|')[2]);
      // GetTempFileName creates an empty file; the ".tax" name is a second path beside it, and the
      // empty file is left behind.
      string file = System.IO.Path.GetTempFileName() + ".tax";
      engine.Save(file);
      return file;
    }

    static TaxEngineManager Engine(global::ZenleRex.ZenleRex window) => WindowReturnTests.Engine(window);

    // Runs the click; each open form of type T is handed to answer once, message boxes are closed.
    static int Answer<T>(Action click, Action<T> answer) where T : Form
    {
      // Counts the forms handed to answer, so a test can tell "opened once" from "never opened".
      int answered = 0;
      // A form stays open for a few ticks after answer runs; seen keeps it from being answered
      // twice.
      var seen = new System.Collections.Generic.List<Form>();
      var timer = new Timer { Interval = 100 };
      timer.Tick += (s, e) => {
        // ToList takes a copy first, because closing a box changes OpenForms during the loop.
        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
          box.Close();
        foreach (T form in Application.OpenForms.OfType<T>().Where(f => f.Visible && !seen.Contains(f)).ToList())
        { seen.Add(form); answered++; answer(form); }
      };
      timer.Start();
      // The click blocks while a modal dialog runs, and the timer ticks inside that dialog's
      // message loop on the same thread. Stop is in finally so a throwing click leaves no timer
      // ticking into the next test.
      try { click(); } finally { timer.Stop(); }
      return answered;
    }

    static global::ZenleRex.ZenleRex Start(string file) => WindowReturnTests.Start(file);

    static Control Find(Control form, string name) => form.Controls.Find(name, true).Single();

    [Fact]
    public void EachFieldDialogOfGotoFormOpensFromTheWindow()
    {
      // Each name GotoForm takes, paired with the one dialog type it must open.
      var dialogs = new (string, Type)[] { ("LINE104", typeof(T1Line104)), ("LINE130", typeof(T1Line130)), ("LINE207", typeof(T1Line207)),
        ("LINE229", typeof(T1Line229)), ("LINE330", typeof(MedicalExpenses)), ("LINE380", typeof(DependantsInfo)), ("DONATIONS", typeof(CharitableDonations)),
        ("TUITIONTRANFSER", typeof(TuitionTranfser)), ("MBL6130INFO", typeof(MBL6130Info)), ("LINE252", typeof(T1AdditionalInput)), ("HELP", typeof(FormHelp)) };
      using (var window = Start(SavedReturn()))
        foreach (var (name, type) in dialogs)
        {
          var field = new global::ZenleRex.Graphics.TaxFormInputLine { TableName = "FRT3" };   // FormHelp's key
          var opened = new System.Collections.Generic.List<Type>();
          // The window is also a Form, so it is left out. Every other form is recorded and closed
          // so that GotoForm returns.
          Answer<Form>(() => Engine(window).GotoForm(field, name), f => { if (f != window) { opened.Add(f.GetType()); f.Close(); } });
          // Exactly one form of that type: no dialog, or a second one, fails.
          Assert.Equal(new[] { type }, opened);
        }
    }

    [Fact]
    public void Line256DialogOfALinkedFieldOpensOnANewReturnAndWritesItsAmountToTheEngine()
    {
      using (var window = Start(SavedReturn()))
      {
        var engine = Engine(window);
        // 1 means the dialog was shown exactly once.
        Assert.Equal(1, Answer<T1Line256>(() => engine.GotoForm(null, global::ZenleRex.TaxEngine.Constants.FORM_LINE256), dialog => {
          Assert.Equal("0", Find(dialog, "txtSchedule12_Line1").Text);   // 15% of Schedule 12 line 1, none yet
          Find(dialog, "txtSchedule12_Line253").Text = "120";
          ((Button)Find(dialog, "cmdOK")).PerformClick();
        }));
        Assert.Equal(120, engine.GetValue("Data", "SCHEDULE1_LINE33"));
      }
    }

    [Fact]
    public void Line130DialogStaysOpenWhenAnAmountCannotBeSaved()
    {
      var engine = new TaxEngineManager();
      engine.NewReturn();
      using (var dialog = new T1Line130(engine))
      {
        dialog.Show();
        ((TextBox)typeof(T1Line130).GetField("amount1TextBox", WindowReturnTests.flags).GetValue(dialog)).Text = ".";
        // Answers nothing: only the message boxes the click raises get closed, so they cannot
        // block it.
        Answer<Form>(() => ((Button)typeof(T1Line130).GetField("okButton", WindowReturnTests.flags).GetValue(dialog)).PerformClick(), f => { });
        Assert.True(dialog.Visible);
      }
    }

    [Fact]
    public void Line207DialogTakesBackspaceInAnAmountWithTwoDecimals()
    {
      var engine = new TaxEngineManager();
      engine.NewReturn();
      using (var dialog = new T1Line207(engine))
      {
        dialog.Show();
        var box = (TextBox)Find(dialog, "t_outText");
        box.Text = "3.45";
        // Backspace ('\b') on a box that already holds two decimals must not be swallowed: Handled
        // has to stay false.
        var key = new KeyPressEventArgs('\b');
        // OnKeyPress is protected; reflection runs the box's own key handlers as a typed key
        // would.
        typeof(Control).GetMethod("OnKeyPress", WindowReturnTests.flags).Invoke(box, new object[] { key });
        Assert.False(key.Handled);
      }
    }

    [Fact]
    public void TuitionTransferAmountLeftAsAPeriodReadsAsZero()
    {
      using (var dialog = new TuitionTranfser(0, 0, 0))
      {
        dialog.Show();
        var box = Find(dialog, "txtTfrFedAmount");
        box.Text = ".";
        // OnLeave runs the box's leave handlers, which read the text into FederalAmount.
        typeof(Control).GetMethod("OnLeave", WindowReturnTests.flags).Invoke(box, new object[] { EventArgs.Empty });
        Assert.Equal(0, dialog.FederalAmount);
      }
    }

    [Fact]
    public void AuditButtonListsWhyADeceasedPersonsReturnCannotBeNetfiled()
    {
      // The return is saved with KEYQDY set to 2, which the audit has to report as NETFILE_DEAD.
      using (var window = Start(SavedReturn("USERRETURNINFO|KEYQDY|2")))
      {
        ((Button)Find(window, "Audit")).PerformClick();
        // Audit shows NetFileErrors without blocking, so it is already open right after the click.
        var errors = Application.OpenForms.OfType<NetFileErrors>().Single();
        Assert.Contains(((ListBox)Find(errors, "lstErrors")).Items.Cast<string>(), i => i.Contains("NETFILE_DEAD"));
        errors.Close();
      }
    }

    [Fact]
    public void NetfileWizardOfTheToolsMenuIsRefusedToTheSharewareVersion()
    {
      using (var window = Start(SavedReturn()))
      {
        // MenuCommands[2] is Tools and tools[6] its netfile command. Reordering either menu
        // changes what this clicks.
        var tools = window.Controls.OfType<Crownwood.Magic.Menus.MenuControl>().Single().MenuCommands[2].MenuCommands;
        // 0 answered means no wizard ever opened.
        Assert.Equal(0, Answer<NetfileWizard>(() => tools[6].PerformClick(), wizard => wizard.Close()));
      }
    }

    [Fact]
    public void NetfileWizardFinishesOnAReturnWithoutAPhoneNumber()
    {
      var engine = new TaxEngineManager();
      var processor = new OntarioTaxProcessor(engine, engine.NewReturn());
      engine.SetData("USERINFO", "SIN", "046454286");
      string file = System.IO.Path.GetTempFileName();
      using (var wizard = new NetfileWizard(engine, processor))
      {
        wizard.Show();
        Find(wizard, "txtEFileDestinationFileName").Text = file;
        var steps = (WizardControl)Find(wizard, "EFiler_Page_Container");
        // The first Next leaves the opening page. The licence choice is set there, before the loop
        // walks on.
        steps.NextButton.PerformClick();
        ((RadioButton)Find(wizard, "wizardLicense")).Checked = true;
        // Stops on the last page, where Next is hidden or disabled. NF_State has no phone number
        // in this return.
        while (steps.NextButton.Visible && steps.NextButton.Enabled)
          steps.NextButton.PerformClick();
        Assert.Equal(file, Find(wizard, "txtOutFileName").Text);
      }
      Assert.Contains("<SIN>046454286</SIN>", System.IO.File.ReadAllText(file));
    }
  }
}
