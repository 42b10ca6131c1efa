/*
 * Drives the main ZenleRex window through its File and Tools menus, toolbar and form pages,
 * checking results in the window's tax engine, which is read by reflection. SavedReturn writes a
 * return to a temp file so a test can open it through Start or File > Recent Returns. Answer runs
 * a click while a timer on the UI thread answers the modal dialog it opens, and AssertTakesInput
 * checks the window is usable afterwards. Lines and All walk the control tree to reach the amount
 * lines of the form pages. The last two tests build a ChildCare page and a medical expenses dialog
 * directly on a new engine.
 */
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
    /// <summary>
    /// Builds a return with a fresh TaxEngineManager and saves it, returning the file path; each
    /// USERINFO entry is a "field|value" pair split at the bar. With withSpouse a second return is
    /// added and filled through its index, which is how the linked-returns test gets two returns
    /// from one file.
    /// </summary>
    internal static string SavedReturn(bool withSpouse = false, string province = "ON", string sin = "046454286")
    {
      var engine = new TaxEngineManager();
      engine.NewReturn();
      foreach (var f in new[] { "FirstName|Marie", "LastName|Tremblay", "SIN|" + sin, "Province|" + province, "RESCD|1", "MaritalStatus|06", "BIRTH|19800309" })
        engine.SetData("USERINFO", f.Split('|')[0], f.Split('|')[1]);
      if (withSpouse)
      {
        int spouse = engine.NewSpouseReturn();
        foreach (var f in new[] { "FirstName|Paul", "SIN|193456787", "Province|ON" })
          engine.SetData(spouse, "USERINFO", f.Split('|')[0], f.Split('|')[1]);
      }
      // The ".tax" suffix is added to a fresh temp name, so each call gives a distinct path and
      // the tests never share a file.
      string file = System.IO.Path.GetTempFileName() + ".tax";
      engine.Save(file);
      return file;
    }

    /// <summary>
    /// Reads a private instance field of the window by name; a misspelt name makes GetField return
    /// null and the call throws.
    /// </summary>
    static T Field<T>(global::ZenleRex.ZenleRex window, string name) =>
      (T)typeof(global::ZenleRex.ZenleRex).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(window);

    internal static TaxEngineManager Engine(global::ZenleRex.ZenleRex window) => Field<TaxEngineManager>(window, "taxProcessor");

    /// <summary>
    /// Expects exactly one MenuControl on the window; top picks the top-level menu (0 is File and 2
    /// is Tools in the tests below), and the result is its item list.
    /// </summary>
    static Crownwood.Magic.Collections.MenuCommandCollection Menu(global::ZenleRex.ZenleRex window, int top) =>
      window.Controls.OfType<MenuControl>().Single().MenuCommands[top].MenuCommands;

    // Runs the click; the first modal form of type T is handed to answer, message boxes are closed.
    internal static void Answer<T>(Action click, Action<T> answer) where T : Form
    {
      // Guards against answering twice, since the timer keeps ticking while later dialogs of the
      // same type may open.
      bool answered = false;
      var timer = new Timer { Interval = 100 };
      // The click below blocks inside the modal dialog's message loop, and that loop still
      // dispatches the Timer's ticks, so the dialog is answered from inside it.
      timer.Tick += (s, e) => {
        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
          box.Close();
        // Only modal forms are taken, so the main window, which is shown without a modal loop, is
        // never handed to answer.
        T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal);
        if (form != null && !answered) { answered = true; answer(form); }
      };
      timer.Start();
      // The timer is stopped even when the click throws, so no tick reaches a later test.
      try { click(); } finally { timer.Stop(); }
      // When T is plain Form the callers only want message boxes closed, so a click that opens no
      // dialog still passes.
      Assert.True(answered || typeof(T) == typeof(Form));
    }

    // Once the messages are handled after a dialog ends, the window takes clicks and keys again.
    internal static void AssertTakesInput(Form window)
    {
      // Raising Idle lets the window's idle handlers run as they would after the dialog's loop
      // ends, before Enabled is checked.
      Application.RaiseIdle(EventArgs.Empty);
      Assert.True(window.Enabled);
    }

    // The window as Main starts it with a file to open; the start's message boxes are closed.
    internal static global::ZenleRex.ZenleRex Start(params string[] args)
    {
      global::ZenleRex.ZenleRex window = null;
      // The constructor and Show run inside Answer so message boxes raised while starting are
      // closed; window is set through the closure.
      Answer<Form>(() => { window = new global::ZenleRex.ZenleRex(args); window.Show(); }, f => { });
      return window;
    }

    [Fact]
    public void NewReturnFromTheFileMenuPutsTheWizardsAnswersInTheEngine()
    {
      using (var window = Start())
      {
        // The wizard is filled field by field by control name; the three SIN boxes hold the digits
        // in groups of three.
        Answer<TaxWizard>(() => Menu(window, 0)[0].PerformClick(), wizard => {   // File > New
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
          // Stops at page index 4, the child-care page, because a child can only be added there
          // before finishing.
          while (steps.NextButton.Enabled && steps.SelectedIndex != 4)
            steps.NextButton.PerformClick();
          Answer<ChildName>(() => ((Button)Find("addButton")).PerformClick(), child => {   // the child-care page
            child.Controls.OfType<TextBox>().First().Text = "Léa";
            child.Controls.OfType<TextBox>().Last().Text = "Tremblay";
            ((Button)child.AcceptButton).PerformClick();
          });
          // Advances until Next is disabled at the last page, then Finish writes the answers to
          // the engine.
          while (steps.NextButton.Enabled)
            steps.NextButton.PerformClick();
          steps.FinishButton.PerformClick();
        });
        AssertTakesInput(window);
        var engine = Engine(window);
        Assert.Equal(1, engine.NumberOfReturns());
        Assert.Equal("Léa", engine.GetString("DEPENDANT_TAB", "DEP_CHILD_FIRST_NAME"));
        Assert.Equal("Marie", engine.GetString("USERINFO", "FirstName"));
        // The SIN is an integer, so the groups "046", "454", "286" come back as 46454286 without
        // the leading zero.
        Assert.Equal(46454286, engine.SIN);
        Assert.Equal("19800309", engine.GetString("USERINFO", "BIRTH"));
        Assert.Equal("ON", engine.ProvSymbol);
        Assert.False(engine.IsMaried);
        // Choosing ON in the wizard must also switch the window's calculator, read from its
        // private "processor" field.
        Assert.IsType<OntarioTaxProcessor>(Field<TaxProcessor>(window, "processor"));
      }
    }

    [Fact]
    public void OpenedReturnIsSavedAndClosedFromTheFileMenu()
    {
      string file = SavedReturn();
      Start(file).Dispose();   // now among the recent returns
      using (var window = Start(file))
      {
        // All menu clicks run inside Answer so any message box from Save, Close or reopening is
        // closed.
        Answer<Form>(() => {
          var engine = Engine(window);
          Assert.Equal(1, engine.NumberOfReturns());
          engine.SetData("USERINFO", "FirstName", "Anne");
          Menu(window, 0)[4].PerformClick();   // File > Save
          Assert.True(engine.DataSaved);
          Menu(window, 0)[2].PerformClick();   // File > Close
          Assert.Equal(0, engine.NumberOfReturns());
          // Recent return items carry their file path in Tag, which is how the test picks the
          // file.
          Menu(window, 0)[11].MenuCommands.First(c => (string)c.Tag == file).PerformClick();   // File > Recent Returns
          Assert.Equal(1, engine.NumberOfReturns());   // the closed return opens again
        }, f => { });
      }
      // A separate engine reloads the file to prove File > Save wrote the edited name to disk, not
      // only to memory.
      var reloaded = new TaxEngineManager();
      reloaded.Load(file, "");
      Assert.Equal("Anne", reloaded.GetString("USERINFO", "FirstName"));
    }

    [Fact]
    public void ReturnWhoseSinIsOpenAlreadyIsRefusedAndTheActiveReturnStays()
    {
      // first and copyOfFirst are saved with the same default SIN, so opening copyOfFirst repeats
      // an open taxpayer.
      string first = SavedReturn(), second = SavedReturn(sin: "193456787"), copyOfFirst = SavedReturn();
      foreach (string file in new[] { first, second, copyOfFirst })
        Start(file).Dispose();   // now among the recent returns
      using (var window = Start(first))
      {
        Answer<Form>(() => {
          var engine = Engine(window);
          Menu(window, 0)[4].PerformClick();   // File > Save
          Menu(window, 0)[11].MenuCommands.First(c => (string)c.Tag == second).PerformClick();   // File > Recent Returns
          Menu(window, 0)[4].PerformClick();
          // The calculator of the return active before the refused file; it must be the very same
          // object afterwards.
          var secondsProcessor = Field<TaxProcessor>(window, "processor");
          Menu(window, 0)[11].MenuCommands.First(c => (string)c.Tag == copyOfFirst).PerformClick();   // the first return's SIN again
          Assert.Equal(2, engine.NumberOfReturns());
          Assert.Equal(193456787, engine.SIN);   // the return shown before the refused file
          Assert.Same(secondsProcessor, Field<TaxProcessor>(window, "processor"));
        }, f => { });
      }
    }

    [Fact]
    public void TaxpayerInfoFromTheToolsMenuEditsTheOpenReturn()
    {
      using (var window = Start(SavedReturn()))
      {
        // Tools > Taxpayer Info opens the wizard already filled from the open return, as the first
        // assert shows.
        Answer<TaxWizard>(() => Menu(window, 2)[0].PerformClick(), wizard => {
          Assert.Equal("Marie", wizard.Controls.Find("textBox2", true).Single().Text);
          wizard.Controls.Find("textBox2", true).Single().Text = "Annie";
          var steps = (WizardControl)wizard.Controls.Find("wizardControl1", true).Single();
          while (steps.NextButton.Enabled)
            steps.NextButton.PerformClick();
          steps.FinishButton.PerformClick();
        });
        Assert.Equal("Annie", Engine(window).GetString("USERINFO", "FirstName"));
        // Editing the name must leave the SIN unchanged.
        Assert.Equal(46454286, Engine(window).SIN);
      }
    }
  
    [Fact]
    public void SaveAsWritesTheOpenReturnToTheChosenFile()
    {
      // A unique folder under the temp path, so the chosen file name cannot collide with another
      // run.
      string dir = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
      string copy = System.IO.Path.Combine(dir, "copy.tax");
      ApplicationStorage.TaxFileSaveDir = dir + "-gone";   // a folder that is gone is not proposed
      using (var window = Start(SavedReturn()))
        Answer<Form>(() => Menu(window, 0)[5].PerformClick(), dialog => {   // File > Save As
          // The only drop-down style combo box of the save dialog is taken as the file name box,
          // and the full path is typed into it.
          dialog.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = copy;
          dialog.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
        });
      var reloaded = new TaxEngineManager();
      reloaded.Load(copy, "");
      Assert.Equal("Marie", reloaded.GetString("USERINFO", "FirstName"));
      // After Save As, the stored save folder becomes the folder of the chosen file.
      Assert.Equal(dir, ApplicationStorage.TaxFileSaveDir);   // proposed next time
    }

    [Fact]
    public void PasswordFromTheToolsMenuIsAskedWhenTheSavedReturnOpens()
    {
      string file = SavedReturn();
      using (var window = Start(file))
      {
        // Tools menu item 2 sets the password, which applies to the file only after the following
        // Save.
        Answer<GetNewPassword>(() => Menu(window, 2)[2].PerformClick(), dialog => {
          dialog.Controls.OfType<TextBox>().Single().Text = "s3cret";
          ((Button)dialog.AcceptButton).PerformClick();
        });
        Menu(window, 0)[4].PerformClick();   // File > Save
        Assert.True(Engine(window).PasswordProtected(file));
      }
      using (var window = Start())
      {
        // Opening the protected file asks for the password before the return loads; the same text
        // is given back.
        Answer<GetPassword>(() => Menu(window, 0)[11].MenuCommands.First(c => (string)c.Tag == file).PerformClick(), dialog => {   // File > Recent Returns
          dialog.Controls.OfType<TextBox>().Single().Text = "s3cret";
          ((Button)dialog.AcceptButton).PerformClick();
        });
        Assert.Equal("Marie", Engine(window).GetString("USERINFO", "FirstName"));
      }
    }

    [Fact]
    public void LinkedReturnsOpenTogetherAndTheToolsMenuUnlinksThem()
    {
      using (var window = Start(SavedReturn(withSpouse: true)))
      {
        var engine = Engine(window);
        // A file saved with a spouse return opens as a linked pair of two returns.
        Assert.True(engine.IsLinkedReturns);
        Assert.Equal(2, engine.NumberOfReturns());
        Menu(window, 2)[4].PerformClick();   // Tools > unlink returns
        Assert.False(engine.IsLinkedReturns);
        Assert.Equal(2, engine.NumberOfReturns());
        // The first node of the explorer tree must now hold both returns directly, with no group
        // node between them.
        Assert.Equal(2, Field<Explorer>(window, "m_explorer").taxReturnsTree.Nodes[0].Nodes.Count);   // the two returns, no group
      }
    }
  
    [Fact]
    public void ControlsOnTheToolbarBringsBackTheExplorerThatCloseHid()
    {
      using (var window = Start(SavedReturn()))
      {
        // The explorer is the single docking WindowContent of the window.
        Control explorer = window.Controls.OfType<Crownwood.Magic.Docking.WindowContent>().Single();
        Answer<Form>(() => { Menu(window, 0)[4].PerformClick(); Menu(window, 0)[2].PerformClick(); }, f => { });   // File > Save, Close
        // Closing the only return hides the explorer; the Controls toolbar button must show it
        // again.
        Assert.False(explorer.Visible);
        All(window).OfType<GlassButton>().Single(b => b.Text == "Controls").PerformClick();
        Assert.True(explorer.Visible);
      }
    }

    [Fact]
    public void AlwaysShowKeepsTheStartPageWhenAReturnOpens()
    {
      string file = SavedReturn();
      Start(file).Dispose();   // now among the recent returns
      using (var window = Start())
      {
        var tabs = window.Controls.OfType<Crownwood.Magic.Controls.TabControl>().Single();
        var startPage = tabs.SelectedTab;
        ((CheckBox)window.Controls.Find("announcementBoxCheck", true).Single()).Checked = true;
        Answer<Form>(() => Menu(window, 0)[11].MenuCommands.First(c => (string)c.Tag == file).PerformClick(), f => { });   // File > Recent Returns
        Assert.Equal(1, Engine(window).NumberOfReturns());
        Assert.Contains(startPage, tabs.TabPages);
      }
    }

    /// <summary>
    /// Yields every control under c, depth first, each parent before its children; c itself is not
    /// included.
    /// </summary>
    internal static System.Collections.Generic.IEnumerable<Control> All(Control c) =>
      c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

    internal static readonly System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;

    // The amount lines of the form pages the window shows.
    internal static System.Collections.Generic.List<global::ZenleRex.Graphics.TaxFormInputLine> Lines(Control window) =>
      All(window).OfType<TaxFormPage>()
        .Select(p => (global::ZenleRex.Graphics.TaxComponentCollection)typeof(TaxFormPage).GetField("m_pageList", flags).GetValue(p))
        .Where(l => l != null).SelectMany(l => l.OfType<global::ZenleRex.Graphics.TaxFormInputLine>()).ToList();

    [Fact]
    public void DoubleClickOnALinkedLineOfAFormPageOpensItsFieldDialog()
    {
      using (var window = Start(SavedReturn()))
      {
        Control line104 = Lines(window).Single(l => l.LinkedForm == "LINE104").WinForm;
        // OnDoubleClick is protected, so it is invoked by reflection on the line's control to act
        // as a user double-click.
        Answer<T1Line104>(() => typeof(Control).GetMethod("OnDoubleClick", flags).Invoke(line104, new object[] { EventArgs.Empty }),
          dialog => ((Button)dialog.Controls.Find("buttonOk", true).Single()).PerformClick());
        AssertTakesInput(window);
      }
    }

    [Fact]
    public void AmountTypedOnAFormPageReachesTheEngineAndRedrawsTheOtherPages()
    {
      using (var window = Start(SavedReturn()))
      {
        // The same column appears on the T1 page and in the explorer summary, so exactly two lines
        // are expected.
        var lines = Lines(window).Where(l => l.ColumnName == "Line101").ToList();   // the T1 page's and the explorer summary's
        Assert.Equal(2, lines.Count);
        Control field = lines[0].WinForm;
        // A left single click at (5, 5) puts an edit TextBox into the field, which the next line
        // expects to be its only TextBox.
        typeof(Control).GetMethod("OnMouseDown", flags).Invoke(field, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        TextBox edit = field.Controls.OfType<TextBox>().Single();
        edit.Text = "52000";
        // Leaving the edit box commits the typed amount to the engine, which then redraws the
        // other line showing the column.
        typeof(Control).GetMethod("OnMouseLeave", flags).Invoke(edit, new object[] { EventArgs.Empty });
        Assert.Equal(52000, Engine(window).GetValue("UserIncome", "Line101"));
        Assert.Equal(52000.0, (double)lines[1].GetValue());
      }
    }
  
    [Fact]
    public void ManitobaReturnOpensWithItsProvincesCalculatorAndForms()
    {
      // The wizard and the engine name Manitoba MB; the window's older code named it MN.
      using (var window = Start(SavedReturn(province: "MB")))
      {
        Assert.IsType<ManitobaTaxProcessor>(Field<TaxProcessor>(window, "processor"));
        // The MB return must get the Manitoba calculator and the Manitoba form set.
        Assert.IsType<ZenleRexMBForms>(Field<ZenleRexProvForms>(window, "provForms"));
      }
    }

    [Fact]
    public void YukonReturnOpensWithItsTerritorysCalculator()
    {
      // The wizard and the engine name Yukon YT; the window's forms switch gives YT British
      // Columbia's forms.
      using (var window = Start(SavedReturn(province: "YT")))
      {
        Assert.IsType<YukonTaxProcessor>(Field<TaxProcessor>(window, "processor"));
        // The YT return gets the Yukon calculator but the British Columbia form set.
        Assert.IsType<ZenleRexBCForms>(Field<ZenleRexProvForms>(window, "provForms"));
      }
    }

    [Fact]
    public void ChildCarePageKeepsTheIncomeAndAdoptionAmountsOfAChildWithoutABirthDate()
    {
      var engine = new TaxEngineManager();
      engine.NewReturn();
      foreach (var f in new[] { "DEP_CHILD_FIRST_NAME|Léa", "DEP_CHILD_LAST_NAME|Tremblay" })
        engine.SetData("DEPENDANT_TAB", f.Split('|')[0], f.Split('|')[1]);
      // Index 0 is the first dependant, the child named just above, which has no birth date set.
      engine.SetData("DEPENDANT_TAB", "DEP_NET_INCOME", 0, 1200.0);
      engine.SetData("DEPENDANT_TAB", "DEP_ADOPTION_EXP_FED", 0, 500.0);
      using (var page = new ChildCare(engine))
      {
        // Init loads the page from the engine and CommitChanges writes it back; both amounts must
        // survive that round trip.
        page.Init();
        page.CommitChanges();
      }
      Assert.Equal(1200.0, engine.GetValue("DEPENDANT_TAB", "DEP_NET_INCOME"));
      Assert.Equal(500.0, engine.GetValue("DEPENDANT_TAB", "DEP_ADOPTION_EXP_FED"));
    }

    [Fact]
    public void ChildsMedicalExpensesDialogOfTheChildCarePageTotalsTheEnteredAmount()
    {
      var engine = new TaxEngineManager();
      engine.NewReturn();
      // The first amount is 150 and the others 0, so both totals come out as 150.
      using (var dialog = new DepMedicalExpenses(engine, 150, 0, 0, 0))
      {
        Assert.Equal(150.0, dialog.FedVal);   // ChildCare stores these as the child's medical expenses
        Assert.Equal(150.0, dialog.ProvVal);
      }
    }
  }
}
