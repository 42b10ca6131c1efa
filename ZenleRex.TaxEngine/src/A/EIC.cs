/*
 * Computes a chain of derived amounts for the rows at index K and resets them on request, writing
 * results into the XXB, TXB and FYB table rows and into the shared objects V, U, O and T. The
 * constructor loads fixed amounts, and CM zeroes fields and the FYB row before calling QR. BN
 * fills the XXB row from other row classes, picks one of four ranges of C, totals the
 * contributions, and then runs CalculateCredits twice. Each CalculateCredits pass calls
 * CalculateTransfers before its last step. ZL routes by table name: it reruns BN for ITDIP and
 * syncs the ITDE flag for ITDIE and ITDIT before deferring to the base class.
 */
using System;
using System.Collections.Specialized;
using System.Data;

namespace A
{
	public sealed class EIC : PATaxFormSupport
	{
		#region Change Rate Indicator

		//Constants and Static Variables
		private static readonly double BasicAmount = 7981;
		private static readonly double SpouseBaseAmount = 7456;
		private static readonly double SpouseAmountCap = 6778;
		private static readonly double DependantAmountCap = 6778;

		private static readonly double AmountPerChild = 100;
		private static readonly double MedicalThresholdCap = 1637;
		#endregion

		/// <summary>
		/// Zeroes every XD field, then loads fixed amounts into T, YD, ZD, AE and BE. BN later
		/// reads T.MB and T.NB for NC and uses YD.C as the ceiling on KC.
		/// </summary>
		public EIC(ZS owner, int rowIndex) : base(owner, rowIndex)
		{
			this.XD.A = 0;
			this.XD.B = 0;
			this.XD.C = 0;
			this.XD.D = 0;
			this.XD.E = 0;
			this.XD.F = 0;
			this.XD.G = 0;
			this.XD.H = 0;
			this.XD.I = 0;
			this.XD.J = 0;
			this.XD.K = 0;
			T.C = 3897;
			T.E = 29010;
			T.G = 0.15;
			T.K = 7456;
			T.O = 7981;
			AE = 2633;
			T.BB = 17480;
			BE = 4610;
			T.HB = 3246;
			T.JB = 2207;
			T.MB = 4738;
			T.NB = 7984;
			T.QB = 4738;
			T.DC = 1637;
			T.EC = 10000;
			YD.A = 29010;
			YD.B = 3897;
			YD.C = 1104;
			ZD.A = 60;
			ZD.B = 200;
			ZD.C = 5000;
		}

        /// <summary>
        /// Clears the V and U fields, resets DM (and through it V.TC), then zeroes the FYB row for
        /// index K. QR runs only when that row exists as an FYB.
        /// </summary>
        public override void CM()
        {
            this.V.QC = 0;
            this.V.TE = 0;
            this.V.NF = 0;
            this.V.MF = 0;
            this.V.OF = 0;
            this.V.TF = 0;
            this.V.OE = "";
            this.U.AB = 0;
            this.U.DB = 0;
            this.U.EB = 0;
            this.U.PB = 0;
            this.U.QB = 0;
            this.U.TB = 0;
            this.U.DC = 0;
            this.U.EC = 0;
            this.U.HC = 0;
            this.U.IC = 0;
            this.U.AD = 0;
            this.U.P = "";
            this.U.Q = "";
            this.U.R = "";
            this.DM = 0;
            // The as-cast only turns a row of another type into null; an index outside Rows still
            // throws from the DataRowCollection indexer.
            ZenleRex.TaxEngine.TaxDataRep.FYB myRow = this.J.DD.FYB.Rows[this.K] as ZenleRex.TaxEngine.TaxDataRep.FYB;
            if (myRow == null)
            {
                return;
            }
            // The double fields and the int fields are zeroed in separate chains so each
            // assignment keeps its column's type.
            myRow.C = myRow.D = myRow.E = myRow.F = myRow.H = myRow.I = (double)0;
            myRow.G = myRow.J = myRow.K = (int)0;

            QR();
        }

        /// <summary>
        /// DM has no storage of its own; reads and writes go straight to V.TC, so CM's DM = 0 also
        /// clears V.TC.
        /// </summary>
        public override double DM
		{
			get { return V.TC; }
			set { V.TC = value; }
		}

		public override string SL
		{
			get { return "AIC"; }
		}

		protected override string RL
		{
			get { return "603010700000030000000000"; }
		}

		protected override double DN
		{
			get { return V.XF; }
		}

		/// <summary>
		/// 0.175 matches the rate BN applies to the top range of C and to ID.
		/// </summary>
		protected override double OM
		{
			get
			{
				return 0.175;
			}
		}

		protected override double PM
		{
			set { V.QD = value; }
		}

		/// <summary>
		/// QM and RM return the same two rates that BN passes to DW for V.VD.
		/// </summary>
		protected override double QM
		{
			get { return 0.0885; }
		}

		protected override double RM
		{
			get { return 0.077; }
		}

		protected override double SM { get { return V.KE; } }

		protected override double TM { get { return V.SF; } }

		/// <summary>
		/// Starts from the base class messages and appends PA41 only when V carries ITDIC and JO
		/// accepts V.PF.
		/// </summary>
		protected override System.Collections.Specialized.StringCollection OL
		{
			get
			{
				StringCollection messages = base.OL;
				if (HasValue(V,TranRules.ITDIC))
				{
					if (JO(V.PF))
					{
						int index = messages.Add(Messages.PA41);
					}
				}
				return messages;
			}
		}

		/// <summary>
		/// Builds a fresh list rather than extending the base one. The two checks are independent,
		/// so both messages can appear together.
		/// </summary>
		protected override System.Collections.Specialized.StringCollection PL
		{
			get
			{
				StringCollection messages = new StringCollection();
				if ((CP))
				{
					if (!this.HasValue(Y,TranRules.IsSpecialStudyReason))
					{
						if (V.QE > 0)
						{
							int index = messages.Add(Messages.PA42 + Messages.PA43);
						}
					}
				}
				if (HW)
				{
					if (V.BC == 0)
					{
						int index = messages.Add(Messages.PA44 + Messages.PA43 + Messages.PA45);
					}
				}
				return messages;
			}
		}

		protected override bool QL
		{
			get { return HasValue(V,TranRules.ITDIE); }
		}


		/// <summary>
		/// Same as BM: a true selection stores CB in V.OE, and false stores AB.
		/// </summary>
		public override void YL(bool selected)
		{
            if (selected)
            {
                V.OE = this.CB;
            }
            else
            {
                V.OE = this.AB;
            }
		}

		protected override double FN(int index)
		{
			return J.IE(index, SchXXB.SchXXB, ZenleRex.TaxEngine.TaxDataRep.XXBDataTable.Column_C);
		}

		protected override double GN(int index)
		{
			return J.IE(index, SchXXB.SchXXB, ZenleRex.TaxEngine.TaxDataRep.XXBDataTable.Column_SB);
		}

		protected override double IN(int index)
		{
			return J.IE(index, ZenleRex.TaxEngine.TaxDataRep.RowClass.RowClass1099R, ZenleRex.TaxEngine.TaxDataRep.RowType._1099R_RowType.S);
		}

		/// <summary>
		/// Adds five XXB columns for the given index to one 1099G row type value.
		/// </summary>
		protected override double JN(int index)
		{
			return (J.IE(index, SchXXB.SchXXB, ZenleRex.TaxEngine.TaxDataRep.XXBDataTable.Column_TB)
				+ J.IE(index, SchXXB.SchXXB, ZenleRex.TaxEngine.TaxDataRep.XXBDataTable.Column_YB)
				+ J.IE(index, SchXXB.SchXXB, ZenleRex.TaxEngine.TaxDataRep.XXBDataTable.Column_ZB)
				+ J.IE(index, SchXXB.SchXXB, ZenleRex.TaxEngine.TaxDataRep.XXBDataTable.Column_AC)
				+ J.IE(index, SchXXB.SchXXB, ZenleRex.TaxEngine.TaxDataRep.XXBDataTable.Column_LC)
				+ J.IE(index, ZenleRex.TaxEngine.TaxDataRep.RowClass.RowClass1099G, ZenleRex.TaxEngine.TaxDataRep.RowType._1099G_RowType.L));
		}

		/// <summary>
		/// Appends the line number to Column_MC, so the loop reads twelve columns, Column_MC + "9"
		/// through Column_MC + "20". It then adds V.MC and the EIC BL row.
		/// </summary>
		protected override double PN()
        {
            double total = 0;
            for (int line = 9; line < 21; line++)
            {
                total += this.EO(SchXXB.SchXXB, ZenleRex.TaxEngine.TaxDataRep.XXBDataTable.Column_MC + Convert.ToString(line));
            }
            total += this.V.MC;
            total += this.EO(ZenleRex.TaxEngine.TaxDataRep.RowClass.RowClassPAK1EIC, ZenleRex.TaxEngine.TaxDataRep.RowType.EIC_RowType.BL);
            return total;
		}

		public override void BM(bool selected)
		{
            if (selected)
            {
                V.OE = this.CB;
            }
            else
            {
                V.OE = this.AB;
            }
		}

		protected override double QN
		{
			get
			{
				return (this.BP(V.PD, 11.376564277588168));
			}
		}

		/// <summary>
		/// Adds 500 for each MWB row whose MB() is false and whose E is exactly 8 characters long,
		/// reading the first four characters as a year. A gap of 18 from ZS.B counts, but 19 does
		/// not. Other lengths are skipped, and non-digits in those four characters make
		/// Convert.ToInt32 throw a FormatException.
		/// </summary>
		private double ChildAmount
		{
			get
			{
				double amount = 0;
				foreach (DataRow dataRow in this.J.DD.MWB.Rows)
				{
					ZenleRex.TaxEngine.TaxDataRep.MWB childRow = dataRow as ZenleRex.TaxEngine.TaxDataRep.MWB;
					if (!(childRow.MB()))
					{
						switch (childRow.E.Length)
						{
							case 8:
							{
								int birthYear = Convert.ToInt32(childRow.E.Substring(0, 4));
								if ((ZS.B - birthYear <= 18))
								{
									amount += 500;
								}
								break;
							}
						}
					}
				}
				return amount;
			}
		}

		/// <summary>
		/// ON runs first, even when the XXB row turns out to be missing and the method returns
		/// early.
		/// </summary>
		protected override void BN()
		{
            ON();
            ZenleRex.TaxEngine.TaxDataRep.XXB myRow = this.J.DD.XXB.Rows[this.K] as ZenleRex.TaxEngine.TaxDataRep.XXB;
            if (myRow == null)
            {
                return;
            }

            int rowNumber;
            int columnNumber;
            float rate;
            double TempSum;
            string TXPY;
            int intPartIYearOfBirth;

            // Clears rows 2 to 4 and columns 2 to 8, skipping column 5, which makes 18 cells. Each
            // cell name is Column_MC + row + Column_A + column; for example, row 2 and column 3
            // join to Column_MC, "2", Column_A, "3".
            for (rowNumber = 2; rowNumber < 5; rowNumber++)
            {
                for (columnNumber = 2; columnNumber < 9; columnNumber++)
                {
                    if (columnNumber != 5)
                    {
                        myRow[string.Concat(new object[] { ZenleRex.TaxEngine.TaxDataRep.XXBDataTable.Column_MC, rowNumber, ZenleRex.TaxEngine.TaxDataRep.XXBDataTable.Column_A, columnNumber })] = 0d;
                    }
                }
            }
			// M, T and Z are the upper limits of the first three ranges of C. P, W and CB are the
			// fixed amounts added in the second, third and fourth ranges.
			myRow.M = 29590;
			myRow.P = 2601;
			myRow.T = 59180;
			myRow.W = 7025;
			myRow.Z = 93000;
			myRow.CB = 12662;

			rate = this.XR;

            // SB is a plain product and is not passed through BP like the other rate-scaled
            // fields.
            myRow.SB = BasicAmount * rate;

            TempSum = 0.0;

            myRow.C = this.EO(ZenleRex.TaxEngine.TaxDataRep.RowClass.RowClass1099R, ZenleRex.TaxEngine.TaxDataRep.RowType._1099R_RowType.S);
			myRow.TB =  (this.EO(ZenleRex.TaxEngine.TaxDataRep.RowClass.RowClass1099R, ZenleRex.TaxEngine.TaxDataRep.RowType._1099R_RowType.S) * this.XR);
			// TempSum is still 0 here, so ZB becomes the smaller of the V amount and
			// DependantAmountCap before BP with rate. For example, 8000 becomes 6778.
			TempSum += this.WO(ZenleRex.TaxEngine.TaxDataRep.RowClass.RowClass1099R, ZenleRex.TaxEngine.TaxDataRep.RowType._1099R_RowType.V);
			myRow.ZB = ((TempSum > DependantAmountCap) ? DependantAmountCap : TempSum);
			myRow.ZB = (this.BP(myRow.ZB, rate));
			myRow.AC = (this.BP(this.WO(ZenleRex.TaxEngine.TaxDataRep.RowClass.RowClass1099R, ZenleRex.TaxEngine.TaxDataRep.RowType._1099R_RowType.EEE), rate));
			myRow.LC = (this.BP(this.WO(ZenleRex.TaxEngine.TaxDataRep.RowClass.RowClass1099R, ZenleRex.TaxEngine.TaxDataRep.RowType._1099R_RowType.HHH), rate));
			// There are three cases. Below AO 18, a positive JJJ amount plus T.MB is capped at
			// T.NB, so 1000 gives 5738 and 5000 gives 9738, which is capped to 7984. At AO 18 or
			// above, NC is T.MB only when M.BC is positive; otherwise it is 0.
			if (this.AO() < 18)
			{
                TempSum = this.EO(ZenleRex.TaxEngine.TaxDataRep.RowClass.RowClass1099R, ZenleRex.TaxEngine.TaxDataRep.RowType._1099R_RowType.JJJ);
                if (TempSum > 0)
                {
					TempSum += T.MB;
					myRow.NC = ((TempSum > T.NB) ? T.NB : TempSum);
				}
				else
				{
					myRow.NC = 0;
				}
			}
            else if (this.M.BC > 0)
            {
                myRow.NC = T.MB;
            }
            else
            {
                myRow.NC = 0;
            }
			myRow.NC = (this.BP(myRow.NC, rate));
            myRow.PC = (this.BP(this.EO(ZenleRex.TaxEngine.TaxDataRep.RowClass.RowClass1099R, ZenleRex.TaxEngine.TaxDataRep.RowType._1099R_RowType.LLL), rate));
			myRow.HC = M.NB;
			myRow.IC = M.OB;
			myRow.JC = M.PB;
			myRow.KC = M.ZB;
			if ((myRow.KC > YD.C))
			{
				myRow.KC = YD.C;
			}
			myRow.RC = M.DC;
			myRow.WD = N.H;
			myRow.YD = N.I;
			myRow.SC = this.EO(ZenleRex.TaxEngine.TaxDataRep.RowClass.RowClass1099MISC, ZenleRex.TaxEngine.TaxDataRep.RowType._1099MISC_RowType.E);
            myRow.VC = (this.BP(this.EO(ZenleRex.TaxEngine.TaxDataRep.RowClass.RowClass1098, ZenleRex.TaxEngine.TaxDataRep.RowType.E3), rate));
			myRow.GD = (this.EO(ZenleRex.TaxEngine.TaxDataRep.RowClass.RowClassSchG, ZenleRex.TaxEngine.TaxDataRep.RowType.K1));
			myRow.ID = (this.EO(ZenleRex.TaxEngine.TaxDataRep.RowClass.RowClassSchG, ZenleRex.TaxEngine.TaxDataRep.RowType.K2));
			myRow.UD = (this.R.M);
			// Equality falls into the lower range. For example, C = 40000 is above M (29590) and
			// at most T (59180), so N = 10410 and Q = BP(10410, .1495) + 2601. Only the chosen
			// range's fields are rewritten, and PD takes its total.
			if (myRow.C <= myRow.M)
			{
				myRow.E = myRow.C;
				myRow.G = myRow.E - myRow.F;
				myRow.H = BP(myRow.G, .0879);
				myRow.J = myRow.H + myRow.I;
				myRow.PD = myRow.J;
			}
			else if ((myRow.C <= myRow.T) && (myRow.C > myRow.M))
			{
				myRow.L = myRow.C;
				myRow.N = myRow.L - myRow.M;
				myRow.O = BP(myRow.N, .1495);
				myRow.Q = myRow.O + myRow.P;
				myRow.PD = myRow.Q;
			}
			else if ((myRow.C <= myRow.Z) && (myRow.C > myRow.T))
			{
				myRow.S = myRow.C;
				myRow.U = myRow.S - myRow.T;
				myRow.V = BP(myRow.U, .1667);
				myRow.X = myRow.V + myRow.W;
				myRow.PD = myRow.X;
			}
			else
			{
				myRow.Y = myRow.C;
				myRow.AB = myRow.Y - myRow.Z;
				myRow.BB = BP(myRow.AB, .175);
				myRow.DB = myRow.BB + myRow.CB;
				myRow.PD = myRow.DB;
			}

			// Under CP, WB is UB minus VB floored at 0, then capped for YB. A VB of 1000 gives
			// 6456, and a VB of 0 gives 7456, capped to 6778. A false OD then zeroes YB after
			// scaling.
			myRow.UB = SpouseBaseAmount;
			if ((CP))
			{
				myRow.VB = Q.MB;
				TempSum = myRow.UB - myRow.VB;
				TempSum = (TempSum < 0) ? 0 : TempSum;
				myRow.WB = TempSum;
				myRow.YB = (TempSum > SpouseAmountCap) ? SpouseAmountCap : TempSum;
				myRow.YB = BP(myRow.YB, rate);
				if (!(this.OD))
				{
					myRow.YB = (int)0;
				}
			}
			else
			{
				myRow.YB = myRow.VB = myRow.WB = (int)0;
			}
			// Only one of YB and ZB survives. ZB is kept only when it exceeds YB and M.HB exceeds
			// M.FB; in every other case ZB is dropped, even when it is larger.
			if ((myRow.ZB > myRow.YB) && (M.HB > M.FB))
			{
				myRow.YB = 0;
			}
			else
			{
				myRow.ZB = 0;
			}

			// XC is 3% of L.MB up to the cap. For example, 40000 gives 1200, and 60000 gives 1800,
			// which is capped to 1637.
			TempSum = L.MB * .03;
			myRow.XC = ((TempSum < MedicalThresholdCap) ? TempSum : MedicalThresholdCap);
			myRow.ZC = (this.EO(ZenleRex.TaxEngine.TaxDataRep.RowClass.RowClassSchD, ZenleRex.TaxEngine.TaxDataRep.RowType.X));
            myRow.WC = (this.EO(ZenleRex.TaxEngine.TaxDataRep.RowClass.RowClass2106EZ, ZenleRex.TaxEngine.TaxDataRep.RowType.S));
			myRow.YC = (AP(myRow.WC, myRow.XC));
			myRow.AD = (myRow.YC + myRow.ZC);
			// BC is recomputed only when U lacks ITDE; otherwise the stored value stands, but it
			// is still clamped to the qualified count below.
			int NumberOfQualifiedDependents = this.EW(true);
			if ((!(HasValue(U,TranRules.ITDE))))
			{
				myRow.BC = 0;
				if ((!(J.AC)) || (J.AC && (L.MB > Q.MB)))
				{
					myRow.BC = NumberOfQualifiedDependents;
				}
			}
			if (myRow.BC > NumberOfQualifiedDependents)
			{
				myRow.BC = NumberOfQualifiedDependents;
			}
			// Under J.WB, characters 5 and 6 of the SchLI value also cap BC. A string shorter than
			// six characters throws from Substring, and non-digits make Convert.ToInt32 throw.
			if ((J.WB))
			{
				TXPY = this.FO(SchLI.SchLI, ZenleRex.TaxEngine.TaxDataRep.LIDataTable.Column_YMB);
				intPartIYearOfBirth = Convert.ToInt32(TXPY.Substring(4, 2));

				if (myRow.BC > intPartIYearOfBirth)
				{
					myRow.BC = intPartIYearOfBirth;
				}
			}

			myRow.MC = myRow.BC * AmountPerChild;

			// Adds 19 XXB fields and the EIC BL row into CD; C itself is not in the sum.
			TempSum = myRow.SB;
			TempSum += myRow.TB;
			TempSum += myRow.YB;
			TempSum += myRow.ZB;
			TempSum += myRow.AC;
			TempSum += myRow.MC;
			TempSum += myRow.HC;
			TempSum += myRow.IC;
			TempSum += myRow.JC;
			TempSum += myRow.KC;
			TempSum += myRow.LC;
			TempSum += myRow.NC;
			TempSum += myRow.PC;
			TempSum += myRow.QC;
			TempSum += myRow.RC;
			TempSum += myRow.SC;
			TempSum += myRow.TC;
			TempSum += myRow.VC;
			TempSum += myRow.AD;
            TempSum += this.EO(ZenleRex.TaxEngine.TaxDataRep.RowClass.RowClassPAK1EIC, ZenleRex.TaxEngine.TaxDataRep.RowType.EIC_RowType.BL);

            myRow.CD = TempSum;
            myRow.FD = BP(TempSum, .0879);
            myRow.HD = BP(myRow.GD, .0879);
            myRow.JD = BP(myRow.ID, .175);
            myRow.LD = myRow.HD + myRow.JD;
			myRow.TD = myRow.ND = myRow.FD + myRow.LD;
			myRow.RD = myRow.PD + myRow.QD;
            V.VD = this.DW(.0885, .077);
            myRow.XD = BP(myRow.WD, .575);
			myRow.ZD = BP(myRow.YD, .575);
			myRow.BE = myRow.TD + myRow.VD + myRow.XD + myRow.ZD;
			myRow.CE = AP(myRow.RD, myRow.BE);
            // EE takes the UL row only when HO accepts the M row value; otherwise it is 0.
            if (HO(this.EO(ZenleRex.TaxEngine.TaxDataRep.RowClass.RowClassPAK1EIC, ZenleRex.TaxEngine.TaxDataRep.RowType.EIC_RowType.M)))
            {
                myRow.EE = EO(ZenleRex.TaxEngine.TaxDataRep.RowClass.RowClassPAK1EIC, ZenleRex.TaxEngine.TaxDataRep.RowType.EIC_RowType.UL);
            }
            else
            {
                myRow.EE = 0;
            }

			myRow.DE = (this.BP(myRow.EE, .575));
			myRow.GE = myRow.CE + myRow.DE;
			myRow.HE = AP(myRow.GE, 10000) * .1;
			myRow.IE = (myRow.GE + myRow.HE);
			// The first CalculateCredits pass runs with KE at 0, and its SF is handed to OU. KE is
			// then reloaded from the Line8 JMB column, and the second pass recomputes everything
			// with that value. Moving the reload before OU would feed the second pass a value read
			// before OU ran.
			myRow.KE = 0;
			CalculateCredits(myRow);
            this.OU(myRow.SF);
            myRow.KE = this.EO(SchLine8.SchLine8, ZenleRex.TaxEngine.TaxDataRep.Line8DataTable.Column_JMB);
			CalculateCredits(myRow);
			if (AO() <= 17)
			{
				this.UU();
			}
			else
			{
				O.F = myRow.SF;
			}
            // A positive TF that LO rejects against 500 is set to 500. J.WB then zeroes TF
            // regardless, before it is copied to O.Z.
            if (myRow.TF > 0) {
                if (!LO(myRow.TF, 500)) {
                    myRow.TF = 500;
                }
            }
			if ((J.WB))
			{
				myRow.TF = 0;
			}
			O.Z = myRow.TF;

            AS();
		}

		void CalculateCredits(ZenleRex.TaxEngine.TaxDataRep.XXB row)
		{
			// Fills U.H through U.M from Q, Y, L and R, and U.M later becomes AF. U is shared, so
			// each pass overwrites what the previous pass wrote.
			row.LE = (AP(row.IE, row.KE));

			double adjustedIncome = (this.AP(L.MB, this.ET));

			U.H = (AP(Q.MB, Y.YB));
			U.I = (Q.OB + Q.QB);
			U.J = (U.H + U.I);
			U.K = (Q.NB + Q.PB);
			U.L = (AP(U.J, U.K));
			U.C = (adjustedIncome);
			U.D = (L.K + L.IB);
			U.E = (U.C + U.D);
			U.F = (R.K + R.Q);
			U.G = (AP(U.E, U.F));
			U.M = (U.L + U.G);
			// Below AO 19, J.TD is called only when HO rejects both M.HB and V.ZB.
			if (AO() < 19)
			{
				if (!HO(M.HB))
				{
					if (!HO(V.ZB))
					{
                        J.TD("PA", TranRules.PA, "T");
                    }
				}
			}

			// The credit block runs only for rows with ITDIE when J.WB is false; otherwise all ten
			// fields are zeroed.
			if ((HasValue(row,TranRules.ITDIE)) && (!(J.WB)))
			{
				row.NE = (int)300;

				if ((CP) && (!(this.HasValue(Y,TranRules.IsSpecialStudyReason))))
				{
					row.QE = (int)300;
				}
				else
				{
					row.QE = (int)0;
				}

				// KM adds SE and cancels QE under CP. For example, with CP and KM both true, NE is
				// 300, QE is 0 and SE is 300.
				if ((KM))
				{
					row.SE = (int)300;

					if (CP)
					{
						row.QE = (int)0;
					}
				}
				else
				{
					row.SE = (int)0;
				}
				// A negative FM leaves TE unchanged unless J.AC is set. For example, TE = 2 gives
				// UE = 330, and with the values above WE = 930.
				int dependantCount = this.FM;

                if (dependantCount >= 0) {
                    row.TE = dependantCount;
                } else if (J.AC) {
                    row.TE = (int)0;
                }
                row.UE = (row.TE * 165);
				row.WE = row.NE + row.QE + row.SE + row.UE;
				row.AF = (U.M);
				row.BF = (int)15000;
				row.CF = (AP(row.AF, row.BF));
				row.EF = (this.BP(row.CF, .05));
				row.GF = AP(row.WE, row.EF);
			}
			else
			{
				row.NE = row.QE = row.SE = row.UE = row.WE = row.AF = row.BF = row.CF = row.EF = row.GF = (int)0;
			}
			row.HF = AP(row.LE, row.GF);

			// IF is BP(XF, .75) capped at 750, and KF below is BP(NF, .20) capped at 2000.
			row.IF = BP(row.XF, .75);

			if ((row.IF > 750))
			{
				row.IF = 750;
			}

			row.JF = AP(row.HF, row.IF);
			row.KF = BP(row.NF, .20);
			if ((row.KF > 2000))
			{
				row.KF = 2000;
			}

			row.LF = AP(row.JF, row.KF);
			row.OF = AP(row.LF, row.MF);

            // A positive PF is zeroed only when LO rejects it against both 2500 and 1250.
            if (row.PF > 0) {
                if (!LO(row.PF, 2500)) {
                    if (!LO(row.PF, 1250)) {
                        row.PF = 0;
                    }
                }
            }

			// CalculateTransfers must run after QF is set and before SF, because it reads V.QF and
			// writes V.RF.
			row.QF = AP(row.OF, row.PF);
			CalculateTransfers();
			row.SF = (AP(row.QF, row.RF));
		}

		/// <summary>
		/// Returns without changes when the TXB row for K is missing. Otherwise E = C + D and F is
		/// E capped at 15000. H is the smaller of F and V.QF and is published to V.RF. For example,
		/// C = 9000 and D = 8000 give E = 17000 and F = 15000, and with V.QF at 12000, H = 12000.
		/// </summary>
		private void CalculateTransfers()
		{
			ZenleRex.TaxEngine.TaxDataRep.TXB myRow = J.DD.TXB.Rows[K] as ZenleRex.TaxEngine.TaxDataRep.TXB;
            if (myRow == null)
            {
                return;
            }
            myRow.E = myRow.C + myRow.D;
			myRow.F = myRow.E;
			if (myRow.F > 15000)
			{
				myRow.F = 15000;
			}
			myRow.G = V.QF;
			myRow.H = myRow.F;
			if (myRow.H > myRow.G)
			{
				myRow.H = myRow.G;
			}
			V.RF = myRow.H;
			myRow.I = myRow.E;
			myRow.J = myRow.H;
			myRow.K = AP(myRow.I, myRow.J);

			// L, M and N are cleared when J.CD is false and NO accepts their sum against K. O and
			// Q are then computed from what remains.
			if ((!(J.CD)) && (NO(myRow.L + myRow.M + myRow.N, myRow.K)))
			{
				myRow.L = myRow.M = myRow.N = (int)0;
			}

			myRow.O = myRow.L + myRow.M + myRow.N;
			myRow.Q = AP(myRow.K, myRow.O);
		}

        protected override void CN()
        {
            //Do nothing
        }

        /// <summary>
        /// ITDIP reruns BN and returns true without calling the base class. ITDIE and ITDIT pass
        /// TranRules.ITD, not the incoming table, to the base class.
        /// </summary>
        public override bool ZL(string table, string field, int value)
        {
            bool savedValue;

            switch (table)
            {
                case TranRules.ITDIP:
                    BN();
                    return true;

                case TranRules.ITDIE:
                case TranRules.ITDIT:
                    if (J.AC) {
                        if (field.Equals(TranRules.ITDE)) {
                            // J.ND is forced true only around the J.CC.TD writes and is then
                            // restored. When U has ITDE, the flag is stored as CB and BC is zeroed
                            // both in V and in the ITD table; otherwise the flag is stored as AB.
                            savedValue = J.ND;
                            J.ND = true;

                            if (HasValue(U,TranRules.ITDE))
                            {
                                J.CC.TD("ITDIE", "ITDE", this.CB);
                                V.BC = 0;
                                J.CC.TD("ITD", "BC", (int)0);
                            }
                            else
                            {
                                J.CC.TD("ITDIE", "ITDE", this.AB);
                            }

                            J.ND = savedValue;
                        }
                    }
                    return base.ZL(TranRules.ITD);

                default:
                    return base.ZL(table);
            }
        }
	}
}
