using System.Data;
using A;
using Xunit;

namespace ZenleRex.Tests
{
    /// <summary>Tests of the US-return program (003 namespace A) and its engine build (TUB, ZUB).</summary>
    public class UsProgramTests
    {
        private static DataTable Table(DataSet data, string name, params object[] columnsAndValues)
        {
            DataTable table = data.Tables.Add(name);
            DataRow row = table.NewRow();
            for (int i = 0; i < columnsAndValues.Length; i += 2)
            {
                table.Columns.Add((string)columnsAndValues[i], columnsAndValues[i + 1].GetType());
                row[(string)columnsAndValues[i]] = columnsAndValues[i + 1];
            }
            table.Rows.Add(row);
            return table;
        }

        [Fact]
        public void ReturnDataLoaderFillsTheReturnAndWritesTheGap()
        {
            DataSet source = new DataSet();
            Table(source, PWB.B(104534), PWB.B(104551), 42);
            Table(source, PWB.B(105784), PWB.B(105791), 10.5, PWB.B(105159), 9.0);
            ZUB target = new ZUB(false);
            new ReturnDataLoader(target).Load(source);
            Assert.Equal(42, target.Z);
            Assert.Equal(42, target.NE(PWB.B(104534), PWB.B(104551)));
            Assert.Equal(1.5, target.LE(PWB.B(105784), PWB.B(104764)));
        }

        [Fact]
        public void ReturnDataLoaderSkipsAGapOfOneUnitOrLess()
        {
            DataSet source = new DataSet();
            Table(source, PWB.B(104534), PWB.B(104551), 1);
            Table(source, PWB.B(105784), PWB.B(105791), 10.0, PWB.B(105159), 9.0);
            ZUB target = new ZUB(false);
            new ReturnDataLoader(target).Load(source);
            Assert.Equal(0, target.YD(PWB.B(105784)));
        }
    }
}
