using System;

namespace A {
	public abstract partial class UPC : TPC {
        private void GZ() {
            ZenleRex.TaxEngine.TaxDataRep.TCB worksheet = SPY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.TCB;
            if (worksheet == null)
                return;
            
            double TempDouble = 0;
            double Expenses = 0;
            double TaxAmount = 0;
            IB = ""; 

            TaxAmount = CZ(out TempDouble);
            Expenses += TempDouble;
            TaxAmount += DZ(out TempDouble);
            Expenses += TempDouble;
            TaxAmount += EZ(out TempDouble);
            Expenses += TempDouble;

            // EB and DB keep only the three computed sources, before the entered pairs are added
            // below.
            worksheet.EB = Expenses;
            worksheet.DB = TaxAmount;

            // A pair is added only when its expense field is non-zero, so a tax amount entered
            // without an expense is ignored.
            if(!PS(worksheet.HB, 0.00)) {
                TaxAmount += worksheet.GB;
                Expenses += worksheet.HB;
            }
            if(!PS(worksheet.KB, 0.00)) {
                TaxAmount += worksheet.JB;
                Expenses += worksheet.KB;
            }
            if(!PS(worksheet.NB, 0.00)) {
                TaxAmount += worksheet.MB;
                Expenses += worksheet.NB;
            }
            worksheet.D = Expenses;
            worksheet.E = TaxAmount;

            // The accumulators are reset so that J and K hold only the second group: FZ plus the
            // CC/DC, EC/FC and GC/HC pairs.
            Expenses = 0;
            TaxAmount = 0;
            TaxAmount = FZ(out TempDouble);
            Expenses += TempDouble;

            if(!PS(worksheet.DC, 0.00)) {
                TaxAmount += worksheet.CC;
                Expenses += worksheet.DC;
            }
            if(!PS(worksheet.FC, 0.00)) {
                TaxAmount += worksheet.EC;
                Expenses += worksheet.FC;
            }
            if(!PS(worksheet.HC, 0.00)) {
                TaxAmount += worksheet.GC;
                Expenses += worksheet.HC;
            }
            worksheet.J = Expenses;
            worksheet.K = TaxAmount;
            
            // C is rebuilt from empty each time, so repeated calls do not append the descriptions
            // twice. The separator is only inserted between non-empty pieces.
            if(CE.Equals(BID.B(1489))) {
                worksheet.C = ""; 
                if(!worksheet.WE()) {
                    if(worksheet.FB.Length != 0)
                        worksheet.C += worksheet.FB;
                }
                if(!worksheet.CF()) {
                    if(worksheet.IB.Length != 0) {
                        if(worksheet.C.Length != 0)
                            worksheet.C += BID.B(1051781);
                        worksheet.C += worksheet.IB;
                    }
                }
                if(!worksheet.IF()) {
                    if(worksheet.LB.Length != 0) {
                        if(worksheet.C.Length != 0)
                            worksheet.C += BID.B(1051781);
                        worksheet.C += worksheet.LB;
                    }
                }
            }
            
            // Perform Worksheet Calculations;
            if(!PS(T.P, IS(BID.B(1593), BID.B(37680)))) {
                VZ();
            }
            // F and L are the same income base, so both ratio steps below divide by the same
            // figure; a zero or negative base makes both prorated amounts 0.
            worksheet.L = worksheet.F = (P.OB + IS(BID.B(1232), BID.B(27542)) - T.C - T.D - T.E - T.H - T.P - T.Q - T.U - T.X);

            worksheet.G = R.L + R.G + R.H - WP - XP;
            
            if(worksheet.F > 0) {
                // Prorates the tax amount by G over F. For example E = 300, F = 20000 and G = 5000
                // give H = 75. Multiplying before dividing would not change this, but the guard on
                // F above must stay.
                worksheet.H = worksheet.E / worksheet.F * worksheet.G;
            }
            else {
                worksheet.H = 0.00;
            }
            worksheet.I = worksheet.D < worksheet.H ? worksheet.D : worksheet.H;
            if(worksheet.I > R.L) {
                worksheet.I = R.L;
            }
            worksheet.M = R.L + R.G + R.H;
            
            if(worksheet.L > 0) {
                worksheet.N = worksheet.K / worksheet.L * worksheet.M;
            }
            else {
                worksheet.N = 0.00;
            }
            worksheet.P = worksheet.N + worksheet.O;
            worksheet.Q = worksheet.O + worksheet.M;
            
            worksheet.R = worksheet.I;
            worksheet.S = HT(worksheet.Q, worksheet.R);
            // T is the least of J, P and S. S is Q less R (via HT), so T cannot push past what R.L
            // and the other sources leave after I.
            worksheet.T = (worksheet.J < worksheet.P) ? worksheet.J : worksheet.P;
            if(worksheet.S < worksheet.T) {
                worksheet.T = worksheet.S;
            }

            // U is capped at R.L again because I + T can exceed it when T is taken from the second
            // group.
            worksheet.U = worksheet.I + worksheet.T;
            if(worksheet.U > R.L) {
                worksheet.U = R.L;
            }

            // Both worksheet groups feed the totals on R, and GB takes the capped U.
            R.DB = worksheet.D + worksheet.J;
            R.EB = worksheet.E + worksheet.K;
            R.GB = worksheet.U;
            R.HB = worksheet.F;
        }
        protected void HZ(double amount)
        {
            ZenleRex.TaxEngine.TaxDataRep.TCB worksheet = SPY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.TCB;
            if(worksheet == null)
                return;
            
            worksheet.V = worksheet.D;
            if(LS(IS(BID.B(1632), BID.B(38608)))) {
                worksheet.W = IS(BID.B(1632), BID.B(38559));
            } else {
                worksheet.W = worksheet.I;
            }
            
            worksheet.X = HT(worksheet.V, worksheet.W);
            worksheet.Z = worksheet.E;
            worksheet.AB = worksheet.F;
            worksheet.BB = amount;
            // Y is the share E / F of the given amount, zero when F is not positive. CB is then
            // the smaller of X and Y.
            if(worksheet.AB > 0.00) {
                worksheet.Y = worksheet.Z / worksheet.AB * worksheet.BB;
            } else {
                worksheet.Y = 0.00;
            }
            worksheet.CB = worksheet.X;
            if(worksheet.CB > worksheet.Y) {
                worksheet.CB = worksheet.Y;
            }
        }
        protected void IZ() {
            ZenleRex.TaxEngine.TaxDataRep.ZBB worksheet = BQY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.ZBB;
            if(worksheet == null)
                return;

            worksheet.C = FD;
            worksheet.E = BT(BID.B(1528), BID.B(13481));
            worksheet.F = worksheet.D + worksheet.E;
            worksheet.H = HT(worksheet.F, worksheet.G);
        }
        protected void JZ() {
            ZenleRex.TaxEngine.TaxDataRep.ACB worksheet = NUY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.ACB;
            if(worksheet == null)
                return;
            // K is one third of J. For example J = 9000 gives K = 3000. M is L times 1000, capped
            // at 10000, so L = 12 gives 10000.
            worksheet.K = worksheet.J /3;
            worksheet.M = worksheet.L * 1000;
            if(worksheet.M > 10000)
                worksheet.M = 10000;
            double First = worksheet.K;
            double Second = worksheet.M;
            double Third = First;
            
            if(First < Second)
                Third = Second;
            // N is the larger of K and M. T is then the least of N, Q, O and J before H is added
            // into P.Z.
            worksheet.N = Third;
            worksheet.Q = HT(worksheet.O, worksheet.P);
            worksheet.R = Math.Min(worksheet.N, worksheet.Q);
            worksheet.S = Math.Min(worksheet.O, worksheet.R);
            worksheet.T = Math.Min(worksheet.J, worksheet.S);
            P.Z = worksheet.T + worksheet.H;
        }
        protected void KZ() {
            ZenleRex.TaxEngine.TaxDataRep.QBB worksheet = WPY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.QBB;
            int no = 0;
            
            // The spouse-side flags are only written when there is a linked return (N.GC).
            if(worksheet == null || !N.GC) {
                return;
            }
            no = N.HC;
            // This condition matches the one in LZ: without the flag at key 21577, or with a
            // status outside the accepted ones, both the link flags and the spouse copies are
            // cleared before returning.
            if(!KT(worksheet, BID.B(21577)) ||
                (!U.GB.Equals(BID.B(1043441)) &&
                !U.GB.Equals(BID.B(1043450)) &&
                (!U.GB.Equals(BID.B(1043444)) ||
                !JS(CB, BID.B(10359)).Equals(BID.B(1043522)))
                ))
            {
                N.AE(BID.B(1124), BID.B(21590), BID.B(1051727));
                N.AE(no, BID.B(1124), BID.B(21577), BID.B(1051727));
                N.AE(no, BID.B(1124), BID.B(21590), BID.B(1051727));
                return;
            }
            if(KT(worksheet, BID.B(21577)))
            {
                N.AE(no, BID.B(1124), BID.B(21577), BID.B(1044486));
                if(KT(worksheet, BID.B(21590)))
                {
                    N.AE(no, BID.B(1124), BID.B(21590), BID.B(1051727));
                } else
                {
                    N.AE(no, BID.B(1124), BID.B(21590), BID.B(1044486));
                }
            }
            if(KT(worksheet, BID.B(21766)))
            {
                N.AE(no, BID.B(1124), BID.B(21766), BID.B(1044486));
            }
            else
            {
                N.AE(no, BID.B(1124), BID.B(21766), BID.B(1051727));
            }
        }
        protected void LZ() {
            bool previous;
            ZenleRex.TaxEngine.TaxDataRep.QBB worksheet = WPY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.QBB;
            int no = -1;
            
            if(worksheet == null || ZD) {
                return;
            }
            // When the flag at key 21698 is not set, the month count U is forced to 12. N.UD is
            // raised around the write and then restored to its earlier value, not simply reset to
            // false.
            if(!KT(worksheet, BID.B(21698)))
            {
                previous = N.UD;
                N.UD = true;
                if(worksheet.U != 12)
                {
                    worksheet.U = 12;
                }
                N.UD = previous;
            }
            if(N.GC)
                no = N.HC;
            // This is the same eligibility test as in KZ. When it fails, every result is zeroed
            // and Q.GC falls back to the plain amount, still capped at QB.
            if(!KT(worksheet, BID.B(21577)) ||
                    (!U.GB.Equals(BID.B(1043441)) &&
                    !U.GB.Equals(BID.B(1043450)) &&
                    (!U.GB.Equals(BID.B(1043444)) ||
                    !JS(CB, BID.B(10374)).Equals(BID.B(1043522)))
                    ))
            {
                worksheet.M = 0.00;
                worksheet.X = 0.00;
                worksheet.Y = 0.00;
                worksheet.Z = 0.00;
                worksheet.AB = 0.00;
                worksheet.CB = 0.00;
                worksheet.EB = 0.00;
                worksheet.GB = 0.00;
                worksheet.LB = 0.00;
                worksheet.V = 0;
                worksheet.HB = 0.00;
                worksheet.C = worksheet.D = worksheet.E = worksheet.F = BID.B(14418);
                worksheet.G = worksheet.H = 0;
                P.G = 0.00;
                V.I = 0.00;
                Q.GC = IS(BID.B(1827), BID.B(44975));
                if(Q.GC > QB)
                    Q.GC = QB;
                N.AE(BID.B(1124), BID.B(21590), BID.B(1051727));
                return;
            }
            // V is clamped into 0..U because it is used as the numerator of V/U below.
            if(worksheet.V > worksheet.U)
                worksheet.V = worksheet.U;
            if(worksheet.V < 0)
                worksheet.V = 0;
            // Which slots get U.C, U.D and U.B depends on the flag at key 21590. That flag also
            // decides, below, whether the result goes to P.G or V.I.
            if(!KT(worksheet, BID.B(21590)))
            {
                worksheet.C = U.C;
                worksheet.D = U.D;
                worksheet.G = U.B;
                worksheet.E = ZGD.C;
                if(!U.JF())
                {
                    worksheet.E = U.LB;
                }
                if(!U.LF())
                {
                    worksheet.F = U.MB;
                }
                worksheet.H = U.KB;
            } else
            {
                worksheet.E = U.C;
                worksheet.F = U.D;
                worksheet.H = U.B;
                worksheet.C = ZGD.C;
                if(!U.JF())
                {
                    worksheet.C = U.LB;
                }
                if(!U.LF())
                {
                    worksheet.D = U.MB;
                }
                worksheet.G = U.KB;
            }
            ZGD spouse;
            if(!KT(worksheet, BID.B(21590)))
            {
                YX();
                worksheet.M = IS(BID.B(1827), BID.B(44975));
            } else if (no != -1)
            {
                spouse = N.IC;
                worksheet.M = N.QE(no, BID.B(1827), BID.B(44975));
                worksheet.N = spouse.AF(BID.B(2415), BID.B(2791)) + spouse.AF(BID.B(2415), BID.B(2843));
                worksheet.O = spouse.AF(BID.B(2434), BID.B(2791));
                worksheet.P = spouse.AF(BID.B(2296), BID.B(11429));
                worksheet.P += spouse.AF(BID.B(2296), BID.B(14148));
                worksheet.Q = spouse.AF(BID.B(2296), BID.B(54147));
                worksheet.R = spouse.AF(BID.B(1546), BID.B(2830));
                worksheet.IB = spouse.QE(BID.B(1124), BID.B(21827));
                worksheet.JB = spouse.QE(BID.B(1124), BID.B(21842));
                worksheet.KB = spouse.QE(BID.B(1124), BID.B(21857));
            }
            worksheet.HB = HT(worksheet.IB, worksheet.JB) + worksheet.KB;
            
            // X is M prorated by V/U. For example M = 1200, V = 6 and U = 12 give X = 600. When V
            // is 0, Y takes the full M instead of a zero share.
            worksheet.X = IT(worksheet.M, (float)worksheet.V / (float)worksheet.U);
            if(worksheet.V == 0)
            {
                worksheet.Y = worksheet.M;
            } else
            {
                worksheet.Y = worksheet.X;
            }
            // The amount is split in half between the spouses.
            worksheet.Z = IT(worksheet.Y, 0.50);
            if(!N.JD)
            {
                if (!KT(worksheet, BID.B(21766)))
                {
                    worksheet.AB = worksheet.Z;
                }
                else
                {
                    // An AB above the half is kept only when the spouse side already recorded this
                    // same value; otherwise it is cut down to Z.
                    if (worksheet.AB > worksheet.Z && KT(worksheet, BID.B(21590)) && PS(N.QE(no, BID.B(1124), BID.B(21759)), worksheet.AB))
                    {
                        // the amount already recorded for the spouse is kept
                    }
                    else if(worksheet.AB > worksheet.Z)
                    {
                        worksheet.AB = worksheet.Z;
                    }
                }
            }
            
            if(!KT(worksheet, BID.B(21590)))
            {
                P.G = worksheet.AB;
                V.I = 0.00;
            } else
            {
                V.I = worksheet.AB;
                P.G = 0.00;
            }

            
            if(!KT(worksheet, BID.B(21590)))
            {
                worksheet.CB = HT(worksheet.M, worksheet.AB);
                Q.GC = worksheet.CB;
                if(Q.GC > QB)
                    Q.GC = QB;
                worksheet.GB = 0.00;
                worksheet.DB = 0.00;
                worksheet.EB = 0.00;
            } else
            {
                worksheet.CB = 0.00;
                if(NS(V.J))
                {
                    if(NS(V.X))
                    {
						worksheet.DB = 0.00;
                    }
                    else
                    {
                        worksheet.DB = IS(BID.B(1827), BID.B(44975));
                    }
                }
                else
                {
                    worksheet.DB = IS(BID.B(1827), BID.B(44975));
                }
                
                // The income-tested reduction applies only when DB is under 2000 and CS() is under
                // 65 while DS() is 65 or more. In every other case EB is the full AB.
                if(!(worksheet.DB < 2000) || (CS() >= 65) || (DS() < 65))
                {
                    worksheet.EB = worksheet.AB;
                }
                else
                {
                    double Total = worksheet.N + worksheet.O + worksheet.P + worksheet.Q + worksheet.R + worksheet.S;
                    Total = HT(worksheet.M, Total);
                    // A total over 4000 gives the full AB. Otherwise EB is half of the total,
                    // prorated by V/U when V is non-zero, and never more than AB.
                    if(Total > 4000)
                    {
                        worksheet.EB = worksheet.AB;
                    }        
                    else
                    {
                        if(worksheet.V == 0)
                        {
                            worksheet.EB = IT(Total, 0.5);
                        } else
                        {
                            worksheet.EB = IT(IT(Total, (float)worksheet.V/(float)worksheet.U), 0.5);
                        }
                        if(worksheet.EB > worksheet.AB)
                        {
                            worksheet.EB = worksheet.AB;
                        }
                    }
                }
                worksheet.GB = worksheet.DB + worksheet.EB;
                Q.GC = worksheet.GB;
                if(Q.GC > QB)
                    Q.GC = QB;
            }
            double ratio = 0;
            // The ratio stays 0 when M is not positive, which avoids dividing by zero.
            if(LS(worksheet.M))
            {
                ratio = worksheet.AB / worksheet.M;
            }
            worksheet.LB = IT(worksheet.HB, ratio);

            // Both branches store AB under the same key, so the flag at key 21766 does not change
            // what the spouse return receives.
            if(N.GC)
            {
                if(KT(worksheet, BID.B(21766)))
                {
                    N.AE(no, BID.B(1124), BID.B(21759), worksheet.AB);
                }
                else
                {
                    N.AE(no, BID.B(1124), BID.B(21759), worksheet.AB);
                }
            }
        }
        protected void MZ()
        {
            ZenleRex.TaxEngine.TaxDataRep.YBB worksheet = YPY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.YBB;

            if (worksheet == null) return;
            // The rates are stored times 100 here and divided by 100 again where they are applied
            // to CB and FB below.
            worksheet.AB = YP * 100;
            worksheet.DB = AQ * 100;
            worksheet.GB = BQ * 100;
            // When CS() is over 17, every indexed field from 5 to 33 is cleared except 20, 23 and
            // 26, and the outputs R.D and ZP are zeroed.
            if(CS() > 17)
            {
                worksheet.C = 0.00;
                worksheet.H = 0;
                for(int i = 5; i <= 33; i++)
                {
                    switch(i)
                    {
                        case 20:
                        case 23:
                        case 26:
                        {
                            continue;
                        }
                    }
                    worksheet[BID.B(1044585) + Convert.ToString(i)] = 0.00;
                }
                R.D = 0.00;
                worksheet.L = 0.00;
                worksheet.K = 0.00;
                worksheet.G = 0.00;
                worksheet.F = 0.00;
                ZP = 0.00;
                return;
            }
            worksheet.G = (worksheet.C + worksheet.H);
            worksheet.I = IT(worksheet.G, 0.29);
            R.D = worksheet.I;
            worksheet.J = (worksheet.C);
            
            worksheet.FB = worksheet.M = (worksheet.F);
            worksheet.O = IT(worksheet.M, BD);
            worksheet.N = HT(worksheet.J, worksheet.M);
            worksheet.P = IT(worksheet.N, CD); 
            worksheet.Q = (worksheet.O + worksheet.P);
            worksheet.R = HT(worksheet.I, worksheet.Q);
            worksheet.T = R.M;
            // S and KB are prorated by K / L and are 0 when L is not positive.
            if(worksheet.L > 0)
            {
                worksheet.S = worksheet.K / worksheet.L * worksheet.T;
            }
            else
            {
                worksheet.S = 0.00;
            }
            worksheet.U = HT(worksheet.R, worksheet.S);
            worksheet.V = R.N;
            worksheet.W = R.X;
            worksheet.X = HT(worksheet.V, worksheet.W);
            worksheet.Y = worksheet.U > worksheet.X ? worksheet.U : worksheet.X;
            worksheet.Z = worksheet.G;
            worksheet.BB = worksheet.Z * YP;
            ZP = worksheet.BB;
            worksheet.CB = worksheet.N;
            worksheet.EB = IT(worksheet.CB , worksheet.DB / 100);
            worksheet.HB = IT(worksheet.FB , worksheet.GB / 100);
            worksheet.IB = (worksheet.EB + worksheet.HB);
            worksheet.JB = HT(worksheet.BB , worksheet.IB);

            worksheet.LB = CQ;

            if(worksheet.L > 0)
            {
                worksheet.KB = worksheet.K / worksheet.L * worksheet.LB;
            }
            else
            {
                worksheet.KB = 0.00;
            }

            worksheet.MB = HT(worksheet.JB , worksheet.KB);
            worksheet.NB = DQ;
            worksheet.OB = worksheet.MB > worksheet.NB? worksheet.MB : worksheet.NB;
            S.F = worksheet.OB;
        }
        private void NZ() {
            ZenleRex.TaxEngine.TaxDataRep.ZY worksheet = OUY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.ZY;

            if (worksheet == null) return;
            worksheet.G = IT(worksheet.H, 2);
            worksheet.I = IT(worksheet.J, 1.5);
            worksheet.K = IT(worksheet.L, 4d/3);
            worksheet.M = IT(worksheet.N, 4d/3);
            // O is P divided by Q, and 0 when Q is not positive, which avoids dividing by zero.
            if(worksheet.Q > 0)
                worksheet.O = IT(worksheet.P, 1/worksheet.Q);
            else
                worksheet.O = 0.00;
            worksheet.R = worksheet.S * 2;
            
            worksheet.T = worksheet.G + worksheet.I + worksheet.K + worksheet.M + worksheet.O + worksheet.R;
            worksheet.Z = worksheet.U + worksheet.V + worksheet.W + worksheet.X + worksheet.Y;
            worksheet.AB = HT(worksheet.T, worksheet.Z);
            worksheet.D = worksheet.AB;
            worksheet.E = HT(worksheet.C, worksheet.D);
            worksheet.F = worksheet.E * 0.5;
            worksheet.BB = worksheet.AB;
            // BB is AB capped at C before it is written to the form. The form is refreshed only
            // when it exists.
            if(worksheet.BB > worksheet.C)
            {
                worksheet.BB = worksheet.C;
            }
            GT(BID.B(2060), BID.B(52210), worksheet.BB);
            P.O = worksheet.C;
            P.P = worksheet.F;
            SPC form = N.GF(BID.B(2060), 0);
            if (form != null)
            {
                form.OO();
            }
            KX();
        }
        
        private double OZ {
            get {
                double returnValue = BC;
                return returnValue;
            }
        }

        private int PZ(bool useOwnIncome, bool excludeRetirement, out bool adjusted, out double amount) {
            int returnValue = 0;
            adjusted = false;
            bool hasExpiry = N.YB;
            int Expiring = 0;
            if(hasExpiry)
            {
                string expiryDate = N.UE(BID.B(1881), BID.B(47203)).ToString();
                // The stored value is read as text whose first four characters are a year and the
                // next two a month. For example a month of 3 leaves 9 months. The expiry counts
                // only if its year equals ZGD.B.
                int expiryYear = Convert.ToInt32(expiryDate.Substring(0,4));
                int monthsLeft = 12 - Convert.ToInt32(expiryDate.Substring(4,2));
                if(expiryYear == ZGD.B)
                {
                    Expiring = monthsLeft;
                } else
                {
                    hasExpiry = false;
                }
            }
            
            amount = BC;
            string dateText = N.ND(BID.B(1881)).Rows[0][BID.B(47131)].ToString();
            // Any exception inside this block is swallowed, so a parse failure returns whatever
            // month count had been reached by then.
            try {
            ZenleRex.TaxEngine.TaxDataRep.MZ retirement = IUY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.MZ;
            MT();
            int retirementMonth = retirement.O;
                if(!retirement.QB())
                {
                    if(retirement.P.Length == 8)
                    {
                        // A date in the current year replaces O. When O is positive, the earlier
                        // of the two months wins.
                        if(retirement.P.Substring(0,4).Equals(ZGD.C))
                        {
                            retirementMonth = Convert.ToInt32(retirement.P.Substring(4,2));
                            if (retirement.O > 0)
                            {
                                if(retirement.O < retirementMonth)
                                {
                                    retirementMonth = retirement.O;
                                }
                            }
                        }
                    }
                }
                int MTemp = 12;
                returnValue = Convert.ToInt32(dateText.Substring(4,2));
                int age = CS();
                // Under 18 gives zero months. At exactly 18 the count is 12 minus the month read
                // from the date.
                if(age < 18)
                {
                    returnValue = 0;
                    adjusted = true;
                }
                else if(age == 18)
                {
                    returnValue = 12 - returnValue;
                } 
                else if(age >= 65
                    && age <= 70 &&retirementMonth != 0)
                {
                    returnValue = retirementMonth - 1;
                    MTemp = returnValue;
                    adjusted = true;
                } 
                else if(hasExpiry)
                {
                    returnValue = 12 - Expiring;
                    adjusted = true;
                }
                else if(age != 70 || CB.PB == 2)
                {
                    returnValue = 0;
                }
                // For ages 60 to 70, unless retirement is excluded, the amount is BC scaled by the
                // fraction of the year that is insured and not retired. Earnings above AC *
                // fraction add back up to the limit. For example 12 insured and 3 retired months
                // give a fraction of 0.75.
                if (age >= 60
                    && age <= 70 && !excludeRetirement)
                {
                    double retiredMonths = CT(PUY.B(N.KD), BID.B(11416));
                    double insuredMonths = CT(PUY.B(N.KD), BID.B(2869));
                    double remainingMonths = insuredMonths;
                    double expiryMonths = 0;
                    if(hasExpiry)
                    {
                        expiryMonths = Expiring;
                    }
                    else if(age == 70 && !excludeRetirement)
                    {
                        int month = Convert.ToInt32(dateText.Substring(4,2));
                        expiryMonths = 12 - month;
                    }
                    double fraction = (remainingMonths - retiredMonths) / 12;
                    double earnings = BT(TTY.B(N.KD), BID.B(2778));
                    double otherIncome = UY;
                    if(earnings + otherIncome <= AC * fraction)
                    {
                        amount = BC * fraction;
                    }
                    else {
                        double retiredPart = 0.00;
                        if(retirementMonth > 0)
                        {
                            retiredPart = 12 - retirementMonth + 1;
                        }
                        double excess = (earnings + otherIncome) - (AC * fraction);
                        double largerPart = retiredPart;
                        if(retiredPart < expiryMonths)
                        {
                            largerPart = expiryMonths;
                        }
                        double limit = (BC * (insuredMonths - largerPart)) / 12;
                        double allowed = excess;
                        if (excess > limit)
                        {
                            allowed = limit;
                        }
                        amount = (BC * fraction) + allowed;
                    }
                    // The result is capped at BC, and a negative result is also reset to BC.
                    if(amount > BC)
                    {
                        amount = BC;
                    }
                    if(amount < 0)
                    {
                        amount = BC;
                    }
                }
                int spouseRetirementMonth = 0;
                int spouseExpiringMonth = 0;
                var spouseTable = N.ND(BID.B(2351));
                if(spouseTable != null)
                {
                    for(int index = 0; index < spouseTable.Rows.Count; index ++)
                    {
                        // A row whose value cannot be converted is skipped. The largest value
                        // across all rows is kept.
                        try 
                        {
                            if(!spouseTable.Rows[index].IsNull(spouseTable.Columns[BID.B(11416)]))
                            {
                                int value = Convert.ToInt32(spouseTable.Rows[index][BID.B(11416)]);
                                if(value > spouseRetirementMonth)
                                {
                                    spouseRetirementMonth = value;
                                }
                            }
                            if(!spouseTable.Rows[index].IsNull(spouseTable.Columns[BID.B(2869)]))
                            {
                                int value = Convert.ToInt32(spouseTable.Rows[index][BID.B(2869)]);
                                if(value > spouseExpiringMonth)
                                {
                                    spouseExpiringMonth = value;
                                }
                            }
                        } catch(Exception ) {}
                    }
                }
                CB.FD = spouseRetirementMonth;
                CB.GD = spouseExpiringMonth;
                
                
                int spouseMonths = spouseRetirementMonth;
                if(age >= 70 && !excludeRetirement)
                {
                    spouseMonths = spouseRetirementMonth + spouseExpiringMonth;
                }
                
                // Spouse months reduce the count only when the spouse has income. A non-positive
                // result becomes 0. The first branch returns immediately.
                if(spouseMonths != 0)
                {
                    double spouseIncome = BT(BID.B(2351), BID.B(2778)) + BT(BID.B(2351), BID.B(2791));
                    double ownIncome = BT(BID.B(1528), BID.B(2791));
                    if(LS(spouseIncome))
                    {
                        if(LS(ownIncome) || !useOwnIncome)
                        {
                            if(!(age == 70 &&retirementMonth == 0) || returnValue == 12)
                            {
                                returnValue = MTemp - spouseMonths;
                                if(returnValue < 0)
                                {
                                    returnValue = 0;
                                }
                            }
                            adjusted = true;
                            return returnValue;
                        }
                    }
                    spouseIncome = BT(BID.B(2351), BID.B(2791));
                    ownIncome = BT(BID.B(1528), BID.B(2804));
                    if(LS(spouseIncome))
                    {
                        if(LS(ownIncome) || !useOwnIncome)
                        {
                            returnValue = MTemp - spouseMonths;
                            if(returnValue < 0)
                            {
                                returnValue = 0;
                            }
                            adjusted = true;
                        }
                    }
                }
            } catch (Exception ) {}
            return returnValue;
        }
        private bool QZ(bool primary, bool eligible) {
            double spouseMonths = BT(BID.B(2351), BID.B(2869));
            // With no spouse months and CS() under 70, the result is always false.
            if(!(spouseMonths > 0))
            { 
                if(CS() < 70)
                {
                    return false;
                }
            }
            if(primary)
            {
                if(eligible)
                {
                    return true;
                }
            }
            bool hasIncome = LS(BT(BID.B(1528), BID.B(2791))) || CB.UB == 5;
            bool hasOtherIncome = LS(BT(BID.B(1528), BID.B(2804)));
            
            bool hasAmount = LS(IS(IUY.B(N.KD), BID.B(3626)));

            // The credit sum or the count must be over 1; otherwise these flags fall back to
            // hasAmount.
            bool hasCredits = V.CB + V.GB + V.IB + V.KB + V.NB > 1 ? true : hasAmount;
            bool hasCount = IS(BID.B(197), BID.B(3734)) > 1 ? true : hasAmount;
            if(hasIncome)
            {
                if(hasOtherIncome)
                {
                    return true;
                }
            }
            if(primary)
            {
                if(hasOtherIncome)
                {
                    return true;
                }
            }
            if(!primary)
            {
                if(hasOtherIncome)
                {if(hasCredits)
                    {
                    return true;
                    }
                }
            }
            if(primary)
            {
                if(hasIncome)
                {
                    if(hasCount)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
