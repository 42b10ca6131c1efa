using System;
using System.Data;
using System.Reflection;

namespace ZenleRex.TaxEngine
{
    /// <summary>
    ///Represents a strongly typed in-memory cache of data: the return's tables.
    ///The nested tables and rows each engine build names stand in TaxDataRep.&lt;build&gt;.cs;
    ///each such file declares its tables as fields named table&lt;Name&gt;, made and added here.
    ///</summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class TaxDataRep : DataSet
    {
        public TaxDataRep()
        {
            this.DataSetName = "TaxDataRep";
            this.InitClass();
        }

        private void InitClass()
        {
            foreach (FieldInfo field in typeof(TaxDataRep).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                if (typeof(DataTable).IsAssignableFrom(field.FieldType))
                {
                    DataTable table = (DataTable)Activator.CreateInstance(field.FieldType);
                    field.SetValue(this, table);
                    this.Tables.Add(table);
                }
            }
        }
    }
}
