/*
 * Computes a schedule's derived amounts and shares one available amount between two charges, then
 * adds validation messages for that schedule. NAK checks UN.TZ against UN.DZ as LAK leaves them.
 */
using System.Data;


namespace A
{
	public partial class ENZ : RGM
	{
		private void LAK()
		{
			double available = VN.SX - VN.QG - VN.CX + VN.OX;
			if (available < 0.0)
			{
				available = 0.0;
			}
			double firstAmount = RQZ(HL.RL8, YNM.K(32426));
			double secondAmount = RQZ(HL.RL8, YNM.K(32233));
			UN.B = firstAmount + secondAmount;
			// Totals up to 100.00 count as none, clearing both flags. Otherwise each flag follows
			// its own amount, falling back to FZ.C and FZ.W when neither is set.
			if (UN.B < 100.01)
			{
				UN.B = 0.0;
				UN.VK = "";
				UN.ZK = "";
			}
			else
			{
				UN.VK = (GQZ(secondAmount, 0.0) ? YNM.K(1102) : "");
				UN.ZK = (GQZ(firstAmount, 0.0) ? YNM.K(1102) : "");
				if (UN.VK.Length == 0)
				{
					if (UN.ZK.Length == 0)
					{
						UN.VK = ((FZ.C > 0) ? YNM.K(1102) : "");
						UN.ZK = ((FZ.W > 0) ? YNM.K(1102) : "");
					}
				}
			}
			UN.W = VZ.GZ;
			UN.D = ULZ(UN.B, UN.W);
			UN.UZ = UN.D;
			UN.FZ = FLZ(UN.UZ, WY);
			UN.XZ = UN.MZ + UN.FZ;
			UN.GZ = VN.SX;
			UN.QZ = VN.ZX + VN.KX;
			UN.LZ = FLZ(UN.QZ, DY);
			UN.JZ = VN.VX + VN.FX + VN.GX + VN.QX + VN.BX + VN.WX + VN.YX;
			UN.BZ = UN.LZ + UN.JZ;
			UN.WZ = ULZ(UN.GZ, UN.BZ);
			UN.DZ = ULZ(UN.XZ, UN.WZ);
			if (UN.TZ > UN.DZ && !P.WM)
			{
				UN.TZ = UN.DZ;
			}
			UN.U = FLZ(UN.K, DY);
			// Unless WLZ skips it, Q takes as much of U as the pool holds: U 300 with 200 left
			// gives Q 200 and nothing for E.
			if (!WLZ(UN, YNM.K(32439)))
			{
				if (UN.U <= available)
				{
					UN.Q = UN.U;
					available -= UN.U;
				}
				else
				{
					UN.Q = available;
					available = 0.0;
				}
			}
			if (UN.Q > UN.U)
			{
				UN.Q = UN.U;
			}
			UN.L = ULZ(UN.U, UN.Q);
			UN.N = FLZ(UN.L, 5.0);
			UN.T = 0.0;
			UN.T = FLZ(UN.TZ, 12.5);
			UN.O = ULZ(UN.D, UN.T);
			UN.C = UN.O + UN.P;
			UN.S = FLZ(UN.C, 0.08);
			// E draws only on what Q left, in the same way.
			if (!WLZ(UN, YNM.K(32454)))
			{
				if (UN.S <= available)
				{
					UN.E = UN.S;
					available -= UN.S;
				}
				else
				{
					UN.E = available;
					available = 0.0;
				}
			}
			if (UN.E > UN.S)
			{
				UN.E = UN.S;
			}
			UN.R = ULZ(UN.S, UN.E);
			UN.KZ = FLZ(UN.R, 12.5);
			VN.OX = UN.Q + UN.E;
			UN.YZ = UN.UZ;
			UN.OZ = UN.QZ;
			UN.PZ = UN.JZ;
			UN.CZ = UN.DZ;
		}

		private void NAK(System.Collections.Specialized.StringCollection V)
		{
			DataRow dataRow = P.DM.UserSchedule11.Rows[C];
			// Messages are added only when EGZ accepts TZ.
			if (EGZ(UN.TZ))
			{
				if (UN.TZ > UN.DZ)
				{
					V.Add(BZM.L(NZM.ScheduleTL66));
				}
				if (UN.BU() || UN.GU() || UN.DU() || UN.HZ.Length == 0 || UN.SZ.Length == 0 || UN.EZ.Length == 0)
				{
					V.Add(BZM.L(NZM.ScheduleTL68));
				}
			}
		}
	}
}
