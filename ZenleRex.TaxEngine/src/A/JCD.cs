/*
 * Totals amounts from several tables and derives a summary on the HVC row chosen by this.K,
 * storing results both in row fields and through ER. FN(bool) drives the work. Unless skipDetails
 * is set, it runs ComputeDetailTotals, which itself calls SHB, and then ComputeSummary. It then
 * finishes the final chain on the HVC row. Finally it runs the FN of other calculators obtained
 * from J.EF, so those run after this row's totals are stored.
 */
using System;
using System.Data;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace A
{
	public sealed class JCD : RR
	{
		public JCD(ZJC context) : base(context)
		{
		}

		/// <summary>
		/// Only rows whose HDD.B(13628) column is null, or contains HDD.B(1470173), are added. A
		/// row with gross 1000 and deductions 150 and 50 adds 800 to net. When the table is null,
		/// only total and net are written, both as 0.
		/// </summary>
		public void SHB()
		{
			double total = 0.0;
			double firstDeduction = 0.0;
			double secondDeduction = 0.0;
			double net = 0.0;
			DataTable table = J.MD(HDD.B(13617));
			if (table == null)
			{
				this.ER(HDD.B(1010), HDD.B(62691), total);
				this.ER(HDD.B(1010), HDD.B(1159416), net);
				return;
			}
			foreach (DataRow dataRow in table.Rows)
			{
				// A row whose values will not convert is skipped by the empty catch, and nothing
				// from that row is added to any sum.
				try
				{
					if (dataRow.IsNull(HDD.B(13628)) || dataRow[HDD.B(13628)].ToString().Contains(HDD.B(1470173)))
					{
						double rowGross = Convert.ToDouble(dataRow[HDD.B(2125)]);
						double rowFirst = Convert.ToDouble(dataRow[HDD.B(559)]);
						double rowSecond = Convert.ToDouble(dataRow[HDD.B(13677)]);
						total += rowGross;
						firstDeduction += rowFirst;
						secondDeduction += rowSecond;
						net += rowGross - rowFirst - rowSecond;
					}
				}
				catch (Exception)
				{
				}
			}
			this.ER(HDD.B(1010), HDD.B(62710), firstDeduction);
			this.ER(HDD.B(1010), HDD.B(62719), secondDeduction);
			this.ER(HDD.B(1010), HDD.B(62691), total);
			this.ER(HDD.B(1010), HDD.B(1159416), net);
		}

		/// <summary>
		/// Rows lacking any of the three amounts are skipped. Each used row gets its net written
		/// back into its HDD.B(1041) column. Because the try wraps the whole loop, one failed
		/// conversion stops the remaining rows while keeping the sums built so far.
		/// </summary>
		private double ComputeDetailTotals()
		{
			VUC detail = JFD.B(J.JD).Rows[this.K] as VUC;
			if (detail == null)
			{
				return 0.0;
			}
			DataTable table = CKU.D(J.JD)[HDD.B(25701)];
			double gross = 0.0;
			double net = 0.0;
			if (table != null)
			{
				try
				{
					for (int i = 0; i < table.Rows.Count; i++)
					{
						if (!table.Rows[i].IsNull(table.Columns[HDD.B(1056)]))
						{
							if (!table.Rows[i].IsNull(table.Columns[HDD.B(27077)]))
							{
								if (!table.Rows[i].IsNull(table.Columns[HDD.B(27082)]))
								{
									double amount = Convert.ToDouble(table.Rows[i][HDD.B(1056)]);
									gross += amount;
									amount -= Convert.ToDouble(table.Rows[i][HDD.B(27077)]);
									amount -= Convert.ToDouble(table.Rows[i][HDD.B(27082)]);
									net += amount;
									table.Rows[i][HDD.B(1041)] = amount;
								}
							}
						}
					}
				}
				catch (Exception)
				{
				}
			}
			this.ER(HDD.B(1010), HDD.B(1159435), gross);
			this.ER(HDD.B(1010), HDD.B(1159454), net);
			this.SHB();
			// Only indexes 1 to 8 are recomputed here as the first amount less the other two. The
			// sums below run from 1 to 10, so indexes 9 and 10 are included as they stand.
			for (int j = 1; j <= 8; j++)
			{
				detail[HDD.B(1470184) + j] = Convert.ToDouble(detail[HDD.B(1470201) + j]) - Convert.ToDouble(detail[HDD.B(1470218) + j]) - Convert.ToDouble(detail[HDD.B(1470225) + j]);
			}
			double sum = 0.0;
			for (int k = 1; k <= 10; k++)
			{
				sum += Convert.ToDouble(detail[HDD.B(1470201) + k]);
			}
			detail[HDD.B(1056)] = sum;
			sum = 0.0;
			for (int l = 1; l <= 10; l++)
			{
				sum += Convert.ToDouble(detail[HDD.B(1470184) + l]);
			}
			detail[HDD.B(1041)] = sum;
			if (detail.UC > 0.0 && this.NQ(detail.VC))
			{
				detail.VC = 5E-06;
			}
			return sum;
		}

		/// <summary>
		/// Each group follows the same pattern: a total of two parts, each part less its two
		/// deductions, and the sum of those nets. Returns with no changes when the row is not an
		/// HVC.
		/// </summary>
		private void ComputeSummary()
		{
			HVC hvc = FED.B(J.JD).Rows[this.K] as HVC;
			if (hvc == null)
			{
				return;
			}
			hvc.K = hvc.I + hvc.J;
			hvc.P = hvc.I - hvc.L - hvc.N;
			hvc.Q = hvc.J - hvc.M - hvc.O;
			hvc.R = hvc.P + hvc.Q;
			hvc.CB = hvc.AB + hvc.BB;
			hvc.HB = hvc.AB - hvc.DB - hvc.FB;
			hvc.IB = hvc.BB - hvc.EB - hvc.GB;
			hvc.JB = hvc.HB + hvc.IB;
			hvc.SB = hvc.QB + hvc.RB;
			hvc.XB = hvc.QB - hvc.TB - hvc.VB;
			hvc.YB = hvc.RB - hvc.UB - hvc.WB;
			hvc.ZB = hvc.XB + hvc.YB;
			hvc.AC = hvc.R + hvc.JB + hvc.ZB;
			hvc.HC = hvc.FC + hvc.GC;
			hvc.MC = hvc.FC - hvc.IC - hvc.KC;
			hvc.NC = hvc.GC - hvc.JC - hvc.LC;
			hvc.OC = hvc.MC + hvc.NC;
			hvc.AD = hvc.XC + hvc.YC + hvc.ZC;
			hvc.FD = hvc.XC - hvc.BD - hvc.DD;
			hvc.GD = hvc.YC - hvc.CD - hvc.ED;
			hvc.ID = hvc.FD + hvc.GD + hvc.HD;
			hvc.PD = hvc.ND + hvc.OD;
			hvc.UD = hvc.ND - hvc.QD - hvc.SD;
			hvc.VD = hvc.OD - hvc.RD - hvc.TD;
			hvc.XD = hvc.UD + hvc.VD;
			// DE keeps a negative result while EE is floored. AE 100, BE 80 and CE 40 give DE -20
			// and EE 0.
			hvc.EE = (hvc.DE = hvc.AE - hvc.BE - hvc.CE);
			if (hvc.EE < 0.0)
			{
				hvc.EE = 0.0;
			}
			hvc.KE = hvc.HE - hvc.IE - hvc.JE;
			hvc.ME = hvc.KE - hvc.LE;
			if (hvc.ME < 0.0)
			{
				hvc.ME = 0.0;
			}
			// NE adds the value IQ returns for the HDD.B(1010) and HDD.B(1041) keys to the group
			// nets computed above.
			hvc.NE = this.IQ(HDD.B(1010), HDD.B(1041)) + hvc.OC + hvc.ID + hvc.XD + hvc.EE + hvc.ME;
		}

		public override string FN()
		{
			return this.FN(false);
		}

		public string FN(bool skipDetails)
		{
			HVC hvc = FED.B(J.JD).Rows[this.K] as HVC;
			if (hvc == null)
			{
				return HDD.B(1655);
			}
			// With skipDetails set, both compute steps are skipped and the chain below uses the
			// HVC fields as they stand. The IQ call's result is discarded.
			if (!skipDetails)
			{
				this.ComputeDetailTotals();
				this.ComputeSummary();
			}
			else
			{
				this.IQ(HDD.B(1010), HDD.B(1041));
			}
			hvc.OE = hvc.AC + hvc.NE;
			hvc.QE = hvc.OE - hvc.PE;
			hvc.TE = this.AR(HDD.B(1577), HDD.B(19931)) + this.HQ(HDD.B(2058)) + this.AR(HDD.B(12892), HDD.B(10597));
			hvc.UE = this.GQ(HDD.B(2125)) - this.GQ(HDD.B(11496)) - this.GQ(HDD.B(9573));
			hvc.VE = hvc.QE + hvc.TE + hvc.UE;
			hvc.XE = hvc.VE - hvc.WE;
			hvc.ZE = hvc.XE + hvc.YE;
			// A positive AF, or J.YB being set, stores AF. Otherwise 0 is stored and the
			// calculator for HDD.B(26330) is run if J.EF returns one.
			hvc.AF = GR(hvc.ZE, 0.5);
			if (hvc.AF > 0.0 || J.YB)
			{
				this.ER(HDD.B(1655), HDD.B(12499), hvc.AF);
			}
			else
			{
				this.ER(HDD.B(1655), HDD.B(12499), 0.0);
				RR calculator = J.EF(HDD.B(26330), 0);
				if (calculator != null)
				{
					string status = calculator.FN();
				}
			}
			if (J.FC)
			{
				J.ZD(J.GC, HDD.B(1344), HDD.B(32198), R.V);
				J.ZD(J.GC, HDD.B(1344), HDD.B(32213), hvc.ZB);
				J.ZD(J.GC, HDD.B(1344), HDD.B(32228), hvc.XD);
			}
			// The HDD.B(14501) calculator is looked up on every call and run whenever it exists.
			RR nextCalculator = J.EF(HDD.B(14501), 0);
			if (nextCalculator != null)
			{
				string nextStatus = nextCalculator.FN();
			}
			return HDD.B(15691);
		}
	}
}
