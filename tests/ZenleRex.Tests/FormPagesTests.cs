/*
 * Builds every form page that the form lists name and drives the main window, checking that
 * nothing is reported through the engine's ProcessError event. Reports attaches a collector to
 * that event, so it has to be called before the pages are built, and each test asserts the list is
 * still empty afterwards. The window tests use the WindowReturnTests helpers to start a saved
 * return, search its controls and answer a modal dialog, and they reach private members through
 * reflection. Two further tests check the wizard's RRSP page and that choosing a form in the
 * explorer tree selects the tab holding its page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZenleRex.TaxEngine;

namespace ZenleRex.Tests
{
  // The form pages that the form lists name: each opens from the folder the window reads it from.
  public class FormPagesTests
  {
    /// <summary>
    /// Keeps only the second argument of each report; the returned list keeps filling after the
    /// method returns, because the handler stays attached.
    /// </summary>
    static List<string> Reports(TaxEngineManager engine)
    {
      var reports = new List<string>();
      engine.ProcessError += (s, en, fr, severity) => reports.Add(en);
      return reports;
    }

    [Fact]
    public void EveryPageThatAFormListNamesLoads()
    {
      var engine = new TaxEngineManager();
      engine.NewReturn();
      var reports = Reports(engine);
      string dir = ApplicationStorage.InstallDir;
      // Every concrete subclass of ZenleRexForms in that assembly is built with the engine and an
      // 850 by 1100 page; abstract ones are skipped because Activator cannot create them.
      foreach (Type type in typeof(ZenleRexForms).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(ZenleRexForms)) && !t.IsAbstract))
      {
        var forms = (ZenleRexForms)Activator.CreateInstance(type, engine, null, 850, 1100);
        // Forms that are null or have no file list are skipped, and each file name is joined to
        // the template folder under the install folder.
        var pages = forms.AllForms.Where(f => f != null && f.formFiles != null).SelectMany(f => f.formFiles).Select(f => dir + "\\template\\" + f);
        var prov = forms as ZenleRexProvForms;
        if (prov != null)   // the T1 pages of the window, and the two more the print wizard reads
          pages = pages.Concat(new[] { prov.T1P1, prov.T1P2, prov.T1P3, prov.T1P4 }.Select(f => dir + "\\Forms\\" + f))
            .Concat(new[] { prov.T1PD2, prov.T1PD3 }.Select(f => dir + "\\Resources\\" + f));
        foreach (string page in pages.Where(p => !p.Contains("://")))   // the Yukon list's help addresses name no file
          new TaxFormPage(engine, -1, 850, 1100, page, true);
      }
      // The pages are only constructed, never shown; the test passes when no ProcessError was
      // raised while any of them was built.
      Assert.Empty(reports);
    }

    [Fact]
    public void FormsTickedInTheFormsDialogOfAManitobaReturnOpenAndTheirAmountsReachTheEngine()
    {
      // The named argument gives a Manitoba return, and the using block disposes the window at the
      // end.
      using (var window = WindowReturnTests.Start(WindowReturnTests.SavedReturn(province: "MB")))
      {
        var engine = WindowReturnTests.Engine(window);
        var reports = Reports(engine);
        var formsButton = WindowReturnTests.All(window).OfType<Button>().Single(b => b.Text == "Forms");   // the toolbar's
        // Answer runs the click that opens the TaxFormList dialog and handles it with the lambda:
        // every item is checked and then the dialog's accept button is clicked.
        WindowReturnTests.Answer<TaxFormList>(() => formsButton.PerformClick(), dialog => {
          var list = dialog.Controls.OfType<CheckedListBox>().Single();
          for (int i = 0; i < list.Items.Count; i++)
            list.SetItemChecked(i, true);
          ((Button)dialog.AcceptButton).PerformClick();
        });
        Assert.Empty(reports);
        // provForms is a private field of the main window, so it is read by reflection with the
        // shared binding flags.
        var provForms = (ZenleRexProvForms)typeof(global::ZenleRex.ZenleRex).GetField("provForms", WindowReturnTests.flags).GetValue(window);
        Assert.All(provForms.AllForms, f => Assert.True(f.loaded));
        // A page that could not load (at the start too) has no component list.
        Assert.All(WindowReturnTests.All(window).OfType<TaxFormPage>(), p => Assert.NotNull(typeof(TaxFormPage).GetField("m_pageList", WindowReturnTests.flags).GetValue(p)));

        Control field = WindowReturnTests.Lines(window).Single(l => l.TableName == "S2MB" && l.ColumnName == "tab15210").WinForm;
        // OnMouseDown is protected, so it is invoked by reflection; a left click at 5,5 is what
        // gives the field the single TextBox that the next line finds.
        typeof(Control).GetMethod("OnMouseDown", WindowReturnTests.flags).Invoke(field, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        field.Controls.OfType<TextBox>().Single().Text = "1500";
        // The assert after this shows that leaving the box with the mouse is what stores the typed
        // 1500 in the engine.
        typeof(Control).GetMethod("OnMouseLeave", WindowReturnTests.flags).Invoke(field.Controls.OfType<TextBox>().Single(), new object[] { EventArgs.Empty });
        Assert.Equal(1500, engine.GetValue("S2MB", "tab15210"));
        Assert.Contains("S2MB", provForms.PrintForms.Cast<string>());   // Schedule 2 prints once that amount is there
      }
    }

    [Fact]
    public void EmptiedContributionOnTheWizardsRrspPageCountsAsZeroForTheSpouseAmount()
    {
      var engine = new TaxEngineManager();
      engine.NewReturn();
      using (var page = new RRSPForm(engine))
      {
        page.Init();   // the box "based on" is ticked
        TextBox Box(string name) => (TextBox)page.Controls.Find(name, true).Single();
        // With a 5000 maximum and 4000 contributed, the spouse box shows 4000; emptying the
        // contribution must give "0", not a blank box.
        Box("txtMaxRRSP").Text = "5000";
        Box("txtContributions1to60DaysAfter").Text = "4000";
        Assert.Equal("4000", Box("txtContribSpouseCurrentYear").Text);
        Box("txtContributions1to60DaysAfter").Text = "";
        Assert.Equal("0", Box("txtContribSpouseCurrentYear").Text);
      }
    }

    [Fact]
    public void AFormChosenInTheExplorerShowsTheTabThatHoldsItsPage()
    {
      using (var window = WindowReturnTests.Start(WindowReturnTests.SavedReturn()))
      {
        var tree = (TreeView)window.Controls.Find("formsTree", true).Single();
        var tabs = window.Controls.OfType<Crownwood.Magic.Controls.TabControl>().Single();
        foreach (int group in new[] { 1, 0 })   // Provincial, then Federal (the T1 pages)
        {
          // Takes the first form node of the group under the first root node; that node's Tag
          // holds the name that the tab page must carry.
          TreeNode node = tree.Nodes[0].Nodes[group].Nodes[0];
          tree.SelectedNode = node;
          // SingleOrDefault gives null when no page in the selected tab has that name, which the
          // assert rejects; two matches would throw.
          Control page = WindowReturnTests.All(tabs.SelectedTab).OfType<Crownwood.Magic.Controls.TabPage>().SingleOrDefault(p => p.Name == (string)node.Tag);
          Assert.NotNull(page);
        }
      }
    }
  }
}
