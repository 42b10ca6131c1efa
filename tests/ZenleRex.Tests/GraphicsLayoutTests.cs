/*
 * Builds form layouts from drawing components, saves them to a file and loads them back, checking
 * that the part count, page width, federal flag, boldness and alignment survive. Fields loaded
 * with an engine are bound by table and column and read their values from it. SaveAndLoad gives
 * every run its own temporary folder with a Specimen subfolder, because saving writes a second
 * copy there. Two tests drive single controls directly: an amount line splitting out its cents,
 * and SIN cells filtering typed keys through protected handlers invoked by reflection.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;
using ZenleRex.Graphics;
using ZenleRex.TaxEngine;

namespace ZenleRex.Tests
{
  public class GraphicsLayoutTests
  {
    [Fact]
    public void SavedLayoutLoadsBackWithItsFieldsBoundToTheEngine()
    {
      var engine = new TaxEngineManager();
      engine.NewReturn();
      engine.SetData("USERINFO", "FirstName", "Ann");

      // The true argument comes back as IsFed and 850 comes back as WorldWidth after loading.
      var layout = new TaxComponentCollection("", true, 850, 1100);
      layout.Add(new TaxFormRectangle(new Point(10, 20), new Point(60, 80)));
      // Bound to USERINFO.FirstName, the value set in the engine above.
      layout.Add(new TaxFormText(new Point(100, 100), new Point(200, 114), "name") { TableName = "USERINFO", ColumnName = "FirstName" });
      var back = SaveAndLoad(layout, engine);
      Assert.Equal(2, back.Count);
      Assert.Equal(850, back.WorldWidth);
      Assert.True(back.IsFed);
      var text = Assert.IsType<TaxFormText>(back[1]);
      Assert.Equal("FirstName", text.ColumnName);
      // After loading, the text field reads back the value that was put into the engine before the
      // save.
      Assert.Equal("Ann", text.GetValue());
    }

    [Fact]
    public void AmountLineShowsTheCentsOfItsValue()
    {
      var line = new TaxFormInputLine(new Point(10, 10), new Point(110, 24), "amount");
      // For 1234.29 the private centsTxt field holds "29".
      line.SetValue(1234.29);
      var cents = typeof(TaxFormInputLine).GetField("centsTxt", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
      Assert.Equal("29", cents.GetValue(line));
    }

    [Fact]
    public void SinCellsTakeTheDigitsOfASin()
    {
      // Nine cells checked by CHECK_SIN and marked output only.
      var cells = new TaxFormCells(new Point(0, 0), new Point(270, 30), "sin", 9) { FunctionName = "CHECK_SIN", ComponentFieldType = FieldType.OutputOnly };
      var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
      // The protected mouse-down handler is invoked by reflection; afterwards the cell control's
      // first child is the edit box used below.
      typeof(Control).GetMethod("OnMouseDown", flags).Invoke(cells.WinForm, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
      var edit = (TextBox)cells.WinForm.Controls[0];
      var key = new KeyPressEventArgs('4');   // a SIN may start with 4; a date may not
      typeof(Control).GetMethod("OnKeyPress", flags).Invoke(edit, new object[] { key });
      // Handled stays false for a digit, so the key goes through, while a letter is marked handled
      // and dropped.
      Assert.False(key.Handled);
      key = new KeyPressEventArgs('a');
      typeof(Control).GetMethod("OnKeyPress", flags).Invoke(edit, new object[] { key });
      Assert.True(key.Handled);
    }

    [Fact]
    public void LabelLineWithNoLabelsSavesAndLoadsBackBeforeTheNextPart()
    {
      var layout = new TaxComponentCollection("", true, 850, 1100);
      // The label line has no labels; the rectangle after it checks that loading the empty line
      // reads just what was written, so the next part still loads as a rectangle.
      layout.Add(new TaxFormLabelLine(new TaxFormLabel[0]));
      layout.Add(new TaxFormRectangle(new Point(10, 20), new Point(60, 80)));
      // With a null engine the loaded parts are bound to nothing.
      var back = SaveAndLoad(layout, null);
      Assert.Equal(2, back.Count);
      Assert.Empty(Assert.IsType<TaxFormLabelLine>(back[0]).Labels);
      Assert.IsType<TaxFormRectangle>(back[1]);
    }

    [Fact]
    public void BoldLeftTextFieldLoadsBackLeftAligned()
    {
      var engine = new TaxEngineManager();
      engine.NewReturn();
      var layout = new TaxComponentCollection("", true, 850, 1100);
      layout.Add(new TaxFormText(new Point(100, 100), new Point(200, 114), "name") { IsBold = true, Justification = TaxFormText.LEFT_JUSTIFIED });
      var text = Assert.IsType<TaxFormText>(SaveAndLoad(layout, engine)[0]);
      Assert.True(text.IsBold);
      // LEFT_JUSTIFIED comes back as Left alignment on the TextBox that the loaded field uses as
      // its WinForm.
      Assert.Equal(HorizontalAlignment.Left, ((TextBox)text.WinForm).TextAlign);
    }

    /// <summary>
    /// A fresh GUID folder in "N" form (32 hex digits, no dashes) keeps runs from sharing files.
    /// </summary>
    private static TaxComponentCollection SaveAndLoad(TaxComponentCollection layout, TaxEngineManager engine)
    {
      // SaveToFile puts an XML copy in a Specimen folder beside the file, found by a backslash.
      string dir = Path.Combine(Path.GetTempPath(), "zr-layout-" + System.Guid.NewGuid().ToString("N"));
      // Specimen has to exist before SaveToFile writes its copy into it.
      Directory.CreateDirectory(Path.Combine(dir, "Specimen"));
      string file = dir + "\\form.xml";
      layout.SaveToFile(file);
      return TaxComponentCollection.LoadList(file, null, engine, 0);
    }
  }
}
