/*
 * Reads rows from the tables held in HL and writes the results to a form object, a list of
 * messages, the KN and VN objects and a row of TP776_1_ND. IPZ fills co-owner, contractor and
 * merchant arrays on V from TP1029_AE and TP1029_AE1. OPZ checks those same rows and adds one
 * message per problem found. CPZ computes a chain of KN amounts from the age returned by WGZ and
 * stores the final amount in VN.GX. HPZ and PPZ both read VN.GX, so their results depend on
 * whether CPZ has run first.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;

namespace A
{
	public partial class ENZ : RGM
	{
		/// <summary>
		/// Works in two passes over the same conditions. The first pass counts the qualifying
		/// co-owner entries so the array on V can be sized exactly, and the second pass fills it in
		/// the same order: the row's first name pair, then its second pair, then the work rows.
		/// Contractor and merchant entries are gathered separately afterwards.
		/// </summary>
		private void IPZ(ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1D V)
		{
			// The loop does not stop at the first match, so if several rows have K equal to 10,
			// the last one is used.
			ZenleRex.TaxEngine.TaxQCDataRep.PUZ spouseRow = null;
			foreach (DataRow dataRow in this.HL.TP1029_AE.Rows)
			{
				ZenleRex.TaxEngine.TaxQCDataRep.PUZ row = (ZenleRex.TaxEngine.TaxQCDataRep.PUZ)dataRow;
				if (row.K == 10)
				{
					spouseRow = row;
				}
			}
			int count = 0;
			// Each name pair on the row counts only when both strings are present and non-empty. A
			// row can therefore give zero, one or two entries.
			if (!spouseRow.AU() && spouseRow.D.Length > 0 && !spouseRow.UU() && spouseRow.T.Length > 0)
			{
				count++;
			}
			if (!spouseRow.LU() && spouseRow.P.Length > 0 && !spouseRow.WU() && spouseRow.C.Length > 0)
			{
				count++;
			}
			// Each work row with K of 10 or more adds one more entry when both A and M are present
			// and non-empty.
			foreach (DataRow dataRow in this.HL.TP1029_AE1.Rows)
			{
				ZenleRex.TaxEngine.TaxQCDataRep.CUZ workRow = (ZenleRex.TaxEngine.TaxQCDataRep.CUZ)dataRow;
				if (workRow.K >= 10 && !workRow.SZ() && workRow.A.Length > 0 && !workRow.EZ() && workRow.M.Length > 0)
				{
					count++;
				}
			}
			if (count > 0)
			{
				ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Coproprietaires_EauxUsées_Formulaire_2 coOwner = null;
				V.TP1D_Coproprietaires_EauxUsées_Formulaire_2 = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Coproprietaires_EauxUsées_Formulaire_2[count];
				// The count is set back to zero and reused as the write index into the array that
				// was just sized.
				count = 0;
				if (!spouseRow.AU() && spouseRow.D.Length > 0 && !spouseRow.UU() && spouseRow.T.Length > 0)
				{
					coOwner = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Coproprietaires_EauxUsées_Formulaire_2();
					coOwner.AE221 = this.LNZ(spouseRow.D);
					coOwner.AE231 = this.LNZ(spouseRow.T);
					if (!spouseRow.XU() && spouseRow.O > 0)
					{
						string number = Convert.ToString(spouseRow.O);
						// AE241 is set only when the decimal text of the number has exactly nine
						// digits. For example, 123456789 is copied, while 12345678 leaves AE241
						// unset.
						if (number.Length == 9)
						{
							coOwner.AE241 = number;
						}
					}
					V.TP1D_Coproprietaires_EauxUsées_Formulaire_2[count++] = coOwner;
				}
				if (!spouseRow.LU() && spouseRow.P.Length > 0 && !spouseRow.WU() && spouseRow.C.Length > 0)
				{
					coOwner = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Coproprietaires_EauxUsées_Formulaire_2();
					coOwner.AE221 = this.LNZ(spouseRow.P);
					coOwner.AE231 = this.LNZ(spouseRow.C);
					if (!spouseRow.TU() && spouseRow.S > 0)
					{
						string number = Convert.ToString(spouseRow.S);
						if (number.Length == 9)
						{
							coOwner.AE241 = number;
						}
					}
					V.TP1D_Coproprietaires_EauxUsées_Formulaire_2[count++] = coOwner;
				}
				foreach (DataRow dataRow in this.HL.TP1029_AE1.Rows)
				{
					ZenleRex.TaxEngine.TaxQCDataRep.CUZ workRow = (ZenleRex.TaxEngine.TaxQCDataRep.CUZ)dataRow;
					if (workRow.K >= 10 && !workRow.SZ() && !workRow.EZ() && workRow.A.Trim().Length != 0 && workRow.M.Trim().Length != 0)
					{
						coOwner = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Coproprietaires_EauxUsées_Formulaire_2();
						coOwner.AE221 = this.LNZ(workRow.A);
						coOwner.AE231 = this.LNZ(workRow.M);
						if (!workRow.VK() && workRow.U > 0)
						{
							string number = Convert.ToString(workRow.U);
							if (number.Length == 9)
							{
								coOwner.AE241 = number;
							}
						}
						V.TP1D_Coproprietaires_EauxUsées_Formulaire_2[count++] = coOwner;
					}
				}
			}
			// Entries are collected in buffers of ten, and only the filled part is copied into
			// arrays of the exact size further down.
			ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Entrepreneurs_EauxUsées_Formulaire_2[] contractors = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Entrepreneurs_EauxUsées_Formulaire_2[10];
			ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Commercants_EauxUsées_Formulaire_2[] merchants = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Commercants_EauxUsées_Formulaire_2[10];
			int contractorCount = 0;
			int merchantCount = 0;
			foreach (DataRow dataRow in this.HL.TP1029_AE1.Rows)
			{
				ZenleRex.TaxEngine.TaxQCDataRep.CUZ workRow = (ZenleRex.TaxEngine.TaxQCDataRep.CUZ)dataRow;
				if (workRow.K >= 10)
				{
					// One work row can produce both a contractor entry, when C is positive, and a
					// merchant entry, when LZ is positive.
					if (workRow.C > 0.0)
					{
						ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Entrepreneurs_EauxUsées_Formulaire_2 contractor = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Entrepreneurs_EauxUsées_Formulaire_2();
						// Amounts are turned into text with the format string YNM.K(6381). Each
						// text field is paired with its Specified flag so that it is marked as
						// set.
						contractor.AE361 = string.Format(YNM.K(6381), workRow.C);
						contractor.AE361Specified = true;
						if (workRow.P > 0.0)
						{
							contractor.AE351 = string.Format(YNM.K(6381), workRow.P);
							contractor.AE351Specified = true;
						}
						if (!workRow.KK() && workRow.Q.Length > 2)
						{
							contractor.AE301 = workRow.Q;
						}
						if (!workRow.GK() && workRow.B.Length == 10)
						{
							contractor.AE311 = workRow.B;
							contractor.AE311Specified = true;
						}
						// AE321 is built only when W has exactly 10 characters and D has exactly
						// 4. The two are joined with the separator YNM.K(22766).
						if (!workRow.NK() && workRow.W.Length == 10 && !workRow.BK() && workRow.D.Length == 4)
						{
							contractor.AE321 = workRow.W + YNM.K(22766) + workRow.D;
						}
						if (!workRow.DK() && workRow.T.Length > 5)
						{
							contractor.AE331 = workRow.T;
						}
						if (!workRow.IK() && workRow.O.Length == 8)
						{
							contractor.AE341 = this.UJZ(workRow.O);
						}
						contractors[contractorCount++] = contractor;
					}
					if (workRow.LZ > 0.0)
					{
						ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Commercants_EauxUsées_Formulaire_2 merchant = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Commercants_EauxUsées_Formulaire_2();
						merchant.AE441 = string.Format(YNM.K(6381), workRow.LZ);
						merchant.AE441Specified = true;
						if (workRow.QZ > 0.0)
						{
							merchant.AE431 = string.Format(YNM.K(6381), workRow.QZ);
							merchant.AE431Specified = true;
						}
						if (!workRow.WA() && workRow.MZ.Length > 2)
						{
							merchant.AE411 = workRow.MZ;
						}
						if (!workRow.PA() && workRow.XZ.Length == 10 && !workRow.HA() && workRow.GZ.Length == 4)
						{
							merchant.AE421 = workRow.XZ + YNM.K(22766) + workRow.GZ;
						}
						merchants[merchantCount++] = merchant;
					}
				}
			}
			// V's contractor and merchant arrays are assigned only when at least one entry exists.
			// Otherwise they are left as they were.
			if (contractorCount > 0)
			{
				V.TP1D_Entrepreneurs_EauxUsées_Formulaire_2 = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Entrepreneurs_EauxUsées_Formulaire_2[contractorCount];
				for (int i = 0; i < contractorCount; i++)
				{
					V.TP1D_Entrepreneurs_EauxUsées_Formulaire_2[i] = contractors[i];
				}
			}
			if (merchantCount > 0)
			{
				V.TP1D_Commercants_EauxUsées_Formulaire_2 = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Commercants_EauxUsées_Formulaire_2[merchantCount];
				for (int j = 0; j < merchantCount; j++)
				{
					V.TP1D_Commercants_EauxUsées_Formulaire_2[j] = merchants[j];
				}
			}
		}

		/// <summary>
		/// Tests VZ, then KZ, each only when its own check returns false; the first one that passes
		/// WLZ gives true. Only after both fail does VF() decide: if it is true the result is
		/// false, and otherwise the result is WLZ(AZ).
		/// </summary>
		private bool YPZ(ZenleRex.TaxEngine.TaxQCDataRep.PUZ V)
		{
			bool result;
			if (!V.SU() && this.WLZ(V.VZ))
			{
				result = true;
			}
			else if (!V.EU() && this.WLZ(V.KZ))
			{
				result = true;
			}
			else if (V.VF())
			{
				result = false;
			}
			else
			{
				result = this.WLZ(V.AZ);
			}
			return result;
		}

		/// <summary>
		/// Adds a message to V for each problem found. The K=0 row is checked with the label
		/// YNM.K(595), the K=10 row with YNM.K(598), and then the date on every work row is
		/// checked. When there is neither a K=0 nor a K=10 row, nothing is added.
		/// </summary>
		private void OPZ(StringCollection V)
		{
			ZenleRex.TaxEngine.TaxQCDataRep.PUZ mainRow = null;
			ZenleRex.TaxEngine.TaxQCDataRep.PUZ spouseRow = null;
			foreach (DataRow dataRow in this.HL.TP1029_AE.Rows)
			{
				ZenleRex.TaxEngine.TaxQCDataRep.PUZ row = (ZenleRex.TaxEngine.TaxQCDataRep.PUZ)dataRow;
				if (row.K == 0)
				{
					mainRow = row;
				}
				if (row.K == 10)
				{
					spouseRow = row;
				}
			}
			if (mainRow == null && spouseRow == null)
			{
				return;
			}
			// A message is added when the K=10 row qualifies under YPZ but the K=0 row is missing
			// or does not qualify. Which text is used depends on whether PQM.WZ equals XQM.Z.
			if (spouseRow != null && this.YPZ(spouseRow))
			{
				if (mainRow == null || !this.YPZ(mainRow))
				{
					V.Add(PQM.WZ == XQM.Z ? YNM.K(22949) : YNM.K(22771));
				}
			}
			// The first pass (i equal to 0) pairs the K=0 row with the label YNM.K(595), and the
			// second pass pairs the K=10 row with YNM.K(598). The label also decides which work
			// rows belong to that person further down.
			for (int i = 0; i < 2; i++)
			{
				string person = (i == 0) ? YNM.K(595) : YNM.K(598);
				ZenleRex.TaxEngine.TaxQCDataRep.PUZ claimRow = (i == 0) ? mainRow : spouseRow;
				if (claimRow != null && this.YPZ(claimRow))
				{
					string prefix = YNM.K(23137) + person + YNM.K(2525);
					string missingMessage = prefix + YNM.K(23160);
					string yearMessage = prefix + YNM.K(23237);
					if (PQM.WZ == XQM.Z)
					{
						missingMessage = prefix + YNM.K(23433);
						yearMessage = prefix + YNM.K(23506);
					}
					if (claimRow.BM() || claimRow.A.Length == 0)
					{
						V.Add(string.Format(missingMessage, YNM.K(23682)));
					}
					// U, Q, L and a six-character B are required only when A is null or differs
					// from YNM.K(595).
					if (claimRow.BM() || !claimRow.A.Equals(YNM.K(595)))
					{
						if (claimRow.IM() || claimRow.U.Length == 0 || claimRow.OM() || claimRow.Q.Length == 0 || claimRow.CM() || claimRow.L.Length == 0 || claimRow.RM() || claimRow.B.Length != 6)
						{
							V.Add(string.Format(missingMessage, YNM.K(23682)));
						}
					}
					if (!claimRow.RM() && claimRow.B.Length == 6 && !this.LEZ(claimRow.B))
					{
						V.Add(BZM.B(NZM.SFDInvalidPostalCode, prefix, claimRow.B));
					}
					// W must have exactly four characters. TryParse leaves year at 0 when it
					// fails, so non-numeric text is reported through yearMessage. For example,
					// "2015" passes, while "2017" is reported.
					if (claimRow.ZU() || claimRow.W.Length != 4)
					{
						V.Add(string.Format(missingMessage, YNM.K(23689)));
					}
					else
					{
						int year = 0;
						int.TryParse(claimRow.W, out year);
						if (year == 0 || year > 2016)
						{
							V.Add(yearMessage);
						}
					}
					// Starts as true, so a person with no matching work rows is reported. Only
					// work rows where ZQZ rejects C or P are examined. The first row that fails
					// the checks sets the flag back to true and stops the loop. If no row fails,
					// the flag holds the result of the last row examined.
					bool incomplete = true;
					foreach (DataRow dataRow in this.HL.TP1029_AE1.Rows)
					{
						ZenleRex.TaxEngine.TaxQCDataRep.CUZ workRow = (ZenleRex.TaxEngine.TaxQCDataRep.CUZ)dataRow;
						// Work rows with K below 10 belong to the YNM.K(595) person, and rows with
						// K of 10 or more belong to the YNM.K(598) person.
						if ((workRow.K < 10 && person.Equals(YNM.K(595))) || (workRow.K >= 10 && person.Equals(YNM.K(598))))
						{
							if (!this.ZQZ(workRow.C) || !this.ZQZ(workRow.P))
							{
								incomplete = !(!workRow.KK() && workRow.Q.Length != 0 && !workRow.IK() && workRow.O.Length == 8 && !workRow.PK() && workRow.P > 0.0 && !workRow.HK() && workRow.C > 0.0);
								if (incomplete)
								{
									break;
								}
							}
						}
					}
					if (incomplete)
					{
						V.Add(string.Format(missingMessage, YNM.K(23696)));
					}
				}
			}
			foreach (DataRow dataRow in this.HL.TP1029_AE1.Rows)
			{
				ZenleRex.TaxEngine.TaxQCDataRep.CUZ workRow = (ZenleRex.TaxEngine.TaxQCDataRep.CUZ)dataRow;
				if (!workRow.IK() && workRow.O.Length == 8)
				{
					string dateText = workRow.O;
					string person = (workRow.K < 10) ? YNM.K(595) : YNM.K(598);
					DateTime date;
					bool outOfPeriod = false;
					// The date is parsed with the exact format YNM.K(525) and the invariant
					// culture, so its meaning does not depend on the machine's culture settings.
					bool invalidDate = !DateTime.TryParseExact(dateText, YNM.K(525), CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
					if (!invalidDate)
					{
						// Any date before 1 April 2017 or after 31 March 2027 is reported; both
						// end dates themselves are accepted.
						DateTime periodStart = new DateTime(2017, 4, 1);
						DateTime periodEnd = new DateTime(2027, 3, 31);
						outOfPeriod = (date < periodStart || date > periodEnd);
					}
					if (dateText.Length == 8)
					{
						// A row is flagged when O starts with none of YNM.K(119), "2023" or
						// "2021". It is reported under the same message as a date that cannot be
						// parsed.
						bool wrongYear = !workRow.O.StartsWith(YNM.K(119)) && !workRow.O.StartsWith(Convert.ToString(2023)) && !workRow.O.StartsWith(Convert.ToString(2021));
						if (wrongYear || invalidDate)
						{
							V.Add((PQM.WZ == default(XQM)) ? (YNM.K(23929) + person + YNM.K(23956)) : (YNM.K(23137) + person + YNM.K(23703)));
						}
					}
					if (outOfPeriod)
					{
						V.Add((PQM.WZ == default(XQM)) ? (YNM.K(23929) + person + YNM.K(24294)) : (YNM.K(23137) + person + YNM.K(24132)));
					}
				}
			}
		}

		/// <summary>
		/// Is true whenever EGZ accepts VN.GX. Otherwise it is false unless KN.QK is above 5000, in
		/// which case QK must be below VQ at age 65 or over, or below RG under 65. For example, at
		/// age 70 with a QK of 6000, the result is true only if VQ is greater than 6000.
		/// </summary>
		public bool PPZ
		{
			get
			{
				int age = this.WGZ();
				bool result;
				if (this.EGZ(this.VN.GX))
				{
					result = true;
				}
				else if (!(this.KN.QK > 5000.0))
				{
					result = false;
				}
				else
				{
					result = ((this.KN.QK < ENZ.VQ && age >= 65) || (this.KN.QK < ENZ.RG && age < 65));
				}
				return result;
			}
		}

		private void CPZ()
		{
			this.KN.DK = ENZ.SG;
			this.KN.RK = ENZ.HG;
			this.KN.DK = ENZ.SG;
			this.KN.BA = ENZ.FQ;
			// Below age 60, NK, GK and PK are cleared, and TK is set to zero further down.
			int age = this.WGZ();
			if (age < 60)
			{
				this.KN.NK = this.KN.GK = this.KN.PK = 0.0;
			}
			if (age >= 60 && this.DEZ)
			{
				this.KN.ZK = this.KN.KZ + this.KN.T;
			}
			else
			{
				this.KN.ZK = 0.0;
			}
			this.KN.QK = this.ULZ(this.KN.ZK, this.KN.GK);
			// qk is a local copy, so setting it to zero leaves KN.QK unchanged. The under-65 test
			// against RG comes first. An age under 65 that fails it still goes on to the test
			// against VQ, because that test covers every age under 72.
			double qk = this.KN.QK;
			if (age < 65 && this.QQZ(this.KN.QK, ENZ.RG))
			{
				qk = 0.0;
			}
			else if (age < 72 && this.QQZ(this.KN.QK, ENZ.VQ))
			{
				qk = 0.0;
			}
			this.KN.WK = this.ULZ(qk, this.KN.NK);
			if (age == 60)
			{
				this.KN.KK = this.KN.WK;
			}
			this.KN.TK = this.ULZ(this.KN.WK, this.KN.DK);
			// TK is capped at ZQ from age 66 and at KQ for ages 60 to 65.
			if (age >= 66)
			{
				if (this.KN.TK > ENZ.ZQ)
				{
					this.KN.TK = ENZ.ZQ;
				}
			}
			else if (age >= 60)
			{
				if (this.KN.TK > ENZ.KQ)
				{
					this.KN.TK = ENZ.KQ;
				}
			}
			else
			{
				this.KN.TK = 0.0;
			}
			// Only at exactly age 65 is the YK-to-GA chain computed, with XA capped at AQ and GA
			// capped at MQ. At every other age, QA takes TK and all the fields of that chain are
			// set to zero.
			if (age == 65)
			{
				this.KN.YK = this.KN.WK;
				this.KN.EK = this.ULZ(this.KN.YK, this.KN.PK);
				this.KN.KK = this.KN.MK = this.KN.AK = this.KN.UK = this.KN.FK = 0.0;
				this.KN.MK = this.KN.EK;
				this.KN.VA = this.KN.PK;
				this.KN.ZA = this.ULZ(this.KN.RK, this.KN.VA);
				this.KN.KA = this.ULZ(this.KN.EK, this.KN.ZA);
				this.KN.AA = this.KN.PK;
				this.KN.FA = ENZ.EG;
				this.KN.XA = this.ULZ(this.KN.AA, this.KN.FA);
				if (this.KN.XA > ENZ.AQ)
				{
					this.KN.XA = ENZ.AQ;
				}
				this.KN.GA = this.KN.KA + this.KN.XA;
				if (this.KN.GA > ENZ.MQ)
				{
					this.KN.GA = ENZ.MQ;
				}
				this.KN.QA = this.KN.GA;
			}
			else
			{
				this.KN.QA = this.KN.TK;
				this.KN.YK = this.KN.PK = this.KN.EK = this.KN.VA = this.KN.ZA = this.KN.KA = this.KN.AA = this.KN.FA = this.KN.GA = this.KN.XA = 0.0;
			}
			this.KN.NA = this.GLZ(this.KN.QA, ENZ.OG);
			// For ages over 71, IA takes NA directly when NA is below UQ. Otherwise IA is the
			// computed TA, raised to at least UQ.
			if (age > 71 && this.KN.NA < ENZ.UQ)
			{
				this.KN.IA = this.KN.NA;
			}
			else
			{
				this.KN.JA = qk;
				this.KN.WA = this.ULZ(this.KN.JA, this.KN.BA);
				this.KN.DA = this.GLZ(this.KN.WA, ENZ.PG);
				this.KN.TA = this.ULZ(this.KN.NA, this.KN.DA);
				this.KN.IA = this.KN.TA;
				if (age > 71 && this.KN.IA < ENZ.UQ)
				{
					this.KN.IA = ENZ.UQ;
				}
			}
			this.KN.YA = this.VN.SX;
			this.KN.OA = this.VN.OF + this.VN.PF + this.VN.CF;
			this.KN.PA = this.GLZ(this.KN.OA, ENZ.CG);
			this.KN.CA = this.ULZ(this.KN.YA, this.KN.PA);
			// HA is the smallest of IA, CA and XQ. It is written to VN.GX, which HPZ adds into
			// creditRow.KZ and PPZ tests.
			this.KN.HA = this.KN.IA;
			if (this.KN.HA > this.KN.CA)
			{
				this.KN.HA = this.KN.CA;
			}
			if (this.KN.HA > ENZ.XQ)
			{
				this.KN.HA = ENZ.XQ;
			}
			this.VN.GX = this.KN.HA;
			if (this.ZQZ(this.VN.GX))
			{
				this.KN.KK = this.KN.MK = this.KN.AK = 0.0;
				this.KN.BK = "";
				this.KN.HK = "";
			}
			else
			{
				// BK and HK hold formatted text of NK and PK only when the age conditions hold and
				// EGZ or WLZ accepts the matching field. Otherwise they are left empty.
				this.KN.BK = (age >= 60 && (this.EGZ(this.KN.NK) || (!this.KN.FD() && this.WLZ(this.KN.JK)))) ? string.Format(YNM.K(6381), this.KN.NK) : "";
				this.KN.HK = (age == 65 && (this.EGZ(this.KN.PK) || (!this.KN.ED() && this.WLZ(this.KN.CK)))) ? string.Format(YNM.K(6381), this.KN.PK) : "";
			}
		}

		/// <summary>
		/// Reads the first row of TP776_1_ND, so that table must already have a row.
		/// </summary>
		public bool SPZ
		{
			get
			{
				ZenleRex.TaxEngine.TaxQCDataRep.CFZ creditRow = this.HL.TP776_1_ND.Rows[0] as ZenleRex.TaxEngine.TaxQCDataRep.CFZ;
				return this.EGZ(creditRow.SZ);
			}
		}

		private void HPZ()
		{
			ZenleRex.TaxEngine.TaxQCDataRep.CFZ creditRow = this.HL.TP776_1_ND.Rows[0] as ZenleRex.TaxEngine.TaxQCDataRep.CFZ;
			// These three limits are written to the row again on every call.
			creditRow.XZ = 8000.0;
			creditRow.WZ = 10000.0;
			creditRow.CZ = 3000.0;
			creditRow.E = this.VN.SX;
			creditRow.VZ = this.VN.OF + this.VN.PF + this.VN.CF;
			creditRow.R = this.FLZ(creditRow.VZ, 0.15);
			creditRow.KZ = this.VN.GX + this.VN.YX;
			creditRow.AZ = creditRow.R + creditRow.KZ;
			creditRow.MZ = this.ULZ(creditRow.E, creditRow.AZ);
			creditRow.FZ = this.FLZ(creditRow.UZ, 0.4);
			creditRow.QZ = this.ULZ(creditRow.XZ, creditRow.GZ);
			creditRow.LZ = creditRow.QZ;
			if (creditRow.LZ > creditRow.FZ)
			{
				creditRow.LZ = creditRow.FZ;
			}
			creditRow.BZ = this.FLZ(creditRow.JZ, 0.4);
			creditRow.TZ = creditRow.LZ;
			creditRow.IZ = creditRow.DZ + creditRow.TZ;
			creditRow.YZ = this.ULZ(creditRow.WZ, creditRow.IZ);
			creditRow.OZ = creditRow.YZ;
			if (creditRow.OZ > creditRow.BZ)
			{
				creditRow.OZ = creditRow.BZ;
			}
			creditRow.PZ = creditRow.LZ + creditRow.OZ;
			// The credit is the smallest of PZ, MZ and CZ. PZ is the sum of LZ, which is capped by
			// FZ, and OZ, which is capped by BZ. For example, with a PZ of 4500 and an MZ of 5000,
			// the credit is capped at 3000 by CZ.
			double credit = creditRow.PZ;
			if (credit > creditRow.MZ)
			{
				credit = creditRow.MZ;
			}
			if (credit > creditRow.CZ)
			{
				credit = creditRow.CZ;
			}
			// SZ is replaced by the computed credit when FU() is true or WLZ rejects HZ. Otherwise
			// the stored SZ is kept and only lowered to the credit when it is higher and P.WM is
			// false.
			if (creditRow.FU() || !this.WLZ(creditRow.HZ))
			{
				creditRow.SZ = credit;
			}
			if (creditRow.SZ > credit)
			{
				if (!P.WM)
				{
					creditRow.SZ = credit;
				}
			}
			this.VN.QX = creditRow.SZ;
		}

		/// <summary>
		/// Reads the row at index C of TP_V. The result is true only when EGZ accepts that row's PA
		/// and VN.BX is greater than 40.
		/// </summary>
		public bool EPZ
		{
			get
			{
				ZenleRex.TaxEngine.TaxQCDataRep.TUZ row = this.HL.TP_V.Rows[this.C] as ZenleRex.TaxEngine.TaxQCDataRep.TUZ;
				bool result;
				if (this.EGZ(row.PA))
				{
					result = (this.VN.BX > 40.0);
				}
				else
				{
					result = false;
				}
				return result;
			}
		}
	}
}
