/*
 * Specialises the RGM tax calculation with this class's own amounts, rates and form logic. The
 * constructor seeds the shared limit fields (CS, QZ, SS, HS and others) that the base class and
 * later methods read. OAZ is the main pass. It fills the P428 row from base-class totals, computes
 * bracketed tax at 10.5%, 12.5% and 14.5%, and sums the credits. It then calls
 * CalculateSplitIncomeAdjustment and CalculateNetTax, which runs SAZ for the SK479A education row
 * and, through SAZ, VFK for the SKDep child rows. QMZ builds the PS2 transfer row from the
 * spouse's figures, and LKZ sends a changed field key to OAZ, SAZ or the base class.
 */
using System;
using System.Data;
using ZenleRex.TaxEngine;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace A
{
	public class PGM : RGM
	{
		/// <summary>
		/// These static amounts are read directly by OAZ, ValidateTransfer, GVZ and
		/// CalculateHomeSafetyCredit. Several of them also reach the base class through the
		/// overridden properties below.
		/// </summary>
		private static double BasicPersonalAmount = 16615d;

		private static double AgeAmount = 5061d;

		private static double AgeAmountThreshold = 37677d;

		private static double SpouseAmountBase = 18277d;

		/// <summary>
		/// Caps the spouse amount in OAZ after the spouse's income has been subtracted from
		/// SpouseAmountBase.
		/// </summary>
		private static double SpouseAmountMaximum = 16615d;

		private static double DependantAmountMaximum = 16615d;

		private static double CaregiverIncomeThreshold = 18277d;

		private static double DependantIncomeThreshold = 16734d;

		private static double ChildAmount = 6303d;

		private static double SeniorSupplementAmount = 1336d;

		private static double DependantIncomeLimit = 26506d;

		/// <summary>
		/// GVZ warns when the couple's combined PS12 credit passes this limit.
		/// CalculateHomeSafetyCredit caps the attachment total at this limit plus 1000.
		/// </summary>
		private static double HomeSafetyCreditLimit = 9000d;

		/// <summary>
		/// The constructor also copies this value into SS.V, which ValidateTransfer uses as the cap
		/// on transferRow.K.
		/// </summary>
		protected override double HAZ
		{
			get
			{
				return PGM.AgeAmount;
			}
		}

		protected override double EAZ
		{
			get
			{
				return PGM.AgeAmountThreshold;
			}
		}

		protected override double RAZ
		{
			get
			{
				return PGM.CaregiverIncomeThreshold;
			}
		}

		/// <summary>
		/// Returns the live JZ.AA value rather than a constant, so it follows whatever the row
		/// holds at the moment it is read.
		/// </summary>
		protected override double VMZ
		{
			get
			{
				return this.JZ.AA;
			}
		}

		protected override double ZMZ
		{
			get
			{
				return PGM.DependantIncomeThreshold;
			}
		}

		protected override double KMZ
		{
			get
			{
				return PGM.DependantIncomeLimit;
			}
		}

		/// <summary>
		/// These assignments run after base(V, Z), so they replace any values the base constructor
		/// set for the same fields.
		/// </summary>
		public PGM(GLM V, int Z) : base(V, Z)
		{
			this.CS.V = 1275.0;
			this.CS.Z = 650.0;
			this.CS.K = 0.0;
			this.CS.A = 0.75;
			this.CS.M = 0.0;
			this.CS.U = 400.0;
			this.CS.Q = 0.5;
			this.CS.L = 300.0;
			this.CS.N = 750.0;
			this.CS.B = 0.3333;
			this.CS.W = 475.0;
			this.QZ.L = 0.15;
			this.ES = 9789.0;
			this.RS = 9789.0;
			// QZ.OZ is the cap ValidateTransfer applies to transferRow.M for filers aged 18 or
			// over, or with DGZ() of 0. OAZ also uses it for form.TM when E.VA is positive.
			this.QZ.OZ = 9789.0;
			this.QZ.PZ = 9789.0;
			this.QZ.CZ = 2867.0;
			// QZ.VK, twice 9789, is the cap on transferRow.M used when DGZ() is between 1 and 17.
			this.QZ.VK = 19578.0;
			this.UH = 9789.0;
			this.FH = 9789.0;
			this.XH = 2867.0;
			this.GH = 19578.0;
			// Caps form.EM in OAZ. For example, a KU of 3000 becomes 2345, while a KU of 1800
			// stays at 1800.
			this.QZ.HK = 2345.0;
			// SS.V is read from HAZ, so the cap on transferRow.K stays equal to the age amount.
			this.SS.V = this.HAZ;
			// SS.Z caps form.JM in OAZ and transferRow.A in CopySpouseTransfer and
			// ValidateTransfer.
			this.SS.Z = 1000.0;
			this.HS.V = 0.0;
			this.HS.Z = 0.0;
			this.HS.K = 0.0;
			this.ZH = 680.0;
			this.KH = 340.0;
			this.AH = 340.0;
			this.MH = 170.0;
			// Starts at zero. VFK later overwrites it with the child total.
			this.VZ.OZ = 0.0;
		}

		protected override double NZZ()
		{
			return base.MXK();
		}

		/// <summary>
		/// Resets the JZ and LZ entries to empty or zero. When a PS2 row for index C is found as a
		/// BJA, it also zeroes that row's transfer lines and then calls ZDZ.
		/// </summary>
		public override void BKZ()
		{
			this.JZ.YA = "";
			this.JZ.GA = "";
			this.JZ.QA = "";
			this.JZ.NA = "";
			this.JZ.MG = "";
			this.JZ.XA = 0;
			this.JZ.FU = 0.0;
			this.JZ.NM = 0.0;
			this.JZ.BM = 0.0;
			this.JZ.UX = 0.0;
			this.JZ.FX = 0.0;
			this.JZ.PX = 0.0;
			this.JZ.CX = 0.0;
			this.JZ.RX = 0.0;
			this.JZ.VG = 0.0;
			this.JZ.KG = 0.0;
			this.JZ.YF = YNM.K(464978);
			this.LZ.OA = 0.0;
			this.LZ.C = "";
			this.LZ.S = "";
			this.LZ.E = "";
			this.LZ.R = YNM.K(464978);
			this.WKZ = 0.0;
			BJA transferRow = this.P.DM.PS2.Rows[this.C] as BJA;
			if (transferRow != null)
			{
				transferRow.K = transferRow.A = transferRow.M = transferRow.U = transferRow.Q = transferRow.L = transferRow.W = transferRow.D = 0.0;
				transferRow.B = transferRow.T = transferRow.O = 0.0;
				this.ZDZ();
			}
		}

		public override double WKZ
		{
			get
			{
				return 0.0;
			}
			set
			{
			}
		}

		/// <summary>
		/// Adds the marginal rate, in percent, of the bracket JZ.K falls in to the base value: 10.5
		/// up to JZ.T, 12.5 up to JZ.VZ, and 14.5 above. For example, with bounds 46773 and 133638,
		/// a K of 50000 yields 12.5 plus the base value.
		/// </summary>
		protected override double QZZ(double V)
		{
			double baseValue = base.QZZ(V);
			double rate = 0.0;
			if (this.JZ.K <= this.JZ.T)
			{
				rate = 10.5;
			}
			else if (this.JZ.K <= this.JZ.VZ && this.JZ.K > this.JZ.T)
			{
				rate = 12.5;
			}
			else
			{
				rate = 14.5;
			}
			return rate + baseValue;
		}

		public override string TVZ
		{
			get
			{
				return YNM.K(3673);
			}
		}

		protected override string DVZ
		{
			get
			{
				return YNM.K(467312);
			}
		}

		protected override double QAZ
		{
			get
			{
				return this.JZ.AG;
			}
		}

		protected override double IAZ()
		{
			return this.JZ.JG + this.RWZ;
		}

		protected override int AMZ
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// MMZ, UMZ and FMZ read the first UserSchedule11 row, not the row at C.
		/// </summary>
		protected override double MMZ
		{
			get
			{
				return (this.P.DM.UserSchedule11.Rows[0] as MIA).U;
			}
		}

		protected override int UMZ
		{
			get
			{
				return (this.P.DM.UserSchedule11.Rows[0] as MIA).W;
			}
		}

		protected override int FMZ
		{
			get
			{
				return (this.P.DM.UserSchedule11.Rows[0] as MIA).C;
			}
		}

		/// <summary>
		/// Matches the top bracket rate used in OAZ, while BZZ returns the lowest rate of 0.105.
		/// </summary>
		protected override double T1206LineCol2
		{
			get
			{
				return 0.145;
			}
		}

		protected override double BZZ
		{
			get
			{
				return 0.105;
			}
		}

		protected override double WZZ
		{
			set
			{
				this.JZ.RU = value;
			}
		}

		/// <summary>
		/// DZZ and TZZ return the same two factors that OAZ passes to TFK when computing form.MF.
		/// </summary>
		protected override double DZZ
		{
			get
			{
				return 0.11;
			}
		}

		protected override double TZZ
		{
			get
			{
				return 0.01695;
			}
		}

		protected override double IZZ
		{
			get
			{
				return this.JZ.IF;
			}
		}

		protected override double YZZ
		{
			get
			{
				return this.JZ.IX;
			}
		}

		protected override double OZZ
		{
			get
			{
				return this.OZ.W;
			}
		}

		protected override double PZZ
		{
			get
			{
				return this.PZ.P;
			}
		}

		protected override double CZZ
		{
			get
			{
				return this.JZ.TM;
			}
		}

		protected override double SZZ
		{
			get
			{
				return this.JZ.IM;
			}
		}

		protected override double DR
		{
			get
			{
				return this.JZ.IM;
			}
		}

		/// <summary>
		/// Spouse data is read only when P.AA is set, as in GVZ, QMZ and LKZ. Otherwise this yields
		/// zero.
		/// </summary>
		protected override double IR
		{
			get
			{
				if (this.P.AA)
				{
					return this.BZ.IM;
				}
				return 0.0;
			}
		}

		protected override double SKZ
		{
			get
			{
				return 47.5;
			}
		}

		protected override double ZZZ
		{
			get
			{
				return this.JZ.YU;
			}
		}

		public override void QKZ(bool V)
		{
		}

		protected override double LAZ()
		{
			return 0.0;
		}

		protected override double NAZ()
		{
			return 0.0;
		}

		protected override double JAZ()
		{
			return 0.0;
		}

		protected override double BAZ()
		{
			return 0.0;
		}

		protected override double WAZ()
		{
			return 0.0;
		}

		protected override double DAZ()
		{
			return 0.0;
		}

		protected override double TAZ()
		{
			return 0.0;
		}

		public override void JKZ(bool V)
		{
		}

		/// <summary>
		/// When KZ.JZ is above JZ.T, income is rebuilt from the tax JZ.OU by passing it to FLZ with
		/// 9.523809523809524, which is 1/0.105. Otherwise KZ.JZ is used as is. KZ.WZ is added in
		/// both branches.
		/// </summary>
		protected override double YAZ
		{
			get
			{
				if (this.KZ.JZ > this.JZ.T)
				{
					return this.FLZ(this.JZ.OU, 9.523809523809524) + this.KZ.WZ;
				}
				return this.KZ.JZ + this.KZ.WZ;
			}
		}

		/// <summary>
		/// Begins with the base messages and appends to them. Each of the three program slots (A
		/// with M and U, Q with L and N, B with W and D) is checked. A message is added when any
		/// part of a slot is in use (nonzero type, or an amount passing EGZ) but its type is zero
		/// or an amount passes ZQZ.
		/// </summary>
		protected override YZM GVZ
		{
			get
			{
				XBA educationRow = this.P.DM.SK479A.Rows[this.C] as XBA;
				YZM messages = base.GVZ;
				if (educationRow.A != 0 || this.EGZ(educationRow.M) || this.EGZ(educationRow.U))
				{
					if (educationRow.A == 0 || this.ZQZ(educationRow.M) || this.ZQZ(educationRow.U))
					{
						messages.Add(BZM.N(NZM.SKEduRebateIncomple, YNM.K(467339)));
					}
				}
				if (educationRow.Q != 0 || this.EGZ(educationRow.L) || this.EGZ(educationRow.N))
				{
					if (educationRow.Q == 0 || this.ZQZ(educationRow.L) || this.ZQZ(educationRow.N))
					{
						messages.Add(BZM.N(NZM.SKEduRebateIncomple, YNM.K(467374)));
					}
				}
				if (educationRow.B != 0 || this.EGZ(educationRow.W) || this.EGZ(educationRow.D))
				{
					if (educationRow.B == 0 || this.ZQZ(educationRow.W) || this.ZQZ(educationRow.D))
					{
						messages.Add(BZM.N(NZM.SKEduRebateIncomple, YNM.K(467409)));
					}
				}
				// Slots must be filled in order. For example, A=0 with Q=2 is a conflict, and so
				// is A=1, Q=0, B=3.
				if ((educationRow.A == 0 && (educationRow.Q != 0 || educationRow.B != 0)) || (educationRow.Q == 0 && educationRow.B != 0))
				{
					messages.Add(BZM.L(NZM.SKEduRebateProgConflict));
				}
				if (this.P.AA)
				{
					LJA creditRow = this.P.DM.PS12.Rows[this.C] as LJA;
					LJA spouseCreditRow = this.NWZ.DM.PS12.Rows[this.C] as LJA;
					// Compares the N lines of both spouses' PS12 rows together against the limit.
					// The warning is added only when LZ.XG() holds or the trimmed LZ.C is longer
					// than 3 characters.
					if (this.GQZ(creditRow.N + spouseCreditRow.N, PGM.HomeSafetyCreditLimit))
					{
						if (this.LZ.XG() || this.LZ.C.Trim().Length > 3)
						{
							messages.Add(BZM.W(NZM.Prov__HomeSafetyCreditTooHigh, YNM.K(3673), string.Format(YNM.K(6381), creditRow.N + spouseCreditRow.N), Convert.ToString(PGM.HomeSafetyCreditLimit)));
						}
					}
					if (this.EGZ(this.LZ.TZ) && this.EGZ(this.WZ.TZ))
					{
						messages.Add(BZM.L(NZM.SKFitnessDuplicate));
					}
				}
				return messages;
			}
		}

		protected override YZM QVZ
		{
			get
			{
				return new YZM();
			}
		}

		/// <summary>
		/// An amount that AQZ matches to 0 is accepted at once. Types 1 to 4 are checked against
		/// the limits 3000, 6400, 15000 and 20000 through AQZ. Type 0, or any other type, counts as
		/// valid. On failure the error is reported with fieldName, and SAZ then zeroes the amount.
		/// </summary>
		private bool IsEducationAmountValid(int programType, double amount, string fieldName)
		{
			string message = "";
			bool isValid = false;
			if (this.AQZ(amount, 0.0))
			{
				return true;
			}
			if (programType == 1 && !this.AQZ(amount, 3000.0))
			{
				message = YNM.K(467444);
			}
			else if (programType == 2 && !this.AQZ(amount, 6400.0))
			{
				message = YNM.K(467455);
			}
			else if (programType == 3 && !this.AQZ(amount, 15000.0))
			{
				message = YNM.K(467466);
			}
			else if (programType == 4 && !this.AQZ(amount, 20000.0))
			{
				message = YNM.K(467479);
			}
			else
			{
				isValid = true;
			}
			if (!isValid)
			{
				this.P.BX(LZM.K, NZM.SKEduRebateError, fieldName, message);
			}
			return isValid;
		}

		/// <summary>
		/// Builds the LZ income lines from sums and ULZ steps, ending in LZ.T. Only when LZ.T is
		/// 60000 or less are dependants scanned into SKDep rows. The child total goes to both LZ.TZ
		/// and VZ.OZ.
		/// </summary>
		protected void VFK()
		{
			VYA userRow = this.P.DM.UserT778.Rows[this.C] as VYA;
			if (userRow == null)
			{
				this.VZ.OZ = (this.LZ.TZ = 0.0);
			}
			this.LZ.L = this.ULZ(this.DWZ, this.SZ.IK);
			this.LZ.N = this.AZ.VK + this.AZ.KK;
			this.LZ.B = this.LZ.L + this.LZ.N;
			this.LZ.W = this.AZ.RZ + this.AZ.ZK;
			this.LZ.D = this.ULZ(this.LZ.B, this.LZ.W);
			this.LZ.K = this.ULZ(this.S.NK, this.UTZ);
			this.LZ.A = this.S.P + this.S.EZ;
			this.LZ.M = this.LZ.K + this.LZ.A;
			this.LZ.U = this.UZ.P + this.UZ.FZ;
			this.LZ.Q = this.ULZ(this.LZ.M, this.LZ.U);
			this.LZ.T = this.LZ.D + this.LZ.Q;
			double total = 0.0;
			int count = 0;
			if (this.LZ.T <= 60000.0)
			{
				foreach (object item in this.P.DM.Dependant.Rows)
				{
					LQA dependant = item as LQA;
					if (dependant.WK() || dependant.WK())
					{
						continue;
					}
					if (dependant.U.Length == 0 || dependant.Q.Length == 0 || dependant.JK())
					{
						continue;
					}
					// M is an 8-character date whose first four characters are the year;
					// CountChildDependants splits it 4/2/2. The age test below uses only that
					// year, so the month and day have no effect.
					if (dependant.M.Length == 8 && !dependant.VM() && dependant.AZ > 0.0)
					{
						// The per-child cap is 150. It rises to 200 when KA() is false and D
						// equals the keyed value.
						double limit = 150.0;
						if (!dependant.KA() && dependant.D.Equals(YNM.K(598)))
						{
							limit += 50.0;
						}
						int birthYear = Convert.ToInt32(dependant.M.Substring(0, 4));
						if (2022 - birthYear <= 18 && (dependant.EK() || dependant.B.Length == 0))
						{
							if (!dependant.VM() && dependant.AZ <= 0.0)
							{
								continue;
							}
							// SKDep rows are reused by position. A new row keyed by P.EZ and count
							// is appended only when no row exists at index count.
							if (this.P.DM.SKDep.Rows.Count <= count)
							{
								DataRow newRow = this.P.DM.SKDep.NewRow();
								newRow[YNM.K(3630)] = this.P.EZ;
								newRow[YNM.K(3623)] = count;
								this.P.DM.SKDep.Rows.Add(newRow);
							}
							GBA childRow = this.P.DM.SKDep.Rows[count] as GBA;
							childRow.A = dependant.A;
							childRow.M = dependant.M;
							childRow.U = dependant.AZ;
							// For example, U = 180 with Q = 0 and a limit of 150 gives L = 150.
							childRow.L = (childRow.S() ? 0.0 : childRow.U);
							if (!childRow.R())
							{
								childRow.L = this.ULZ(childRow.L, childRow.Q);
							}
							if (childRow.L > limit)
							{
								childRow.L = limit;
							}
							total += childRow.L;
							count++;
						}
					}
				}
			}
			// Rows past the last child found in this pass are blanked, so children from an earlier
			// pass leave no amounts behind.
			for (int i = count; i < this.P.DM.SKDep.Rows.Count; i++)
			{
				GBA unusedRow = this.P.DM.SKDep.Rows[i] as GBA;
				if (unusedRow != null)
				{
					unusedRow.A = "";
					unusedRow.M = "";
					unusedRow.U = 0.0;
					unusedRow.L = (unusedRow.Q = 0.0);
				}
			}
			// When WLZ(LZ, key) holds, both totals become zero instead of the sum.
			this.VZ.OZ = (this.LZ.TZ = (this.WLZ(this.LZ, YNM.K(465691)) ? 0.0 : total));
		}

		/// <summary>
		/// Any type outside 0 to 4 is reset to 0 and reported. Any amount that fails
		/// IsEducationAmountValid is zeroed. Each claimed amount (M, L, W) is then capped by its
		/// paired limit (U, N, D) to give T, O and P. For example, M = 3000 with U = 2500 gives T =
		/// 2500.
		/// </summary>
		protected override void SAZ()
		{
			XBA educationRow = this.P.DM.SK479A.Rows[this.C] as XBA;
			if (educationRow == null)
			{
				return;
			}
			if (educationRow.A < 0 || educationRow.A > 4)
			{
				educationRow.A = 0;
				this.P.BX(LZM.K, NZM.SKEduTypeError, YNM.K(467492), YNM.K(467503));
			}
			if (educationRow.Q < 0 || educationRow.Q > 4)
			{
				educationRow.Q = 0;
				this.P.BX(LZM.K, NZM.SKEduTypeError, YNM.K(467492), YNM.K(467512));
			}
			if (educationRow.B < 0 || educationRow.B > 4)
			{
				educationRow.B = 0;
				this.P.BX(LZM.K, NZM.SKEduTypeError, YNM.K(467492), YNM.K(467521));
			}
			if (!this.IsEducationAmountValid(educationRow.A, educationRow.M, YNM.K(467530)))
			{
				educationRow.M = 0.0;
			}
			if (!this.IsEducationAmountValid(educationRow.Q, educationRow.L, YNM.K(467539)))
			{
				educationRow.L = 0.0;
			}
			if (!this.IsEducationAmountValid(educationRow.B, educationRow.W, YNM.K(467548)))
			{
				educationRow.W = 0.0;
			}
			educationRow.T = educationRow.M;
			if (educationRow.T > educationRow.U)
			{
				educationRow.T = educationRow.U;
			}
			educationRow.O = educationRow.L;
			if (educationRow.O > educationRow.N)
			{
				educationRow.O = educationRow.N;
			}
			educationRow.P = educationRow.W;
			if (educationRow.P > educationRow.D)
			{
				educationRow.P = educationRow.D;
			}
			educationRow.C = educationRow.T + educationRow.O + educationRow.P;
			// S comes from C through FLZ with 0.1, and E adds K to it. VZ is the lower of JZ.HX
			// and E, and KZ is what ULZ leaves of E after VZ. VFK runs last, so the child rows are
			// refreshed on every education pass.
			educationRow.S = this.FLZ(educationRow.C, 0.1);
			educationRow.E = educationRow.K + educationRow.S;
			educationRow.R = this.JZ.HX;
			educationRow.VZ = educationRow.R;
			if (educationRow.VZ > educationRow.E)
			{
				educationRow.VZ = educationRow.E;
			}
			educationRow.KZ = this.ULZ(educationRow.E, educationRow.VZ);
			this.VFK();
		}

		protected override void OAZ()
		{
			this.LMZ();
			SNA form = this.P.DM.P428.Rows[this.C] as SNA;
			if (form == null)
			{
				return;
			}
			this.IFK();
			// Sets the bracket table. 4911.17 is about 46773 × 0.105, the full tax on the first
			// bracket. 15769.29 is about 4911.17 + (133638 − 46773) × 0.125.
			form.T = 46773.0;
			form.C = 4911.17;
			form.VZ = 133638.0;
			form.MZ = 15769.29;
			// The ratio from XDZ scales the basic, dependant and spouse amounts. The factor from
			// FDZ is used for the senior supplement only when P.EK is set.
			bool isProrated = this.P.EK;
			double factor = 1.0;
			if (isProrated)
			{
				factor = this.FDZ;
			}
			float ratio = this.XDZ;
			form.CK = this.FLZ(PGM.BasicPersonalAmount, (double)ratio);
			form.K = this.KZ.JZ;
			double dependantAmount = this.QZ.O;
			double dependantMaximum = this.FLZ(PGM.DependantAmountMaximum, (double)ratio);
			form.AA = ((dependantAmount > dependantMaximum) ? dependantMaximum : dependantAmount);
			// When WLZ(form, key) is false, FA is forced to QZ.KZ unless AQZ already matches them.
			// When it is true, the entered FA is kept but capped at QZ.KZ, unless P.WM is set. WM
			// follows the same pattern with QZ.IZ further down.
			if (!this.WLZ(form, YNM.K(464710)))
			{
				if (!this.AQZ(form.FA, this.QZ.KZ))
				{
					form.FA = this.QZ.KZ;
				}
			}
			else if (form.FA > this.QZ.KZ && !this.P.WM)
			{
				form.FA = this.QZ.KZ;
			}
			// Runs before the checks below, so the MBDep lines are rewritten even when XA is not
			// taken from the count.
			int childCount = this.CountChildDependants();
			if (!this.WLZ(this.LZ, YNM.K(9320)))
			{
				form.XA = 0;
				// With a spouse present, XA gets the count only when S.GK is below AZ.EZ. XA is
				// then capped at the count, and P.YK forces it to 0.
				if (!this.P.AA || (this.P.AA && this.S.GK < this.AZ.EZ))
				{
					form.XA = childCount;
				}
			}
			if (form.XA > childCount)
			{
				form.XA = childCount;
			}
			if (this.P.YK)
			{
				form.XA = 0;
			}
			// For example, 2 children give 2 × 6303 = 12606 before FLZ. The ratio is applied only
			// when GDZ is set.
			form.FM = (double)form.XA * PGM.ChildAmount;
			form.FM = this.FLZ(form.FM, this.GDZ ? ((double)ratio) : 1.0);
			if (this.WGZ() >= 65)
			{
				if (isProrated)
				{
					form.XM = this.FLZ(PGM.SeniorSupplementAmount, factor);
				}
				else
				{
					form.XM = this.FLZ(PGM.SeniorSupplementAmount, this.GDZ ? ((double)ratio) : 1.0);
				}
			}
			else
			{
				form.XM = 0.0;
			}
			form.HK = this.QZ.B;
			form.GM = this.E.UK;
			form.QM = this.E.XK;
			form.LM = this.E.QK;
			form.JM = this.E.RK;
			if (form.JM > this.SS.Z)
			{
				form.JM = this.SS.Z;
			}
			if (form.BM > 10000.0)
			{
				form.BM = 10000.0;
			}
			if (!this.WLZ(form, YNM.K(464729)))
			{
				if (!this.AQZ(form.WM, this.QZ.IZ))
				{
					form.WM = this.QZ.IZ;
				}
			}
			else if (form.WM > this.QZ.IZ && !this.P.WM)
			{
				form.WM = this.QZ.IZ;
			}
			// The TM source depends on age. Under 18 it takes QZ.EZ. Otherwise it takes QZ.OZ when
			// E.VA is positive, and zero if not. FDZ is then applied in every case.
			if (this.WGZ() < 18)
			{
				form.TM = this.QZ.EZ;
			}
			else if (this.E.VA > 0.0)
			{
				form.TM = this.QZ.OZ;
			}
			else
			{
				form.TM = 0.0;
			}
			form.TM = this.FLZ(form.TM, this.FDZ);
			if (form.SW() || !this.WLZ(form.NA))
			{
				form.IM = this.QH;
			}
			form.YM = this.E.FA;
			form.PM = this.PZ.AZ;
			form.SM = this.FLZ(this.OZ.P, this.P.EK ? ((double)ratio) : 1.0);
			form.LU = this.CGZ(this.CWZ.UserSchedule9, this.CWZ.UserSchedule9.Line16Column);
			form.WU = this.CGZ(this.CWZ.UserSchedule9, this.CWZ.UserSchedule9.Line17Column);
			// Tax on K by bracket. For example, K = 50000 lands in the middle bracket: O = 3227, P
			// = 403.375, S = 5314.545, and that becomes OU.
			if (form.K <= form.T)
			{
				form.M = form.K;
				form.Q = form.M - form.U;
				form.L = form.Q * 0.105;
				form.B = form.L + form.N;
				form.OU = form.B;
			}
			else if (form.K <= form.VZ && form.K > form.T)
			{
				form.D = form.K;
				form.O = form.D - form.T;
				form.P = form.O * 0.125;
				form.S = form.P + form.C;
				form.OU = form.S;
			}
			else
			{
				form.R = form.K;
				form.KZ = form.R - form.VZ;
				form.AZ = form.KZ * 0.145;
				form.UZ = form.AZ + form.MZ;
				form.OU = form.UZ;
			}
			// Without proration the ratio is applied to the base amount up front. With proration
			// it is applied to KA after the cap instead.
			if (!isProrated)
			{
				form.EK = this.FLZ(PGM.SpouseAmountBase, (double)ratio);
			}
			else
			{
				form.EK = PGM.SpouseAmountBase;
			}
			if (this.QLZ)
			{
				form.RK = this.E.CZ;
				// For example, EK of 18277 with RK of 1000 gives 17277, which is capped to 16615.
				// If ZX is false, the result is zero.
				double spouseAmount = Math.Max(form.EK - form.RK, 0.0);
				form.VA = spouseAmount;
				form.KA = ((spouseAmount > PGM.SpouseAmountMaximum) ? PGM.SpouseAmountMaximum : spouseAmount);
				if (isProrated)
				{
					form.KA = this.FLZ(form.KA, (double)ratio);
				}
				if (!this.ZX)
				{
					form.KA = 0.0;
				}
			}
			else
			{
				form.RK = (form.VA = (form.KA = 0.0));
			}
			// When KA and E.PZ are both positive, only one of KA and AA is kept. KA is dropped if
			// AA is larger and E.HZ is above E.PZ. Otherwise AA is dropped.
			if (form.KA > 0.0 && this.E.PZ > 0.0)
			{
				if (form.AA > form.KA && this.E.HZ > this.E.PZ)
				{
					form.KA = 0.0;
				}
				else
				{
					form.AA = 0.0;
				}
			}
			form.ZU = this.E.DM;
			double netIncome = this.S.GK;
			// A negative UZ.QZ is added back. For example, −500 raises netIncome by 500.
			if (this.UZ.QZ < 0.0)
			{
				netIncome -= this.UZ.QZ;
			}
			form.VU = netIncome;
			form.KU = this.FLZ(netIncome, 0.03);
			form.EM = ((form.KU < this.QZ.HK) ? form.KU : this.QZ.HK);
			form.HM = this.E.IA;
			form.RM = this.ULZ(form.HM, form.EM);
			form.AU = form.RM + form.ZU;
			form.NM = ((!form.IE() && this.WLZ(form.MG) && this.ZQZ(this.E.WK) && this.ZQZ(this.E.JK)) ? 3000.0 : 0.0);
			form.CA = this.CalculateHomeSafetyCredit();
			// The credit lines chain XG, GG, QG, NG, JG, BG and MU in that order. GU, BU and DU
			// then come from FLZ with the bracket rates 0.105 and 0.145.
			form.XG = form.CK + form.HK + form.KA + form.AA + form.FA + form.FM + form.XM;
			form.GG = form.GM + form.QM + form.LM + this.E.NK + this.E.JK + this.E.WK + form.NM + form.CA + form.BM;
			form.QG = form.XG + form.GG;
			form.NG = form.QG + form.JM + form.WM;
			form.JG = form.NG + form.TM + form.IM;
			form.BG = form.JG + form.YM + form.PM + form.SM;
			form.MU = form.BG + form.AU + this.RWZ;
			form.GU = this.FLZ(form.MU, 0.105);
			form.BU = this.FLZ(form.LU, 0.105);
			form.DU = this.FLZ(form.WU, 0.145);
			form.IU = form.BU + form.DU;
			form.YU = form.GU + form.IU;
			// Runs here, before HU subtracts form.CU. It stores its result in JZ.CU.
			this.CalculateSplitIncomeAdjustment();
			form.HU = form.OU - form.CU;
			form.ZF = form.HU + form.RU;
			form.AF = form.YU;
			form.MF = this.TFK(0.11, 0.01695, true);
			form.XF = this.R.L;
			form.GF = this.FLZ(form.XF, 0.5);
			form.QF = form.AF + form.MF + form.GF;
			form.JF = this.ULZ(form.ZF, form.QF);
			// BF is taken from T691 only when its L95 line passes EGZ. Half of it, through FLZ,
			// becomes WF.
			if (this.EGZ(this.CGZ(this.P.DM.T691, this.P.DM.T691.L95Column)))
			{
				form.BF = this.ULZ(this.CGZ(this.P.DM.T691, this.P.DM.T691.L108Column), this.CGZ(this.P.DM.T691, this.P.DM.T691.L111Column));
			}
			else
			{
				form.BF = 0.0;
			}
			form.WF = this.FLZ(form.BF, 0.5);
			form.DF = form.JF + form.WF;
			// Net tax is computed twice. The first pass, with IF at zero, gives YIZ the IX value.
			// IF is then loaded from the T2209 LP5 line and the tax is recomputed with it.
			form.IF = 0.0;
			this.CalculateNetTax(form);
			this.YIZ(form.IX);
			form.IF = this.CGZ(this.P.DM.T2209, this.P.DM.T2209.LP5Column);
			this.CalculateNetTax(form);
			// CalculateNetTax already calls EBZ. Filers aged 17 or under get one more call after
			// the second pass, and NDZ runs last.
			if (this.WGZ() <= 17)
			{
				this.EBZ();
			}
			this.NDZ();
		}

		/// <summary>
		/// Sums L over every PS12Att row into A, and puts the rows with K above 15 into K. A is
		/// capped at 10000, M is set to 1000, and N is what ULZ leaves after M and then L. For
		/// example, attachments of 4000 and 7500 give A = 11500, which is capped to 10000.
		/// </summary>
		private double CalculateHomeSafetyCredit()
		{
			LJA creditRow = this.P.DM.PS12.Rows[this.C] as LJA;
			if (creditRow == null)
			{
				return 0.0;
			}
			double total = 0.0;
			double eligibleTotal = 0.0;
			foreach (NJA attachment in this.P.DM.PS12Att.Rows)
			{
				total += attachment.L;
				if (attachment.K > 15)
				{
					eligibleTotal += attachment.L;
				}
			}
			creditRow.K = eligibleTotal;
			creditRow.A = total;
			creditRow.M = 1000.0;
			if (creditRow.A > PGM.HomeSafetyCreditLimit + 1000.0)
			{
				creditRow.A = PGM.HomeSafetyCreditLimit + 1000.0;
			}
			creditRow.Q = this.ULZ(creditRow.A, creditRow.M);
			creditRow.N = this.ULZ(creditRow.Q, creditRow.L);
			return creditRow.N;
		}

		private void CalculateNetTax(SNA form)
		{
			form.PF = this.ULZ(form.DF, form.IF);
			form.KX = this.QZ.VA;
			form.AX = this.ULZ(form.PF, form.KX);
			// UX and FX are each capped at 875, and so is their sum. For example, 600 plus 500
			// gives 875.
			if (form.UX > 875.0)
			{
				form.UX = 875.0;
			}
			if (form.FX > 875.0)
			{
				form.FX = 875.0;
			}
			form.XX = form.UX + form.FX;
			if (form.XX > 875.0)
			{
				form.XX = 875.0;
			}
			form.QX = this.ULZ(form.AX, form.XX);
			form.PX = this.FLZ(form.GX, 0.1);
			form.SX = form.PX + form.CX;
			form.HX = this.ULZ(form.QX, form.SX);
			XBA educationRow = this.P.DM.SK479A.Rows[this.C] as XBA;
			// SAZ must run before IX reads educationRow.VZ. Without it, IX would use the values
			// from the previous education pass.
			this.SAZ();
			form.IX = this.ULZ(form.HX, educationRow.VZ);
			form.OX = form.TX;
			form.EX = this.ULZ(form.SX, form.OX);
			this.EBZ();
			// Unless P.WM is set, any excess over EX is taken from KG first, then VG, then RX. For
			// example, EX=1000, RX=600, VG=300, KG=400 gives KG=100. With EX=500, KG and VG become
			// 0 and RX becomes 500.
			if (!this.P.WM && form.RX + form.VG + form.KG > form.EX)
			{
				double remaining = form.EX - (form.RX + form.VG);
				if (remaining >= 0.0)
				{
					form.KG = remaining;
					return;
				}
				form.KG = 0.0;
				remaining = form.EX - form.RX;
				if (remaining >= 0.0)
				{
					form.VG = remaining;
					return;
				}
				form.VG = 0.0;
				form.RX = form.EX;
			}
		}

		private int CountChildDependants()
		{
			ELA dependantRow = this.P.DM.MBDep.Rows[this.C] as ELA;
			VYA userRow = this.P.DM.UserT778.Rows[this.C] as VYA;
			RQA familyRow = this.P.DM.FS5.Rows[this.C] as RQA;
			if (userRow == null || dependantRow == null)
			{
				return 0;
			}
			int count = 0;
			int line = 1;
			foreach (object item in this.P.DM.Dependant.Rows)
			{
				LQA dependant = item as LQA;
				if (!dependant.WK() && !dependant.WK())
				{
					if (dependant.U.Length != 0 && dependant.Q.Length != 0 && (!this.SGZ(familyRow, this.P.DM.FS5.L305FNColumn).Equals(dependant.U) || !this.SGZ(familyRow, this.P.DM.FS5.L305LNColumn).Equals(dependant.Q) || !this.EGZ(this.E.HZ)) && !dependant.JK() && dependant.M.Length == 8)
					{
						int birthYear = Convert.ToInt32(dependant.M.Substring(0, 4));
						if (2022 - birthYear <= 18 && (dependant.EK() || dependant.B.Length == 0))
						{
							if (line <= 4)
							{
								string lineNumber = Convert.ToString(line++);
								dependantRow[YNM.K(11976) + lineNumber] = dependant.A;
								dependantRow[YNM.K(465201) + lineNumber] = dependant.M.Substring(0, 4);
								dependantRow[YNM.K(465206) + lineNumber] = dependant.M.Substring(4, 2);
								dependantRow[YNM.K(465211) + lineNumber] = dependant.M.Substring(6, 2);
								dependantRow[YNM.K(465216) + lineNumber] = (dependant.YK() ? "" : dependant.L);
								dependantRow[YNM.K(27669) + lineNumber] = (dependant.GA() ? "" : dependant.O);
							}
							count++;
						}
					}
				}
			}
			// Lines not filled in this pass are blanked, from the next free line up to 4.
			for (int i = line; i <= 4; i++)
			{
				string lineNumber = Convert.ToString(i);
				dependantRow[YNM.K(11976) + lineNumber] = "";
				dependantRow[YNM.K(465201) + lineNumber] = "";
				dependantRow[YNM.K(465206) + lineNumber] = "";
				dependantRow[YNM.K(465211) + lineNumber] = "";
				dependantRow[YNM.K(27669) + lineNumber] = "";
				dependantRow[YNM.K(465216) + lineNumber] = "";
			}
			return count;
		}

		/// <summary>
		/// Copies the spouse's BZ figures only when copyFromSpouse is set and the UserSchedule2
		/// clear flag is off. Otherwise the row is cleared. The ratio is applied to VZ, K and E
		/// unless KUZ is set, and A is capped at SS.Z.
		/// </summary>
		private void CopySpouseTransfer(BJA transferRow, bool copyFromSpouse)
		{
			if (copyFromSpouse && !this.WLZ(this.CWZ.UserSchedule2, this.CWZ.UserSchedule2.ClearColumn))
			{
				float ratio = this.XDZ;
				transferRow.A = this.CGZ(this.CWZ.UserSchedule2, this.CWZ.UserSchedule2.Line2Column);
				if (transferRow.A > this.SS.Z)
				{
					transferRow.A = this.SS.Z;
				}
				if (!this.KUZ)
				{
					transferRow.VZ = this.FLZ(this.BZ.FM, (double)ratio);
					transferRow.K = this.FLZ(this.BZ.HK, (double)ratio);
					transferRow.E = this.FLZ(this.BZ.XM, (double)ratio);
				}
				else
				{
					transferRow.VZ = this.BZ.FM;
					transferRow.K = this.BZ.HK;
					transferRow.E = this.BZ.XM;
				}
				transferRow.M = this.BZ.TM;
				transferRow.N = this.BZ.OU;
				// The spouse's income is rebuilt from tax the same way as in YAZ. RZ.WZ is added
				// once on the next line, for either branch.
				double spouseIncome = (this.RZ.JZ > this.JZ.T) ? this.FLZ(this.BZ.OU, 9.523809523809524) : this.RZ.JZ;
				transferRow.L = spouseIncome + this.RZ.WZ;
				transferRow.B = this.BZ.CK;
				transferRow.W = this.BZ.GG + this.VDZ;
				transferRow.D = this.BZ.PM;
				return;
			}
			this.ClearTransfer(transferRow);
		}

		protected override double RKZ
		{
			get
			{
				return this.CGZ(this.CWZ.PS2, this.CWZ.PS2.Line11Column);
			}
		}

		/// <summary>
		/// The copy runs only when a spouse is present. Validation always follows, and without a
		/// spouse it reloads A from UserSchedule2.
		/// </summary>
		protected override void QMZ()
		{
			BJA transferRow = this.P.DM.PS2.Rows[this.C] as BJA;
			if (transferRow == null)
			{
				return;
			}
			if (this.P.AA)
			{
				this.CopySpouseTransfer(transferRow, true);
			}
			this.ValidateTransfer(transferRow);
		}

		private void ClearTransfer(BJA transferRow)
		{
			transferRow.A = transferRow.E = transferRow.K = transferRow.VZ = 0.0;
			transferRow.W = transferRow.D = transferRow.L = transferRow.Q = transferRow.M = 0.0;
			transferRow.T = 0.0;
			transferRow.O = transferRow.P = 0.0;
		}

		private void ValidateTransfer(BJA transferRow)
		{
			// Without QLZ, or with the NETFILE flag set, the whole transfer row is zeroed and no
			// totals are computed.
			if (!this.QLZ || this.WLZ(this.CWZ.NETFILE, this.CWZ.NETFILE.L5522_bColumn))
			{
				this.ClearTransfer(transferRow);
				return;
			}
			// When DGZ() is under 65 and a spouse birth date is entered, K and E are zeroed.
			// Otherwise K, E and A are zeroed, not capped, when they exceed their limits. A is
			// capped at SS.Z afterwards.
			if (this.DGZ() < 65 && this.SGZ(this.AZ, this.CWZ.UserInfo.SpouseDOBColumn).Length != 0)
			{
				transferRow.K = (transferRow.E = 0.0);
			}
			else
			{
				if (transferRow.K > this.SS.V)
				{
					transferRow.K = 0.0;
				}
				if (transferRow.E > PGM.SeniorSupplementAmount)
				{
					transferRow.E = 0.0;
				}
				if (transferRow.A > this.SS.Z)
				{
					transferRow.A = 0.0;
				}
			}
			if (!this.P.AA)
			{
				transferRow.A = this.CGZ(this.CWZ.UserSchedule2, this.CWZ.UserSchedule2.Line2Column);
			}
			if (transferRow.A > this.SS.Z)
			{
				transferRow.A = this.SS.Z;
			}
			// A DGZ() of 0 is treated as an adult and uses the 9789 cap. An M above its cap is
			// zeroed and reported.
			if (this.DGZ() < 18 && this.DGZ() != 0)
			{
				if (transferRow.M > this.QZ.VK)
				{
					transferRow.M = 0.0;
					this.P.BX(LZM.K, NZM.Min_To_Max, YNM.K(264), Convert.ToString((int)this.QZ.VK));
				}
			}
			else if (transferRow.M > this.QZ.OZ)
			{
				transferRow.M = 0.0;
				this.P.BX(LZM.K, NZM.Min_To_Max, YNM.K(264), Convert.ToString((int)this.QZ.OZ));
			}
			// Q totals the transferable amounts and T totals the spouse's reductions. P is what
			// ULZ leaves of Q after O.
			transferRow.Q = transferRow.VZ + transferRow.K + transferRow.E + transferRow.A + transferRow.M;
			transferRow.T = transferRow.B + transferRow.W + transferRow.D;
			transferRow.O = this.ULZ(transferRow.L, transferRow.T);
			transferRow.P = this.ULZ(transferRow.Q, transferRow.O);
		}

		private void CalculateSplitIncomeAdjustment()
		{
			LWA splitRow = this.P.DM.T1237.Rows[this.C] as LWA;
			FIA scheduleRow = this.P.DM.UserSchedule3.Rows[this.C] as FIA;
			if (splitRow == null)
			{
				return;
			}
			// Clears the generated columns for i = 1 to 3 and j = 18 to 24. Column 21 is left
			// untouched.
			for (int i = 1; i < 4; i++)
			{
				for (int j = 18; j < 25; j++)
				{
					if (j != 21)
					{
						splitRow[YNM.K(9863) + i.ToString() + YNM.K(19284) + j.ToString()] = 0.0;
					}
				}
			}
			// Uses the same bracket table as OAZ, so R is taxed on the same scale as form.K.
			splitRow.GZ = 46773.0;
			splitRow.JZ = 4911.17;
			splitRow.DZ = 133638.0;
			splitRow.YZ = 15769.29;
			splitRow.K = this.KZ.JZ;
			splitRow.A = scheduleRow.VZ + scheduleRow.HZ + scheduleRow.TK;
			splitRow.M = this.CGZ(this.P.DM.T2017, this.P.DM.T2017.L6683Column) + this.CGZ(this.P.DM.T2017, this.P.DM.T2017.L_FColumn);
			splitRow.U = splitRow.A + splitRow.M;
			splitRow.L = splitRow.U * 0.5;
			splitRow.W = this.UZ.QZ;
			splitRow.D = splitRow.N;
			splitRow.O = this.KZ.S;
			splitRow.P = splitRow.W - splitRow.O;
			// C is the lower of half of U and W − O. For example, U = 4000 with W − O = 1500 gives
			// C = 1500.
			splitRow.C = ((splitRow.L < splitRow.P) ? splitRow.L : splitRow.P);
			splitRow.S = this.KZ.E;
			splitRow.E = this.ULZ(splitRow.C, splitRow.S);
			if (splitRow.E <= 0.0)
			{
				splitRow.R = 0.0;
				splitRow.RZ = 0.0;
			}
			else
			{
				splitRow.R = this.ULZ(splitRow.K, splitRow.E);
				splitRow.RZ = this.JZ.OU;
			}
			splitRow.PZ = 0.0;
			if (splitRow.R <= splitRow.GZ)
			{
				splitRow.VZ = splitRow.R;
				splitRow.AZ = splitRow.VZ - splitRow.KZ;
				splitRow.MZ = splitRow.AZ * 0.105;
				splitRow.FZ = splitRow.MZ + splitRow.UZ;
				splitRow.PZ = splitRow.FZ;
			}
			else if (splitRow.R <= splitRow.DZ && splitRow.R > splitRow.GZ)
			{
				splitRow.XZ = splitRow.R;
				splitRow.QZ = splitRow.XZ - splitRow.GZ;
				splitRow.LZ = splitRow.QZ * 0.125;
				splitRow.BZ = splitRow.LZ + splitRow.JZ;
				splitRow.PZ = splitRow.BZ;
			}
			else
			{
				splitRow.WZ = splitRow.R;
				splitRow.TZ = splitRow.WZ - splitRow.DZ;
				splitRow.IZ = splitRow.TZ * 0.145;
				splitRow.OZ = splitRow.IZ + splitRow.YZ;
				splitRow.PZ = splitRow.OZ;
			}
			splitRow.CZ = splitRow.E;
			splitRow.HZ = this.FLZ(splitRow.CZ, 0.105);
			splitRow.EZ = splitRow.PZ + splitRow.HZ;
			splitRow.VK = splitRow.EZ;
			// ZK, the tax in RZ minus the rebuilt tax EZ, goes to JZ.CU for OAZ.
			splitRow.ZK = splitRow.RZ - splitRow.VK;
			this.JZ.CU = splitRow.ZK;
		}

		/// <summary>
		/// Three keys trigger a full OAZ pass and two trigger SAZ. Any other key, except one, goes
		/// to base.LKZ(V). These two paths return true.
		/// </summary>
		public override bool LKZ(string V, string Z, int K)
		{
			if (V == YNM.K(9333) || V == YNM.K(33350) || V == YNM.K(33572))
			{
				this.OAZ();
			}
			else if (V == YNM.K(33455) || V == YNM.K(33468))
			{
				this.SAZ();
			}
			else
			{
				if (V != YNM.K(6543))
				{
					return base.LKZ(V);
				}
				if (this.P.AA)
				{
					if (Z.Equals(YNM.K(9320)))
					{
						// P.MU is forced to true while the spouse's P479 check and P428 line are
						// written, then set back to its previous state.
						bool previousState = this.P.MU;
						this.P.MU = true;
						if (this.WLZ(this.LZ, YNM.K(9320)))
						{
							this.NWZ.BU(this.NWZ.DM.P479, this.CWZ.P479.check1Column, YNM.K(1102));
							if (this.JZ.XA != 0)
							{
								this.JZ.XA = 0;
							}
							this.NWZ.BU(this.NWZ.DM.P428, this.CWZ.P428.Line14_1Column, 0);
						}
						else
						{
							this.NWZ.BU(this.NWZ.DM.P479, this.CWZ.P479.check1Column, YNM.K(3688));
						}
						this.P.MU = previousState;
					}
				}
				return base.LKZ(YNM.K(20262));
			}
			return true;
		}
	}
}
