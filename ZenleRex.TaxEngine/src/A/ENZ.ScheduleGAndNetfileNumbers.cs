/*
 * Computes a capital-gains style total, maintains locally stored sequence numbers and builds the
 * output document for this return, all as part of the partial class ENZ. HHZ reads the first rows
 * of several data tables and the current federal row, fills a chain of values on the gains row,
 * and stores the non-negative result in VN.GA. MVZ wraps CSZ: it temporarily overrides SZ.K, S.C
 * and VZ.VZ, and brackets the call with UVZ and WVZ while P.ZU is set. RHZ, VEZ and ZEZ read and
 * write counters in ApplicationStorage. CR chooses a builder method by key to fill a new YZM.
 */
namespace A
{
	using ZenleRex.TaxEngine;
	using System;
	using System.Data;
	using System.IO;
	using System.Reflection;
	using System.Xml;

	public partial class ENZ : RGM
	{
		/// <summary>
		/// True when V equals any of sixteen keyed strings. These are exactly the first two groups
		/// tested in UEZ, so PHZ holds precisely when UEZ would return its first or second code.
		/// </summary>
		private bool PHZ(string V)
		{
			return V == YNM.K(7422) || V == YNM.K(7439) || V == YNM.K(7450) || V == YNM.K(7457)
				|| V == YNM.K(7466) || V == YNM.K(7493) || V == YNM.K(7518) || V == YNM.K(7535)
				|| V == YNM.K(20014) || V == YNM.K(20038) || V == YNM.K(20025) || V == YNM.K(20049)
				|| V == YNM.K(19964) || V == YNM.K(19977) || V == YNM.K(19988) || V == YNM.K(20003);
		}

		/// <summary>
		/// Each check reads the field again, so a reset made by an earlier branch makes the later
		/// checks on that field do nothing.
		/// </summary>
		public void CHZ()
		{
			if (this.RGZ(S.AZ) || this.RGZ(S.BZ))
			{
				if (this.CGZ(YNM.K(6398), YNM.K(2127)) == 1.0)
				{
					this.MLZ(YNM.K(6398), YNM.K(2127), 0.0);
				}
				if (this.CGZ(YNM.K(6398), YNM.K(7576)) == 1.0)
				{
					this.MLZ(YNM.K(6398), YNM.K(7576), 0.0);
				}
			}
			if (this.CGZ(YNM.K(6398), YNM.K(7576)) == 1.0 && this.RGZ(S.XZ))
			{
				this.MLZ(YNM.K(6398), YNM.K(7576), 0.0);
			}
			// The S fields are cast to int before summing. For example, XZ=1, BZ=0 and PZ=0 give 1
			// > 0, so the flag is cleared.
			if (this.CGZ(YNM.K(6398), YNM.K(7576)) == 1.0 && (int)S.XZ + (int)S.BZ - (int)S.PZ > 0.0)
			{
				this.MLZ(YNM.K(6398), YNM.K(7576), 0.0);
			}
			if (this.KQZ(this.CGZ(YNM.K(6398), YNM.K(7152))))
			{
				bool flag = this.CGZ(YNM.K(6398), YNM.K(2127)) == 1.0;
				if (flag && (int)S.BZ - (int)S.PZ > 0.0)
				{
					this.MLZ(YNM.K(6398), YNM.K(2127), 0.0);
				}
			}
		}

		/// <summary>
		/// True as soon as any of eight values passes EGZ. The last value's check is returned only
		/// when the first seven all fail.
		/// </summary>
		public bool SHZ
		{
			get
			{
				if (!this.EGZ(this.CGZ(this.HL.TP_G, YNM.K(15435))) && !this.EGZ(this.CGZ(this.P.DM.UserCapitalGain, YNM.K(6091))) && !this.EGZ(this.CGZ(this.P.DM.UserSchedule3, YNM.K(26980))) && !this.EGZ(this.CGZ(this.P.DM.UserSchedule3, YNM.K(26995))) && !this.EGZ(this.CGZ(this.P.DM.UserSchedule3, YNM.K(27010))) && !this.EGZ(this.CGZ(this.P.DM.UserSchedule3, YNM.K(27025))) && !this.EGZ(this.CGZ(this.P.DM.UserSchedule3, YNM.K(14523))))
				{
					return this.EGZ(this.CGZ(this.P.DM.UserSchedule3, YNM.K(14448)));
				}
				return true;
			}
		}

		/// <summary>
		/// Fills the gains row in dependency order. Each derived line is written before the lines
		/// that read it, so reordering these steps changes the result.
		/// </summary>
		private void HHZ()
		{
			TaxQCDataRep.ZUZ gains = this.HL.TP_G.Rows[0] as TaxQCDataRep.ZUZ;
			TaxDataRep.FIA schedule3 = this.P.DM.UserSchedule3.Rows[0] as TaxDataRep.FIA;
			TaxDataRep.OTA capitalGain = this.P.DM.UserCapitalGain.Rows[0] as TaxDataRep.OTA;
			TaxDataRep.PWA federalReturn = this.P.DM.T2017.Rows[this.C] as TaxDataRep.PWA;
			// The crypto flag chooses which triple receives YM, HM and VU, and the other triple is
			// zeroed. For example, a non-crypto row with YM=1000, HM=200 and VU=50 gives P=1000,
			// C=200, S=50, so E=750 and B=0.
			if (this.WLZ(schedule3, CWZ.UserSchedule3.IsCryptoColumn))
			{
				gains.E = 0.0;
				gains.S = 0.0;
				gains.C = 0.0;
				gains.P = 0.0;
				gains.Q = schedule3.YM;
				gains.L = schedule3.HM;
				gains.N = schedule3.VU;
			}
			else
			{
				gains.N = 0.0;
				gains.L = 0.0;
				gains.Q = 0.0;
				gains.P = schedule3.YM;
				gains.C = schedule3.HM;
				gains.S = schedule3.VU;
			}
			gains.B = gains.Q - gains.L - gains.N;
			gains.E = gains.P - gains.C - gains.S;
			gains.R = schedule3.ZU + schedule3.KU + schedule3.AU + gains.E;
			gains.GZ = federalReturn.XZ + federalReturn.JZ;
			gains.QZ = this.ULZ(federalReturn.GZ + federalReturn.BZ, gains.FZ);
			gains.NK = federalReturn.Q + federalReturn.UZ;
			gains.DK = schedule3.CF;
			gains.VZ = this.RQZ(this.HL.RL3, this.HL.RL3.LineIColumn) + this.RQZ(this.P.DM.T5013, CWZ.T5013.Line70Column) + (this.RQZ(this.HL.RL16, this.HL.RL16.LineAColumn) - this.RQZ(this.HL.RL16, this.HL.RL16.LineHColumn)) + this.RQZ(this.HL.RL25, this.HL.RL25.LineBColumn);
			gains.AZ = gains.B + capitalGain.QA + gains.R + schedule3.RA + schedule3.GF + schedule3.YF + gains.VZ + gains.KZ;
			gains.UZ = gains.AZ - gains.MZ;
			gains.XZ = gains.UZ - gains.FZ;
			gains.LZ = gains.GZ - gains.QZ;
			gains.JZ = gains.XZ + gains.LZ;
			gains.OZ = gains.TZ - (gains.IZ + gains.YZ);
			gains.SZ = gains.OZ + gains.PZ + gains.CZ;
			// These four are zeroed first so that they end up 0 when HZ fails EGZ. When it passes,
			// each flag adds one pair to either CK/HK or EK/RK.
			gains.CK = 0.0;
			gains.HK = 0.0;
			gains.EK = 0.0;
			gains.RK = 0.0;
			if (this.EGZ(schedule3.HZ))
			{
				if (!this.WLZ(schedule3, YNM.K(27044)))
				{
					gains.CK = schedule3.JZ;
					gains.HK = schedule3.PZ;
				}
				else if (this.WLZ(schedule3, YNM.K(27044)))
				{
					gains.EK = schedule3.JZ;
					gains.RK = schedule3.PZ;
				}
				if (!this.WLZ(schedule3, YNM.K(27067)))
				{
					gains.CK += schedule3.BZ;
					gains.HK += schedule3.CZ;
				}
				else if (this.WLZ(schedule3, YNM.K(27067)))
				{
					gains.EK += schedule3.BZ;
					gains.RK += schedule3.CZ;
				}
			}
			gains.KK = schedule3.PZ + schedule3.CZ + schedule3.S + schedule3.E + gains.ZK;
			gains.AK = this.RQZ(this.HL.RL16, YNM.K(25094)) + this.RQZ(this.HL.RL25, YNM.K(19565));
			gains.UK = gains.KK + gains.AK + gains.MK;
			gains.XK = gains.UK - gains.FK;
			gains.JK = gains.GK - gains.NK;
			gains.BK = gains.XK + gains.JK;
			gains.WK = gains.JZ + gains.SZ + gains.BK;
			gains.TK = gains.WK - gains.DK;
			gains.YK = gains.TK + gains.IK;
			// A PK of zero or below stores 0 in VN.GA, so GA never goes negative.
			gains.PK = this.GLZ(gains.YK, 0.5);
			if (gains.PK > 0.0)
			{
				this.VN.GA = gains.PK;
				return;
			}
			this.VN.GA = 0.0;
		}

		/// <summary>
		/// The dataset is cached in the static field DQ. The first access loads it from an embedded
		/// XML resource, and later accesses return the same instance.
		/// </summary>
		public static QCNetfileDS EHZ
		{
			get
			{
				if (ENZ.DQ != null)
				{
					return ENZ.DQ;
				}
				ENZ.DQ = new QCNetfileDS();
				Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(ME.FGZ + YNM.K(27090));
				ENZ.DQ.ReadXml(manifestResourceStream);
				return ENZ.DQ;
			}
		}

		/// <summary>
		/// Each read advances the stored counter and saves it back. An empty value starts at 1, a
		/// number increments (stored "41" becomes "42"), and unparseable text is replaced by
		/// Random.Next(1, 9999), which gives 1 to 9998.
		/// </summary>
		public string RHZ
		{
			get
			{
				int num = 1;
				string str = ApplicationStorage.KZ(YNM.K(27157));
				if (!string.IsNullOrEmpty(str))
				{
					if (int.TryParse(str, out num))
					{
						num++;
					}
					else
					{
						num = new Random().Next(1, 9999);
					}
				}
				string value = Convert.ToString(num);
				ApplicationStorage.AZ(YNM.K(27157), value);
				string text = this.FNZ(value, 9, '0');
				// The first two characters of the text returned by FNZ are dropped and replaced by
				// the two-character VEZ prefix.
				text = this.VEZ + text.Substring(2);
				return text;
			}
		}

		/// <summary>
		/// The stored value is used only when it has exactly two characters that parse to 10..99.
		/// For example, "07" fails because 7 is not above 9, and any failure falls back to the same
		/// constant.
		/// </summary>
		public string VEZ
		{
			get
			{
				string text = ApplicationStorage.KZ(YNM.K(27170));
				string text2 = (text != null && text.Length == 2) ? text : YNM.K(3886);
				int num = 0;
				if (int.TryParse(text2, out num) && num > 9 && num < 100)
				{
					return text2;
				}
				return YNM.K(3886);
			}
		}

		/// <summary>
		/// An empty store yields 111111 plus the parsed VEZ-based offset, and that sum is saved. A
		/// parsed stored value gets the offset added on every read but is not rewritten.
		/// Unparseable text is replaced by a random number from 111111 to 999998. When the offset
		/// does not parse, 11000000 is added instead.
		/// </summary>
		public int ZEZ
		{
			get
			{
				string text = ApplicationStorage.KZ(YNM.K(27191));
				if (text == null || text.Equals(string.Empty))
				{
					int num = 111111;
					int num2 = 0;
					if (int.TryParse(this.VEZ + YNM.K(267), out num2))
					{
						num += num2;
					}
					ApplicationStorage.AZ(YNM.K(27191), Convert.ToString(num));
					return num;
				}
				int num3;
				if (int.TryParse(text, out num3))
				{
					int num4 = 0;
					if (int.TryParse(this.VEZ + YNM.K(267), out num4))
					{
						num3 += num4;
					}
					else
					{
						num3 += 11000000;
					}
					return num3;
				}
				num3 = new Random().Next(111111, 999999);
				int num5 = 0;
				if (int.TryParse(this.VEZ + YNM.K(267), out num5))
				{
					num3 += num5;
				}
				else
				{
					num3 += 11000000;
				}
				return num3;
			}
			// Normalizes to eight digits, keeping the last eight or left-padding with zeros, then
			// replaces the first two characters. For example, 123 becomes "00000123" and is stored
			// as the constant followed by "000123".
			set
			{
				string text = Convert.ToString(value);
				if (text.Length > 8)
				{
					text = text.Substring(text.Length - 8);
				}
				else
				{
					if (text.Length < 8)
					{
						text = text.PadLeft(8, '0');
					}
				}
				text = YNM.K(803) + text.Substring(2);
				ApplicationStorage.AZ(YNM.K(27191), Convert.ToString(text));
			}
		}

		/// <summary>
		/// Prefixes DG into TG only when CZZ is false and DG is non-empty, so an empty DG leaves TG
		/// unchanged.
		/// </summary>
		public void KEZ()
		{
			if (!this.VN.CZZ())
			{
				if (this.VN.DG.Length != 0)
				{
					this.VN.TG = YNM.K(27204) + this.VN.DG;
				}
			}
		}

		/// <summary>
		/// Sums JYZ(U) over dependants not excluded by JK or WK whose birth date starts with a
		/// four-digit year. A dependant counts when the age, taken as a fixed year minus the birth
		/// year, is at most 6 and one of the other conditions holds. Convert.ToInt32 throws if
		/// those four characters are not numeric.
		/// </summary>
		private double AEZ
		{
			get
			{
				double num = 0.0;
				foreach (DataRow dataRow in this.P.DM.Dependant.Rows)
				{
					TaxDataRep.LQA dependant = dataRow as TaxDataRep.LQA;
					if (dataRow != null)
					{
						if (!dependant.JK() && !dependant.WK())
						{
							string birthDate = dependant.M;
							double amount = this.JYZ(dependant.U);
							if (birthDate.Length != 0)
							{
								int birthYear = Convert.ToInt32(birthDate.Substring(0, 4));
								int age = 2022 - birthYear;
								if ((birthYear > 2022 || dependant.KA() || !dependant.D.Equals(YNM.K(598))) && age <= 6)
								{
									num += amount;
								}
							}
						}
					}
				}
				return num;
			}
		}

		public override XmlDocument MVZ(LLM V, bool Z, bool K)
		{
			XmlDocument result;
			try
			{
				// ZU stays set while CSZ runs, and the finally block clears it and runs WVZ even
				// if CSZ throws. The three overridden values are restored only when CSZ returns
				// normally.
				this.P.ZU = true;
				this.UVZ();
				this.KEZ();
				if (!(this.VN.UL < 0.0))
				{
					this.VN.XL = 0.0;
				}
				double k = this.SZ.K;
				double c = this.S.C;
				// When ZQZ holds, SZ.K is replaced by the AEZ sum. If that sum passes EGZ and ZQZ
				// also holds for S.C, S.C is set to 10.
				if (this.ZQZ(this.SZ.K))
				{
					this.SZ.K = this.AEZ;
					if (this.EGZ(this.SZ.K))
					{
						if (this.ZQZ(this.S.C))
						{
							this.S.C = 10.0;
						}
					}
				}
				double vZ = this.VZ.VZ;
				// VZ.VZ is zeroed unless at least one of the five FN values passes EGZ.
				if (!(this.EGZ(this.FN.C) || this.EGZ(this.FN.P) || this.EGZ(this.FN.S) || this.EGZ(this.FN.E) || this.EGZ(this.FN.JZ)))
				{
					this.VZ.VZ = 0.0;
				}
				XmlDocument result2 = this.CSZ(V, Z, K);
				this.SZ.K = k;
				this.S.C = c;
				this.VZ.VZ = vZ;
				result = result2;
			}
			finally
			{
				this.WVZ();
				this.P.ZU = false;
			}
			return result;
		}

		/// <summary>
		/// Finds the first dependant, other than those excluded by TK or WK, whose Q, separator and
		/// U match V, and returns U in Z and Q in K. With no match, both stay empty.
		/// </summary>
		private void MEZ(string V, ref string Z, ref string K)
		{
			Z = "";
			K = "";
			foreach (DataRow dataRow in this.P.DM.Dependant.Rows)
			{
				TaxDataRep.LQA dependant = dataRow as TaxDataRep.LQA;
				if (dataRow != null)
				{
					if (!dependant.TK())
					{
						if (!dependant.WK())
						{
							if (V.Equals(dependant.Q + YNM.K(280) + dependant.U))
							{
								Z = dependant.U;
								K = dependant.Q;
								return;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Groups are tested in order, so the first matching group decides the code. Any unlisted V
		/// returns an empty string.
		/// </summary>
		private string UEZ(string V)
		{
			if (V == YNM.K(7422) || V == YNM.K(7439) || V == YNM.K(7450) || V == YNM.K(7457)
				|| V == YNM.K(7466) || V == YNM.K(7493) || V == YNM.K(7518) || V == YNM.K(7535))
			{
				return YNM.K(595);
			}
			if (V == YNM.K(20014) || V == YNM.K(20038) || V == YNM.K(20025) || V == YNM.K(20049)
				|| V == YNM.K(19964) || V == YNM.K(19977) || V == YNM.K(19988) || V == YNM.K(20003))
			{
				return YNM.K(598);
			}
			if (V == YNM.K(19685) || V == YNM.K(19698) || V == YNM.K(19707) || V == YNM.K(19720))
			{
				return YNM.K(601);
			}
			if (V == YNM.K(19729) || V == YNM.K(19738) || V == YNM.K(19749) || V == YNM.K(19770))
			{
				return YNM.K(2132);
			}
			if (V == YNM.K(19789) || V == YNM.K(19824))
			{
				return YNM.K(2140);
			}
			if (V == YNM.K(19859) || V == YNM.K(19880) || V == YNM.K(19903) || V == YNM.K(19926))
			{
				return YNM.K(2156);
			}
			if (V == YNM.K(19947))
			{
				return YNM.K(27209);
			}
			return "";
		}

		/// <summary>
		/// Two keys share the OPZ builder. An unmatched V returns a new YZM that no builder has
		/// filled.
		/// </summary>
		protected override YZM CR(string V)
		{
			YZM yZM = new YZM();
			if (V == YNM.K(27212))
			{
				this.RCZ(yZM);
			}
			else if (V == YNM.K(27217))
			{
				this.AKK(yZM);
			}
			else if (V == YNM.K(27222) || V == YNM.K(27247))
			{
				this.OPZ(yZM);
			}
			else if (V == YNM.K(27272))
			{
				this.CZK(yZM);
			}
			else if (V == YNM.K(22040))
			{
				this.KPZ(yZM);
			}
			else if (V == YNM.K(3673))
			{
				this.QKK(yZM);
			}
			else if (V == YNM.K(21962))
			{
				this.GPZ(yZM);
			}
			return yZM;
		}
	}
}
