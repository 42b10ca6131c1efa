using SeriousBit.Licensing;
using System;
using System.Management;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using System.Xml.Schema;
using System.Xml.Serialization;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace A
{
    /// <summary>
    /// Calculator for the lifetime capital gains exemption: works out the yearly limit, then
    /// carries the unused balance through a series of historic annual limits.
    /// </summary>
    public class RKM : KV
    {
        public RKM(NTZ mySC)
            : base(mySC)
        {
        }
        public override string QE()
        {
            ZenleRex.TaxEngine.TaxDataRep.IJP schedule3 = this.A.BM.UserSchedule3.Rows[V] as ZenleRex.TaxEngine.TaxDataRep.IJP;
            ZenleRex.TaxEngine.TaxDataRep.FVP part1 = this.A.BM.T657P1.Rows[V] as ZenleRex.TaxEngine.TaxDataRep.FVP;
            ZenleRex.TaxEngine.TaxDataRep.QVP part2 = this.A.BM.T657P2.Rows[V] as ZenleRex.TaxEngine.TaxDataRep.QVP;
            ZenleRex.TaxEngine.TaxDataRep.WVP part2b = this.A.BM.T657P2_1.Rows[V] as ZenleRex.TaxEngine.TaxDataRep.WVP;
            ZenleRex.TaxEngine.TaxDataRep.IVP part3 = this.A.BM.T657P3.Rows[V] as ZenleRex.TaxEngine.TaxDataRep.IVP;
            ZenleRex.TaxEngine.TaxDataRep.GYP t2017Row = this.A.BM.T2017.Rows[V] as ZenleRex.TaxEngine.TaxDataRep.GYP;
            ZenleRex.TaxEngine.TaxDataRep.DVP t936Row = this.A.BM.T936.Rows[V] as ZenleRex.TaxEngine.TaxDataRep.DVP;
            // Only parts 1, 2 and 3 are checked; schedule3, part2b, t2017Row and t936Row are used
            // without a null check.
            if (((part1 == null) | (part2 == null)) || part3 == null)
            {
                return MXM.Z(6938);
            }
            part3.IP = this.MUX(part3.UX, part3.VX);
            part3.GP = this.MUX(part3.SX, part3.JX);
            double amount = 0;
            // Lines 5 to 14 of part 3 are read by composed column names. Each line's result is
            // stored in its own column and added up into part1.WX.
            for (int line = 5; line <= 14; line++)
            {
                string suffix = Convert.ToString(line);
                double lineAmount = this.MUX(Convert.ToDouble(part3[MXM.Z(1870) + suffix]), Convert.ToDouble(part3[MXM.Z(475) + suffix]));
                part3[MXM.Z(416) + suffix] = lineAmount;
                amount += lineAmount;
            }
            part1.WX = amount;
            // Two amounts are reduced by a third and one by a quarter before they go into the
            // adjusted prior-deduction total ZM, which feeds every year block below.
            part3.TZ = part3.EZ / 3.0;
            part3.DZ = part3.CZ / 3.0;
            part3.NZ = part3.JZ * 0.25;
            part3.ZM = part3.VZ + part3.JZ - part3.NZ + part3.CZ - part3.DZ + part3.EZ - part3.TZ + part3.KM - part3.XM + part3.PM;
            part1.Z = schedule3.KX + schedule3.NX + schedule3.IP;
            part1.M = t2017Row.A + t2017Row.XX;
            part1.B = part1.Z + part1.M;
            part1.O = part1.B;
            part1.U = part1.O * 0.5;
            part1.S = schedule3.GB;
            part1.Q = schedule3.UB;
            // A negative amount is floored at 0 before halving so it cannot raise W.
            if (part1.Q < 0.0)
            {
                part1.Q = 0.0;
            }
            part1.R = part1.Q * 0.5;
            part1.W = part1.S - part1.R;
            // V is the smaller of half of B and W, which is S minus half of Q.
            part1.V = part1.U < part1.W ? part1.U : part1.W;
            part1.C = this.T.E;
            // C is clamped into [0, W]. The W cap comes first, so when W is negative the result is
            // still 0.
            if (part1.C > part1.W)
            {
                part1.C = part1.W;
            }
            if (part1.C < 0.0)
            {
                part1.C = 0.0;
            }
            part1.D = t936Row.GX;
            part1.N = this.MUX(part1.C, part1.D);
            part1.E = this.N.T;
            part1.T = part1.N + part1.E;
            part1.KX = this.MUX(part1.V, part1.T);
            part1.UX = part1.V + part1.SX;
            part1.RX = part1.XX + part1.PX + part1.ZX + part1.MX + part1.OX + part1.BX + part1.HX + part1.UX;
            part1.IX = part1.T;
            part1.GX = this.KHX(MXM.Z(4941), MXM.Z(15424));
            part1.AX = part1.FX + part1.QX + part1.WX + part1.IX + part1.GX + part1.LX;
            part1.YX = this.MUX(part1.RX, part1.AX);
            double deduction = 0.0;
            // Each block applies one historic limit minus ZM, capped at half of that year's gains.
            // The result is added to the running deduction, so the blocks must stay in this order.
            // A block runs when its flag is set or its text field lacks the MXM.Z(5195) prefix.
            if (part1.OO() || !part1.VX.StartsWith(MXM.Z(5195)))
            {
                part2.Z = 375000.0;
                part2.M = part3.ZM;
                part2.O = this.MUX(part2.Z, part2.M);
                part2.U = t2017Row.S;
                part2.S = t2017Row.XX;
                part2.R = part2.U + part2.S;
                part2.A = part2.R * 0.5;
                part2.V = part2.O;
                if (part2.V > part2.A)
                {
                    part2.V = part2.A;
                }
                // The first block starts the chain. When it is skipped the chain starts from 0
                // through part2.V.
                deduction = part2.V;
            }
            else
            {
                part2.V = 0.0;
            }
            if (part1.HO() || !part1.JX.StartsWith(MXM.Z(5195)))
            {
                part2.N = 400000.0;
                part2.C = part3.ZM;
                part2.D = this.MUX(part2.N, part2.C);
                part2.E = t2017Row.S;
                part2.T = t2017Row.XX;
                part2.XX = part2.E + part2.T;
                if (part2.XX < 0.0)
                {
                    part2.XX = 0.0;
                }
                part2.KX = part2.XX * 0.5;
                part2.PX = part2.D;
                if (part2.PX > part2.KX)
                {
                    part2.PX = part2.KX;
                }
                part2.ZX = part2.V;
                if (part2.ZX < 0.0)
                {
                    part2.ZX = 0.0;
                }
                part2.MX = part2.PX + part2.ZX;
                deduction = part2.MX;
            }
            else
            {
                part2.PX = 0.0;
                part2.ZX = part2.V;
                if (part2.ZX < 0.0)
                {
                    part2.ZX = 0.0;
                }
                part2.MX = part2.PX + part2.ZX;
                deduction = part2.MX;
            }
            if (part1.SO() || !part1.NX.StartsWith(MXM.Z(5195)))
            {
                part2.OX = 406800.0;
                part2.BX = part3.ZM;
                part2.HX = this.MUX(part2.OX, part2.BX);
                part2.FX = t2017Row.A;
                part2.QX = t2017Row.XX;
                part2.WX = part2.FX + part2.QX;
                if (part2.WX < 0.0)
                {
                    part2.WX = 0.0;
                }
                part2.IX = part2.WX * 0.5;
                part2.GX = part2.HX;
                if (part2.GX > part2.IX)
                {
                    part2.GX = part2.IX;
                }
                part2.LX = part2.MX;
                // If OHX holds for the carried total, the chain falls back to part2.V instead.
                if (this.OHX(part2.LX))
                {
                    part2.LX = part2.V;
                }
                if (part2.LX < 0.0)
                {
                    part2.LX = 0.0;
                }
                part2.AX = part2.GX + part2.LX;
                deduction = part2.AX;
            }
            else
            {
                part2.GX = 0.0;
                part2.LX = part2.MX;
                if (this.OHX(part2.LX))
                {
                    part2.LX = part2.V;
                }
                if (part2.LX < 0.0)
                {
                    part2.LX = 0.0;
                }
                part2.AX = part2.GX + part2.LX;
                deduction = part2.AX;
            }
            if (part1.FO() || !part1.CX.StartsWith(MXM.Z(5195)))
            {
                part2.YZ = 500000.0;
                part2.VZ = part3.ZM;
                part2.JZ = this.MUX(part2.YZ, part2.VZ);
                part2.CZ = t2017Row.W;
                // The 500000 blocks cap both the new amount and the running total at half of
                // t2017Row.W, so the total can shrink here.
                part2.NZ = this.OUX(part2.CZ, 0.5);
                part2.DZ = part2.JZ;
                if (part2.DZ > part2.NZ)
                {
                    part2.DZ = part2.NZ;
                }
                part2.EZ = part2.AX;
                part2.TZ = part2.DZ + part2.EZ;
                part2.KM = part2.TZ;
                if (part2.KM > part2.NZ)
                {
                    part2.KM = part2.NZ;
                }
                deduction = part2.KM;
            }
            else
            {
                part2.DZ = 0.0;
                part2.EZ = part2.AX;
                part2.TZ = part2.DZ + part2.EZ;
                part2.KM = part2.TZ;
                deduction = part2.KM;
            }
            if (part1.WO() || !part1.DX.StartsWith(MXM.Z(5195)))
            {
                part2.YX = 412088.0;
                part2.VX = part3.ZM;
                part2.JX = this.MUX(part2.YX, part2.VX);
                part2.NX = t2017Row.W;
                part2.CX = t2017Row.XX;
                part2.DX = part2.NX + part2.CX;
                if (part2.DX < 0.0)
                {
                    part2.DX = 0.0;
                }
                part2.EX = part2.DX * 0.5;
                part2.TX = part2.JX;
                if (part2.TX > part2.EX)
                {
                    part2.TX = part2.EX;
                }
                part2.KP = deduction;
                part2.XP = part2.TX + part2.KP;
                deduction = part2.XP;
            }
            else
            {
                part2.TX = 0.0;
                part2.KP = deduction;
                part2.XP = part2.TX + part2.KP;
                deduction = part2.XP;
            }
            if (part1.GO() || !part1.EX.StartsWith(MXM.Z(5195)))
            {
                part2.ZP = 500000.0;
                part2.MP = part3.ZM;
                part2.OP = this.MUX(part2.ZP, part2.MP + part2.XP);
                part2.BP = t2017Row.W;
                part2.UP = part2.BP * 0.5;
                if (part2.UP < 0.0)
                {
                    part2.UP = 0.0;
                }
                part2.RP = part2.OP;
                if (part2.RP > part2.UP)
                {
                    part2.RP = part2.UP;
                }
                part2.FP = part2.XP;
                part2.QP = part2.FP + part2.RP;
                part2.WP = part2.UP;
                if (part2.WP > part2.QP)
                {
                    part2.WP = part2.QP;
                }
                deduction = part2.WP;
            }
            else
            {
                part2.RP = 0.0;
                part2.FP = part2.XP;
                part2.QP = part2.FP + part2.RP;
                part2.WP = part2.QP;
            }
            // Assigned again outside the branch, so the else path also passes WP on.
            deduction = part2.WP;
            if (part1.YO() || !part1.TX.StartsWith(MXM.Z(5195)))
            {
                part2b.Z = 417858.0;
                part2b.M = part3.ZM;
                part2b.O = this.MUX(part2b.Z, part2b.M);
                part2b.B = t2017Row.W;
                part2b.U = t2017Row.XX;
                part2b.S = part2b.B + part2b.U;
                part2b.R = part2b.S * 0.5;
                part2b.Q = part2b.O;
                if (part2b.Q > part2b.R)
                {
                    part2b.Q = part2b.R;
                }
                part2b.W = deduction;
                part2b.L = part2b.Q + part2b.W;
                deduction = part2b.L;
            }
            else
            {
                part2b.Q = 0.0;
                part2b.W = deduction;
                part2b.L = part2b.Q + part2b.W;
                deduction = part2b.L;
            }
            // The 500000 step in part 2b also needs IHX to hold for KX, YX and the running total
            // against part2b.O.
            if (this.IHX(part1.KX, part2b.O) && this.IHX(part1.YX, part2b.O) && this.IHX(part2b.L, part2b.O) && (part1.JO() || !part1.KP.StartsWith(MXM.Z(5195))))
            {
                part2b.A = 500000.0;
                part2b.V = part3.ZM;
                part2b.N = this.MUX(part2b.A, part2b.V);
                part2b.C = t2017Row.W;
                part2b.D = part2b.C * 0.5;
                part2b.E = part2b.N;
                if (part2b.E > part2b.D)
                {
                    part2b.E = part2b.D;
                }
                part2b.T = part2b.L;
                part2b.KX = part2b.E + part2b.T;
                part2b.XX = part2b.KX;
                if (part2b.XX > part2b.D)
                {
                    part2b.XX = part2b.D;
                }
                deduction = part2b.XX;
            }
            else
            {
                part2b.E = 0.0;
                part2b.T = part2b.L;
                part2b.KX = part2b.E + part2b.T;
                part2b.XX = part2b.KX;
                deduction = part2b.XX;
            }
            // These part 2b blocks have no else branch. When one is skipped, the next block carries
            // on the running deduction, not fields that this call has not set.
            if (part1.CO() || !part1.XP.StartsWith(MXM.Z(5195)))
            {
                part2b.PX = 424126.0;
                part2b.ZX = part3.ZM;
                part2b.MX = this.MUX(part2b.PX, part2b.ZX);
                part2b.OX = t2017Row.W;
                part2b.BX = t2017Row.XX;
                part2b.HX = part2b.OX + part2b.BX;
                if (part2b.HX < 0.0)
                {
                    part2b.HX = 0.0;
                }
                part2b.UX = this.OUX(part2b.HX, 0.5);
                part2b.SX = part2b.MX;
                if (part2b.SX > part2b.UX)
                {
                    part2b.SX = part2b.UX;
                }
                part2b.RX = deduction;
                part2b.FX = part2b.SX + part2b.RX;
                deduction = part2b.FX;
            }
            if (part1.EO() || !part1.PP.StartsWith(MXM.Z(5195)))
            {
                part2b.QX = 500000.0;
                part2b.WX = part3.ZM;
                part2b.IX = this.MUX(part2b.QX, part2b.WX);
                part2b.GX = t2017Row.W;
                part2b.LX = part2b.GX * 0.5;
                part2b.AX = part2b.IX;
                if (part2b.AX > part2b.LX)
                {
                    part2b.AX = part2b.LX;
                }
                part2b.YX = deduction;
                part2b.VX = part2b.AX + part2b.YX;
                part2b.JX = part2b.LX;
                if (part2b.JX > part2b.VX)
                {
                    part2b.JX = part2b.VX;
                }
                deduction = part2b.JX;
            }
            if (part1.KB() || !part1.ZP.StartsWith(MXM.Z(5195)))
            {
                part2b.NX = 433456.0;
                part2b.CX = part3.ZM;
                part2b.DX = this.MUX(part2b.NX, part2b.CX);
                part2b.EX = t2017Row.W;
                part2b.TX = t2017Row.XX;
                part2b.XP = part2b.EX + part2b.TX;
                part2b.KP = part2b.XP * 0.5;
                part2b.PP = part2b.DX;
                if (part2b.PP > part2b.KP)
                {
                    part2b.PP = part2b.KP;
                }
                part2b.ZP = deduction;
                part2b.MP = part2b.PP + part2b.ZP;
                deduction = part2b.MP;
            }
            if (part1.PB() || !part1.MP.StartsWith(MXM.Z(5195)))
            {
                part2b.OP = 500000.0;
                part2b.BP = part3.ZM;
                part2b.HP = this.MUX(part2b.OP, part2b.BP);
                part2b.RP = t2017Row.W;
                part2b.UP = part2b.RP * 0.5;
                part2b.FP = part2b.HP;
                if (part2b.FP > part2b.UP)
                {
                    part2b.FP = part2b.UP;
                }
                part2b.QP = deduction;
                part2b.WP = part2b.FP + part2b.QP;
                part2b.IP = part2b.UP;
                if (part2b.IP > part2b.WP)
                {
                    part2b.IP = part2b.WP;
                }
                deduction = part2b.IP;
            }
            if (part1.OB() || !part1.OP.StartsWith(MXM.Z(5195)))
            {
                part2.IP = 441692.0;
                part2.GP = part3.ZM;
                // The last historic limit is reduced by ZM plus the deduction carried so far, and
                // the gains base also takes in the schedule3 amounts.
                part2.LP = this.MUX(part2.IP, part2.GP + deduction);
                part2.AP = schedule3.KX;
                part2.YP = schedule3.NX;
                part2.VP = schedule3.IP;
                part2.JP = t2017Row.W;
                part2.NP = t2017Row.XX;
                part2.DP = part2.AP + part2.YP + part2.VP + part2.JP + part2.NP;
                if (part2.DP < 0.0)
                {
                    part2.DP = 0.0;
                }
                part2.EP = part2.DP * 0.5;
                part2.XZ = part2.EP;
                if (part2.XZ > part2.LP)
                {
                    part2.XZ = part2.LP;
                }
                part2.PZ = deduction;
                part2.MZ = part2.XZ + part2.PZ;
            }
            else
            {
                part2.XZ = 0.0;
                part2.PZ = deduction;
                part2.MZ = part2.XZ + part2.PZ;
            }
            if (this.IHX(part1.KX, part2.LP) && this.IHX(part1.YX, part2.LP) && this.IHX(part2.MZ, part2.LP))
            {
                part2.OZ = 500000.0;
                part2.BZ = part3.ZM;
                part2.HZ = this.MUX(part2.OZ, part2.BZ + part2.MZ);
                part2.UZ = schedule3.NX;
                part2.SZ = schedule3.IP;
                part2.RZ = t2017Row.W;
                part2.FZ = part2.UZ + part2.SZ + part2.RZ;
                if (part2.FZ < 0.0)
                {
                    part2.FZ = 0.0;
                }
                part2.QZ = part2.FZ * 0.5;
                part2.GZ = part2.QZ;
                if (part2.GZ > part2.HZ)
                {
                    part2.GZ = part2.HZ;
                }
                part2.LZ = part2.MZ;
                part2.AZ = part2.GZ + part2.LZ;
                // The claim is the smallest of KX, YX and the available total.
                amount = part1.KX;
                if (amount > part1.YX)
                {
                    amount = part1.YX;
                }
                if (amount > part2.AZ)
                {
                    amount = part2.AZ;
                }
                // UX is overwritten with the computed amount only when WUX is false for its field.
                // Unless OM is set, any UX above the computed amount is still capped.
                if (!this.WUX(part2, MXM.Z(422341)))
                {
                    part2.UX = amount;
                }
                part2.RX = amount;
                if (!this.A.OM && part2.UX > amount)
                {
                    part2.UX = amount;
                }
            }
            else
            {
                part2.IZ = (part2.AZ = (part2.FZ = (part2.HZ = 0.0)));
                amount = part1.KX;
                if (amount > part1.YX)
                {
                    amount = part1.YX;
                }
                if (amount > part2.MZ)
                {
                    amount = part2.MZ;
                }
                part2.RX = amount;
                if (!this.WUX(part2, MXM.Z(422341)))
                {
                    part2.UX = amount;
                }
                if (!this.A.OM && part2.UX > amount)
                {
                    part2.UX = amount;
                }
            }
            this.T.T = part2.UX;
            return MXM.Z(6938);
        }
    }
}
