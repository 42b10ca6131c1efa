/*
 * Keeps a second DataSet alongside the tables that CQM inherits from TaxDataRep, plus a few flags
 * and a stream, and lets callers look up tables across both sources. PL searches the inherited
 * Tables first and then the second DataSet, and SL builds on PL. HQM adds DataTable extension
 * readers that return zero or an empty string when the table, row, column or cast fails, instead
 * of throwing.
 */
using System;
using System.Data;
using SeriousBit.Licensing;
using STL.Common;
using ZenleRex.TaxEngine;
using ZenleRex.TaxEngine.Shared;
using System.IO;

namespace A
{
    public class CQM : TaxDataRep
    {
        /// <summary>
        /// The fields are set directly, so the TL setter does not run and UserInfo is not touched
        /// during construction.
        /// </summary>
        public CQM()
        {
            _SwissOpt_DbExt = false;
            _bL = false;
        }




        #region TaxDataRep override
        private DataSet _dsTaxData ;
        public DataSet XL
        {
          get { return _dsTaxData; }
          set 
          {
            // Assigning null disposes the held DataSet; assigning a non-null value replaces the
            // old one without disposing it.
            if (value == null)
            {
              if (_dsTaxData != null) _dsTaxData.Dispose() ;
            }

            _dsTaxData = value; 
          } // eos value
        }

        
        private bool _SwissOpt_DbExt ;
        public bool TL
        {
            get { return _SwissOpt_DbExt; }
            // Besides storing the flag, this writes one of two YNM.K strings into the first
            // UserInfo row's YZ and accepts the changes, but only when AF() returns true or the
            // stored string differs.
            set
            {
                _SwissOpt_DbExt = value;
                string strNewData = _SwissOpt_DbExt ? YNM.K(619) : YNM.K(696);
                
                if ((UserInfo[0].AF() == true) || (!UserInfo[0].YZ.Equals(strNewData)))
                {
                    UserInfo[0].YZ = strNewData;
                    UserInfo.AcceptChanges();
                }
            }
        }




        private bool _bL;
        public bool IL
        {
            get
            {
                return _bL;
            }
            set
            {
                _bL = value;
            }
        } // eo IL


        private MemoryStream _SwissOpt_TaxNBR ;
        public MemoryStream GL
        {
          get { return _SwissOpt_TaxNBR; }
          set { _SwissOpt_TaxNBR = value; }
        }

        public DataTableCollection YL(){
            return Tables;
        } // eo YL

        /// <summary>
        /// Gives null rather than an empty collection when no second DataSet is set.
        /// </summary>
        public DataTableCollection OL()
        {
            return _dsTaxData != null ? _dsTaxData.Tables : null;
        } // eo OL

        /// <summary>
        /// When both sources hold a table of the same name, the inherited one wins; the DataSet
        /// indexer yields null for a missing name.
        /// </summary>
        public DataTable PL(string strTableName)
        {
            if (Tables.Contains(strTableName)) return Tables[strTableName];
            if (_dsTaxData != null) return _dsTaxData.Tables[strTableName];

            return null;
        } // eo PL

        /// <summary>
        /// False both when the table is missing and when it lacks the column named by YNM.K(3623).
        /// </summary>
        public bool SL(string szTable)
        {
            DataTable dt = PL(szTable);
            return dt == null ? false : dt.Columns.Contains(YNM.K(3623));
        } // eo SL
        #endregion

        /// <summary>
        /// These return the type's zero or empty value whatever exception is passed.
        /// </summary>
        public static double QL(Exception dlg) { return 0.0D; }
        public static int JL(Exception dlg) { return 0; }
        public static short BL(Exception dlg) { return 0; }
        public static byte WL(Exception dlg) { return 0; }
        public static string DL(Exception dlg) { return ""; }
    }

    public static class HQM
    {
        public static double V(this DataTable dtTemp, DataColumn dcName)
        {
            if (dtTemp == null) return 0.0D;
            if (dcName == null) return 0.0D;

            double dbRes = 0.0D;
            for (int i = 0; i < dtTemp.Rows.Count; i++)
            {
                try
                {
                    if (dtTemp.Rows[i].IsNull(dcName.Ordinal) == false)
                        dbRes += (double)dtTemp.Rows[i][dcName.Ordinal];
                }
                catch (Exception)
                {
                    try
                    {
                        dbRes += Convert.ToDouble(dtTemp.Rows[i][dcName.Ordinal]);
                    }
                    catch (Exception) { }
                }

            } // eofl
            return dbRes;

        }

        /// <summary>
        /// Any failure, such as no rows, a null column or a non-double value, gives 0.
        /// </summary>
        public static double Z(this DataTable dtTemp, DataColumn dcTaxProd)
        {
            if (dtTemp == null) return 0.0D;

            try {
                return (double)dtTemp.Rows[0][dcTaxProd.Ordinal];
            }
            catch (Exception){
                return 0.0D;
            }

        } // eo Z

        public static double Z(this DataTable dtTemp, DataColumn dcTaxProd, int nK)
        {
            if (dtTemp == null) return 0.0D;

            try
            {
                // nK of -1 takes the first row, and nK of 0 with exactly one row takes it without
                // checking the key column.
                if ((nK == -1) && (dtTemp.Rows.Count > 0) ||
                    (nK ==0) && (dtTemp.Rows.Count == 1)
                    ) return (double)dtTemp.Rows[0][dcTaxProd.Ordinal];

                // The row at position nK is tried first; otherwise the scan returns the first row
                // whose key equals nK, so with keys 0, 2, 1 and nK 1 the third row is used.
                if (nK < dtTemp.Rows.Count) {
                    if (nK == (int)dtTemp.Rows[nK][YNM.K(3623)])
                        return (double)dtTemp.Rows[nK][dcTaxProd.Ordinal];
                }

                foreach (DataRow dRow in dtTemp.Rows)
                {
                    if (nK == (int)dRow[YNM.K(3623)])
                        return (double)dRow[dcTaxProd.Ordinal];
                }
                

            } catch (Exception) {
            }


            return 0.0D;
        } // eo Z


        /// <summary>
        /// A null table, no rows, a null column or DBNull all give an empty string.
        /// </summary>
        public static string K(this DataTable dtTemp, DataColumn dcName)
        {
            if (dtTemp == null) return "";
            try
            {
                if (dtTemp.Rows[0].IsNull(dcName.Ordinal) == true) return "";
                return dtTemp.Rows[0][dcName.Ordinal].ToString();
            }
            catch (Exception)
            {
                return "";
            }
        } // eo K


        /// <summary>
        /// Values that are not boxed ints fail the cast and give 0.
        /// </summary>
        public static int A(this DataTable dtTemp, DataColumn dcName)
        {
            if (dtTemp == null) return 0;
            try
            {
                if (dtTemp.Rows[0].IsNull(dcName.Ordinal) == true) return 0;
                return (int)dtTemp.Rows[0][dcName.Ordinal];
            }
            catch (Exception)
            {
                return 0;
            }
        } // eo A

    }
}
