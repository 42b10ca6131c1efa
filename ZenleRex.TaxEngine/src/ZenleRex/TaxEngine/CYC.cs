/*
 * Computes a chain of meal and lodging expense amounts on one row of the IPC table, then writes
 * the nonzero results in three output forms: a tagged string, a text stream of lines and a federal
 * data object. The constructor binds the row by index, and EXECUTE writes the derived fields that
 * X_EXECUTE and the three writers later read. The static table _cftbl pairs each output line code
 * (column 0) with the row field key (column 1) holding its amount, and all three writers walk it
 * in the same order.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Specialized;

using ZenleRex.TaxEngine;
using ZenleRex.TaxEngine.CRAXML;
using static ZenleRex.TaxEngine.TaxDataRep;


namespace ZenleRex.TaxEngine
{
	public sealed class CYC : GZB
	{
		/// <summary>
		/// Row read and written by every method; the "as" cast leaves it null when the row is not
		/// an IPC, which EXECUTE reports as "Empty File".
		/// </summary>
		IPC _cfqs;
		
		public CYC(USA form, int idx): base(form)
		{
			_cfqs = TaxData.Tables[USA.IPC].Rows[idx] as IPC;			
		}
		
		static string[,] _cftbl = new string[15, 3]
			{{"$10.0.070100.0","005","23"},
			 {"$10.0.070200.0","006","23"},
			 {"28.0.050100.0","001","23"},
			 {"11.0.050500.0","002","23"},
			 {"11.1.60.0","003","23"},
			 {"28.0.060100.0","004","23"},
			 {"28.0.050200.0","OE","23"}, 
			 {"28.0.060200.0","OF","23"},
			 {"$10.0.080100.0","011","23"},
			 {"$10.0.080200.0","012","23"},
			 {"$10.0.080300.0","013","23"},
			 {"$10.0.080400.0","014","23"},
			 {"$10.0.080500.0","015","23"},
			 {"$10.0.050600.0","OB","23"},
			 {"28.0.060300.0","OG","23"}};
		
		public override string EXECUTE()
		{
			if (_cfqs == null)
				return("Empty File");
			
			// GC is AC + CC - EC, floored at 0; e.g. AC 1000, CC 200, EC 300 gives 900.
			_cfqs.GC = _cfqs.AC + _cfqs.CC - _cfqs.EC;
			if (_cfqs.GC < 0)
				_cfqs.GC = 0;
			
			bool bb = CHECKFORM(TaxData.Tables[USA.IPC], "28.0.030500.1");
		
			// IC is half the smaller of CC and EC; continuing the example, min(200, 300) * 0.5 =
			// 100, so KC = 800 and the limit lm = 160.
			_cfqs.IC = MIN(_cfqs.CC, _cfqs.EC) * 0.5;
			_cfqs.KC = _cfqs.GC - _cfqs.IC;
			
			double lm = _cfqs.KC * 0.2;
		
			// When the form check fails, NC is forced to the 20% limit; otherwise the entered NC
			// is kept but capped at the limit unless USA.FB is set.
			if (!bb)
				_cfqs.NC = lm;
			
			if (_cfqs.NC > lm && !USA.FB)
				_cfqs.NC = lm;

			_cfqs.PC = _cfqs.GC - _cfqs.NC;
			
			// Second group repeats the first pattern with BC, DC and FC, using a 30% limit for OC.
			_cfqs.HC = _cfqs.BC + _cfqs.DC - _cfqs.FC;
			if (_cfqs.HC < 0)
				_cfqs.HC = 0;
				
			_cfqs.JC = MIN(_cfqs.DC, _cfqs.FC) * 0.5;
			_cfqs.LC = _cfqs.HC - _cfqs.JC;
			
			lm = _cfqs.LC * 0.3;
			
			if (!bb)
				_cfqs.OC = lm;
				
			if (_cfqs.OC > lm && !USA.FB)
				_cfqs.OC = lm;
				
			_cfqs.QC = _cfqs.HC - _cfqs.OC;
			
			string v = "";
			bool st = false;
			_cfqs.GD = 0;
			
			{
				// The three blocks below share one pattern on different fields; v is empty when
				// WI() is true, and an 8-character value is cut to its first 4 characters before
				// comparing with USA.SC.
				v = (_cfqs.WI()) ? "" : _cfqs.RC;
				if (v.Length == 8) {
					v = v.Substring(0, 4);
				}
				
				// On a match, GD is half of AD only when AVLL(DD), and st records this so ND later
				// subtracts from AD; otherwise GD is XC when AVLL(DD), or half of XC when both XC
				// and DD pass TBX.
				if (v.Equals(USA.SC)) {
					if (AVLL(_cfqs.DD)) {
						st = true;
						_cfqs.GD = _cfqs.AD * 0.5;
					}
				} else {
					if (AVLL(_cfqs.DD))
						_cfqs.GD = _cfqs.XC;
					else if (TBX(_cfqs.XC))
						if (TBX(_cfqs.DD))
							_cfqs.GD = _cfqs.XC * 0.5;
				}
				
				// JD is capped at 30% of GD; e.g. GD 500 caps JD at 150.
				lm = _cfqs.GD * 0.3;

				if (_cfqs.JD > lm)
					_cfqs.JD = lm;

				if (TBX(_cfqs.DD))
					_cfqs.ND = 0;
				else if (st)
					_cfqs.ND = _cfqs.AD - _cfqs.JD;
				else
					_cfqs.ND = _cfqs.XC - _cfqs.JD;
			}

			st = false;
			_cfqs.HD = 0;
			
			{
				v = (_cfqs.YI()) ? "" : _cfqs.SC;
				if (v.Length == 8) {
					v = v.Substring(0, 4);
				}
				
				if (v.Equals(USA.SC)) {
					if (AVLL(_cfqs.ED)) {
						st = true;
						_cfqs.HD = _cfqs.BD * 0.5;
					}
				} else {
					if (AVLL(_cfqs.ED))
						_cfqs.HD = _cfqs.YC;
					else if (TBX(_cfqs.YC))
						if (TBX(_cfqs.ED))
							_cfqs.HD = _cfqs.YC * 0.5;
				}
				
				lm = _cfqs.HD * 0.3;

				if (_cfqs.KD > lm)
					_cfqs.KD = lm;

				if (TBX(_cfqs.ED))
					_cfqs.OD = 0;
				else if (st)
					_cfqs.OD = _cfqs.BD - _cfqs.KD;
				else
					_cfqs.OD = _cfqs.YC - _cfqs.KD;
			}
			
			st = false;
			_cfqs.ID = 0;
			
			{
				v = (_cfqs.AJ()) ? "" : _cfqs.TC;
				if (v.Length == 8) {
					v = v.Substring(0, 4);
				}
				
				if (v.Equals(USA.SC)) {
					if (AVLL(_cfqs.FD)) {
						st = true;
						_cfqs.ID = _cfqs.CD * 0.5;
					}
				} else {
					if (AVLL(_cfqs.FD))
						_cfqs.ID = _cfqs.ZC;
					else if (TBX(_cfqs.ZC))
						if (TBX(_cfqs.FD))
							_cfqs.ID = _cfqs.ZC * 0.5;
				}
				
				lm = _cfqs.ID * 0.3;

				if (_cfqs.LD > lm)
					_cfqs.LD = lm;

				if (TBX(_cfqs.FD))
					_cfqs.PD = 0;
				else if (st)
					_cfqs.PD = _cfqs.CD - _cfqs.LD;
				else
					_cfqs.PD = _cfqs.ZC - _cfqs.LD;
			}
			
			// MD totals the three capped amounts, and BB adds OC to it.
			_cfqs.MD = _cfqs.JD + _cfqs.KD + _cfqs.LD;
			_cfqs.BB = _cfqs.OC + _cfqs.MD;
			
			_cfqs.GB = _cfqs.X + _cfqs.Y + _cfqs.Z + _cfqs.AB + _cfqs.BB + _cfqs.CB + _cfqs.DB + _cfqs.EB;
			
			// HB scales GB by V / W, with the division done only when TBX(W); e.g. V 3, W 12, GB
			// 1200 gives 300.
			if (TBX(_cfqs.W))		
				_cfqs.HB = _cfqs.V / _cfqs.W * _cfqs.GB;
			else
				_cfqs.HB = 0;
				
			_cfqs.JB = _cfqs.HB - _cfqs.IB;

			_cfqs.QB = _cfqs.KB + _cfqs.LB + _cfqs.MB + _cfqs.NB + _cfqs.OB;

			_cfqs.SB = _cfqs.QB - _cfqs.RB;
			
			_cfqs.UB = _cfqs.TB + _cfqs.SB;
			
			// F, G and Q feed the U total: F takes JB, G is half of H and Q carries NC.
			_cfqs.F = _cfqs.JB;
			_cfqs.G = _cfqs.H * 0.5;
			_cfqs.Q = _cfqs.NC;

			_cfqs.U = _cfqs.D + _cfqs.E + _cfqs.F + _cfqs.G + _cfqs.I + _cfqs.J + _cfqs.K + _cfqs.L + _cfqs.N + _cfqs.O + _cfqs.P + _cfqs.Q + _cfqs.R;
			_cfqs.YB = _cfqs.U + _cfqs.XB;
			_cfqs.VB = MIN(_cfqs.WB, _cfqs.YB);
			_cfqs.ZB = MIN(_cfqs.UB, _cfqs.VB);
			
			// S is UB capped at VB, the smaller of WB and YB, and T adds S to U.
			_cfqs.S = _cfqs.UB;
			if (_cfqs.S > _cfqs.VB)
				_cfqs.S = _cfqs.VB;
			
			_cfqs.T = _cfqs.U + _cfqs.S;
			
			return "";
		}
		
		/// <summary>
		/// Gates both the VALIDATE check and P3 output on T passing TBX.
		/// </summary>
		public override bool X_EXECUTE
		{
			get { return(TBX(_cfqs.T)); }
		}

		
		/// <summary>
		/// Returns an empty collection on both paths.
		/// </summary>
		protected override System.Collections.Specialized.StringCollection VALIDATE
		{
			get
			{
				StringCollection sc = new StringCollection();
				
				if (!X_EXECUTE)
					return(sc);
				
				return(sc);
			}
		}
		
		/// <summary>
		/// Concatenates fixed tags and PAR padding, then lists code and amount for each table entry
		/// whose rounded whole value is nonzero; e.g. field 005 at -12.7 appends
		/// "$10.0.070100.0.-12".
		/// </summary>
		public override string P2_EXEC_CLIENT()
		{
			string atdtx = "<MealLodgingExpenseData>";
			atdtx += "<ExplanationTxt></ExplanationTxt>";
			atdtx += "23";
			atdtx += "";
			atdtx += Smlr.ToString();

			atdtx += PAR("", 30);
			atdtx += PAR("", 30);

			atdtx += "<OtherMealsDeniedAmt></OtherMealsDeniedAmt>";
			
			atdtx += "";
			atdtx += "";
			atdtx += "";
			atdtx += "";
			atdtx += "";
			atdtx += "";
			
			atdtx += PAR("", 15);
			
			for (int ml = 0; ml < 3; ml++) {
				atdtx += PAR("", 30);
				atdtx += PAR("", 30);
				atdtx += "";
				atdtx += "";
			}
			
			// bk keeps a comma from being written before the first listed entry.
			bool bk = true;			
			for (int ak = 0; ak < _cftbl.GetLength(0); ak++) {
				double bx = Val(_cfqs[_cftbl[ak, 1]]);
				if (TBX(bx)) {
					bx = Math.Round(bx, 2);
					if ((int)bx != 0) {
						if (!bk) {
							atdtx += ",";
						} else {
							bk = false;
						}
						string atx = Convert.ToString((int)Math.Abs(bx));
						atdtx += _cftbl[ak, 0] + ((bx < 0) ? ".-" : "") + atx;
					}
				}
			}
			
			atdtx += "</MealLodgingExpenseData>";
			return(atdtx);		
		}		
		
		/// <summary>
		/// Each line ends in a bare carriage return (char 13) and bumps ictr, and the updated count
		/// is returned; nothing is written when X_EXECUTE is false.
		/// </summary>
		public override int P3_EXEC_CLIENT(StreamWriter tosFile, int ictr, int reportSeq)
		{
			char clfp = Convert.ToChar(13);								
			if (!X_EXECUTE)
				return(ictr);

			double crd;
		 	string twn;
		 	
	 		string ch = Convert.ToString(reportSeq);
			tosFile.Write("B." + ch + clfp);	ictr++;	
			tosFile.Write("R.PART2 MEALS AND LODGING EXPENSE" + clfp);	ictr++;	
						
			tosFile.Write("O.10.0.060200.0|0" + clfp);	ictr++;	
			tosFile.Write("" + clfp);	ictr++;	

			for (int ak = 0; ak < _cftbl.GetLength(0); ak++) {
				crd = Val(_cfqs[_cftbl[ak, 1]]);
				// Here the test truncates before rounding, so 0.9 is skipped, and a negative
				// amount keeps the plain minus sign from Convert.ToString.
				if ((int)crd != 0) {
					crd = Math.Round(crd, 2);
					twn = Convert.ToString((int)crd);
					tosFile.Write("L." + _cftbl[ak, 0] + "|" + twn + clfp);	ictr++;		
				}
			}
				
			return(ictr);
		}

		public override void P1_EXEC_FED(SelectedFinancialDataType tofp, int sqn)
		{
			MealLodgingExpenseDataType fp = AAFM.X();
			int ix = 0;
			double crd;
			// First pass counts nonzero entries to size the array exactly; the second pass must
			// use the same test and order or the array would be under- or over-filled.
			for (int ak = 0; ak < _cftbl.GetLength(0); ak++) {
				crd = Val(_cfqs[_cftbl[ak, 1]]);
				if ((int)crd != 0)
					ix++;
			}
				
			GenericReturnLineType[] grl = new GenericReturnLineType[ix];
			int stg = 0;
			for (int ak = 0; ak < _cftbl.GetLength(0); ak++) {
				crd = Val(_cfqs[_cftbl[ak, 1]]);
				if ((int)crd != 0) {			
					crd = Math.Round(crd, 2);
					grl[stg++] = WGRL(_cftbl[ak, 0], (int)crd);
				}
			}
				
			// Attaches the lines to fp, places fp in tofp, then tags tofp with the
			// MealLodgingExpenseData choice.
			AAFM.I(fp, grl);
			AAFM.E(tofp, fp);
			AAFM.G(tofp, ItemChoiceType.MealLodgingExpenseData);
		}

	}
}
