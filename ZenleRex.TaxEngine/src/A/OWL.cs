/*
 * Extends the base tax data set with a second, optional DataSet, a memory stream and two flags.
 * Table lookups check the base tables first and fall back to the second set. Setting UP writes a
 * matching text value into the first UserInfo row and commits it.
 */
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Data.OleDb;

namespace A;

public class OWL : ZenleRex.TaxEngine.TaxDataRep
{
    public OWL()
    {
        _userFlag = false;
        _secondFlag = false;
    }

    public DataSet ZP
    {
        get => _secondaryData;
        set
        {
            // Assigning null disposes the previous set. Assigning a different non-null set
            // replaces the old one without disposing it.
            if (value is null && _secondaryData is not null)
            {
                _secondaryData.Dispose();
            }
            _secondaryData = value;
        }
    }

    public MemoryStream BP
    {
        get => _stream;
        set => _stream = value;
    }

    public static double VP(System.Exception exception) => 0;
    public static int QP(System.Exception exception) => 0;
    public static short HP(System.Exception exception) => 0;
    public static byte YP(System.Exception exception) => 0;
    public static string GP(System.Exception exception) => "";

    public bool UP
    { 
        get => _userFlag;
        set
        {
            _userFlag = value;
            string infoValue = _userFlag ? AAI.L(522) : AAI.L(599); 
            // Writes only when RO() on the row returns true or the stored text differs, so
            // assigning the same flag again leaves the table untouched.
            if (UserInfo[0].RO() || !UserInfo[0].QA.Equals(infoValue))
            {                    
                UserInfo[0].QA = infoValue;
                UserInfo.AcceptChanges();
            }
        }
    }

    public bool KP
    {
        get => _secondFlag;
        set => _secondFlag = value;
    }

    public DataTableCollection WP() => base.Tables;

    public DataTableCollection CX() => _secondaryData is not null ? _secondaryData.Tables : null;

    public DataTable AX(string tableName)
    {
        // A name present in both sets resolves to the base table. The result is null when neither
        // set has the table or the second set is absent.
        if (Tables.Contains(tableName)) return base.Tables[tableName];
        return _secondaryData is not null ? _secondaryData.Tables[tableName] : null;
    }

    public bool JX(string tableName)
    {
        DataTable table = AX(tableName);
        // Returns false when no table is found by either lookup.
        return table is not null ? table.Columns.Contains(AAI.L(3387)) : false;
    }

    private DataSet _secondaryData;
    private bool _userFlag;
    private MemoryStream _stream;
    private bool _secondFlag;
}
