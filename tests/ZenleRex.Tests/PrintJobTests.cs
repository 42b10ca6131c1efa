using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Crownwood.Magic.Controls;
using Crownwood.Magic.Menus;
using Xunit;
using ZenleRex.TaxEngine;

namespace ZenleRex.Tests
{
  // The print job of the started window: File > Preview walks the print wizard to its preview of
  // the open return. Modal forms are answered by a timer; message boxes are closed and kept.
  public class PrintJobTests
  {
    static readonly List<string> Messages = new List<string>();

    // Runs the click; answer gets the first open form of type T each tick until it returns true.
    static void Answer<T>(Action click, Func<T, bool> answer) where T : Form
    {
      bool answered = false;
      int ticks = 0;
      var timer = new Timer { Interval = 100 };
      timer.Tick += (s, e) => {
        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
        {
          Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
          box.Close();
        }
        T form = Application.OpenForms.OfType<T>().FirstOrDefault();
        if (form != null && !answered) answered = answer(form);
        if (++ticks > 300 && form != null) form.Close();
      };
      timer.Start();
      try { click(); } finally { timer.Stop(); }
      Assert.True(answered || typeof(T) == typeof(Form));
    }

    [Fact]
    public void PreviewFromTheFileMenuShowsThePagesOfTheOpenReturn()
    {
      var window = WindowReturnTests.Start(WindowReturnTests.SavedReturn());
      Messages.Clear();   // what the start reports is the start's
      int pages = 0;
      Answer<PrintWizard>(() => window.Controls.OfType<MenuControl>().Single().MenuCommands[0].MenuCommands[8].PerformClick(), wizard => {
        var steps = (WizardControl)wizard.Controls.Find("wizFinishPrt", true).Single();
        Answer<MyPrintPreviewDialog>(() => { while (steps.NextButton.Enabled) steps.NextButton.PerformClick(); }, preview => {
          // Mono's PrintPreviewControl keeps the pages it generated in page_infos.
          var shown = (Array)typeof(PrintPreviewControl).GetField("page_infos", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(preview.PrintPreviewControl);
          if (shown == null) return false;
          pages = shown.Length;
          preview.Close();
          return true;
        });
        steps.FinishButton.PerformClick();
        return true;
      });
      // Finish only hides the wizard, and Mono's preview leaves its printing dialog hidden: they
      // would stay among the open forms of the next tests.
      foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
        form.Dispose();
      Assert.Empty(Messages);
      Assert.True(pages >= 5, pages + " pages");   // the itemized list and T1 pages 1 to 4, then the forms
    }
  }
}
