/*
 * Fills the GST370 row at index C from its own entries and those of the HST370_13 and HST370_14
 * rows, then hands the final amount FZ to this.VZ.JZ. Per-entry differences are written back into
 * each row before being summed, so the HST rows are modified as well as read.
 */
namespace A
{
    using static ZenleRex.TaxEngine.TaxDataRep;
    using System;
    using System.Data;

    public class QLM : ME
    {
        public QLM(GLM V) : base(V)
        {
        }

        public override string KVZ()
        {
            ULA gstRow = P.DM.GST370.Rows[this.C] as ULA;
            DataRow row = P.DM.HST370_12.Rows[this.C];
            BLA hst13Row = P.DM.HST370_13.Rows[this.C] as BLA;
            WLA hst14Row = P.DM.HST370_14.Rows[this.C] as WLA;
            // K joins this.AZ.K, a separator string and a value fetched by SGZ from AZ.
            gstRow.K = this.AZ.K + YNM.K(280) + SGZ(this.AZ, YNM.K(14958));
            gstRow.A = YNM.K(119);
            double difference = 0.0;
            double total = 0.0;
            // For 19 entries, the third column of each is set to the first minus the second and
            // all differences are summed into L and VU; e.g. 300 - 100 writes 200.
            for (int i = 1; i <= 19; i++)
            {
                string index = Convert.ToString(i);
                difference = Convert.ToDouble(gstRow[YNM.K(476905) + index]) - Convert.ToDouble(gstRow[YNM.K(476916) + index]);
                gstRow[YNM.K(476927) + index] = difference;
                total += difference;
            }
            gstRow.L = gstRow.VU = total;
            gstRow.N = gstRow.ZU = gstRow.KU - gstRow.AU;
            total = 0.0;
            // The same difference-and-sum step runs over 20 entries for this row and for each HST
            // row with the same column prefixes; the totals go to CX, YX and PX.
            for (int i = 1; i <= 20; i++)
            {
                string index = Convert.ToString(i);
                difference = Convert.ToDouble(gstRow[YNM.K(476938) + index]) - Convert.ToDouble(gstRow[YNM.K(476949) + index]);
                gstRow[YNM.K(476960) + index] = difference;
                total += difference;
            }
            gstRow.CX = total;
            gstRow.AG = gstRow.SX - gstRow.HX;
            // OX and RX are reset to 0 on every run, so C below is always 0 and R adds nothing.
            gstRow.OX = 0.0;
            gstRow.RX = 0.0;
            total = 0.0;
            for (int i = 1; i <= 20; i++)
            {
                string index = Convert.ToString(i);
                difference = Convert.ToDouble(hst13Row[YNM.K(476938) + index]) - Convert.ToDouble(hst13Row[YNM.K(476949) + index]);
                hst13Row[YNM.K(476960) + index] = difference;
                total += difference;
            }
            gstRow.YX = total;
            gstRow.VG = ULZ(hst13Row.CK, hst13Row.HK);
            total = 0.0;
            for (int i = 1; i <= 20; i++)
            {
                string index = Convert.ToString(i);
                difference = Convert.ToDouble(hst14Row[YNM.K(476938) + index]) - Convert.ToDouble(hst14Row[YNM.K(476949) + index]);
                hst14Row[YNM.K(476960) + index] = difference;
                total += difference;
            }
            gstRow.PX = total;
            gstRow.KG = ULZ(hst14Row.CK, hst14Row.HK);
            gstRow.B = gstRow.L + gstRow.N;
            // W takes the 5/105 part of B, e.g. B = 1050 gives W = 50.
            gstRow.W = (gstRow.B * 5.0) / 105.0;
            gstRow.C = gstRow.OX + gstRow.RX;
            gstRow.P = gstRow.YX + gstRow.VG;
            gstRow.S = gstRow.PX + gstRow.KG;
            gstRow.O = gstRow.CX + gstRow.AG;
            gstRow.E = gstRow.O + gstRow.P + gstRow.C + gstRow.S;
            // Each group total is split by its own ratio: P = 1130 gives VZ = 130, S = 1140 gives
            // KZ = 140, O = 1150 gives gstRow.AZ = 150, a row field distinct from this.AZ; MZ sums
            // the four.
            gstRow.R = ((gstRow.C * 12.0) / 112.0);
            gstRow.VZ = (gstRow.P * 13.0) / 113.0;
            gstRow.KZ = (gstRow.S * 14.0) / 114.0;
            gstRow.AZ = (gstRow.O * 15.0) / 115.0;
            gstRow.MZ = gstRow.R + gstRow.VZ + gstRow.KZ + gstRow.AZ;
            gstRow.LZ = gstRow.GZ + gstRow.QZ;
            gstRow.WZ = gstRow.JZ + gstRow.BZ;
            gstRow.IZ = gstRow.DZ + gstRow.TZ;
            gstRow.PZ = gstRow.YZ + gstRow.OZ;
            gstRow.HZ = gstRow.CZ + gstRow.SZ;
            gstRow.VK = gstRow.EZ + gstRow.RZ;
            gstRow.AK = gstRow.ZK + gstRow.KK;
            // MK totals seven pair sums; each pair sum is passed with its own fixed factor to FLZ,
            // BK adds those seven results and UZ copies BK.
            gstRow.MK = (((((gstRow.LZ + gstRow.WZ) + gstRow.IZ) + gstRow.PZ) + gstRow.HZ) + gstRow.VK) + gstRow.AK;
            gstRow.UK = FLZ(gstRow.LZ, 0.009900990099009901);
            gstRow.FK = FLZ(gstRow.WZ, 0.0196078431372549);
            gstRow.XK = FLZ(gstRow.IZ, 0.02912621359223301);
            gstRow.GK = FLZ(gstRow.PZ, 0.06542056074766354);
            gstRow.QK = FLZ(gstRow.HZ, 0.07407407407407407);
            gstRow.NK = FLZ(gstRow.VK, 0.08256880733944955);
            gstRow.JK = FLZ(gstRow.AK, 0.09090909090909091);
            gstRow.BK = (((((gstRow.UK + gstRow.FK) + gstRow.XK) + gstRow.GK) + gstRow.QK) + gstRow.NK) + gstRow.JK;
            gstRow.UZ = gstRow.BK;
            // FZ = W + MZ + UZ is the value published to this.VZ.JZ.
            gstRow.FZ = (gstRow.W + gstRow.MZ) + gstRow.UZ;
            this.VZ.JZ = gstRow.FZ;
            return YNM.K(6177);
        }
    }
}
