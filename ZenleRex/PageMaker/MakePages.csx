// Makes the layout files listed in pages.tsv (one page a line: its file under ZenleRex, its title as
// "English|French" or one text for both, its fields as table.column separated by commas) with 001's
// own classes, as the shipped pages were made: the title, then one amount line a field. The files
// are committed; the program does not need this. Run from the repository root after a build:
//   MONO_IOMAP=all xvfb-run -a csharp -r:ZenleRex/bin/Debug/net48/ZenleRex.Graphics.dll \
//     -r:ZenleRex/bin/Debug/net48/ZenleRex.TaxEngine.dll -r:System.Windows.Forms -r:System.Drawing \
//     ZenleRex/PageMaker/MakePages.csx < /dev/null
using System.Drawing;
using System.IO;
using ZenleRex.Graphics;

string work = Path.Combine(Path.GetTempPath(), "zenlerex-pages");
var specimen = Directory.CreateDirectory(Path.Combine(work, "Specimen"));   // SaveToFile keeps an XML copy there
foreach (string[] row in File.ReadAllLines("ZenleRex/PageMaker/pages.tsv").Skip(1).Select(l => l.Split('\t')))
{
  var page = new TaxComponentCollection("", false, 850, 1100);
  string[] title = row[1].Split('|');
  if (title.Length == 2)
  {
    page.Add(new TaxFormLabel(new PointF(60, 40), title[0], 14, true, "", TaxFormLanguage.ENGLISH));
    page.Add(new TaxFormLabel(new PointF(60, 40), title[1], 14, true, "", TaxFormLanguage.FRENCH));
  }
  else if (row[1].Length != 0)
    page.Add(new TaxFormLabel(new PointF(60, 40), row[1], 14, true, "", TaxFormLanguage.BOTH));
  int y = 100;
  foreach (string field in row[2].Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries))
  {
    string column = field.Substring(field.LastIndexOf('.') + 1);
    page.Add(new TaxFormInputLine(new Point(600, y), new Point(745, y + 23), column) {
      TableName = field.Substring(0, field.LastIndexOf('.')), ColumnName = column, ComponentFieldType = FieldType.User });
    y += 40;
  }
  page.SaveToFile(work + "\\page");
  string file = Path.Combine("ZenleRex", row[0]);
  Directory.CreateDirectory(Path.GetDirectoryName(file));
  File.Copy(Path.Combine(work, "page"), file, true);
}
