/*
 * Computes a chain of derived figures on shared row objects and writes them back, then uses the
 * results to prune an XML document and collect message keys. SFV picks a code in TS.AJ, builds
 * base amounts and flag counts on VN, and runs them through one of four rate-and-cap branches to
 * reach VN.QG and TS.MJ. NFV, BFV and UFV read TS.AJ, VN.O, VN.OH, VN.OV and VN.VG, so SFV must
 * run before them. TFV, AFV and PFV fill totals on the first row of ZS tables and push some
 * results into TS. The boolean properties report whether those rows hold values.
 */
#pragma warning disable
using ZenleRex.TaxEngine;
using System;
using System.Collections.Specialized;
using System.Xml;

namespace A
{
    public partial class CYH : RFX
    {
        /// <summary>
        /// Keeps or recomputes the code in TS.AJ, then fills VN in order: base amounts, flag
        /// counts, one bracket branch that sets VN.DX, and two reduction stages whose sum becomes
        /// VN.QG.
        /// </summary>
        private void SFV()
        {
            TaxQCDataRep.NFH detailRow = ZS.TP_D148.Rows[0] as TaxQCDataRep.NFH;
            // True only when GPH holds and the VN flag is set. It opens the second count set and
            // the KX..VG stage, and it stops the zeroing of amounts for high codes further down.
            bool secondEligible = GPH && RRH(VN, "da4d11aada67");
            int code = TS.AJ;
            // An existing code is kept only if it is 1..26 but not 22, or exactly 33 or 35. For
            // example, 5 is kept, while 22, 30 or 34 are dropped and recomputed from the ages and
            // amounts below.
            bool keepCode = code > 0 && ((code < 27 && code != 22) || code == 33 || code == 35);
            if (!keepCode)
            {
                code = 0;
                int age = UYH();
                int otherAge = ZYH();
                // True when VN.DG() holds or RRH(VN.D) fails; each age-based code below requires
                // it.
                bool exempt = VN.DG() || !RRH(VN.D);
                if (GPH)
                {
                    // Inside the GPH path the tests run as an else-if chain, so the first match
                    // among 28, 29 and 31 wins. With no match the code stays 0.
                    if (age > 65 && otherAge > 65 && detailRow.E > MU && exempt)
                    {
                        code = 28;
                    }
                    else if (age > 65 && detailRow.E > PU && otherAge > 60 && otherAge < 65 && exempt)
                    {
                        code = 29;
                    }
                    else if (age > 65 && detailRow.E > IU && otherAge < 60 && exempt)
                    {
                        code = 31;
                    }
                    // Sits outside the chain above, so when TS.WX + TS.DH is at most FZ it
                    // replaces any code already picked, 28 included.
                    if (TS.WX + TS.DH <= FZ)
                    {
                        code = 34;
                    }
                }
                else if (age < 18)
                {
                    // The non-GPH chain is checked in order: an age below 18 gives 22 before any
                    // amount is compared.
                    code = 22;
                }
                else if (age > 65 && detailRow.E > AU && exempt)
                {
                    code = 27;
                }
                else if (TS.WX <= LU)
                {
                    code = 32;
                }
            }
            TS.AJ = code;
            // Runs after the code is stored, so either of these flags forces 0 over both kept and
            // computed codes.
            if (RRH(VN, "8f4b20bcd697") || RRH(VN, "e0a4c1db2ae1"))
            {
                TS.AJ = 0;
            }
            if (GPH)
            {
                VN.B = HZ;
            }
            else
            {
                VN.B = VZ;
            }
            // EFV is recomputed on each read by scanning the dependant rows, so it is read once
            // here.
            int dependants = EFV;
            // Both are cleared first so that at most one ends non-zero: VN.C on the GPH path, VN.E
            // otherwise.
            VN.C = (VN.E = 0.0);
            if (GPH)
            {
                if (dependants == 1)
                {
                    VN.C = QZ;
                }
                else if (dependants > 1)
                {
                    VN.C = XZ;
                }
            }
            else if (dependants == 1)
            {
                VN.E = GZ;
            }
            else if (dependants > 1)
            {
                VN.E = DZ;
            }
            // Clears VN.E even when the dependant count has just set it.
            if (!VN.MG() && RRH(VN.U))
            {
                VN.E = 0.0;
            }
            // Codes of 14 and above zero R, S, B and E unless secondEligible holds. VN.C is not
            // cleared here, so a GPH dependant amount still reaches VN.Z.
            if (TS.AJ >= 14 && !secondEligible)
            {
                VN.R = 0.0;
                VN.S = 0.0;
                VN.B = 0.0;
                VN.E = 0.0;
            }
            else
            {
                VN.R = TS.WX;
                VN.S = TS.DH;
            }
            VN.N = VN.R + VN.S;
            VN.Z = VN.B + VN.C + VN.E;
            // VN.O is HRH of the summed amounts and summed items. It decides both the count reset
            // below and which bracket branch runs.
            VN.O = HRH(VN.N, VN.Z);
            if (VJH(VN.O))
            {
                // Resets five counts. VN.UH is not among them and keeps the value it already had.
                VN.UV = (VN.ZH = (VN.OH = (VN.ZV = (VN.OV = 0))));
            }
            else
            {
                // Counts are gathered only if any of these ten flags is set. UH counts six flags
                // and ZH six others, so OH ranges 0..12. For example, three UH flags and one ZH
                // flag give OH = 4.
                if (RRH(VN, "863dedd09e26") || RRH(VN, "5f893532e137") || RRH(VN, "c1fa925deeab") || RRH(VN, "687631d1fa33") || RRH(VN, "1b07f7353afe") || RRH(VN, "0d01bbc03e0f") || RRH(VN, "f39a729c0aee") || RRH(VN, "e031c943e074") || RRH(VN, "8296b334ee66") || RRH(VN, "8f4b20bcd697"))
                {
                    VN.UH = 0;
                    if (RRH(VN, "db6c185bbcc8"))
                    {
                        VN.UH++;
                    }
                    if (RRH(VN, "e557b4c8bc99"))
                    {
                        VN.UH++;
                    }
                    if (RRH(VN, "6e788890e07d"))
                    {
                        VN.UH++;
                    }
                    if (RRH(VN, "dee7fb2be3d9"))
                    {
                        VN.UH++;
                    }
                    if (RRH(VN, "fdc216fef77c"))
                    {
                        VN.UH++;
                    }
                    if (RRH(VN, "69283e3cbb5c"))
                    {
                        VN.UH++;
                    }
                    VN.ZH = 0;
                    if (RRH(VN, "de148986350d"))
                    {
                        VN.ZH++;
                    }
                    if (RRH(VN, "2f338b1cff0f"))
                    {
                        VN.ZH++;
                    }
                    if (RRH(VN, "4fda9364ec8c"))
                    {
                        VN.ZH++;
                    }
                    if (RRH(VN, "1e3f595bad37"))
                    {
                        VN.ZH++;
                    }
                    if (RRH(VN, "dc9b08c8bc5f"))
                    {
                        VN.ZH++;
                    }
                    if (RRH(VN, "08ac78260ed7"))
                    {
                        VN.ZH++;
                    }
                    VN.OH = VN.UH + VN.ZH;
                }
                else
                {
                    VN.UH = (VN.ZH = (VN.OH = 0));
                }
                // The second count set mirrors the first, giving UV, ZV and their sum OV in 0..12.
                // It is built only when secondEligible holds and one of its ten gate flags is set.
                if (secondEligible)
                {
                    if (RRH(VN, "cb1615e6eae0") || RRH(VN, "c70a95da7d4a") || RRH(VN, "ab44d3213930") || RRH(VN, "868186181509") || RRH(VN, "e2a24bc7120c") || RRH(VN, "854f94b3b6e0") || RRH(VN, "7ddb7a61ffebb") || RRH(VN, "3d45e20950d6f") || RRH(VN, "dee7fb2a5ec95") || RRH(VN, "e0a4c1db2ae1"))
                    {
                        VN.UV = 0;
                        if (RRH(VN, "561c6e35b2666"))
                        {
                            VN.UV++;
                        }
                        if (RRH(VN, "569dffd231688"))
                        {
                            VN.UV++;
                        }
                        if (RRH(VN, "b563b94e3a32"))
                        {
                            VN.UV++;
                        }
                        if (RRH(VN, "82f7f5de3709b"))
                        {
                            VN.UV++;
                        }
                        if (RRH(VN, "30618532f09b4"))
                        {
                            VN.UV++;
                        }
                        if (RRH(VN, "11ac9fdd592c4"))
                        {
                            VN.UV++;
                        }
                        VN.ZV = 0;
                        if (RRH(VN, "70e1e711d71f6"))
                        {
                            VN.ZV++;
                        }
                        if (RRH(VN, "1c93f8a551c01"))
                        {
                            VN.ZV++;
                        }
                        if (RRH(VN, "8b23aa8c5be2"))
                        {
                            VN.ZV++;
                        }
                        if (RRH(VN, "7618d9a3be8e9"))
                        {
                            VN.ZV++;
                        }
                        if (RRH(VN, "696E0DC06E957BBDE47B970A63493AFFF81659D6A5F7D0EB18329C"))
                        {
                            VN.ZV++;
                        }
                        if (RRH(VN, "8f4b20bb5135"))
                        {
                            VN.ZV++;
                        }
                        VN.OV = VN.UV + VN.ZV;
                    }
                    else
                    {
                        VN.UV = (VN.ZV = (VN.OV = 0));
                    }
                }
                else
                {
                    VN.UV = (VN.ZV = (VN.OV = 0));
                }
            }
            // These four values are copied before ZFV runs; ZFV does not clear them, nor JQ and
            // WQ.
            VN.EQ = YZ;
            VN.HX = JZ;
            VN.OQ = CZ;
            VN.XX = EZ;
            VN.JQ = (VN.WQ = 0.0);
            // Clears the bracket outputs so that fields belonging to the branches not taken stay
            // at zero.
            ZFV();
            // Four branches, split by VN.O against MZ and by GPH. Each caps its result at PZ and
            // copies it to VN.DX. GPH branches fill TV, PV, VQ and DQ and zero HQ, GQ, KV and MV;
            // the others do the reverse.
            if (VN.O <= MZ)
            {
                if (GPH)
                {
                    VN.TQ = VN.O;
                    VN.AQ = HRH(VN.TQ, VN.WQ);
                    VN.MQ = VRH(VN.AQ, NZ);
                    // In the low bracket nothing is added before the cap, unlike the EZ and CZ
                    // additions in the high bracket.
                    VN.LQ = VN.MQ + 0.0;
                    if (VN.LQ > PZ)
                    {
                        VN.LQ = PZ;
                    }
                    VN.DX = VN.LQ;
                    VN.IV = 0.0;
                    VN.TV = VN.TQ;
                    VN.PV = VN.AQ;
                    VN.VQ = VN.MQ;
                    VN.DQ = VN.LQ;
                    VN.HQ = (VN.GQ = 0.0);
                    VN.KV = (VN.MV = 0.0);
                    VN.AV = VN.WQ;
                    // Stores the rate scaled by 100; for example, a rate of 0.05 is stored as 5.
                    VN.FQ = NZ * 100.0;
                    VN.XQ = 0.0;
                }
                else
                {
                    VN.YQ = VN.O;
                    VN.RQ = HRH(VN.YQ, VN.JQ);
                    VN.SQ = VRH(VN.RQ, RZ);
                    VN.BQ = VN.SQ + 0.0;
                    if (VN.BQ > PZ)
                    {
                        VN.BQ = PZ;
                    }
                    VN.DX = VN.BQ;
                    VN.WV = VN.JQ;
                    VN.IV = RZ * 100.0;
                    VN.QQ = 0.0;
                    VN.KV = VN.YQ;
                    VN.MV = VN.RQ;
                    VN.HQ = VN.SQ;
                    VN.GQ = VN.BQ;
                    VN.VQ = (VN.DQ = 0.0);
                    VN.TV = (VN.PV = 0.0);
                    // Only the low non-GPH branch clears these ten text fields.
                    VN.KH = "";
                    VN.TH = "";
                    VN.WH = "";
                    VN.AH = "";
                    VN.MH = "";
                    VN.PH = "";
                    VN.IH = "";
                    VN.FV = "";
                    VN.HV = "";
                    VN.VV = "";
                }
            }
            else if (GPH)
            {
                VN.FX = VN.O;
                VN.VX = HRH(VN.FX, VN.HX);
                VN.QX = VRH(VN.VX, BZ);
                // Adds EZ, the same value already copied into VN.XX, and records it again in
                // VN.XQ.
                VN.GX = VN.QX + EZ;
                if (VN.GX > PZ)
                {
                    VN.GX = PZ;
                }
                VN.DX = VN.GX;
                VN.IV = 0.0;
                VN.TV = VN.FX;
                VN.PV = VN.VX;
                VN.VQ = VN.QX;
                VN.DQ = VN.GX;
                VN.HQ = (VN.GQ = 0.0);
                VN.KV = (VN.MV = 0.0);
                VN.AV = VN.HX;
                VN.FQ = BZ * 100.0;
                VN.XQ = EZ;
            }
            else
            {
                VN.CQ = VN.O;
                VN.UQ = HRH(VN.CQ, VN.EQ);
                VN.ZQ = VRH(VN.UQ, SZ);
                // Uses CZ, the same value copied into VN.OQ before ZFV.
                VN.QQ = CZ;
                VN.KQ = VN.ZQ + VN.QQ;
                if (VN.KQ > PZ)
                {
                    VN.KQ = PZ;
                }
                VN.DX = VN.KQ;
                VN.WV = VN.EQ;
                VN.IV = SZ * 100.0;
                VN.KV = VN.CQ;
                VN.MV = VN.UQ;
                VN.HQ = VN.ZQ;
                VN.GQ = VN.KQ;
                VN.VQ = (VN.DQ = (VN.AV = (VN.FQ = (VN.XQ = 0.0))));
                VN.TV = (VN.PV = 0.0);
            }
            // The first reduction stage runs only when the final code is 0.
            if (TS.AJ == 0)
            {
                // OH / 12.0 is floating division, so OH = 3 passes 0.25 to VRH.
                VN.YX = VRH(VN.DX, VN.OH / 12.0);
                VN.JX = HRH(VN.DX, VN.YX);
                VN.RX = (LYH(VN.DX) ? UZ : 0.0);
                VN.CX = VRH(VN.UH, OZ);
                VN.EX = VRH(VN.ZH, KZ);
                VN.BX = VN.CX + VN.EX;
                VN.UX = HRH(VN.RX, VN.BX);
                // Picks the smaller value: when JX is not above UX, JX is taken, otherwise UX. For
                // example, JX 500 and UX 300 give 300.
                VN.ZX = ((!(VN.JX > VN.UX)) ? VN.JX : VN.UX);
                // VN.AX is assigned only here, yet the second stage reads it. With a non-zero code
                // it keeps whatever value it held before.
                VN.AX = TZ;
            }
            if (secondEligible)
            {
                // The second stage starts again from the full VN.DX, not from the first stage's
                // result.
                VN.KX = VN.DX;
                VN.TX = VRH(VN.KX, VN.OV / 12.0);
                VN.WX = HRH(VN.KX, VN.TX);
                VN.LX = VRH(VN.UV, WZ);
                VN.FG = VRH(VN.ZV, AZ);
                VN.IX = VN.LX + VN.FG;
                VN.HG = HRH(VN.AX, VN.IX);
                // VN.VG is the smaller of WX and HG.
                VN.VG = ((VN.WX < VN.HG) ? VN.WX : VN.HG);
                if (GD)
                {
                    RBH.VG("4ea1f7493677", "da27619dbc7d", (object)20);
                }
            }
            else
            {
                // Clears the whole second stage so that VN.QG reduces to VN.ZX.
                VN.VG = (VN.HG = (VN.IX = (VN.WX = (VN.TX = (VN.KX = 0.0)))));
                VN.FG = (VN.LX = 0.0);
            }
            VN.QG = VN.ZX + VN.VG;
            // TS.MJ keeps the code only when LYH(VN.QG) is false; otherwise it is set to 0.
            TS.MJ = (LYH(VN.QG) ? 0 : TS.AJ);
        }

        /// <summary>
        /// Returns without changes when the code is below 14 or secondEligible holds, unless
        /// VJH(VN.O) holds. Otherwise it drops eleven named children of the root, plus ten more
        /// when VN.OV is 0.
        /// </summary>
        private void NFV(XmlDocument V)
        {
            bool secondEligible = GPH && RRH(VN, "da4d11aada67");
            if (TS.AJ < 14 || secondEligible)
            {
                if (!VJH(VN.O))
                {
                    return;
                }
            }
            foreach (string name in new string[11] { FQX.D(27701), FQX.D(27708), FQX.D(27715), FQX.D(27722), FQX.D(27729), FQX.D(27736), FQX.D(27743), FQX.D(27750), FQX.D(27757), FQX.D(27764), FQX.D(27771) })
            {
                XmlElement documentElement = V.DocumentElement;
                // The absolute path selects only direct children of the root. SelectSingleNode
                // returns the first match, so one element per name is removed.
                XmlNode xmlNode = documentElement.SelectSingleNode("/" + documentElement.Name + "/" + name);
                if (xmlNode != null)
                {
                    documentElement.RemoveChild(xmlNode);
                }
            }
            if (VN.OV == 0)
            {
                foreach (string name in new string[10] { "a93cce5f4cfa2", "edbf98b9ed13", "d658158689b8", "24591c0922dc", "61b0b0b092f0", "76e6b32e23f6", "c7289ec72c06", "969fc16c2607", "e59b684a0252", "9f24ba6d0ff6" })
                {
                    XmlElement documentElement = V.DocumentElement;
                    XmlNode xmlNode = documentElement.SelectSingleNode("/" + documentElement.Name + "/" + name);
                    if (xmlNode != null)
                    {
                        documentElement.RemoveChild(xmlNode);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the same ten root children as NFV when VN.OV is 0, with no code or amount check.
        /// </summary>
        private void BFV(XmlDocument V)
        {
            if (VN.OV == 0)
            {
                foreach (string name in new string[10] { "a93cce5f4cfa2", "edbf98b9ed13", "d658158689b8", "24591c0922dc", "61b0b0b092f0", "76e6b32e23f6", "c7289ec72c06", "969fc16c2607", "e59b684a0252", "9f24ba6d0ff6" })
                {
                    XmlElement documentElement = V.DocumentElement;
                    XmlNode xmlNode = documentElement.SelectSingleNode("/" + documentElement.Name + "/" + name);
                    if (xmlNode != null)
                    {
                        documentElement.RemoveChild(xmlNode);
                    }
                }
            }
        }

        /// <summary>
        /// Counts dependant rows, skipping any where SV() holds or S is not exactly eight
        /// characters. The first four characters are parsed as a year and subtracted from a year
        /// fixed in the code. Convert.ToInt32 throws FormatException if they are not digits.
        /// </summary>
        private int EFV
        {
            get
            {
                int count = 0;
                foreach (TaxDataRep.XVQ row in K.YX.Dependant.Rows)
                {
                    if (row.SV() || row.S.Length != 8)
                    {
                        continue;
                    }
                    int birthYear = Convert.ToInt32(row.S.Substring(0, 4));
                    // Rows under the 18 threshold count when WV() holds or U is empty. Older rows
                    // count when NQ() is false and LYH(row.P) holds.
                    if (2021 - birthYear < 18 && (row.WV() || row.U.Length == 0))
                    {
                        count++;
                    }
                    else if (2021 - birthYear >= 18 && !row.NQ() && LYH(row.P))
                    {
                        count++;
                    }
                }
                return count;
            }
        }

        private void UFV(StringCollection V)
        {
            // Selects between two parallel sets of message keys; every key added below comes from
            // the set this picks.
            bool alternate = XHX.DH == OFX.V;
            string value = ((!alternate) ? "59ddc7d6b5f6" : "03571e73efdb");
            // Adds the shared key for codes of 14 and above whenever any count or VN.VG is
            // non-zero. StringCollection accepts duplicates, so the checks below can add the same
            // key again.
            if (TS.AJ >= 14 && (VN.OH != 0 || VN.OV != 0 || VN.VG > 0.0))
            {
                V.Add(value);
            }
            // A zero first count together with a set gate flag yields a message: the shared key
            // for high codes, a specific key otherwise.
            if (VN.OH == 0)
            {
                if (RRH(VN, "863dedd09e26") || RRH(VN, "5f893532e137") || RRH(VN, "c1fa925deeab") || RRH(VN, "687631d1fa33") || RRH(VN, "1b07f7353afe") || RRH(VN, "0d01bbc03e0f") || RRH(VN, "f39a729c0aee") || RRH(VN, "e031c943e074") || RRH(VN, "8296b334ee66") || RRH(VN, "8f4b20bcd697"))
                {
                    if (TS.AJ >= 14)
                    {
                        V.Add(value);
                    }
                    else
                    {
                        V.Add((!alternate) ? "4e72289075c6" : "b0f735d78ff0");
                    }
                }
            }
            // Same rule for the second count set, using the same ten gate flags that SFV checks.
            if (VN.OV == 0 && (RRH(VN, "cb1615e6eae0") || RRH(VN, "c70a95da7d4a") || RRH(VN, "ab44d3213930") || RRH(VN, "868186181509") || RRH(VN, "e2a24bc7120c") || RRH(VN, "854f94b3b6e0") || RRH(VN, "7ddb7a61ffebb") || RRH(VN, "3d45e20950d6f") || RRH(VN, "dee7fb2a5ec95") || RRH(VN, "e0a4c1db2ae1")))
            {
                if (TS.AJ >= 14)
                {
                    V.Add(value);
                }
                else
                {
                    V.Add((!alternate) ? "e0c3257aec5d" : "f8723c651c2d");
                }
            }
            if (RRH(VN, "1b07f7353afe"))
            {
                int age = UYH();
                // Adds a key when this flag is set and the age is outside 18..26 inclusive.
                if (age < 18 || age > 26)
                {
                    V.Add((!alternate) ? "f7f3645e50ac" : "7be1ee73ff86");
                }
            }
        }

        /// <summary>
        /// The chained assignments set every listed VN field to 0.0; SFV calls this just before
        /// choosing a bracket branch.
        /// </summary>
        private void ZFV()
        {
            VN.YQ = (VN.RQ = (VN.SQ = (VN.BQ = (VN.TQ = (VN.AQ = (VN.MQ = (VN.LQ = (VN.CQ = (VN.UQ = (VN.ZQ = (VN.KQ = (VN.FX = (VN.VX = (VN.QX = (VN.GX = (VN.VG = (VN.ZX = (VN.JX = (VN.UX = 0.0)))))))))))))))))));
            VN.HQ = (VN.GQ = (VN.MV = (VN.KV = (VN.XQ = (VN.FQ = (VN.AV = (VN.DQ = (VN.VQ = (VN.PV = (VN.TV = 0.0))))))))));
        }

        /// <summary>
        /// True when any of twelve fields on the first TP_L row passes LYH.
        /// </summary>
        public bool OFV
        {
            get
            {
                TaxQCDataRep.VHH row = ZS.TP_L.Rows[0] as TaxQCDataRep.VHH;
                return LYH(row.YH) || LYH(row.JH) || LYH(row.D) || LYH(row.R) || LYH(row.E) || LYH(row.Z) || LYH(row.O) || LYH(row.K) || LYH(row.T) || LYH(row.M) || LYH(row.FH) || LYH(row.HH);
            }
        }

        public bool KFV
        {
            get
            {
                TaxQCDataRep.MI row = ZS.LM53.Rows[0] as TaxQCDataRep.MI;
                return LYH(row.K);
            }
        }

        /// <summary>
        /// Copies VH values into the TP_L row and sums pairs of fields. It then checks the total
        /// against an amount read from FS10, and finally derives the limited figure from the LM53
        /// row.
        /// </summary>
        private void TFV()
        {
            TaxQCDataRep.VHH row = ZS.TP_L.Rows[0] as TaxQCDataRep.VHH;
            row.E = VH.PV;
            if (QJH(VH.PV) && LYH(VH.IV))
            {
                row.U = "757126d4e5";
            }
            else
            {
                row.U = "";
            }
            row.Z = VH.FV;
            row.O = VH.FQ;
            row.K = VH.XV;
            // The pair sums must come first because VN.VH is built from R and M. D and T are
            // filled but do not feed VN.VH.
            row.D = row.S + row.B;
            row.R = row.N + row.C;
            row.T = row.W + row.A;
            row.M = row.P + row.L;
            row.VH = row.R + row.Z + row.K + row.M + row.HH;
            if (!RRH(K.YX.FS10.Rows[0], FQX.D(15529)))
            {
                double amount = MYH(K.YX.FS10, "6aaf2729f3f71c2083");
                // A mismatch is a positive total that XJH rejects against the FS10 amount, or a
                // negative total while LYH(amount) holds.
                if (((row.VH > 0.0 && !XJH(amount, row.VH)) || (row.VH < 0.0 && LYH(amount))) && !IZ)
                {
                    // IZ is set around the three calls so that this block cannot start again while
                    // they run, and is cleared afterwards.
                    IZ = true;
                    DUH();
                    CUH();
                    YCH();
                    IZ = false;
                }
            }
            row.DH = row.GH;
            row.YH = row.VH + row.QH + row.DH;
            TaxQCDataRep.MI limitRow = ZS.LM53.Rows[0] as TaxQCDataRep.MI;
            limitRow.M = limitRow.T + limitRow.W + limitRow.A;
            limitRow.P = HRH(limitRow.K, limitRow.M);
            // The percentage field is divided by 100.0, so L = 15 passes 0.15 to VRH. The same
            // result goes to both FH and JH.
            row.JH = (limitRow.FH = VRH(limitRow.P, limitRow.L / 100.0));
        }

        /// <summary>
        /// True when either of the two TP_M amounts read through MYH passes LYH.
        /// </summary>
        public bool WFV => LYH(MYH(ZS.TP_M, "753ad70e3e6930")) || LYH(MYH(ZS.TP_M, "1c088957af8732"));

        /// <summary>
        /// Fills the TP_M row. R defaults from this.A.HQ and N defaults to S unless their flags are
        /// set or K.DX holds. N is then capped at S, and TS.KD receives the final N.
        /// </summary>
        private void AFV()
        {
            TaxQCDataRep.QHH row = ZS.TP_M.Rows[0] as TaxQCDataRep.QHH;
            if (!RRH(row, "2860c9794d32") && !K.DX)
            {
                row.R = this.A.HQ;
            }
            row.S = row.D + row.R;
            if (!RRH(row, "6678087229b1") && !K.DX)
            {
                row.N = row.S;
            }
            // For example, with S = 1000 and N = 1200 entered, N becomes 1000 unless K.DX holds.
            if (row.N > row.S && !K.DX)
            {
                row.N = row.S;
            }
            row.B = HRH(row.S, row.N);
            TS.KD = row.N;
        }

        public bool MFV
        {
            get
            {
                TaxQCDataRep.XHH row = ZS.TP_N.Rows[0] as TaxQCDataRep.XHH;
                return LYH(row.D) || LYH(row.S) || LYH(row.N) || LYH(row.B) || (LYH(row.M) && VJH(row.C) && VJH(row.E)) || LYH(row.U) || LYH(row.T) || LYH(row.A) || LYH(row.P) || RRH(row, "a7b8a595fd1cb9e6b11fe736") || LYH(row.EH) || LYH(row.RH);
            }
        }

        /// <summary>
        /// Fills the TP_N row from TS values and lookups, then writes P to TS.TX and a capped
        /// HRH(M, B) to TS.ZX.
        /// </summary>
        private void PFV()
        {
            TaxQCDataRep.XHH row = ZS.TP_N.Rows[0] as TaxQCDataRep.XHH;
            row.R = TS.LQ;
            row.B = row.D + row.R + row.S + row.N;
            row.C = TS.BV;
            row.E = TS.IV;
            row.Z = AJH("1400eb5c", "56657966");
            row.O = MYH(ZS.TP_D154, "0bfd579b29bb") * LZ;
            row.K = AJH("1400e3ba", "38533b9b");
            if (!RRH(row, "af82dc6211163aa0a9"))
            {
                // A is recomputed from TS only when this flag is absent; otherwise the stored
                // value is kept.
                row.A = HRH(TS.VQ, TS.KG);
            }
            row.M = row.C + row.E + row.U + row.Z + row.O + row.K + row.T + row.A;
            row.P = HRH(row.B, row.M);
            TS.ZX = HRH(row.M, row.B);
            // TS.ZX is capped at RH before it is copied into CH.
            if (TS.ZX > row.RH)
            {
                TS.ZX = row.RH;
            }
            row.L = TS.DG;
            if (!RRH(row, "a7b8a595fd1cb9e6b11fe736"))
            {
                row.FH = TS.SG;
            }
            row.VH = row.L + row.FH;
            // GH and DH carry M and B only when VH is positive, so YH and JH collapse to HRH of
            // zeros otherwise.
            if (row.VH > 0.0)
            {
                row.GH = row.M;
                row.DH = row.B;
            }
            else
            {
                row.GH = (row.DH = 0.0);
            }
            row.YH = HRH(row.GH, row.DH);
            row.JH = HRH(row.VH, row.YH);
            // SH and NH are counted in BH only when RH is positive.
            if (row.RH > 0.0)
            {
                row.SH = row.P;
                row.NH = row.JH;
            }
            else
            {
                row.SH = (row.NH = 0.0);
            }
            row.BH = row.RH + row.SH + row.NH;
            row.CH = TS.ZX;
            row.EH = HRH(row.BH, row.CH);
            TS.TX = row.P;
        }

        /// <summary>
        /// Returns false at once when the MS flag is set, or when VJH holds for K and VH and the
        /// second flag is absent. The thresholds below use EO, ZO and KO under GRH, and CO, UO and
        /// OO otherwise.
        /// </summary>
        public bool IFV
        {
            get
            {
                if (RRH(MS, "bc15f133712afc4b3d"))
                {
                    return false;
                }
                string firstText = PYH("b95783eeab74cb", "46b091a2b162be");
                string secondText = PYH("b95783eeab74cb", "d4bbea2871f8ab");
                if (VJH(MS.K) && VJH(MS.VH) && !RRH(MS, "f7205f85a8cde13e"))
                {
                    return false;
                }
                double total = MS.A + MS.XH;
                // Chooses which limit NH is checked against: ZO or UO when not marked, KO or OO
                // when marked.
                bool marked = !MS.HQ() && RRH(MS.S);
                bool qualifies = true;
                if (GRH)
                {
                    if (total <= EO)
                    {
                        qualifies = false;
                    }
                    else if (!marked && MS.NH > ZO)
                    {
                        qualifies = false;
                    }
                    else if (marked && MS.NH > KO)
                    {
                        qualifies = false;
                    }
                }
                else if (total <= CO)
                {
                    qualifies = false;
                }
                else if (!marked && MS.NH > UO)
                {
                    qualifies = false;
                }
                else if (marked && MS.NH > OO)
                {
                    qualifies = false;
                }
                // Any one of these counts as covered. The two texts count only when both are
                // non-blank after trimming.
                bool covered = LYH(MS.TH) || LYH(TS.CR) || (!(firstText.Trim().Length == 0) && !(secondText.Trim().Length == 0)) || (!MS.GQ() && RRH(MS.B)) || LYH(MS.ZH);
                if (!qualifies && !covered)
                {
                    // When the row neither qualifies nor is covered, the result rests on the flag
                    // only if one of these four PS fields passes LYH.
                    if (LYH(PS.K) || LYH(PS.GH) || LYH(PS.AH) || LYH(PS.JV))
                    {
                        return RRH(MS, "f7205f85a8cde13e");
                    }
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Returns the same result as IFV, computed again on each read.
        /// </summary>
        public bool LFV => IFV;

        /// <summary>
        /// Sets DH on the TP_P row at index T. It takes the first four characters of GH when ZX()
        /// is false and GH is longer than four, or GH unchanged when it is shorter, and empty when
        /// ZX() holds. For example, "123456" gives "1234".
        /// </summary>
        private void FHV()
        {
            TaxQCDataRep.GHH row = ZS.TP_P.Rows[T] as TaxQCDataRep.GHH;
            if (!row.ZX() && row.GH.Length > 4)
            {
                row.DH = row.GH.Substring(0, 4);
            }
            else if (!row.ZX())
            {
                row.DH = row.GH;
            }
            else
            {
                row.DH = "";
            }
        }
    }
}
#pragma warning restore
