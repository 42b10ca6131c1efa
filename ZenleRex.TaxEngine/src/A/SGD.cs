/*
 * Extends TaxDataRep with an optional extra DataSet, a memory stream and two flags. Table lookups
 * by name search the base tables first and then the extra set. WG mirrors its flag into the JB
 * field of the first row of WJY.D(this). The static RG to VG helpers return fixed values and
 * ignore the exception passed in.
 */
using System;
using System.Data;
using ZenleRex.TaxEngine;
using System.IO;
using SeriousBit;

namespace A
{
    public sealed class SGD : TaxDataRep
    {
        private DataSet extraData;

        private bool wgState;

        private System.IO.MemoryStream stream;

        private bool xgState;

        public SGD()
            : base()
        {
            wgState = false;
            xgState = false;
        }

        /// <summary>
        /// Setting null disposes the previous DataSet. Assigning a new non-null set replaces the
        /// old one without disposing it.
        /// </summary>
        public System.Data.DataSet PG { get { return extraData; } set { if ((value == null) && (extraData != null)) extraData.Dispose(); extraData = value; } }

        public System.IO.MemoryStream QG { get { return stream; } set { stream = value; } }

        public static double RG(System.Exception A)

        {
            return 0;
        }



        public static int SG(System.Exception A)

        {
            return 0;
        }



        public static short TG(System.Exception A)

        {
            short B = 0;

            return B;
        }



        public static byte UG(System.Exception A)

        {
            byte B = 0;

            return B;
        }



        public static string VG(System.Exception A)

        {
            return BID.B(1043507);
        }




        public bool WG
        {
            get
            {
                return wgState;
            }
            // The string is written, and changes accepted, only when FF() is true or the stored JB
            // differs. AcceptChanges keeps this write from being left as a pending change.
            set
            {
                wgState = value;
                string s = wgState ? BID.B(1043522) : BID.B(1043574);
                if (WJY.D(this)[0].FF() || !(WJY.D(this)[0].JB.Equals(s)))
                {
                    WJY.D(this)[0].JB = s;
                    WJY.D(this).AcceptChanges();
                }
            }
        }

        public bool XG { get { return xgState; } set { xgState = value; } }





        public System.Data.DataTableCollection YG()
        {
            return IID.C(this);
        }

        public System.Data.DataTableCollection ZG()
        {
            if (extraData != null)
                return extraData.Tables;
            return null;
        }

        /// <summary>
        /// The base tables win over the extra set when both have the name. DataTableCollection
        /// returns null for a missing name, so the result is null when neither set has the table.
        /// </summary>
        public System.Data.DataTable AH(System.String A)
        {
            if (IID.C(this).Contains(A))

                return IID.C(this)[A];
            if (this.extraData != null)
                return this.extraData.Tables[A];
            return null;
        }

        /// <summary>
        /// False both when the table is missing and when it lacks the column.
        /// </summary>
        public bool BH(System.String A)
        {
            DataTable B = AH(A);
            if (B != null)
                return B.Columns.Contains(BID.B(3114));
            return false;
        }
    }
}
