/*
 * Computes a capital-gains row and a schedule row for the record at index C, then final figures
 * that feed other forms. KVZ drives the work: unless told to reuse stored values, it calls
 * ComputeCapitalGains, which sums disposition rows and then calls VGK to sum T5008 slips, and then
 * ComputeSchedule3, which folds those results into the schedule row. KVZ then nets slip amounts
 * from UserT3, derives the final figures, sets UZ.QZ and recomputes other forms found through
 * P.NX. ComputeSchedule3 must run after ComputeCapitalGains because its grand total reads
 * capitalGainRow.QA.
 */
namespace A
{
    using static ZenleRex.TaxEngine.TaxDataRep;
    using System;
    using System.Collections;
    using System.Data;

    public class ILM : ME
    {
        /// <summary>
        /// Row of UserCapitalGain at index C, read once at construction; VGK and
        /// ComputeCapitalGains write totals into it and ComputeSchedule3 reads its QA.
        /// </summary>
        private OTA capitalGainRow;

        public ILM(GLM V) : base(V)
        {
            this.capitalGainRow = P.DM.UserCapitalGain.Rows[this.C] as OTA;
        }

        /// <summary>
        /// Sums proceeds, cost and outlays over T5008 slips and writes the four totals to
        /// capitalGainRow; when the table is missing or empty, the else branch writes zeros so
        /// totals from an earlier run are overwritten.
        /// </summary>
        public void VGK()
        {
            double totalProceeds = 0.0;
            double totalCost = 0.0;
            double totalOutlays = 0.0;
            double totalGain = 0.0;
            if (((P.DM.T5008 != null) && (P.DM.T5008.Rows != null)) && (P.DM.T5008.Rows.Count != 0))
            {
                double proceeds;
                double cost;
                double share;
                double factor;
                double outlays;
                IEnumerator enumerator = P.DM.T5008.Rows.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        DataRow current = (DataRow) enumerator.Current;
                        // A row that is not an SDA (slip becomes null) or that throws while being
                        // read is skipped, and totals already gathered are kept.
                        try
                        {
                            SDA slip = current as SDA;
                            // Only slips for which TZ() is true, whose N is empty, or whose N
                            // contains or starts with the given strings are counted.
                            if (((slip.TZ() || (slip.N.Length == 0)) || (slip.N.Contains(YNM.K(476988)) || slip.N.StartsWith(YNM.K(1102)))))
                            {
                                // Share is a percentage unless QZ() is true: U = 40 gives 0.4;
                                // values above 1 or flagged by ZQZ become 1 and negatives become
                                // 0, so U = 150 gives 1.0 and U = -5 gives 0.0.
                                share = slip.QZ() ? 1.0 : (slip.U / 100.0);
                                if (ZQZ(share) || (share > 1.0))
                                {
                                    share = 1.0;
                                }
                                if (share < 0.0)
                                {
                                    share = 0.0;
                                }
                                // Factor is 1 when JZ() is true or when Q is negative or flagged
                                // by ZQZ; it is then scaled by the share, so Q = 2 with share 0.5
                                // gives 1.0.
                                factor = slip.JZ() ? 1.0 : slip.Q;
                                if (ZQZ(factor) || (factor < 0.0))
                                {
                                    factor = 1.0;
                                }
                                factor *= share;
                                proceeds = FLZ(slip.E, factor);
                                cost = FLZ(slip.S, factor);
                                outlays = FLZ(slip.R, factor);
                                totalProceeds += proceeds;
                                totalCost += cost;
                                totalOutlays += outlays;
                                // Each slip's gain is adjusted proceeds minus adjusted cost minus
                                // adjusted outlays, e.g. 1000 - 600 - 50 = 350.
                                totalGain += (proceeds - cost) - outlays;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                finally
                {
                    // Disposes the enumerator when it supports IDisposable, as a foreach loop
                    // would.
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                this.capitalGainRow.BK = totalCost;
                this.capitalGainRow.WK = totalOutlays;
                this.capitalGainRow.JK = totalProceeds;
                this.capitalGainRow.DK = totalGain;
            }
            else
            {
                this.capitalGainRow.BK = totalCost;
                this.capitalGainRow.WK = totalOutlays;
                this.capitalGainRow.JK = totalProceeds;
                this.capitalGainRow.DK = totalGain;
            }
        }

        /// <summary>
        /// Fills the capital-gain totals and returns the sum of the ten gain columns; returns 0
        /// without writing anything when no row exists at index C.
        /// </summary>
        private double ComputeCapitalGains()
        {
            OTA capitalGain = P.DM.UserCapitalGain.Rows[this.C] as OTA;
            if (capitalGain == null)
            {
                return 0.0;
            }
            // Disposition rows come from a table looked up by name; a missing table leaves all
            // four totals at zero.
            DataTable dispositions = P.DM.Tables[YNM.K(32508)];
            double proceeds = 0.0;
            double gain = 0.0;
            double cost = 0.0;
            double outlays = 0.0;
            if (dispositions != null)
            {
                // Unlike VGK, the try wraps the whole loop, so a failing row (e.g. one that is not
                // a KQA) ends the loop, yet the totals gathered so far are still written below.
                try
                {
                    for (int i = 0; i < dispositions.Rows.Count; i++)
                    {
                        KQA disposition = dispositions.Rows[i] as KQA;
                        // Rows where FZ(), KZ() or MZ() is true are left out of the totals and
                        // their B is not updated.
                        if ((!disposition.FZ() && !disposition.KZ()) && !disposition.MZ())
                        {
                            proceeds += disposition.N;
                            cost += disposition.Q;
                            outlays += disposition.L;
                            // Each counted row's B is recomputed as N - Q - L, e.g. 1000 - 600 -
                            // 50 = 350, before it is added to the gain total.
                            disposition.B = (disposition.N - disposition.Q) - disposition.L;
                            gain += disposition.B;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            this.capitalGainRow.PK = proceeds;
            this.capitalGainRow.EK = gain;
            this.capitalGainRow.CK = cost;
            this.capitalGainRow.HK = outlays;
            // VGK then writes the slip totals into the same row.
            this.VGK();
            // For entries 1 to 8 only, each gain column is set to its first column minus the next
            // two; entries 9 and 10 keep whatever gain values they hold but are still included in
            // the totals below.
            for (int i = 1; i <= 8; i++)
            {
                capitalGain[YNM.K(476999) + i.ToString()] = (Convert.ToDouble(capitalGain[YNM.K(477016) + i.ToString()]) - Convert.ToDouble(capitalGain[YNM.K(477033) + i.ToString()])) - Convert.ToDouble(capitalGain[YNM.K(477040) + i.ToString()]);
            }
            double total = 0.0;
            for (int j = 1; j <= 10; j++)
            {
                total += Convert.ToDouble(capitalGain[YNM.K(477016) + j.ToString()]);
            }
            // Sum of the first column over entries 1 to 10.
            capitalGain[YNM.K(6091)] = total;
            total = 0.0;
            for (int j = 1; j <= 10; j++)
            {
                total += Convert.ToDouble(capitalGain[YNM.K(476999) + j.ToString()]);
            }
            // Sum of the gain columns over entries 1 to 10; this is also the return value.
            capitalGain[YNM.K(1535)] = total;
            // When GA is positive and ZQZ flags QA, QA is set to the small nonzero 5E-06;
            // ComputeSchedule3 adds this QA into OF.
            if ((capitalGain.GA > 0.0) && ZQZ(capitalGain.QA))
            {
                capitalGain.QA = 5E-06;
            }
            return total;
        }

        /// <summary>
        /// Derives the schedule row's subtotals from its own inputs and keyed lookups and sums them
        /// into OF; does nothing when no schedule row exists at index C.
        /// </summary>
        private void ComputeSchedule3()
        {
            FIA schedule = P.DM.UserSchedule3.Rows[this.C] as FIA;
            if (schedule != null)
            {
                // Most groups follow one pattern: one field sums two amount fields and another
                // takes an amount minus two deductions, e.g. N = 1000, T = 600, P = 50 give S =
                // 350.
                schedule.W = schedule.N + schedule.B;
                schedule.S = (schedule.N - schedule.T) - schedule.P;
                schedule.E = (schedule.B - schedule.O) - schedule.C;
                // R and SZ add values fetched by key through IGZ and RQZ to the group results.
                schedule.R = IGZ(YNM.K(477047)) + RQZ(YNM.K(191), YNM.K(1606));
                schedule.VZ = (schedule.S + schedule.E) + schedule.R;
                schedule.WZ = schedule.JZ + schedule.BZ;
                schedule.PZ = (schedule.JZ - schedule.TZ) - schedule.YZ;
                schedule.CZ = (schedule.BZ - schedule.IZ) - schedule.OZ;
                schedule.SZ = IGZ(YNM.K(477060)) + RQZ(YNM.K(191), YNM.K(477077));
                schedule.HZ = (schedule.PZ + schedule.CZ) + schedule.SZ;
                schedule.XK = schedule.UK + schedule.FK;
                schedule.WK = (schedule.UK - schedule.QK) - schedule.JK;
                schedule.DK = (schedule.FK - schedule.NK) - schedule.BK;
                schedule.TK = schedule.WK + schedule.DK;
                // YK combines the three group results VZ, HZ and TK.
                schedule.YK = (schedule.VZ + schedule.HZ) + schedule.TK;
                schedule.QA = ((schedule.AA + schedule.FA) + schedule.XA) + schedule.GA;
                schedule.PA = (schedule.AA - schedule.JA) - schedule.TA;
                schedule.CA = (schedule.FA - schedule.BA) - schedule.IA;
                schedule.HA = (schedule.XA - schedule.WA) - schedule.YA;
                schedule.EA = (schedule.GA - schedule.DA) - schedule.OA;
                schedule.RA = (((schedule.PA + schedule.CA) + schedule.HA) + schedule.EA);
                schedule.OM = ((schedule.DM + schedule.TM) + schedule.IM) + schedule.YM;
                schedule.ZU = (schedule.DM - schedule.CM) - schedule.EM;
                schedule.KU = (schedule.TM - schedule.SM) - schedule.RM;
                schedule.MU = (schedule.YM - schedule.HM) - schedule.VU;
                schedule.UU = (((schedule.ZU + schedule.KU) + schedule.AU) + schedule.MU);
                schedule.TU = schedule.WU + schedule.DU;
                schedule.SU = (schedule.WU - schedule.YU) - schedule.PU;
                schedule.HU = (schedule.DU - schedule.OU) - schedule.CU;
                schedule.RU = schedule.SU + schedule.HU;
                schedule.FF = (schedule.AF - schedule.MF) - schedule.UF;
                schedule.GF = schedule.FF + schedule.XF;
                // GF and YF are floored at zero, so a negative result adds nothing to OF.
                if (schedule.GF < 0.0)
                {
                    schedule.GF = 0.0;
                }
                schedule.TF = (schedule.BF - schedule.WF) - schedule.DF;
                schedule.YF = schedule.TF - schedule.IF;
                if (schedule.YF < 0.0)
                {
                    schedule.YF = 0.0;
                }
                // OF is the grand total: the group results plus capitalGainRow.QA, RA, UU, RU and
                // the two floored values.
                schedule.OF = ((((schedule.VZ + schedule.HZ) + schedule.TK) + this.capitalGainRow.QA) + schedule.RA) + schedule.UU + schedule.RU + schedule.GF + schedule.YF;
            }
        }

        /// <summary>
        /// Recomputes capital gains and the schedule before deriving the final figures.
        /// </summary>
        public override string KVZ()
        {
            return this.KVZ(false);
        }

        /// <summary>
        /// With V true, stored capital-gain and schedule values are reused and only the figures
        /// from PF onward are recomputed; the same YNM.K(7238) string is returned whether or not a
        /// schedule row exists.
        /// </summary>
        public string KVZ(bool V)
        {
            FIA schedule = P.DM.UserSchedule3.Rows[this.C] as FIA;
            if (schedule == null)
            {
                // Without a schedule row nothing is computed and no other form is recomputed.
                return YNM.K(7238);
            }
            if (!V)
            {
                this.ComputeCapitalGains();
                this.ComputeSchedule3();
            }
            schedule.PF = schedule.OF - schedule.CF;
            schedule.VX = ((RQZ(YNM.K(191), YNM.K(30443)) + PGZ(YNM.K(4134))) + RQZ(YNM.K(4473), YNM.K(5703)));
            double income = 0.0;
            double deductions = 0.0;
            double other = 0.0;
            bool hasAmount = false;
            DataTable userT = P.DM.UserT3;
            double share = 1.0;
            double amount = 0.0;
            if (userT != null)
            {
                IEnumerator enumerator = userT.Rows.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        DataRow current = (DataRow) enumerator.Current;
                        try
                        {
                            // Rows that are not DIA, or that throw, are skipped; amounts added
                            // from that row before the throw stay in the totals.
                            DIA slip = current as DIA;
                            share = 1.0;
                            // Share is N percent unless MK() is true; negatives become 0, and
                            // values above 1 or judged equal to 0 by AQZ become 1, so N = 25 gives
                            // 0.25 and N = 150 gives 1.0.
                            if (!slip.MK())
                            {
                                share = slip.N / 100.0;
                            }
                            if (share < 0.0)
                            {
                                share = 0.0;
                            }
                            else if (AQZ(share, 0.0) || (share > 1.0))
                            {
                                share = 1.0;
                            }
                            // Each of the four amounts is added only when its flag method returns
                            // false: B goes to income, R and VZ to deductions, FZ to other.
                            if (!slip.FK())
                            {
                                amount = slip.B * share;
                                if (!hasAmount)
                                {
                                    // hasAmount latches true once any included amount is not
                                    // flagged by KQZ and never resets within the loop.
                                    hasAmount = !KQZ(amount);
                                }
                                income += amount;
                            }
                            if (!slip.ZA())
                            {
                                amount = slip.R * share;
                                if (!hasAmount)
                                {
                                    hasAmount = !KQZ(amount);
                                }
                                deductions += amount;
                            }
                            if (!slip.AA())
                            {
                                amount = slip.VZ * share;
                                if (!hasAmount)
                                {
                                    hasAmount = !KQZ(amount);
                                }
                                deductions += amount;
                            }
                            if (!slip.TA())
                            {
                                amount = slip.FZ * share;
                                if (!hasAmount)
                                {
                                    hasAmount = !KQZ(amount);
                                }
                                other += amount;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                finally
                {
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
            // ZX is income minus deductions minus other, e.g. 800 - 200 - 100 = 500.
            schedule.KX = schedule.ZX = income - deductions - other;
            // KX copies ZX, but becomes 1.0 when slips carried amounts yet KQZ flags the net, so
            // KX can differ from ZX.
            if (KQZ(schedule.ZX) & hasAmount)
            {
                schedule.KX = 1.0;
            }
            schedule.SF = (schedule.PF + schedule.VX) + schedule.ZX;
            schedule.UX = schedule.SF - schedule.MX;
            schedule.XX = schedule.UX + schedule.FX;
            // GX is XX combined with 0.5 by FLZ, plus SZ.DM.
            schedule.GX = FLZ(schedule.XX, 0.5) + SZ.DM;
            // UZ.QZ takes GX when it is positive or when P.YK is set; otherwise 0, so a negative
            // GX reaches UZ.QZ only under P.YK.
            if ((schedule.GX > 0.0) || P.YK)
            {
                UZ.QZ = schedule.GX;
            }
            else
            {
                UZ.QZ = 0.0;
            }
            JWA t1Row = P.DM.T1A.Rows[this.C] as JWA;
            // The form found by P.NX is recomputed only when UZ.QZ no longer matches the T1A row's
            // P per AQZ, or when GX is negative and does not match the negated BK.
            if (!AQZ(UZ.QZ, t1Row.P) || (((schedule.GX < 0.0) && !AQZ(schedule.GX, -t1Row.BK))))
            {
                ME form = P.NX(YNM.K(19177), 0);
                if (form != null)
                {
                    form.KVZ();
                }
            }
            // When P.AA is set, UZ.QZ, TK and RU are copied to the NETFILE row at index C, after
            // any recomputation above.
            if (P.AA)
            {
                FNA netfileRow = P.XA.DM.NETFILE.Rows[this.C] as FNA;
                netfileRow.YK = UZ.QZ;
                netfileRow.PK = schedule.TK;
                netfileRow.CK = schedule.RU;
            }
            // A second form found through P.NX is recomputed last whenever it exists.
            ME nextForm = P.NX(YNM.K(15641), 0);
            if (nextForm != null)
            {
                nextForm.KVZ();
            }
            return YNM.K(7238);
        }
    }
}
