using System.Drawing;
using System.IO;
using Xunit;
using ZenleRex.Graphics;

namespace ZenleRex.Tests
{
  public class GraphicsLayoutTests
  {
    [Fact]
    public void RectangleWrittenToALayoutReadsBackWithItsCorners()
    {
      var ms = new MemoryStream();
      var writer = new TaxFormBinaryWriterReader(new BinaryWriter(ms));
      new TaxFormRectangle(new Point(10, 20), new Point(60, 80)) { FormColor = "RED" }.Write(writer);
      writer.Flush();

      ms.Position = 0;
      var back = new TaxFormRectangle();
      back.Read(new TaxFormBinaryWriterReader(new BinaryReader(ms)));

      Assert.Equal("RED", back.FormColor);
      Assert.True(back.Within(new Point(10, 20), new Point(60, 80)));
      Assert.False(back.Within(new Point(11, 20), new Point(60, 80)));
    }
  }
}
