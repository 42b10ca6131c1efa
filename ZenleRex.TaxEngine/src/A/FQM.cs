/*
 * Combines partnership slip rows from the T5013 table with the summary, attachment and statement
 * tables of the current form. UXK spreads a remaining balance across the T1163P1 slip and the
 * T2043Att detail rows and fills the T2043 summary row. GVZ builds validation messages on top of
 * that result. GetActivityTypes sorts each slip into activity codes, and YVZ and OVZ use those
 * codes by index to build XML financial items or a fixed-width text record. RXK totals slip
 * amounts per activity group, stores any changed total in UZ and reruns the matching recompute
 * method (IXK, CXK, SXK, HXK, YXK, EXK). Every step reads the form flags that the constructor sets
 * from the form name.
 */
using ZenleRex.TaxEngine;
using System;
using System.Collections.Generic;
using System.Data;

namespace A
{
    /// <summary>
    /// Abstract base over ME, built from a GLM form. The form name read in the constructor decides
    /// which flags are set, and those flags decide which summary columns and which slip amounts
    /// each computation touches.
    /// </summary>
    public abstract class FQM : ME
    {
        /// <summary>
        /// Taken from P.DM.T5013 at construction. XVZ, YVZ and OVZ index this same table by
        /// rowIndex, and GVZ and RXK walk it, so any row index passed in refers to its Rows order.
        /// </summary>
        private ZenleRex.TaxEngine.TaxDataRep.T5013DataTable partnershipSlips;

        /// <summary>
        /// True when the form name equals any of four keys (3668, 3678, 4229, 3673). YXK adds the
        /// T1163P1 columns into its farming totals only when this is set.
        /// </summary>
        protected bool TH;

        /// <summary>
        /// True when any of YH, OH, PH or CH is set. It is not the same as TH: key 798 sets IH
        /// through OH but not TH, and key 4229 sets TH but not IH. UXK and GVZ compute slip amounts
        /// and run the summary checks only when this is set.
        /// </summary>
        protected bool IH;

        /// <summary>
        /// Key 3668, which is also one of TH's keys. UXK checks YH, OH, PH and CH in that order and
        /// writes into the columns of the first one set; for YH these are M, U and FZ.
        /// </summary>
        protected bool YH;

        /// <summary>
        /// Key 798. Routes UXK's total, credit and balance to summary columns Q, L and XZ.
        /// </summary>
        protected bool OH;

        /// <summary>
        /// Key 3673. Routes UXK's results to N, B and GZ.
        /// </summary>
        protected bool PH;

        /// <summary>
        /// Key 3678. Routes UXK's results to W, D and QZ.
        /// </summary>
        protected bool CH;

        /// <summary>
        /// Reads form.BA once and compares it against fixed keys to set every flag. The nested if
        /// chain for TH stops at the first match, so its result equals the OR of the four
        /// comparisons.
        /// </summary>
        public FQM(GLM form) : base(form)
        {
            this.partnershipSlips = P.DM.T5013;
            string formName = form.BA;
            bool usesSlipDetails = formName.Equals(YNM.K(3668));
            if (!usesSlipDetails)
            {
                usesSlipDetails = formName.Equals(YNM.K(3678));
                if (!usesSlipDetails)
                {
                    usesSlipDetails = formName.Equals(YNM.K(4229));
                    if (!usesSlipDetails)
                    {
                        usesSlipDetails = formName.Equals(YNM.K(3673));
                    }
                }
            }
            this.TH = usesSlipDetails;
            this.YH = formName.Equals(YNM.K(3668));
            this.OH = formName.Equals(YNM.K(798));
            this.PH = formName.Equals(YNM.K(3673));
            this.CH = formName.Equals(YNM.K(3678));
            this.IH = this.YH || this.OH || this.PH || this.CH;
        }

        /// <summary>
        /// Recomputes the T2043 summary row at index C from the slip tables. It returns counter, or
        /// counter + 1 when the T1163P1 slip takes part of the remaining balance. With the default
        /// of -1, a caller that passes nothing gets -1 or 0. Row C of T2043 and row 0 of T1163P1
        /// must exist, because both are cast with as and dereferenced without a null check.
        /// </summary>
        protected int UXK(int counter = -1)
        {
            ZenleRex.TaxEngine.TaxDataRep.FDA summary = P.DM.T2043.Rows[this.C] as ZenleRex.TaxEngine.TaxDataRep.FDA;
            // By precedence this reads !IH || (!summary.IZ() && K starts with the key). Amounts
            // are therefore always cleared when IH is false; otherwise they are cleared only when
            // IZ() is false and K has that prefix.
            bool excludeAmounts = !this.IH || !summary.IZ() && summary.K.StartsWith(YNM.K(1102));
            int result = counter;
            // When IH is false, the summary totals and VZ.TZ are zeroed, so nothing from an
            // earlier run survives.
            if (this.IH)
            {
                // MZ is the Line237 total over all slips plus summary.AZ. It is the starting
                // balance that the slip and detail rows below draw from.
                summary.KZ = this.RQZ(this.partnershipSlips, this.partnershipSlips.Line237Column);
                summary.MZ = summary.KZ + summary.AZ;
            }
            else
            {
                summary.KZ = 0.0;
                summary.MZ = 0.0;
                this.VZ.TZ = 0.0;
            }
            // Clears A and the four per-form total columns before the loops, so only the column
            // chosen later ends up nonzero.
            summary.A = (summary.M = (summary.Q = (summary.N = (summary.W = 0.0))));
            double remaining;
            // remaining starts as MZ minus the Line237Used total; the assignment inside the call
            // keeps that value for the loops. noneRemaining is computed once from this starting
            // value and is not rechecked as remaining shrinks.
            bool noneRemaining = this.ZQZ(remaining = summary.MZ - this.RQZ(this.partnershipSlips, this.partnershipSlips.Line237UsedColumn));
            double total = 0.0;
            ZenleRex.TaxEngine.TaxDataRep.EBA slip = P.DM.T1163P1.Rows[0] as ZenleRex.TaxEngine.TaxDataRep.EBA;
            // Same prefix test as for excludeAmounts, applied to the slip's own CK. When it is
            // true, the user's PK is kept unless it exceeds the balance.
            bool keepUserAmount = !slip.NQ() && slip.CK.StartsWith(YNM.K(1102));
            // The T1163P1 slip is applied only when UK is positive and T2043Att has at least one
            // row. Its amounts go into attachment row 0.
            if (slip.UK > 0.0)
            {
                if (P.DM.T2043Att.Rows.Count > 0)
                {
                    ZenleRex.TaxEngine.TaxDataRep.XDA attachment = P.DM.T2043Att.Rows[0] as ZenleRex.TaxEngine.TaxDataRep.XDA;
                    attachment.A = (excludeAmounts ? 0.0 : slip.XK);
                    attachment.M = (excludeAmounts ? 0.0 : slip.DK);
                    attachment.U = (excludeAmounts ? 0.0 : slip.WK);
                    // L is M + U plus the row's existing Q, so Q is the one amount kept from
                    // earlier input. N is then ULZ of A and L.
                    attachment.L = attachment.M + attachment.U + attachment.Q;
                    attachment.N = this.ULZ(attachment.A, attachment.L);
                    // With balance left, N positive and YK positive, PK either becomes the balance
                    // truncated toward zero (1234.99 becomes 1234) or, when kept, is capped at
                    // that value unless P.WM is set. remaining then becomes ULZ(remaining, PK), N
                    // is cleared so it adds nothing to total, and the return value becomes counter
                    // + 1.
                    if (!noneRemaining && attachment.N > 0.0)
                    {
                        if (slip.YK > 0)
                        {
                            if (!keepUserAmount)
                            {
                                slip.PK = (int)remaining;
                            }
                            else
                            {
                                if (slip.PK > (int)remaining)
                                {
                                    if (!P.WM)
                                    {
                                        slip.PK = (int)remaining;
                                    }
                                }
                            }
                            remaining = this.ULZ(remaining, (double)slip.PK);
                            attachment.N = 0.0;
                            result = counter + 1;
                        }
                    }
                    total += attachment.N;
                }
            }
            // Visits every T2043Att row, including row 0 handled above. A row is skipped when it
            // is not an XDA, when NK() is true, or when Z is 0.
            foreach (object obj in P.DM.T2043Att.Rows)
            {
                ZenleRex.TaxEngine.TaxDataRep.XDA detail = obj as ZenleRex.TaxEngine.TaxDataRep.XDA;
                if (detail != null)
                {
                    if (!detail.NK())
                    {
                        if (detail.Z != 0)
                        {
                            // detail.K is a row index into both T2042P2 and T2042P1, so each of
                            // those tables needs at least K + 1 rows.
                            int slipIndex = detail.K;
                            ZenleRex.TaxEngine.TaxDataRep.VDA partnership = P.DM.T2042P2.Rows[slipIndex] as ZenleRex.TaxEngine.TaxDataRep.VDA;
                            ZenleRex.TaxEngine.TaxDataRep.EWA partnershipInfo = P.DM.T2042P1.Rows[slipIndex] as ZenleRex.TaxEngine.TaxDataRep.EWA;
                            // Amounts are refreshed from the partnership only when ZQZ, or AQZ
                            // against 100.0, holds for QZ. Otherwise the detail row keeps the A,
                            // M, U, L and N it already had.
                            if (this.ZQZ(partnershipInfo.QZ) || this.AQZ(partnershipInfo.QZ, 100.0))
                            {
                                detail.A = (excludeAmounts ? 0.0 : partnership.SZ);
                                detail.M = (excludeAmounts ? 0.0 : partnership.JZ);
                                detail.U = (excludeAmounts ? 0.0 : partnership.BZ);
                                detail.L = detail.M + detail.U + detail.Q;
                                detail.N = this.ULZ(detail.A, detail.L);
                            }
                            // Recomputed for each partnership from its own HX() and XK, which
                            // overwrites the value taken from the slip.
                            keepUserAmount = !partnership.HX() && partnership.XK.StartsWith(YNM.K(1102));
                            // Same balance logic as for the slip, but with the double AK and no
                            // truncation. It runs only when the three partnership amounts sum
                            // above zero and QZ is positive. The balance carries from row to row,
                            // so earlier rows claim it first.
                            if (!noneRemaining && partnership.SZ + partnership.JZ + partnership.BZ > 0.0)
                            {
                                if (partnershipInfo.QZ > 0.0)
                                {
                                    if (!keepUserAmount)
                                    {
                                        partnership.AK = remaining;
                                    }
                                    else
                                    {
                                        if (partnership.AK > remaining)
                                        {
                                            if (!P.WM)
                                            {
                                                partnership.AK = remaining;
                                            }
                                        }
                                    }
                                    remaining = this.ULZ(remaining, partnership.AK);
                                    detail.N = 0.0;
                                }
                            }
                            total += detail.N;
                        }
                    }
                }
            }
            // A holds the sum of the N values left over after the balance was applied.
            summary.A = total;
            // Passes total through FLZ with 0.173, then through FLZ with 0.01, and rounds to two
            // decimals with midpoints away from zero. A result of 12.345 becomes 12.35.
            double credit = Math.Round(this.FLZ(this.FLZ(total, 0.173), 0.01), 2, MidpointRounding.AwayFromZero);
            // All four credit columns are zeroed first, so T, the sum computed after the branches,
            // equals the single credit written below.
            summary.D = (summary.B = (summary.L = (summary.U = 0.0)));
            // When none of the four flags is set, no total, credit or balance column is written
            // and T stays 0.
            if (this.YH)
            {
                summary.M = total;
                summary.U = credit;
                summary.FZ = summary.MZ;
            }
            else
            {
                if (this.OH)
                {
                    summary.Q = total;
                    summary.L = credit;
                    summary.XZ = summary.MZ;
                }
                else
                {
                    if (this.PH)
                    {
                        summary.N = total;
                        summary.B = credit;
                        summary.GZ = summary.MZ;
                    }
                    else
                    {
                        if (this.CH)
                        {
                            summary.W = total;
                            summary.D = credit;
                            summary.QZ = summary.MZ;
                        }
                    }
                }
            }
            summary.T = summary.U + summary.L + summary.B + summary.D;
            summary.R = summary.T;
            summary.VZ = summary.E;
            // UZ is MZ + R + VZ, with VZ copied from E. The same value is stored into this.VZ.TZ.
            summary.UZ = summary.MZ + summary.R + summary.VZ;
            this.VZ.TZ = summary.UZ;
            return result;
        }

        /// <summary>
        /// Counts how many of six amount groups on slip row rowIndex have a non-null column that
        /// passes EGZ. Each group adds at most 1, so the result is 0 to 6. An index at or beyond
        /// the row count returns 0 instead of throwing. GVZ validates only slips where this is
        /// nonzero.
        /// </summary>
        protected override int XVZ(int rowIndex)
        {
            if (this.partnershipSlips.Rows.Count <= rowIndex)
            {
                return 0;
            }
            int count = 0;
            ZenleRex.TaxEngine.TaxDataRep.HDA slipRow = this.partnershipSlips.Rows[rowIndex] as ZenleRex.TaxEngine.TaxDataRep.HDA;
            // Each column is tested with IsNull by its key before EGZ reads the typed property, so
            // a null column never contributes.
            if ((!slipRow.IsNull(YNM.K(7643)) && this.EGZ(slipRow.WZ)) || (!slipRow.IsNull(YNM.K(5703)) && this.EGZ(slipRow.IZ)) || (!slipRow.IsNull(YNM.K(4016)) && this.EGZ(slipRow.LZ)) || (!slipRow.IsNull(YNM.K(5703)) && this.EGZ(slipRow.IZ)))
            {
                count++;
            }
            if ((!slipRow.IsNull(YNM.K(472879)) && this.EGZ(slipRow.YZ)) || (!slipRow.IsNull(YNM.K(472892)) && this.EGZ(slipRow.CK)))
            {
                count++;
            }
            if ((!slipRow.IsNull(YNM.K(5733)) && this.EGZ(slipRow.OZ)) || (!slipRow.IsNull(YNM.K(472907)) && this.EGZ(slipRow.HK)))
            {
                count++;
            }
            if ((!slipRow.IsNull(YNM.K(5746)) && this.EGZ(slipRow.PZ)) || (!slipRow.IsNull(YNM.K(472922)) && this.EGZ(slipRow.EK)))
            {
                count++;
            }
            if ((!slipRow.IsNull(YNM.K(3767)) && this.EGZ(slipRow.FZ)) || (!slipRow.IsNull(YNM.K(9925)) && this.EGZ(slipRow.XZ)) || (!slipRow.IsNull(YNM.K(472937)) && this.EGZ(slipRow.BK)) || (!slipRow.IsNull(YNM.K(466172)) && this.EGZ(slipRow.RK)))
            {
                count++;
            }
            if ((!slipRow.IsNull(YNM.K(3873)) && this.EGZ(slipRow.GZ)) || (!slipRow.IsNull(YNM.K(472952)) && this.EGZ(slipRow.KA)))
            {
                count++;
            }
            return count;
        }

        /// <summary>
        /// Extends the base message list. When IH is set it adds summary-level checks; then, for
        /// every slip row with a nonzero XVZ count, it adds per-slip checks tagged with a reference
        /// string. Messages are only added, never removed.
        /// </summary>
        protected override YZM GVZ
        {
            get
            {
                YZM messages = base.GVZ;
                if (this.IH)
                {
                    ZenleRex.TaxEngine.TaxDataRep.FDA summary = P.DM.T2043.Rows[this.C] as ZenleRex.TaxEngine.TaxDataRep.FDA;
                    ZenleRex.TaxEngine.TaxDataRep.EBA slip = P.DM.T1163P1.Rows[0] as ZenleRex.TaxEngine.TaxDataRep.EBA;
                    // total starts from summary.A as UXK left it. It adds the slip's XK only when
                    // PK is positive and ZQZ(summary.MZ) holds. These checks read what UXK wrote,
                    // so they depend on UXK having run.
                    double total = summary.A;
                    if (slip.PK > 0.0)
                    {
                        if (this.ZQZ(summary.MZ))
                        {
                            total += slip.XK;
                        }
                    }
                    // Adds the not-required message when ZQZ(R) is false and total is under 25000.
                    // A total of 24000 triggers it; a total of exactly 25000 does not.
                    if (!this.ZQZ(summary.R) && total < 25000.0)
                    {
                        messages.Add(BZM.L(NZM.T2043_Not_required));
                    }
                    // reported sums three lookups by key pair, and proceeds comes from one more.
                    // When AQZ of the two fails, both are formatted with the same format key into
                    // the error message, proceeds first.
                    double reported = this.RQZ(YNM.K(18597), YNM.K(472967)) + this.RQZ(YNM.K(191), YNM.K(472980)) + this.HGZ(YNM.K(176), YNM.K(18962));
                    double proceeds = this.CGZ(YNM.K(3644), YNM.K(3655));
                    if (!this.AQZ(reported, proceeds))
                    {
                        messages.Add(BZM.B(NZM.T2043_L67077_Error, string.Format(YNM.K(6381), proceeds), string.Format(YNM.K(6381), reported)));
                    }
                }
                for (int i = 0; i < this.partnershipSlips.Rows.Count; i++)
                {
                    if (this.XVZ(i) != 0)
                    {
                        ZenleRex.TaxEngine.TaxDataRep.HDA slipRow = this.partnershipSlips.Rows[i] as ZenleRex.TaxEngine.TaxDataRep.HDA;
                        // The reference wraps the 1-based slip number, so row 0 is reported as
                        // slip 1.
                        string reference = YNM.K(19620) + (i + 1).ToString() + YNM.K(2525);
                        // Start and end dates fall back to empty strings when GM() or LM() is
                        // true, so CLZ always receives a string.
                        string startDate = slipRow.GM() ? "" : slipRow.M;
                        string endDate;
                        if (!slipRow.LM())
                        {
                            endDate = slipRow.U;
                        }
                        else
                        {
                            endDate = "";
                        }
                        this.CLZ(messages, startDate, endDate, this.WLZ(slipRow, YNM.K(473003)), reference, null);
                        int[] activityTypes = this.GetActivityTypes(slipRow);
                        // Only the first activity type is checked. With no types, or an empty
                        // NAICS value, a message is always added. A rental first type gets
                        // RENTAL_NAICS without the reference; any other type gets NAICS_Not_Valid
                        // with the reference and the code.
                        if (activityTypes.Length == 0 || this.SGZ(slipRow, YNM.K(473018)).Length == 0 || !this.IsNaicsValidForActivity(activityTypes[0], slipRow.B))
                        {
                            if (activityTypes.Length != 0 && activityTypes[0] == 1)
                            {
                                messages.Add(BZM.L(NZM.RENTAL_NAICS));
                            }
                            else
                            {
                                messages.Add(BZM.B(NZM.NAICS_Not_Valid, reference, this.SGZ(slipRow, YNM.K(473018))));
                            }
                        }
                        // The partner-id message needs both identifiers to fail: the partnership
                        // number is missing or not 9 characters, and the tax shelter number is
                        // missing or not 8 characters. A 9-character partnership number alone is
                        // enough to skip it.
                        if (slipRow.VU() || slipRow.O.Length != 9)
                        {
                            if (slipRow.KU() || slipRow.P.Length != 8)
                            {
                                messages.Add(BZM.N(NZM.T5013_PARTNER_ID_TSID, reference));
                            }
                        }
                        if (!slipRow.VU())
                        {
                            if (slipRow.O.Length != 0)
                            {
                                int partnershipNumber;
                                // By precedence this reads Length != 9 || (!LGZ && !TryParse). A
                                // 9-character value passes if ME.LGZ accepts it or if it parses as
                                // an int.
                                if (slipRow.O.Length != 9 || !ME.LGZ(slipRow.O) && !int.TryParse(slipRow.O, out partnershipNumber))
                                {
                                    messages.Add(BZM.N(NZM.PartNumberError, reference));
                                }
                            }
                        }
                        if (!slipRow.KU())
                        {
                            if (slipRow.P.Length != 0)
                            {
                                // The tax shelter number has no int fallback. It must be exactly 8
                                // characters and must pass ME.LGZ.
                                if (slipRow.P.Length != 8 || !ME.LGZ(slipRow.P))
                                {
                                    messages.Add(BZM.N(NZM.TaxShelterNumberError, reference));
                                }
                            }
                        }
                        // Only non-rental types need a name. The first such type that finds JM()
                        // true, or Q blank after Trim, adds the message and stops the loop.
                        // Because Q is the same for every type, the message appears at most once
                        // per slip.
                        foreach (int activityType in activityTypes)
                        {
                            if (activityType != 1)
                            {
                                if (!slipRow.JM())
                                {
                                    if (slipRow.Q.Trim().Length != 0)
                                    {
                                        continue;
                                    }
                                }
                                messages.Add(BZM.N(NZM.SFDBusinessNameMissing, reference));
                                break;
                            }
                        }
                        // Each of the five net columns (IZ, CK, EK, HK, KA) is tested with XQZ
                        // against 0.0 when it is not null. A failing column adds F5013L24 with its
                        // own key and the slip reference.
                        if (!slipRow.CF() && this.XQZ(slipRow.IZ, 0.0))
                        {
                            messages.Add(BZM.B(NZM.F5013L24, YNM.K(473029), reference));
                        }
                        if (!slipRow.AQ() && this.XQZ(slipRow.CK, 0.0))
                        {
                            messages.Add(BZM.B(NZM.F5013L24, YNM.K(473036), reference));
                        }
                        if (!slipRow.XQ() && this.XQZ(slipRow.EK, 0.0))
                        {
                            messages.Add(BZM.B(NZM.F5013L24, YNM.K(473043), reference));
                        }
                        if (!slipRow.UQ() && this.XQZ(slipRow.HK, 0.0))
                        {
                            messages.Add(BZM.B(NZM.F5013L24, YNM.K(473050), reference));
                        }
                        if (!slipRow.DQ() && this.XQZ(slipRow.KA, 0.0))
                        {
                            messages.Add(BZM.B(NZM.F5013L24, YNM.K(473057), reference));
                        }
                    }
                }
                return messages;
            }
        }

        /// <summary>
        /// Sorts a slip into activity codes in a fixed order: 1 from WZ and LZ or IZ, 2 from YZ +
        /// FA or CK, 3 from OZ or HK, 2 again from PZ, 5 from FZ, BK and CZ or RK, and 4 from GZ
        /// and SZ or KA. A gross column counts only when its null-check method is false. A group
        /// qualifies when the gross sum or its net column passes EGZ. YVZ and OVZ index into the
        /// returned array, so this order defines what activityIndex means.
        /// </summary>
        private int[] GetActivityTypes(ZenleRex.TaxEngine.TaxDataRep.HDA slipRow)
        {
            List<int> types = new List<int>();
            double amount = 0.0;
            amount = 0.0;
            if (!slipRow.DF())
            {
                amount += slipRow.WZ;
            }
            if (!slipRow.XF())
            {
                amount += slipRow.LZ;
            }
            // Example: a slip with only OZ = 500 and RK = 200 yields [3, 5], provided EGZ accepts
            // both values.
            if (this.EGZ(amount) || (!slipRow.CF() && this.EGZ(slipRow.IZ)))
            {
                types.Add(1);
            }
            amount = 0.0;
            if (!slipRow.HF())
            {
                amount += slipRow.YZ + slipRow.FA;
            }
            if (this.EGZ(amount) || (!slipRow.AQ() && this.EGZ(slipRow.CK)))
            {
                types.Add(2);
            }
            amount = 0.0;
            if (!slipRow.VX())
            {
                amount += slipRow.OZ;
            }
            if (this.EGZ(amount) || (!slipRow.UQ() && this.EGZ(slipRow.HK)))
            {
                types.Add(3);
            }
            amount = 0.0;
            if (!slipRow.KX())
            {
                amount += slipRow.PZ;
            }
            if (this.EGZ(amount) || (!slipRow.AQ() && this.EGZ(slipRow.CK)))
            {
                types.Add(2);
            }
            amount = 0.0;
            if (!slipRow.RU())
            {
                amount += slipRow.FZ;
            }
            if (!slipRow.DG())
            {
                amount += slipRow.BK;
            }
            if (!slipRow.MX())
            {
                amount += slipRow.CZ;
            }
            if (this.EGZ(amount) || (!slipRow.QQ() && this.EGZ(slipRow.RK)))
            {
                types.Add(5);
            }
            amount = 0.0;
            if (!slipRow.AF())
            {
                amount += slipRow.GZ;
            }
            if (!slipRow.FX())
            {
                amount += slipRow.SZ;
            }
            if (this.EGZ(amount) || (!slipRow.DQ() && this.EGZ(slipRow.KA)))
            {
                types.Add(4);
            }
            return types.ToArray();
        }

        /// <summary>
        /// Type 1 needs the code to start with a fixed prefix and to pass LXK. Types 2 to 5 pass if
        /// LXK, NXK or QXK does; all three call GXK with the same code, so this repeats one table
        /// lookup up to three times. Any other type is accepted.
        /// </summary>
        private bool IsNaicsValidForActivity(int activityType, string naicsCode)
        {
            bool result;
            if (activityType == 1)
            {
                result = (naicsCode.StartsWith(YNM.K(473064)) && this.LXK(naicsCode));
            }
            else
            {
                if (2 <= activityType && activityType <= 5)
                {
                    result = (this.LXK(naicsCode) || this.NXK(naicsCode) || this.QXK(naicsCode));
                }
                else
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Scans every row of the table from ME.ZNZ for a keyed cell equal to the code. Equals on
        /// the boxed cell depends on its type, so a cell stored as a number never equals the
        /// string. Exceptions raised during the scan, such as a missing column, return false
        /// instead of propagating.
        /// </summary>
        protected bool GXK(string naicsCode)
        {
            DataTable naicsTable = ME.ZNZ();
            try
            {
                foreach (DataRow dataRow in naicsTable.Rows)
                {
                    if (dataRow[YNM.K(2311)].Equals(naicsCode))
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        protected bool QXK(string naicsCode)
        {
            return this.GXK(naicsCode);
        }

        protected bool LXK(string naicsCode)
        {
            return this.GXK(naicsCode);
        }

        protected bool NXK(string naicsCode)
        {
            return this.GXK(naicsCode);
        }

        /// <summary>
        /// Fills one SelectedFinancialDataType for the activityIndex-th entry of GetActivityTypes
        /// on slip row rowIndex. It sums that group's gross columns, passes the sum to the matching
        /// Create method, and sets the choice element name to match the item. Types outside 1 to 5
        /// leave financialData unchanged. An activityIndex beyond the array throws.
        /// </summary>
        protected override void YVZ(ZenleRex.TaxEngine.CRAXML.SelectedFinancialDataType financialData, int rowIndex, int activityIndex)
        {
            ZenleRex.TaxEngine.TaxDataRep.HDA slipRow = this.partnershipSlips.Rows[rowIndex] as ZenleRex.TaxEngine.TaxDataRep.HDA;
            double income = 0.0;
            switch (this.GetActivityTypes(slipRow)[activityIndex])
            {
                case 1:
                    {
                        income += slipRow.WZ;
                        income += slipRow.LZ;
                        financialData.Item = this.CreateRentalData(slipRow, income);
                        financialData.ItemElementName = ZenleRex.TaxEngine.CRAXML.ItemChoiceType.RealEstateRentalData;
                        break;
                    }
                case 2:
                    {
                        income += slipRow.YZ + slipRow.FA;
                        income += slipRow.PZ;
                        financialData.Item = this.CreateBusinessData(slipRow, income);
                        financialData.ItemElementName = ZenleRex.TaxEngine.CRAXML.ItemChoiceType.BusinessActivityData;
                        break;
                    }
                case 3:
                    {
                        income += slipRow.OZ;
                        financialData.Item = this.CreateProfessionalData(slipRow, income);
                        financialData.ItemElementName = ZenleRex.TaxEngine.CRAXML.ItemChoiceType.ProfessionalActivityData;
                        break;
                    }
                case 4:
                    {
                        income += slipRow.GZ;
                        income += slipRow.SZ;
                        financialData.Item = this.CreateFishingData(slipRow, income);
                        financialData.ItemElementName = ZenleRex.TaxEngine.CRAXML.ItemChoiceType.FishingActivityData;
                        break;
                    }
                case 5:
                    {
                        income += slipRow.FZ;
                        income += slipRow.BK;
                        income += slipRow.CZ;
                        // XA is added to farming income here even though GetActivityTypes does not
                        // test it. It therefore changes the reported income but not whether
                        // farming is listed.
                        income += slipRow.XA;
                        financialData.Item = this.CreateFarmingData(slipRow, income);
                        financialData.ItemElementName = ZenleRex.TaxEngine.CRAXML.ItemChoiceType.FarmingActivityData;
                        break;
                    }
            }
        }

        /// <summary>
        /// Builds the rental XML item. Optional identifiers are set only at an exact length (15
        /// characters for BusinessNumber, 9 for PartnershipNumber) and are omitted otherwise. There
        /// is no tax shelter or name element. The item carries two return lines: gross income and
        /// IZ as net.
        /// </summary>
        private ZenleRex.TaxEngine.CRAXML.RealEstateRentalDataType CreateRentalData(ZenleRex.TaxEngine.TaxDataRep.HDA slipRow, double income)
        {
            ZenleRex.TaxEngine.CRAXML.RealEstateRentalDataType data = new ZenleRex.TaxEngine.CRAXML.RealEstateRentalDataType();
            if (!slipRow.EM())
            {
                if (slipRow.T.Length == 15)
                {
                    data.BusinessNumber = slipRow.T;
                }
            }
            data.NAICSCode = slipRow.B;
            if (!slipRow.VU())
            {
                if (slipRow.O.Length == 9)
                {
                    data.PartnershipNumber = slipRow.O;
                }
            }
            data.FiscalPeriodStartDate = this.FJZ(slipRow.M);
            data.FiscalPeriodEndDate = this.FJZ(slipRow.U);
            // The street passes through QNZ and is cut to 30 characters. The address is emitted
            // only when the street is nonempty and the postal code is exactly 6 characters; any
            // other postal code length drops the whole address.
            string street = this.QNZ(this.SGZ(slipRow, YNM.K(16845)));
            string postalCode = this.SGZ(slipRow, YNM.K(16903));
            if (street.Length != 0)
            {
                if (postalCode.Length == 6)
                {
                    if (street.Length > 30)
                    {
                        street = street.Substring(0, 30);
                    }
                    data.BusinessAddress = new ZenleRex.TaxEngine.CRAXML.BusinessAddressType();
                    data.BusinessAddress.AddressPostalCode = postalCode;
                    data.BusinessAddress.BusinessAddressStreetText = new ZenleRex.TaxEngine.CRAXML.BusinessAddressStreetText();
                    data.BusinessAddress.BusinessAddressStreetText.Value = street;
                }
            }
            // The indicator and its Specified flag are set together, because XML serialization
            // leaves out an optional value-type element whose Specified flag is false.
            if (this.WLZ(slipRow, YNM.K(473003)))
            {
                data.FinalBusinessYearIndicator = ZenleRex.TaxEngine.CRAXML.FinalBusinessYearIndicator.Item1;
                data.FinalBusinessYearIndicatorSpecified = true;
            }
            if (this.EGZ(slipRow.AZ))
            {
                // The percentage is scaled by 100, rounded and zero-padded to four digits. For
                // example, 12.5 becomes 1250 and 5 becomes 0500. A value of 100 gives 10000, which
                // is five digits, so the field is left unset.
                string percent = Convert.ToString((int)Math.Round(slipRow.AZ * 100.0));
                while (percent.Length < 4)
                {
                    percent = YNM.K(264) + percent;
                }
                if (percent.Length == 4)
                {
                    data.BusinessOwnershipPercent = percent;
                    data.BusinessOwnershipPercentSpecified = true;
                }
            }
            // ReturnLine[0] uses income when RGZ(income) holds, else 1.0. ReturnLine[1] uses IZ
            // under the same test, else 1.0, and reads IZ only when its column is not null.
            data.ReturnLine = new ZenleRex.TaxEngine.CRAXML.GenericReturnLineType[2];
            data.ReturnLine[0] = this.RNZ(YNM.K(14904), this.RGZ(income) ? income : 1.0, YNM.K(191), slipRow.K);
            double netAmount = 1.0;
            if (!slipRow.IsNull(YNM.K(5703)))
            {
                if (this.RGZ(slipRow.IZ))
                {
                    netAmount = slipRow.IZ;
                }
            }
            data.ReturnLine[1] = this.RNZ(YNM.K(473069), netAmount, YNM.K(191), slipRow.K);
            return data;
        }

        /// <summary>
        /// Same layout as the rental item, plus TaxShelterNumber (exactly 8 characters) and
        /// BusinessName. The name is GNZ of Q cut to 30 characters and is set only when JM() is
        /// false and Q is nonempty.
        /// </summary>
        private ZenleRex.TaxEngine.CRAXML.BusinessActivityDataType CreateBusinessData(ZenleRex.TaxEngine.TaxDataRep.HDA slipRow, double income)
        {
            ZenleRex.TaxEngine.CRAXML.BusinessActivityDataType data = new ZenleRex.TaxEngine.CRAXML.BusinessActivityDataType();
            if (!slipRow.EM())
            {
                if (slipRow.T.Length != 0)
                {
                    if (slipRow.T.Length == 15)
                    {
                        data.BusinessNumber = slipRow.T;
                    }
                }
            }
            data.NAICSCode = slipRow.B;
            if (!slipRow.VU())
            {
                if (slipRow.O.Length == 9)
                {
                    data.PartnershipNumber = slipRow.O;
                }
            }
            if (!slipRow.KU())
            {
                if (slipRow.P.Length == 8)
                {
                    data.TaxShelterNumber = slipRow.P;
                }
            }
            data.FiscalPeriodStartDate = this.FJZ(slipRow.M);
            data.FiscalPeriodEndDate = this.FJZ(slipRow.U);
            // text starts from a fixed key and serves first for the name and then for the street.
            // It is reassigned before the address is built, so the name never reaches the address.
            string text = YNM.K(280);
            if (!slipRow.JM())
            {
                if (slipRow.Q.Length != 0)
                {
                    text = this.GNZ(slipRow.Q);
                    if (text.Length > 30)
                    {
                        text = text.Substring(0, 30);
                    }
                    data.BusinessName = new ZenleRex.TaxEngine.CRAXML.BusinessName();
                    data.BusinessName.Value = text;
                }
            }
            text = this.QNZ(this.SGZ(slipRow, YNM.K(16845)));
            string postalCode = this.SGZ(slipRow, YNM.K(16903));
            if (text.Length != 0)
            {
                if (postalCode.Length == 6)
                {
                    if (text.Length > 30)
                    {
                        text = text.Substring(0, 30);
                    }
                    data.BusinessAddress = new ZenleRex.TaxEngine.CRAXML.BusinessAddressType();
                    data.BusinessAddress.AddressPostalCode = postalCode;
                    data.BusinessAddress.BusinessAddressStreetText = new ZenleRex.TaxEngine.CRAXML.BusinessAddressStreetText();
                    data.BusinessAddress.BusinessAddressStreetText.Value = text;
                }
            }
            if (this.WLZ(slipRow, YNM.K(473003)))
            {
                data.FinalBusinessYearIndicator = ZenleRex.TaxEngine.CRAXML.FinalBusinessYearIndicator.Item1;
                data.FinalBusinessYearIndicatorSpecified = true;
            }
            // Uses the same four-digit ownership encoding as CreateRentalData.
            if (this.EGZ(slipRow.AZ))
            {
                string percent = Convert.ToString((int)Math.Round(slipRow.AZ * 100.0));
                while (percent.Length < 4)
                {
                    percent = YNM.K(264) + percent;
                }
                if (percent.Length == 4)
                {
                    data.BusinessOwnershipPercent = percent;
                    data.BusinessOwnershipPercentSpecified = true;
                }
            }
            // Net starts at 1.0, takes CK when CK passes RGZ, and then EK overrides it when EK
            // passes. The two are not added, so when both pass only EK is sent.
            double netAmount = 1.0;
            if (!slipRow.AQ() && this.RGZ(slipRow.CK))
            {
                netAmount = slipRow.CK;
            }
            if (!slipRow.XQ())
            {
                if (this.RGZ(slipRow.EK))
                {
                    netAmount = slipRow.EK;
                }
            }
            data.ReturnLine = new ZenleRex.TaxEngine.CRAXML.GenericReturnLineType[2];
            data.ReturnLine[0] = this.RNZ(YNM.K(14904), this.RGZ(income) ? income : 1.0, YNM.K(191), slipRow.K);
            data.ReturnLine[1] = this.RNZ(YNM.K(473069), netAmount, YNM.K(191), slipRow.K);
            return data;
        }

        /// <summary>
        /// Same as the business item, except that the net return line comes only from HK.
        /// </summary>
        private ZenleRex.TaxEngine.CRAXML.ProfessionalActivityDataType CreateProfessionalData(ZenleRex.TaxEngine.TaxDataRep.HDA slipRow, double income)
        {
            ZenleRex.TaxEngine.CRAXML.ProfessionalActivityDataType data = new ZenleRex.TaxEngine.CRAXML.ProfessionalActivityDataType();
            if (!slipRow.EM())
            {
                if (slipRow.T.Length != 0)
                {
                    if (slipRow.T.Length == 15)
                    {
                        data.BusinessNumber = slipRow.T;
                    }
                }
            }
            data.NAICSCode = slipRow.B;
            if (!slipRow.VU())
            {
                if (slipRow.O.Length == 9)
                {
                    data.PartnershipNumber = slipRow.O;
                }
            }
            if (!slipRow.KU())
            {
                if (slipRow.P.Length == 8)
                {
                    data.TaxShelterNumber = slipRow.P;
                }
            }
            data.FiscalPeriodStartDate = this.FJZ(slipRow.M);
            data.FiscalPeriodEndDate = this.FJZ(slipRow.U);
            string text = YNM.K(280);
            if (!slipRow.JM())
            {
                if (slipRow.Q.Length != 0)
                {
                    text = this.GNZ(slipRow.Q);
                    if (text.Length > 30)
                    {
                        text = text.Substring(0, 30);
                    }
                    data.BusinessName = new ZenleRex.TaxEngine.CRAXML.BusinessName();
                    data.BusinessName.Value = text;
                }
            }
            text = this.QNZ(this.SGZ(slipRow, YNM.K(16845)));
            string postalCode = this.SGZ(slipRow, YNM.K(16903));
            if (text.Length != 0)
            {
                if (postalCode.Length == 6)
                {
                    if (text.Length > 30)
                    {
                        text = text.Substring(0, 30);
                    }
                    data.BusinessAddress = new ZenleRex.TaxEngine.CRAXML.BusinessAddressType();
                    data.BusinessAddress.AddressPostalCode = postalCode;
                    data.BusinessAddress.BusinessAddressStreetText = new ZenleRex.TaxEngine.CRAXML.BusinessAddressStreetText();
                    data.BusinessAddress.BusinessAddressStreetText.Value = text;
                }
            }
            if (this.WLZ(slipRow, YNM.K(473003)))
            {
                data.FinalBusinessYearIndicator = ZenleRex.TaxEngine.CRAXML.FinalBusinessYearIndicator.Item1;
                data.FinalBusinessYearIndicatorSpecified = true;
            }
            if (this.EGZ(slipRow.AZ))
            {
                string percent = Convert.ToString((int)Math.Round(slipRow.AZ * 100.0));
                while (percent.Length < 4)
                {
                    percent = YNM.K(264) + percent;
                }
                if (percent.Length == 4)
                {
                    data.BusinessOwnershipPercent = percent;
                    data.BusinessOwnershipPercentSpecified = true;
                }
            }
            double netAmount = 1.0;
            if (!slipRow.UQ())
            {
                if (this.RGZ(slipRow.HK))
                {
                    netAmount = slipRow.HK;
                }
            }
            data.ReturnLine = new ZenleRex.TaxEngine.CRAXML.GenericReturnLineType[2];
            data.ReturnLine[0] = this.RNZ(YNM.K(14904), this.RGZ(income) ? income : 1.0, YNM.K(191), slipRow.K);
            data.ReturnLine[1] = this.RNZ(YNM.K(473069), netAmount, YNM.K(191), slipRow.K);
            return data;
        }

        /// <summary>
        /// Same identifiers as the business item. The name goes into BoatName, there is no address
        /// element, and the net line comes from KA.
        /// </summary>
        private ZenleRex.TaxEngine.CRAXML.FishingActivityDataType CreateFishingData(ZenleRex.TaxEngine.TaxDataRep.HDA slipRow, double income)
        {
            ZenleRex.TaxEngine.CRAXML.FishingActivityDataType data = new ZenleRex.TaxEngine.CRAXML.FishingActivityDataType();
            if (!slipRow.EM())
            {
                if (slipRow.T.Length != 0)
                {
                    if (slipRow.T.Length == 15)
                    {
                        data.BusinessNumber = slipRow.T;
                    }
                }
            }
            data.NAICSCode = slipRow.B;
            if (!slipRow.VU())
            {
                if (slipRow.O.Length == 9)
                {
                    data.PartnershipNumber = slipRow.O;
                }
            }
            if (!slipRow.KU())
            {
                if (slipRow.P.Length == 8)
                {
                    data.TaxShelterNumber = slipRow.P;
                }
            }
            data.FiscalPeriodStartDate = this.FJZ(slipRow.M);
            data.FiscalPeriodEndDate = this.FJZ(slipRow.U);
            string text = YNM.K(280);
            if (!slipRow.JM())
            {
                if (slipRow.Q.Length != 0)
                {
                    text = this.GNZ(slipRow.Q);
                    if (text.Length > 30)
                    {
                        text = text.Substring(0, 30);
                    }
                    data.BoatName = new ZenleRex.TaxEngine.CRAXML.BoatName();
                    data.BoatName.Value = text;
                }
            }
            if (this.WLZ(slipRow, YNM.K(473003)))
            {
                data.FinalBusinessYearIndicator = ZenleRex.TaxEngine.CRAXML.FinalBusinessYearIndicator.Item1;
                data.FinalBusinessYearIndicatorSpecified = true;
            }
            if (this.EGZ(slipRow.AZ))
            {
                string percent = Convert.ToString((int)Math.Round(slipRow.AZ * 100.0));
                while (percent.Length < 4)
                {
                    percent = YNM.K(264) + percent;
                }
                if (percent.Length == 4)
                {
                    data.BusinessOwnershipPercent = percent;
                    data.BusinessOwnershipPercentSpecified = true;
                }
            }
            double netAmount = 1.0;
            if (!slipRow.DQ())
            {
                if (this.RGZ(slipRow.KA))
                {
                    netAmount = slipRow.KA;
                }
            }
            data.ReturnLine = new ZenleRex.TaxEngine.CRAXML.GenericReturnLineType[2];
            data.ReturnLine[0] = this.RNZ(YNM.K(14904), this.RGZ(income) ? income : 1.0, YNM.K(191), slipRow.K);
            data.ReturnLine[1] = this.RNZ(YNM.K(473069), netAmount, YNM.K(191), slipRow.K);
            return data;
        }

        /// <summary>
        /// Same identifiers as the business item, with the name in FarmName and the address in
        /// FarmAddress. It also sets AccountingMethodCode and can carry a third return line.
        /// </summary>
        private ZenleRex.TaxEngine.CRAXML.FarmingActivityDataType CreateFarmingData(ZenleRex.TaxEngine.TaxDataRep.HDA slipRow, double income)
        {
            ZenleRex.TaxEngine.CRAXML.FarmingActivityDataType data = new ZenleRex.TaxEngine.CRAXML.FarmingActivityDataType();
            if (!slipRow.EM())
            {
                if (slipRow.T.Length != 0)
                {
                    if (slipRow.T.Length == 15)
                    {
                        data.BusinessNumber = slipRow.T;
                    }
                }
            }
            data.NAICSCode = slipRow.B;
            if (!slipRow.VU())
            {
                if (slipRow.O.Length == 9)
                {
                    data.PartnershipNumber = slipRow.O;
                }
            }
            if (!slipRow.KU())
            {
                if (slipRow.P.Length == 8)
                {
                    data.TaxShelterNumber = slipRow.P;
                }
            }
            data.FiscalPeriodStartDate = this.FJZ(slipRow.M);
            data.FiscalPeriodEndDate = this.FJZ(slipRow.U);
            string text = YNM.K(280);
            if (!slipRow.JM())
            {
                if (slipRow.Q.Length != 0)
                {
                    text = this.GNZ(slipRow.Q);
                    if (text.Length > 30)
                    {
                        text = text.Substring(0, 30);
                    }
                    data.FarmName = new ZenleRex.TaxEngine.CRAXML.FarmName();
                    data.FarmName.Value = text;
                }
            }
            // AccountingMethodCode is set on every call: Item2 when WLZ with this key holds, Item1
            // otherwise.
            if (this.WLZ(slipRow, YNM.K(473078)))
            {
                data.AccountingMethodCode = ZenleRex.TaxEngine.CRAXML.AccountingMethodCode.Item2;
            }
            else
            {
                data.AccountingMethodCode = ZenleRex.TaxEngine.CRAXML.AccountingMethodCode.Item1;
            }
            text = this.QNZ(this.SGZ(slipRow, YNM.K(16845)));
            string postalCode = this.SGZ(slipRow, YNM.K(16903));
            if (text.Length != 0)
            {
                if (postalCode.Length == 6)
                {
                    if (text.Length > 30)
                    {
                        text = text.Substring(0, 30);
                    }
                    data.FarmAddress = new ZenleRex.TaxEngine.CRAXML.BusinessAddressType();
                    data.FarmAddress.AddressPostalCode = postalCode;
                    data.FarmAddress.BusinessAddressStreetText = new ZenleRex.TaxEngine.CRAXML.BusinessAddressStreetText();
                    data.FarmAddress.BusinessAddressStreetText.Value = text;
                }
            }
            if (this.WLZ(slipRow, YNM.K(473003)))
            {
                data.FinalBusinessYearIndicator = ZenleRex.TaxEngine.CRAXML.FinalBusinessYearIndicator.Item1;
                data.FinalBusinessYearIndicatorSpecified = true;
            }
            if (this.EGZ(slipRow.AZ))
            {
                string percent = Convert.ToString((int)Math.Round(slipRow.AZ * 100.0));
                while (percent.Length < 4)
                {
                    percent = YNM.K(264) + percent;
                }
                if (percent.Length == 4)
                {
                    data.BusinessOwnershipPercent = percent;
                    data.BusinessOwnershipPercentSpecified = true;
                }
            }
            // The array gets three slots only when XA is not null and passes RGZ; the third line
            // then carries XA under its own key. With two slots, nothing is written past index 1.
            int lineCount = 2;
            bool hasOtherAmount = !slipRow.SQ() && this.RGZ(slipRow.XA);
            if (hasOtherAmount)
            {
                lineCount++;
            }
            data.ReturnLine = new ZenleRex.TaxEngine.CRAXML.GenericReturnLineType[lineCount];
            data.ReturnLine[0] = this.RNZ(YNM.K(14904), this.RGZ(income) ? income : 1.0, YNM.K(191), slipRow.K);
            double netAmount = 1.0;
            if (!slipRow.QQ() && this.RGZ(slipRow.RK))
            {
                netAmount = slipRow.RK;
            }
            // The net line here uses a key different from the one the other activity items use,
            // paired with RK.
            data.ReturnLine[1] = this.RNZ(YNM.K(473091), netAmount, YNM.K(191), slipRow.K);
            if (lineCount == 3 && hasOtherAmount)
            {
                double otherAmount = 1.0;
                if (!slipRow.SQ() && this.RGZ(slipRow.XA))
                {
                    otherAmount = slipRow.XA;
                }
                data.ReturnLine[2] = this.RNZ(YNM.K(473100), otherAmount, YNM.K(191), slipRow.K);
            }
            return data;
        }

        /// <summary>
        /// Builds one fixed-width text record for the activityIndex-th activity of slip row
        /// rowIndex by appending fields in a set order. The fields are: activity code, marker pair,
        /// NAICS padded to 6, AZ.Z, name, blank fillers, two slip values, padded identifiers,
        /// ownership percent, final-year marker, an identifier padded to 15, three blank blocks,
        /// then gross and net amounts with their prefixes and a closing key. Every field position
        /// depends on this order.
        /// </summary>
        protected override string OVZ(int rowIndex, int activityIndex)
        {
            ZenleRex.TaxEngine.TaxDataRep.HDA slipRow = this.partnershipSlips.Rows[rowIndex] as ZenleRex.TaxEngine.TaxDataRep.HDA;
            double amount = 0.0;
            int[] activityTypes = this.GetActivityTypes(slipRow);
            string record = "";
            int activityType = activityTypes[activityIndex];
            // Uses the same gross sums as YVZ, except that farming leaves out XA.
            switch (activityType)
            {
                case 1:
                    {
                        amount += slipRow.WZ;
                        amount += slipRow.LZ;
                        break;
                    }
                case 2:
                    {
                        amount += slipRow.YZ + slipRow.FA;
                        amount += slipRow.PZ;
                        break;
                    }
                case 3:
                    {
                        amount += slipRow.OZ;
                        break;
                    }
                case 4:
                    {
                        amount += slipRow.GZ;
                        amount += slipRow.SZ;
                        break;
                    }
                case 5:
                    {
                        amount += slipRow.FZ;
                        amount += slipRow.BK;
                        amount += slipRow.CZ;
                        break;
                    }
            }
            record = record + YNM.K(264) + Convert.ToString(activityType);
            record += YNM.K(259);
            if (this.WLZ(slipRow, YNM.K(473078)))
            {
                record += YNM.K(598);
            }
            else
            {
                record += YNM.K(595);
            }
            // FNZ takes a width and a pad character. NAICS is padded to width 6 with '0';
            // two-argument calls rely on FNZ's own default padding.
            record += this.FNZ(slipRow.B, 6, '0');
            record += AZ.Z.ToString();
            // The name field is FNZ of an empty string for rental and FNZ of GNZ of a slip value
            // for other types, both at width 30.
            record += this.FNZ(activityType != 1 ? this.GNZ(this.SGZ(slipRow, YNM.K(26943))) : "", 30);
            record += this.FNZ(YNM.K(280), 30);
            record += this.FNZ(YNM.K(280), 6, ' ');
            record += this.SGZ(slipRow, YNM.K(473109));
            record += this.SGZ(slipRow, YNM.K(473124));
            record += this.FNZ(this.SGZ(slipRow, YNM.K(6128)), 9, '0');
            // The ownership field keeps a fixed default key unless OU() is false, AZ passes EGZ,
            // and AZ does not match 100 under AQZ. In that case AZ × 100 is rounded and
            // left-padded to four digits, so 7.5 becomes 0750.
            string value = YNM.K(332);
            if (!slipRow.OU())
            {
                if (this.EGZ(slipRow.AZ) && !this.AQZ(slipRow.AZ, 100.0))
                {
                    value = Convert.ToString((int)Math.Round(slipRow.AZ * 100.0));
                    while (value.Length < 4)
                    {
                        value = YNM.K(264) + value;
                    }
                }
            }
            record += value;
            record += this.FNZ(this.SGZ(slipRow, YNM.K(6166)), 8, '0');
            // Uses the same two markers as the accounting-method field but in the opposite
            // pairing, so the same WLZ outcome produces different characters in the two positions.
            if (this.WLZ(slipRow, YNM.K(473003)))
            {
                record += YNM.K(595);
            }
            else
            {
                record += YNM.K(598);
            }
            string identifier = this.SGZ(slipRow, YNM.K(473139));
            record += this.FNZ(identifier, 15);
            // Three identical blocks of two 30-wide blanks and two fixed keys keep the record
            // length constant.
            for (int i = 0; i < 3; i++)
            {
                record += this.FNZ(YNM.K(280), 30);
                record += this.FNZ(YNM.K(280), 30);
                record += YNM.K(313);
                record += YNM.K(267);
            }
            // The gross amount is rounded to two decimals and then cast to int, which drops the
            // fraction: 1234.567 rounds to 1234.57 and is written as 1234. A gross that fails EGZ
            // writes a fixed key instead.
            if (this.EGZ(amount))
            {
                amount = Math.Round(amount, 2);
                record = record + YNM.K(14904) + Convert.ToString((int)amount);
            }
            else
            {
                record += YNM.K(473150);
            }
            // The net field defaults to a fixed key and becomes the truncated integer amount only
            // when RGZ passes. For business, CK and EK are each rounded and then added.
            value = YNM.K(595);
            amount = 0.0;
            switch (activityType)
            {
                case 1:
                    {
                        amount = Math.Round(slipRow.IZ, 2);
                        break;
                    }
                case 2:
                    {
                        amount = Math.Round(slipRow.CK, 2);
                        amount += Math.Round(slipRow.EK, 2);
                        break;
                    }
                case 3:
                    {
                        amount = Math.Round(slipRow.HK, 2);
                        break;
                    }
                case 4:
                    {
                        amount = Math.Round(slipRow.KA, 2);
                        break;
                    }
                case 5:
                    {
                        amount = Math.Round(slipRow.RK, 2);
                        break;
                    }
            }
            if (this.RGZ(amount))
            {
                value = Convert.ToString((int)amount);
            }
            // Farming uses its own net prefix; every other type shares one prefix.
            if (activityType == 5)
            {
                record = record + YNM.K(473161) + value;
            }
            else
            {
                record = record + YNM.K(473172) + value;
            }
            record += YNM.K(404);
            return record;
        }

        /// <summary>
        /// Recomputes four UZ fields from T776P1 column totals plus UZ.XA and UZ.GA, which RXK sets
        /// from slip totals. XZ and TK keep the two combined values as they are; IK and GZ copy
        /// them except in the mixed cases below, where they become 1.0.
        /// </summary>
        protected void IXK()
        {
            double restricted = this.RQZ(P.DM.T776P1, YNM.K(473183));
            for (int i = 0; i < ZNM.MR; i++)
            {
                ZNM restriction = P.NX(YNM.K(232), i) as ZNM;
                restricted = restriction.NQK(restricted);
            }
            double netIncome = this.RQZ(P.DM.T776P1, P.DM.T776P1.L9946Column) + this.UZ.XA;
            double grossIncome = this.RQZ(P.DM.T776P1, P.DM.T776P1.L8299Column) + this.UZ.GA;
            // IK becomes 1.0 only when RGZ(netIncome) and KQZ(grossIncome) both hold; in every
            // other case it is grossIncome. GZ becomes 1.0 only when KQZ(netIncome) and
            // RGZ(grossIncome) hold; otherwise it is netIncome.
            if (this.RGZ(netIncome))
            {
                if (this.KQZ(grossIncome))
                {
                    this.UZ.IK = 1.0;
                }
                else
                {
                    this.UZ.IK = grossIncome;
                }
            }
            else
            {
                this.UZ.IK = grossIncome;
            }
            if (this.KQZ(netIncome) && this.RGZ(grossIncome))
            {
                this.UZ.GZ = 1.0;
            }
            else
            {
                this.UZ.GZ = netIncome;
            }
            this.UZ.XZ = netIncome;
            this.UZ.TK = grossIncome;
        }

        /// <summary>
        /// Recomputes the farming UZ totals. ZA is L9659 on T2042P1 plus UZ.IA. ZK and AK come from
        /// the two L9946 columns of T2042P2. The T1163P1 columns are included only when TH is set,
        /// and UZ.TA is added to ZK alone. KA becomes 1.0 when KQZ(ZA) and RGZ(ZK), else ZA.
        /// </summary>
        protected void YXK()
        {
            double ownAmount = this.RQZ(P.DM.T2042P1, P.DM.T2042P1.L9659Column);
            double slipAmount;
            if (!this.TH)
            {
                slipAmount = 0.0;
            }
            else
            {
                slipAmount = this.HGZ(P.DM.T1163P1, P.DM.T1163P1.L9959Column);
            }
            this.UZ.ZA = ownAmount + slipAmount + this.UZ.IA;
            this.UZ.ZK = this.RQZ(P.DM.T2042P2, P.DM.T2042P2.L9946_1Column) + (this.TH ? this.HGZ(P.DM.T1163P1, P.DM.T1163P1.L9946_1Column) : 0.0) + this.UZ.TA;
            this.UZ.AK = this.RQZ(P.DM.T2042P2, P.DM.T2042P2.L9946_2Column) + (this.TH ? this.HGZ(P.DM.T1163P1, P.DM.T1163P1.L9946_2Column) : 0.0);
            if (this.KQZ(this.UZ.ZA) && this.RGZ(this.UZ.ZK))
            {
                this.UZ.KA = 1.0;
            }
            else
            {
                this.UZ.KA = this.UZ.ZA;
            }
        }

        /// <summary>
        /// Linear search that returns the first row whose column 1 unboxes to number, or null. The
        /// (int) cast throws when that cell holds anything other than a boxed int, including
        /// DBNull.
        /// </summary>
        private DataRow FindRowByNumber(DataRowCollection rows, int number)
        {
            foreach (DataRow dataRow in rows)
            {
                if ((int)dataRow[1] == number)
                {
                    return dataRow;
                }
            }
            return null;
        }

        /// <summary>
        /// Sums one column over the rows numbered start to start + 5, found through
        /// FindRowByNumber; callers use six-row blocks starting at 0, 6, 12, 18 and 24. The loop
        /// also stops at rows.Count, so with 10 rows PXK(6, ...) covers numbers 6 to 9 and PXK(24,
        /// ...) returns 0. Any exception from lookup or conversion is swallowed, so that row adds
        /// nothing.
        /// </summary>
        protected double PXK(int start, DataRowCollection rows, DataColumn column)
        {
            double total = 0.0;
            int index = start;
            while (index < rows.Count && index < start + 6)
            {
                try
                {
                    DataRow dataRow = this.FindRowByNumber(rows, index);
                    bool hasValue = (dataRow == null) || !dataRow.IsNull(column.Ordinal);
                    if (hasValue)
                    {
                        total += Convert.ToDouble(dataRow[column.Ordinal]);
                    }
                }
                catch (Exception)
                {
                }
                index++;
            }
            return total;
        }

        /// <summary>
        /// Recomputes the first business group. PK sums L8299 over blocks 0 and 24 of T2124P1 plus
        /// UZ.NA; IZ sums the result column over the same blocks of T2124P4 plus UZ.QA. YZ copies
        /// IZ and CK copies PK, except that each becomes 1.0 when its own value passes KQZ while
        /// the other passes RGZ.
        /// </summary>
        protected void CXK()
        {
            this.UZ.PK = this.PXK(0, P.DM.T2124P1.Rows, P.DM.T2124P1.L8299Column) + this.PXK(24, P.DM.T2124P1.Rows, P.DM.T2124P1.L8299Column) + this.UZ.NA;
            this.UZ.IZ = this.PXK(0, P.DM.T2124P4.Rows, P.DM.T2124P4.ResultColumn) + this.PXK(24, P.DM.T2124P4.Rows, P.DM.T2124P4.ResultColumn) + this.UZ.QA;
            if (this.RGZ(this.UZ.PK))
            {
                if (this.KQZ(this.UZ.IZ))
                {
                    this.UZ.YZ = 1.0;
                }
                else
                {
                    this.UZ.YZ = this.UZ.IZ;
                }
            }
            else
            {
                this.UZ.YZ = this.UZ.IZ;
            }
            // PK < 0 widens the CK test beyond KQZ. The YZ test has no such extra case.
            if (this.KQZ(this.UZ.PK) || this.UZ.PK < 0.0)
            {
                if (this.RGZ(this.UZ.IZ))
                {
                    this.UZ.CK = 1.0;
                }
                else
                {
                    this.UZ.CK = this.UZ.PK;
                }
            }
            else
            {
                this.UZ.CK = this.UZ.PK;
            }
            // This last pass runs after both assignments and can override either value. When ZQZ
            // fails for at least one of PK and IZ, a value whose source passes KQZ is forced to
            // 1.0.
            if (!this.ZQZ(this.UZ.PK) || !this.ZQZ(this.UZ.IZ))
            {
                if (this.KQZ(this.UZ.PK))
                {
                    this.UZ.CK = 1.0;
                }
                if (this.KQZ(this.UZ.IZ))
                {
                    this.UZ.YZ = 1.0;
                }
            }
        }

        /// <summary>
        /// Same derivation as CXK for the block starting at row 6. RK and RZ are the sums, plus
        /// UZ.BA and UZ.JA. VK and VA are the derived values, in the roles of YZ and CK.
        /// </summary>
        protected void SXK()
        {
            this.UZ.RK = this.PXK(6, P.DM.T2124P1.Rows, P.DM.T2124P1.L8299Column) + this.UZ.BA;
            this.UZ.RZ = this.PXK(6, P.DM.T2124P4.Rows, P.DM.T2124P4.ResultColumn) + this.UZ.JA;
            if (this.RGZ(this.UZ.RK))
            {
                if (this.KQZ(this.UZ.RZ))
                {
                    this.UZ.VK = 1.0;
                }
                else
                {
                    this.UZ.VK = this.UZ.RZ;
                }
            }
            else
            {
                this.UZ.VK = this.UZ.RZ;
            }
            if (this.KQZ(this.UZ.RK) || this.UZ.RK < 0.0)
            {
                if (this.RGZ(this.UZ.RZ))
                {
                    this.UZ.VA = 1.0;
                }
                else
                {
                    this.UZ.VA = this.UZ.RK;
                }
            }
            else
            {
                this.UZ.VA = this.UZ.RK;
            }
            if (!this.ZQZ(this.UZ.RK) || !this.ZQZ(this.UZ.RZ))
            {
                if (this.KQZ(this.UZ.RK))
                {
                    this.UZ.VA = 1.0;
                }
                if (this.KQZ(this.UZ.RZ))
                {
                    this.UZ.VK = 1.0;
                }
            }
        }

        /// <summary>
        /// Same derivation for block 12. HK and HZ take UZ.DA and UZ.WA, and EZ and EK are derived
        /// from them.
        /// </summary>
        protected void HXK()
        {
            this.UZ.HK = this.PXK(12, P.DM.T2124P1.Rows, P.DM.T2124P1.L8299Column) + this.UZ.DA;
            this.UZ.HZ = this.PXK(12, P.DM.T2124P4.Rows, P.DM.T2124P4.ResultColumn) + this.UZ.WA;
            if (this.RGZ(this.UZ.HK))
            {
                if (this.KQZ(this.UZ.HZ))
                {
                    this.UZ.EZ = 1.0;
                }
                else
                {
                    this.UZ.EZ = this.UZ.HZ;
                }
            }
            else
            {
                this.UZ.EZ = this.UZ.HZ;
            }
            if (this.KQZ(this.UZ.HK) || this.UZ.HK < 0.0)
            {
                if (this.RGZ(this.UZ.HZ))
                {
                    this.UZ.EK = 1.0;
                }
                else
                {
                    this.UZ.EK = this.UZ.HK;
                }
            }
            else
            {
                this.UZ.EK = this.UZ.HK;
            }
            if (!this.ZQZ(this.UZ.HK) || !this.ZQZ(this.UZ.HZ))
            {
                if (this.KQZ(this.UZ.HK))
                {
                    this.UZ.EK = 1.0;
                }
                if (this.KQZ(this.UZ.HZ))
                {
                    this.UZ.EZ = 1.0;
                }
            }
        }

        /// <summary>
        /// Same derivation for block 18. AA and UK take UZ.OA and UZ.YA, and FK and FA are derived
        /// from them.
        /// </summary>
        protected void EXK()
        {
            this.UZ.AA = this.PXK(18, P.DM.T2124P1.Rows, P.DM.T2124P1.L8299Column) + this.UZ.OA;
            this.UZ.UK = this.PXK(18, P.DM.T2124P4.Rows, P.DM.T2124P4.ResultColumn) + this.UZ.YA;
            if (this.RGZ(this.UZ.AA))
            {
                if (this.KQZ(this.UZ.UK))
                {
                    this.UZ.FK = 1.0;
                }
                else
                {
                    this.UZ.FK = this.UZ.UK;
                }
            }
            else
            {
                this.UZ.FK = this.UZ.UK;
            }
            if (this.KQZ(this.UZ.AA) || this.UZ.AA < 0.0)
            {
                if (this.RGZ(this.UZ.UK))
                {
                    this.UZ.FA = 1.0;
                }
                else
                {
                    this.UZ.FA = this.UZ.AA;
                }
            }
            else
            {
                this.UZ.FA = this.UZ.AA;
            }
            if (!this.ZQZ(this.UZ.AA) || !this.ZQZ(this.UZ.UK))
            {
                if (this.KQZ(this.UZ.AA))
                {
                    this.UZ.FA = 1.0;
                }
                if (this.KQZ(this.UZ.UK))
                {
                    this.UZ.FK = 1.0;
                }
            }
        }

        /// <summary>
        /// Walks every slip and sums twelve gross and net totals by activity. For each total that
        /// AQZ finds different from its stored UZ field, it stores the total and reruns that
        /// group's recompute method. It returns a key telling whether nothing, rental or another
        /// group changed. The recompute runs after each store, so when both gross and net change,
        /// the group is recomputed twice and the second run sees both new values.
        /// </summary>
        protected string RXK(string formName, int rowIndex)
        {
            double rentalNet = 0.0;
            double rentalGross = 0.0;
            double businessNet = 0.0;
            double businessGross = 0.0;
            double secondBusinessNet = 0.0;
            double secondBusinessGross = 0.0;
            double professionalNet = 0.0;
            double professionalGross = 0.0;
            double farmingNet = 0.0;
            double farmingGross = 0.0;
            double fishingNet = 0.0;
            double fishingGross = 0.0;
            foreach (object obj in this.partnershipSlips.Rows)
            {
                // A direct cast, unlike the as casts elsewhere, so a row of another type throws
                // InvalidCastException.
                ZenleRex.TaxEngine.TaxDataRep.HDA slipRow = (ZenleRex.TaxEngine.TaxDataRep.HDA)obj;
                double farmingIncome = 0.0;
                // hasRental starts from IZ passing EGZ, checked only when CF() is false; WZ or LZ
                // passing also sets it. IZ is added to rentalNet for such slips even when IZ
                // itself failed EGZ.
                bool hasRental;
                if (!slipRow.CF())
                {
                    hasRental = this.EGZ(slipRow.IZ);
                }
                else
                {
                    hasRental = false;
                }
                if (!slipRow.DF())
                {
                    if (this.EGZ(slipRow.WZ))
                    {
                        rentalGross += slipRow.WZ;
                        hasRental = true;
                    }
                }
                if (!slipRow.XF())
                {
                    if (this.EGZ(slipRow.LZ))
                    {
                        rentalGross += slipRow.LZ;
                        hasRental = true;
                    }
                }
                if (hasRental)
                {
                    rentalNet += slipRow.IZ;
                }
                // Business gross takes YZ + FA only when YZ passes EGZ, so FA on its own is never
                // counted.
                if (!slipRow.HF())
                {
                    if (this.EGZ(slipRow.YZ))
                    {
                        businessGross += slipRow.YZ + slipRow.FA;
                    }
                }
                if (!slipRow.AQ())
                {
                    if (this.EGZ(slipRow.CK))
                    {
                        businessNet += slipRow.CK;
                    }
                }
                if (!slipRow.VX())
                {
                    if (this.EGZ(slipRow.OZ))
                    {
                        professionalGross += slipRow.OZ;
                    }
                }
                if (!slipRow.UQ())
                {
                    if (this.EGZ(slipRow.HK))
                    {
                        professionalNet += slipRow.HK;
                    }
                }
                if (!slipRow.KX())
                {
                    if (this.EGZ(slipRow.PZ))
                    {
                        secondBusinessGross += slipRow.PZ;
                    }
                }
                if (!slipRow.XQ())
                {
                    if (this.EGZ(slipRow.EK))
                    {
                        secondBusinessNet += slipRow.EK;
                    }
                }
                // farmingIncome is reset for each slip. It counts FZ, BK and XZ, so XA below is
                // taken only for slips that have other farming income.
                if (!slipRow.RU())
                {
                    if (this.EGZ(slipRow.FZ))
                    {
                        farmingIncome += slipRow.FZ;
                        farmingGross += slipRow.FZ;
                    }
                }
                if (!slipRow.DG())
                {
                    if (this.EGZ(slipRow.BK))
                    {
                        farmingGross += slipRow.BK;
                        farmingIncome += slipRow.BK;
                    }
                }
                if (!slipRow.ZF())
                {
                    if (this.EGZ(slipRow.XZ))
                    {
                        farmingGross += slipRow.XZ;
                        farmingIncome += slipRow.XZ;
                    }
                }
                if (!slipRow.QQ())
                {
                    if (this.EGZ(slipRow.RK))
                    {
                        farmingNet += slipRow.RK;
                    }
                }
                if (!slipRow.SQ())
                {
                    // For such slips, XA is added to farming gross and copied into slipRow.GA, and
                    // UXK(-1) runs once per slip. The summary is therefore recomputed inside the
                    // loop, and its return value is ignored.
                    if (this.EGZ(slipRow.XA) && this.EGZ(farmingIncome))
                    {
                        farmingGross += slipRow.XA;
                        slipRow.GA = slipRow.XA;
                        this.UXK(-1);
                    }
                }
                if (!slipRow.AF())
                {
                    if (this.EGZ(slipRow.GZ))
                    {
                        fishingGross += slipRow.GZ;
                    }
                }
                if (!slipRow.DQ())
                {
                    if (this.EGZ(slipRow.KA))
                    {
                        fishingNet += slipRow.KA;
                    }
                }
            }
            // result starts as a fixed key. Net changes never touch it. A business, professional,
            // farming or fishing gross change sets it to one shared key, and because those checks
            // come after rental, that key replaces the rental key when both change.
            string result = YNM.K(20536);
            // UZ.XA receives the rental gross total, which IXK adds to the L9946 column sum. UZ.GA
            // receives rental net, which IXK adds to the L8299 sum.
            if (!this.AQZ(this.UZ.XA, rentalGross))
            {
                this.UZ.XA = rentalGross;
                result = YNM.K(5241);
                this.IXK();
            }
            if (!this.AQZ(this.UZ.GA, rentalNet))
            {
                this.UZ.GA = rentalNet;
                this.IXK();
            }
            // Business gross goes to UZ.QA, which feeds CXK's IZ, and business net to UZ.NA, which
            // feeds PK. The other groups follow the same pattern: JA and BA feed SXK, WA and DA
            // feed HXK, and YA and OA feed EXK.
            if (!this.AQZ(this.UZ.QA, businessGross))
            {
                this.UZ.QA = businessGross;
                result = YNM.K(7238);
                this.CXK();
            }
            if (!this.AQZ(this.UZ.NA, businessNet))
            {
                this.UZ.NA = businessNet;
                this.CXK();
            }
            if (!this.AQZ(this.UZ.JA, secondBusinessGross))
            {
                this.UZ.JA = secondBusinessGross;
                this.SXK();
                result = YNM.K(7238);
            }
            if (!this.AQZ(this.UZ.BA, secondBusinessNet))
            {
                this.UZ.BA = secondBusinessNet;
                this.SXK();
            }
            if (!this.AQZ(this.UZ.WA, professionalGross))
            {
                this.UZ.WA = professionalGross;
                this.HXK();
                result = YNM.K(7238);
            }
            if (!this.AQZ(this.UZ.DA, professionalNet))
            {
                this.UZ.DA = professionalNet;
                this.HXK();
            }
            // Farming gross goes to UZ.TA, which YXK adds into ZK, and farming net to UZ.IA, which
            // YXK adds into ZA.
            if (!this.AQZ(this.UZ.TA, farmingGross))
            {
                this.UZ.TA = farmingGross;
                this.YXK();
                result = YNM.K(7238);
            }
            if (!this.AQZ(this.UZ.IA, farmingNet))
            {
                this.UZ.IA = farmingNet;
                this.YXK();
            }
            if (!this.AQZ(this.UZ.YA, fishingGross))
            {
                this.UZ.YA = fishingGross;
                this.EXK();
                result = YNM.K(7238);
            }
            if (!this.AQZ(this.UZ.OA, fishingNet))
            {
                this.UZ.OA = fishingNet;
                this.EXK();
            }
            return result;
        }
    }
}
