/*
 * Computes a chain of worksheet figures on rows of a TaxQCDataRep dataset and posts selected
 * results to shared summary rows. The constructor binds to the dataset held by A, caches row O of
 * many of its tables in fields and loads lookup DataTables, then runs LEB and KEB. Each
 * calculation method reads one row, writes intermediate and final columns back to it, and copies
 * results into IF, QF, ev or dv. Later steps read those copies: MBB reads IF.RD from IBB, IF.LE
 * from WBB and QF.G from UBB, while UBB reads QF.O from MBB, so each of these two uses whatever
 * the other last stored. The boolean properties report whether a method's final columns pass the
 * LS test.
 */
namespace A {
	using System;
	using System.Collections.Specialized;
	using ZenleRex.TaxEngine;
	using System.Data;
	using System.Windows.Forms;

    
	public partial class ZPC : YPC {
        #region Instance Variables
		const double LE = 375000.00;

		/// <summary>
		/// While true, KBB returns at once. EQ(int) sets it only around the N.AE call that adds a
		/// missing row, so any KBB call made during that call does not restart the loop.
		/// </summary>
		bool ME = false;
		/// <summary>
		/// Dataset that every row lookup in this class goes through. It is set once in the
		/// constructor.
		/// </summary>
		TaxQCDataRep FF = null;
		TaxQCDataRep GF = null;
		bool HF = false;
		/// <summary>
		/// Row O of the SVY table, used as a shared summary. IBB writes QD and RD, KBB writes LD
		/// and WBB writes LE, and MBB, UBB and WBB read many of its other columns.
		/// </summary>
		TaxQCDataRep.AVC IF = null;
		TaxQCDataRep.AVC JF = null;
		TaxQCDataRep.OVC KF = null;
		TaxQCDataRep.XVC LF = null;
		TaxQCDataRep.YVC MF = null;
		TaxQCDataRep.DWC NF = null;
		TaxQCDataRep.AWC OF = null;
		TaxQCDataRep.YUC PF = null;
		
		/// <summary>
		/// Row O of the KVY table. MBB stores W in Q and FB in O, and UBB stores JC in G.
		/// </summary>
		TaxQCDataRep.LVC QF = null;
		TaxQCDataRep.SVC RF = null;
		TaxQCDataRep.WVC SF = null;
		TaxQCDataRep.PVC TF = null;

		TaxQCDataRep.WWC UF = null;
		DataTable VF;
		DataTable WF;
		DataTable XF;
		DataTable YF;
		DataTable ZF;
		DataTable AG;
		DataTable BG;
		DataTable CG = null;
		DataTable DG = null;
        bool WJ = false;
        #endregion
        #region Constructor
		/// <summary>
		/// Reuses A.QB when it is a TaxQCDataRep. Otherwise an empty one is created and registered
		/// through A.SB with A.DB and C before any rows are read. Rows are cast with 'as', so a row
		/// of another type leaves its field null.
		/// </summary>
		public ZPC(ZGD A, int B, bool C) : base(A, B)
		{
			FF = A.QB as TaxQCDataRep;
			if (FF == null)
			{
				FF = new TaxQCDataRep();
				A.SB(FF, A.DB, C);
			}
			IF = SVY.B(FF).Rows[O] as TaxQCDataRep.AVC;
			KF = RVY.B(FF).Rows[O] as TaxQCDataRep.OVC;
			LF = QVY.B(FF).Rows[O] as TaxQCDataRep.XVC;
			MF = PVY.B(FF).Rows[O] as TaxQCDataRep.YVC;
			NF = OVY.B(FF).Rows[O] as TaxQCDataRep.DWC;
			OF = NVY.B(FF).Rows[O] as TaxQCDataRep.AWC;
			PF = MVY.B(FF).Rows[O] as TaxQCDataRep.YUC;
			RF = LVY.B(FF).Rows[O] as TaxQCDataRep.SVC;
			QF = KVY.B(FF).Rows[O] as TaxQCDataRep.LVC;
			SF = JVY.B(FF).Rows[O] as TaxQCDataRep.WVC;
			TF = IVY.B(FF).Rows[O] as TaxQCDataRep.PVC;
			UF = HVY.B(FF).Rows[O] as TaxQCDataRep.WWC;
			// VF to CG come from N.ND with keys from BID.B, and YF comes from XTY over N.KD. DG
			// and BG are tables of FF itself.
			VF = N.ND(BID.B(1528));
			WF = N.ND(BID.B(2296));
			XF = N.ND(BID.B(2351));
			YF = XTY.B(N.KD);
			ZF = N.ND(BID.B(2434));
			AG = N.ND(BID.B(2415));
			CG = N.ND(BID.B(994));
			DG = GVY.B(FF);
			BG = FVY.B(FF);
			try
			{
				LEB();
				KEB();
			}
			catch (Exception)
			{
			}
			// Whatever GF and HF hold after LEB and KEB, the constructor always ends with them
			// cleared.
			GF = null;
			HF = false;
		}
        #endregion
        #region Static Variables
		static int A = 0;
		static string B = "";
		/// <summary>
		/// Carriage-return character (code 13).
		/// </summary>
		static char NE = Convert.ToChar(13);
		static QCNetfileDS OE = null;
		static double PE = 368.94;
		static double QE = 2341.65;
		static double RE = 1075.00;
		static double SE = 9832.5;
		static double TE = 10925.00;
		static double UE = 1.38;
		static double VE = 1.25;
		static double WE = 0.00559;
		static double XE = 2485.00;
		static double YE = 200.00;
		static double ZE = 480.00;
		static double AF = 0.2;
		static double BF = 0.24;
		static double CF = 0.16422;
		static double DF = 0.1;
		static double EF = 34.00;
		static double EG = 15000.00;
		static double FG = 30000.00;
		static double GG = 0.5;
		static double HG = 0.1504;
		static double IG = 5000.00;
		static double JG = 3000.00;
		static double KG = 451.2;
		static double LG = 0.2;
		static double MG = 40100.00;
		static double NG = 80200.00;
		static double OG = 0.16;
		static double PG = 0.2;
		static double QG = 0.24;
		static double RG = 6416.00;
		static double SG = 14436.00;
		static double TG = 400.00;
		static double UG = 100.00;
		static double VG = 200.00;
		static double WG = 50.00;
		static double XG = 0.85;
		static double YG = 0.75;
		static double ZG = 465.00;
		static double AH = 0.5;
		static double BH = 0.5;
		static double CH = 40000.00;
		static double DH = 0.16;
		static double EH = 0.2;
		static double FH = 19.9005;
		static double GH = 3500.00;
		static double HH = 50100.00;
		static double IH = 3500.00;
		static double JH = 0.1005;
		static double KH = 4683.3;
		static double LH = 2.00;
		static double MH = 0.5;
		static double NH = 0.03;
		static StringCollection OH = null;
		static double PH = 31695.00;
		static double QH = 1280.00;
		static double RH = 1585.00;
		static double SH = 132.08;
		static double TH = 2350.00;
		static double UH = 2350.00;
		static double VH = 0.15;
		static double WH = 2090.00;
		static double XH = 0.03;
		static double YH = 43400.00;
		static double ZH = 2825.00;
		static double AI = 0.25;
		static double BI = 1103.00;
		static double CI = 21340.00;
		static double DI = 0.05;
		/// <summary>
		/// Thirty-one rows of two ints. The first column ascends from 32925 to 146715, and the
		/// second never increases, going from 75 down to 28.
		/// </summary>
		static int[,] EI = new int[,]{
			{32925, 75}, {34140, 74}, {35365, 73}, {36580, 72}, {37800, 71},
			{39010, 70}, {40245, 69}, {41460, 68}, {42670, 67}, {43885, 66},
			{45115, 65}, {46335, 64}, {47555, 63}, {48770, 62}, {49995, 61},
			{90225, 60}, {129530, 57}, {130760, 54}, {131985, 52}, {133210, 50},
			{134445, 48}, {135670, 46}, {136895, 44}, {138125, 42}, {139350, 40},
			{140350, 38}, {141805, 36}, {143030, 34}, {144265, 32}, {145490, 30},
			{146715, 28}};
		static double FI = 13660.00;
		static double GI = 47490.00;
		/// <summary>
		/// Static initializers run in textual order, so HI and II start as 13660 and 47490. Later
		/// changes to FI or GI do not carry over to them.
		/// </summary>
		static double HI = FI;
		static double II = GI;
		static double JI = 150.00;
		static double KI = 150.00;
		static double LI = 1000.00;
		static double MI = 850.00;
		static double NI = 700.00;
		static double OI = 1104.00;
		static double PI = 22075.00;
		static double QI = 0.16;
		static double RI = 497.00;
		static double SI = 0.65;
		static double TI = 0.75;
		static double UI = 0.05;
		static double VI = 53465.00;
		static double WI = 0.3;
		static double XI = 0.03;
		static double YI = 600.00;
		static double ZI = 23880.00;
		static double AJ = 14730.00;
		static double BJ = 3175.00;
		static double CJ = 6105.00;
		static double DJ = 9150.00;
		static double EJ = 12325.00;
		static double FJ = 5000.00;
		static double GJ = 5000.00;
		static double HJ = 0.0592;
		static double IJ = 0.0891;
		static double JJ = 0.0299;
		static double KJ = 0.0447;
		static double LJ = 296.00;
		static double MJ = 149.5;
		static double NJ = 571.00;
		static double OJ = 46.92;
		static double PJ = 48.25;
		static double QJ = 571.00;
		static double RJ = 46.92;
		static double SJ = 48.25;
		static double TJ = 5000.00;
		static double UJ = 14609.00;
		static double VJ = 579.00;
		static double XJ = 0.5;
		static double YJ = 53465.00;
		static double ZJ = 5200.00;
		static double AK = 0.3;
		static double BK = 0.03;
		static double CK = 200.00;
		static double DK = 15472.00;
		static double EK = 18402.00;
		static double FK = 10014.00;
		static double GK = 12676.00;
		static double HK = 3600.00;
		static double IK = 1200.00;
		static double JK = 2400.00;
		static double KK = 1200.00;
		static double LK = 15472.00;
		static double MK = 18402.00;
		static double NK = 10014.00;
		static double OK = 12676.00;
		static double PK = 2000.00;
		static double QK = 66000.00;
		static double RK = 0.00993;
		static double SK = 655.38;
		static double TK = 0.4371;
		static double UK = 66000.00;
		static double VK = 0.00559;
		static double WK = 3170.00;
		static double XK = 4030.00;
		static double YK = 264.16;
		static double ZK = 0.2;
		static double AL = 0.2;
		static double BL = 0.2;
		static double CL = 5.00;
        #endregion
        #region Public Properties
        /// <summary>
        /// Tests CB and FB of the first MWC row, the two results IBB writes.
        /// </summary>
        public bool HBB
		{
			get{
				TaxQCDataRep.MWC uC= TVY.B (FF).Rows[0] as TaxQCDataRep.MWC ;
				return
					LS (uC.CB ) ||
					LS (uC.FB );
			}
		}

		/// <summary>
		/// First part: X, Y and Z each sum four inputs, AB is HT of X+Y against Z, and CB adds BB
		/// and goes to IF.QD. Second part: GB and NB are doubled, HB, IB, JB, KB and LB go through
		/// IT with factors 1.5, 4/3, 4/3, 4/3 and MB, and their sum VB is reduced by WB through HT
		/// into XB.
		/// </summary>
		public void IBB(){
			TaxQCDataRep.MWC uC = TVY.B (FF)
				.Rows[0] as TaxQCDataRep.MWC ;
			uC.X = uC.F +
				uC.K +
				uC.P +
				uC.U;
			uC.Y = uC.G +
				uC.L +
				uC.Q +
				uC.V;
			uC.Z = uC.H +
				uC.M +
				uC.R +
				uC.W;
			uC.AB = HT (uC.X + uC.Y,
				uC.Z );
			uC.CB = uC.AB + uC.BB;
			IF.QD = uC.CB;
			uC.OB = uC.GB * 2;
			uC.PB = IT (uC.HB ,
				1.5);
			uC.QB = IT (uC.IB ,
				4.0/3 );
			uC.RB = IT (uC.JB ,
				4.0/3 );
			uC.SB = IT (uC.KB ,
				4.0/3 );
			uC.TB = IT (uC.LB ,
				uC.MB ); 
			uC.UB = uC.NB * 2;
			uC.VB = uC.OB + uC.PB + uC.QB + uC.RB +
					uC.SB + uC.TB + uC.UB;
			uC.XB = HT (uC.VB ,
				uC.WB );
			uC.DB = uC.XB ;
			// DB is XB capped at CB; for example, CB 1000 and XB 1200 give DB 1000.
			if (uC.DB > uC.CB )uC.DB = uC.CB ;
			uC.EB = HT (uC.CB ,
				uC.DB );
			// FB is stored in IF.RD, which MBB adds into UF.KD.
			uC.FB = IT (uC.EB ,
				0.5 );
			IF.RD = uC.FB ;
		}

		public bool JBB (int A)
		{
			// Returns false for an index past the end of the UVY table instead of indexing out of
			// range.
			if (UVY.B (FF).Rows.Count <= A)
				return false;
			TaxQCDataRep.NWC wC = UVY.B (FF)
				.Rows[A] as TaxQCDataRep.NWC ;
			return LS (wC.U );
		}
		protected override void EQ()
		{
			// Refreshes the per-row total in IF.LD before the base step runs.
			KBB();
			base.EQ ();
		}
		/// <summary>
		/// IF.LD restarts at 0 and adds EQ(i) for each row of N.KD's WUY table. The count comes
		/// from that table, not from FF, which is why EQ(int) may need to add rows to FF.
		/// </summary>
		void KBB(){
			if (ME) return;
			IF.LD = 0	;
			for (int i=0; i<WUY.B (N.KD ).Rows.Count	; i++)
			{
				IF.LD +=
					EQ(i);
			}
		}
		double EQ(int A)
		{
			// Adds row A to FF's UVY table through N.AE when that row does not exist yet, so the
			// cast below has a row to read.
			if (UVY.B (FF).Rows.Count <= A)
			{

				ME = true;
				N.AE (UVY.B (FF), BID.B (2620), A, N.DB);
			}
			ME = false;
			TaxQCDataRep.NWC wC = UVY.B (FF).Rows[A] as TaxQCDataRep.NWC ;
			TaxDataRep.ICB hT = WUY.B (N.KD ).
				Rows[A] as TaxDataRep.ICB ;
			hT.X = HT (hT.V ,
				hT.W );
			// When X is below 40, DC and BC are zeroed and the row contributes 0. Its UVY row is
			// left unchanged.
			if (hT.X < 40)
			{
				hT.DC = 0;
				hT.BC = 0;
				return 0;
			}
			double num = 0;
			// Adds IS over fifteen column keys formed from BID.B(1044585) and uPC = 1 to 15, all
			// on row A.
			for (int uPC=1; uPC<=15; uPC++)
			{
				num += IS (WUY.B (N.KD )
					, BID.B (1044585)+uPC , A );
			}
			num += wC.N ;
			num += wC.O ;
			wC.P = num;
			wC.Q = HT (wC.I + wC.J ,
				wC.K );
			wC.S = wC.Q + wC.R ;
			wC.T = HT (wC.P ,
				wC.S );
			wC.U = wC.T;
			// U is T capped at hT.CC; for example, T 900 and CC 750 give 750.
			if (wC.U > hT.CC)
				wC.U = hT.CC ;
			return wC.U;
		}

		public bool LBB {
			get {
				// QF.Q is set by MBB from UF.W.
				return LS (QF.Q );
			}
		}
		void MBB(){
			TaxQCDataRep.NVC vC = XVY.B (FF)
				.Rows[0] as TaxQCDataRep.NVC ;
			TaxQCDataRep.VVC vC2 = WVY.B (FF)
				.Rows[0] as TaxQCDataRep.VVC ;
			UF.J = 40000;
			UF.PB = vC.SB + UF.OB;
			// QB is SB floored at 0, so a negative SB adds nothing to RB.
			if (vC.SB < 0)
				UF.QB = 0;
			else
				UF.QB = vC.SB ;
			UF.RB = HT (UF.PB ,
				UF.QB );
			UF.UB = HT (UF.SB ,
				UF.TB ); 
			UF.YB = UF.WB + UF.XB;
			UF.ZB = HT (UF.VB ,
				UF.YB );
			UF.BC = UF.UB +
					UF.ZB +
					UF.AC;
			UF.EC = UF.CC+UF.DC ;
			UF.IC = UF.FC +
					UF.GC +
					UF.HC ;
			UF.KC = HT (UF.IC ,
				UF.JC );
			// Combines UF inputs with IF.TD and an IS total from FF's VVY table.
			UF.NC = UF.LC +
				IF.TD +
				IS (VVY.B (FF),
				BID.B (62870)) +
				UF.MC ;
			UF.QC = UF.OC + UF.PC ;
			UF.RC = HT (UF.NC ,
				UF.QC );
			UF.UC = UF.SC + UF.TC;
			UF.WC = HT (UF.UC ,
				UF.VC );
			UF.BD = UF.XC + UF.YC + UF.ZC + UF.AD ;
			UF.ED = UF.DD * .5;
			UF.FD = UF.CD + UF.ED ;
			UF.GD = IF.KE +
				IF.LE +
				UF.BD +
				UF.FD;
			UF.ID = IF.FC  + IF.GC ;
			UF.JD = IF.HC - UF.ID ;
			UF.KD = IF.RD + IF.QE ;
			UF.OD = UF.KD - UF.MD ;
			UF.PD = UF.OD * .5;
			UF.QD = UF.HD + UF.JD + UF.PD ;
			UF.RD = vC2.G + vC2.U ;
			UF.SD = UF.IC ;
			// SD is IC capped at KC, and WD below is VD capped at RC.
			if (UF.SD > UF.KC ) UF.SD = UF.KC ;
			UF.VD = vC2.E + UF.LC ;
			UF.WD = UF.VD ;
			if (UF.WD > UF.RC ) UF.WD = UF.RC ;
			UF.YD = vC2.T + UF.MD ;
			UF.ZD = UF.YD * 0.5;
			UF.AE = UF.BC +
					UF.EC +
					UF.SD +
					UF.WD +
					UF.AD +
					UF.ZD;
			UF.BE = UF.RD - UF.AE ;
			UF.CE = vC2.P + UF.RB ;
			UF.EE = UF.CE - UF.DE ;
			UF.FE = UF.EE * .5;
			UF.GE = vC2.Q + UF.RB + UF.FE ;
			UF.IE = UF.GE - UF.JD ;
			UF.JE = HT (UF.BE ,
				UF.IE );
			UF.KE = vC2.R + vC2.AB ;
			UF.LE = UF.KE - UF.JE ;
			UF.ME = HT (UF.IE ,
				UF.BE ); 
			UF.OE = UF.ME ;
			// OE is the smallest of ME, NE and IF.ZD, so PE = IF.ZD − OE is never negative. For
			// example, ME 800, NE 500 and ZD 600 give OE 500 and PE 100.
			if (UF.OE > UF.NE ) UF.OE = UF.NE	;
			if (UF.OE > IF.ZD ) UF.OE = IF.ZD ;
			UF.PE = IF.ZD - UF.OE ;
			UF.C = IF.HF ;
			UF.D = UF.PB ;
			UF.E = UF.D * .5;

			UF.G = UF.C +
				UF.RB + UF.BC + UF.EC + UF.KC + UF.RC + UF.WC + UF.E + UF.PE + UF.F + UF.GD;
			UF.H = UF.QD + UF.LE ;
			UF.I = UF.G - UF.H ;
			UF.L = HT (UF.I ,
				UF.J ); 
			// M is 16% of L. P below is 20% of IF.AG, and R subtracts it from IF.NG.
			UF.M = UF.L * 0.16; 
			UF.O = UF.M + UF.N ;
			UF.P = IF.AG * 0.2 ;
			UF.R = IF.NG - UF.P ;
			UF.S = HT (UF.O ,
				UF.R );
			// When the KT check fails, T is forced to 100, so V equals S. T acts as a percentage;
			// for example, S 2000 and T 50 give V 1000.
			if (!KT (UF, BID.B (71325)))
				UF.T = 100;	
			UF.V = UF.S * UF.T / 100;
			UF.W = HT (UF.V ,
				QF.G );
			QF.Q = UF.W ;
			UF.X = IF.AH ;
			// X is floored at 0 before HT against IF.BH.
			if (UF.X < 0)
				UF.X = 0;
			UF.Y = HT (UF.X ,
				IF.BH );
			UF.Z = QF.E ;
			UF.AB = IF.NG +
				QF.I +
				IF.WG +
				IF.BH +
				UF.S;
			UF.BB = HT (UF.Z ,
				UF.AB );
			UF.DB = UF.BB * UF.T / 100;
			// FB is the least of Y, DB and EB, and it goes to QF.O, which UBB reads into hh.I.
			UF.FB = UF.Y ;
			if (UF.FB > UF.DB )
				UF.FB = UF.DB ;
			if (UF.FB > UF.EB )
				UF.FB = UF.EB;
			QF.O = UF.FB ;
			UF.GB = UF.V ;
			UF.HB = UF.Y +
				QF.G +
				IF.VG +
				IF.XG +
				IF.YG;
			UF.IB = HT (UF.HB ,
				UF.FB );
			UF.JB = HT (UF.GB ,
				UF.IB );
			UF.KB = HT (UF.EB ,
				UF.FB );
			UF.LB = UF.JB + UF.KB ;	
			UF.NB = UF.LB + UF.MB ;
		}
		public bool NBB {
			get {
				// M is OBB's final figure.
				TaxQCDataRep.YWC ww = YVY.B (FF)
					.Rows[0] as TaxQCDataRep.YWC ;
				return LS (ww.M );
			}
		}
		void OBB(){
			TaxQCDataRep.YWC ww = YVY.B (FF)
				.Rows[0] as TaxQCDataRep.YWC;
			TaxQCDataRep.EVC ev = ZVY.B (FF)
				.Rows[0] as TaxQCDataRep.EVC;
			ww.E = ww.C + ww.D;
			// NWB is read once and controls the three caps below. When it is true, an entered U,
			// DB or MB is only limited to 20% of its net. When it is false, the value is set to
			// exactly 20%. For example, with T 5000, an entered U of 1200 becomes 1000 and an
			// entered 800 stays, while a false NWB gives 1000.
			bool NWB = KT (ww, BID.B (72271));
			ww.R = HT (ww.O + ww.P ,
				ww.Q );
			// Half of the excess of P over Q is taken out only when P exceeds Q; otherwise S is 0.
			// The X/Y/Z and GB/HB/IB blocks below repeat this pattern.
			if (ww.P > ww.Q )
				ww.S = HT (ww.P ,
					ww.Q ) * .5;
			else
				ww.S = 0;
			ww.T = HT (ww.R ,
				ww.S );
			if (NWB)
			{
				if (ww.U > ww.T * .2)
					ww.U = ww.T * .2;
			}
			else
				ww.U = ww.T * .2;
			ww.V = HT (ww.R ,
				ww.U );
			ww.AB = HT (ww.X + ww.Y ,
				ww.Z );
			if (ww.Y > ww.Z )
				ww.BB = HT (ww.Y ,
					ww.Z ) * .5;
			else
				ww.BB = 0;
			ww.CB = HT (ww.AB ,
				ww.BB );
			if (NWB)
			{
				if (ww.DB > ww.CB * .2)
					ww.DB = ww.CB * .2;
			}
			else
				ww.DB = ww.CB * .2;
			ww.EB = HT (ww.AB ,
				ww.DB );
			ww.JB = HT (ww.GB + ww.HB ,
				ww.IB );
			if (ww.HB > ww.IB )
				ww.KB = HT (ww.HB ,
					ww.IB ) * .5;
			else
				ww.KB = 0;
			ww.LB = HT (ww.JB ,
				ww.KB );
			if (NWB)
			{
				if (ww.MB > ww.LB * .2)
					ww.MB = ww.LB * .2;
			}
			else
				ww.MB = ww.LB * .2;

			ww.NB = HT (ww.JB ,
				ww.MB );

			ww.I = ww.U + ww.DB + ww.
				MB;
			ww.J = ww.F + ww.G + ww.
				H + ww.I;
			ww.L = HT (ww.J ,
				ww.K );
			// M is L capped at E (C + D), and it is stored in ev.E.
			ww.M = ww.L ;
			if (ww.M > ww.E )
				ww.M = ww.E ;
			ev.E = ww.M ;
		}
		public bool PBB {
			get {
				TaxQCDataRep.EVC ev = ZVY.B (FF)
					.Rows[0] as TaxQCDataRep.EVC;
				TaxQCDataRep.DVC dv = AWY.B (FF)
					.Rows[0] as TaxQCDataRep.DVC ;
				// dv.R is written by QBB.
				return
				LS (ev.J) ||
				LS (dv.R);
			}
		}
		void QBB(){
			TaxQCDataRep.TWC tw = BWY.B (FF)
				.Rows[0] as TaxQCDataRep.TWC ;
			TaxQCDataRep.EVC ev = ZVY.B (FF)
				.Rows[0] as TaxQCDataRep.EVC ;
			TaxQCDataRep.DVC dv = AWY.B (FF)
				.Rows[0] as TaxQCDataRep.DVC ;
			// Only when CE matches this key are the text fields rebuilt. JB becomes IB, with
			// BID.B(1043568) and KB appended when RE() is false, and it is left alone when NE() is
			// true. YB gets a fixed string only when RF() is false and XB is non-empty.
			if (CE.Equals (BID.B(57107)))
			{
				if (!tw.NE ()) 
					tw.JB = tw.IB +
					(tw.RE () == false ?
					BID.B(1043568) + tw.KB : "") ;
				if (tw.RF ())
                    tw.YB = "";
				else if (!(tw.XB.Length == 0)) tw.YB = BID.B(1043522);
				else tw.YB = "";
			}
			tw.F = 1085;
			tw.I = IF.DE ;
			tw.E = tw.C ;
			// E is C capped at D. H below is capped at 500 and copied to dv.H.
			if (tw.E > tw.D )
				tw.E = tw.D ;
			tw.G = HT (tw.E ,
				tw.F );
			tw.H = tw.G ;
			if (tw.H > 500.00)
				tw.H = 500.00;
			dv.H = tw.H ;
			// N is 5% of L but at least 1585. For example, L 20000 gives 1000, raised to 1585, and
			// L 40000 gives 2000.
			tw.M = tw.L * 0.05 ;
			tw.N = tw.M ;
			if (tw.N < 1585)
				tw.N = 1585;
			tw.P = HT (tw.K ,
				tw.N );
			tw.R = tw.P + tw.Q ;
			// J and O are filled only when R passes LS; otherwise both are 0.
			tw.J = LS (tw.R )?
				tw.I :
				0;
			tw.O = LS (tw.R ) ?
				tw.N :
				0;
			// When the KT check fails, T takes R. In every case T is then capped at I, which is
			// IF.DE, before it goes to dv.I.
			if (!KT (tw, BID.B(28419)))
				tw.T = tw.R ;
			if (tw.T > tw.I )
				tw.T = tw.I ;
			dv.I = tw.T ;
			tw.U = HT (tw.R ,
				tw.T );
			tw.AB = 0;
			tw.BB = 0;
			tw.CB = 0;
			tw.DB = 0;
			tw.EB = 0;
			// When W passes LS, X is set to W times the share of H, P or both over C, K or the
			// smaller of C and K. The '> 1' tests keep each divisor above 1, and X keeps its
			// previous value when no branch applies. For example, W 300, H 500, P 1000, C 2000 and
			// K 3000 give CB = 300 × 1500 / 2000 = 225.
			if (LS (tw.W ))
				if (LS (tw.H ) && LS (tw.P ))
				{
					tw.DB = tw.H + tw.P ;
					tw.EB = tw.C ;
					if (tw.EB > tw.K )
						tw.EB = tw.K ;
					if (tw.EB > 1)
					{
						tw.CB = tw.W * tw.DB / tw.EB ;
						tw.X = tw.CB ;
					}
				}
				else if (LS (tw.H ) && tw.C > 1)
				{ 
					tw.AB = tw.W * tw.H / tw.C ;
					tw.X = tw.AB ;
				}
				else if (LS (tw.P ) && tw.K > 1)
				{
					tw.BB = tw.W * tw.P / tw.K ;
					tw.X = tw.BB ;
				}
			tw.Y = HT (tw.W ,
				tw.X );
			tw.Z = HT (tw.V ,
				tw.Y );
			dv.R = tw.Z ;
		}
		public bool RBB {
			get {
				TaxQCDataRep.XWC cg = CWY.B (FF)
					.Rows[0] as TaxQCDataRep.XWC ;
				// OB is SBB's final figure.
				return LS (cg.OB );
			}
		}
		void SBB(){
			TaxQCDataRep.XWC cg = CWY.B (FF)
				.Rows[0] as TaxQCDataRep.XWC ;
			TaxQCDataRep.EVC ev = ZVY.B (FF)
				.Rows[0] as TaxQCDataRep.EVC ;
			// Rebuilds the text fields with the same pattern as QBB, using different keys and
			// columns.
			if (CE.Equals (BID.B (57171)))
			{
				if (!cg.YJ ()) 
					cg.YC = cg.XC +
					(cg.CK () == false ?
					BID.B(1043568) + cg.ZC : "") ;
				if (cg.MM ())	{
                    cg.FE = "";
                }
				else if (!(cg.EE.Length == 0))
					cg.FE = BID.B(1043522);
				else
					cg.FE = "";
			}
			cg.J = cg.E + cg.F + cg.G + cg.H + cg.I;
			cg.M = HT (cg.K ,
				cg.L );
			cg.N = cg.J + cg.M ;
			cg.P = HT (cg.N , 
				cg.O );
			cg.T = cg.Q + cg.R + cg.S ;
			cg.V = HT (cg.T , 
				cg.U );
			// num is the ratio Y/Z, or 0 when Z fails LS, so no division takes place. AB shows it
			// as a percentage, and LB applies it to KB; for example, Y 3 and Z 4 give 0.75 and AB
			// 75.
			double num = 0;
			if (LS (cg.Z ))
				num = cg.Y / cg.Z ;
			cg.AB = num *	100;
			bool NWB = KT (cg, BID.B (70026));
			cg.EC = HT (cg.VB + cg.YB ,
				cg.BC );
			if (cg.YB > cg.BC )
				cg.HC = HT (cg.YB ,
					cg.BC ) * .5;
			else
				cg.HC = 0;
			cg.KC = HT (cg.EC ,
				cg.HC );
			// Same cap scheme as OBB, but at 30%: a true NWB limits an entered OC, PC or QC, and a
			// false one sets it to exactly 30%.
			if (NWB)
			{
				if (cg.OC > cg.KC * .3)
					cg.OC = cg.KC * .3;
			}
			else
				cg.OC = cg.KC * .3;
			cg.RC = HT (cg.EC ,
				cg.OC );
			cg.FC = HT (cg.WB + cg.ZB ,
				cg.CC );
			if (cg.ZB > cg.CC )
				cg.IC = HT (cg.ZB ,
					cg.CC ) * .5;
			else
				cg.IC = 0;
			cg.LC = HT (cg.FC ,
				cg.IC );
			if (NWB)
			{
				if (cg.PC > cg.LC * .3)
					cg.PC = cg.LC * .3;
			}
			else
				cg.PC = cg.LC * .3;

			cg.SC = HT (cg.FC ,
				cg.PC );
			cg.GC = HT (cg.XB + cg.AC ,
				cg.DC );
			if (cg.AC > cg.DC )
				cg.JC = HT (cg.AC ,
					cg.DC ) * .5;
			else
				cg.JC = 0;
			cg.MC = HT (cg.GC ,
				cg.JC );
			if (NWB)
			{
				if (cg.QC > cg.MC * .3)
					cg.QC = cg.MC * .3;
			}
			else
				cg.QC = cg.MC * .3;

			cg.TC = HT (cg.GC ,
				cg.QC );

			cg.FB = cg.OC + cg.PC + cg.QC ;
			cg.KB = cg.BB + cg.CB + cg.DB + cg.
				EB + cg.FB + cg.GB + cg.HB + cg.JB ;
			cg.LB = cg.KB * num ;
			cg.NB = HT (cg.LB ,
				cg.MB ); ;
			// OB sums P, V and NB, and it is stored in ev.C.
			cg.OB = cg.P + cg.V + cg.NB ;
			ev.C = cg.OB ;
		}
		public bool TBB {
			get {
				TaxQCDataRep.VWC hh = DWY.B (FF)
					.Rows[0] as TaxQCDataRep.VWC ;
				return 
					LS (hh.JC) ||
					LS (hh.KC);
			}
		}
		void UBB(){
			TaxDataRep.TCB tC = SPY.B (N.KD)
				.Rows[O] as TaxDataRep.TCB ;
			TaxQCDataRep.VWC hh = DWY.B (FF)
				.Rows[0] as TaxQCDataRep.VWC ;
			// hh.I takes QF.O from MBB, and JC at the end goes to QF.G, which MBB reads back.
			hh.D = IF.OG ;
			hh.E = IF.LH ;
			hh.G = hh.D + hh.E + hh.F;
			hh.H = IF.NG ;
			hh.I = QF.O ;
			hh.J = hh.H + hh.I ;
			hh.K = HT (hh.G ,
				hh.J );
			hh.L = hh.K ;
			hh.M = IF.DE + IS (EWY.B (FF),
				BID.B (2704));
			hh.N = IF.QE ; 
			hh.O = IF.WE ;
			hh.Q = hh.N + hh.O +
				hh.P;
			hh.R = HT (hh.M ,
				hh.Q );
			// S and GB are copied from R, and DB from the TCB row of N.KD.
			hh.S = R.DB ; 
			hh.DB = tC.I ;
			hh.EB =hh.T	+
				hh.U +
				hh.V +
				hh.W +
				hh.X +
				hh.Y +
				hh.Z +
				hh.AB +
				hh.BB +
				hh.CB +
				hh.DB;
			hh.FB = HT (hh.S ,
				hh.EB );
			hh.GB = R.EB ;
			hh.JB = IF.WE ;
			hh.MB = hh.HB +
				hh.HB +
				hh.IB +
				hh.JB	+
				hh.KB +
				hh.LB ;
			hh.NB = HT (hh.GB ,
				hh.MB );
			// OB is IT of L with the ratio NB/R, or 0 when R fails LS, so no division by R takes
			// place. GC below uses the same rule with FC.
			if (LS(hh.R))
				hh.OB =
				IT (hh.L ,
				hh.NB /
				hh.R );
			else
				hh.OB = 0;
			// PB is the least of L, FB and OB.
			hh.PB =hh.L ;
			if (hh.PB > hh.FB )
				hh.PB = hh.FB ;
			if (hh.PB > hh.OB )
				hh.PB = hh.OB ;
			hh.WB = hh.RB +
				hh.SB +
				hh.TB +
				hh.UB +
				hh.VB;
			hh.XB = HT (hh.QB ,
				hh.WB );
			hh.YB = IT (hh.XB ,
				45.00 / 100);
			hh.BC = hh.ZB +
				hh.AC;
			hh.CC = hh.YB + hh.BC ;
			hh.FC = hh.DC + hh.EC ;
			if (LS (hh.R ))
				hh.GC = IT (hh.L ,
					hh.FC /
					hh.R );
			else
				hh.GC = 0;
			hh.HC =
				HT (hh.L ,
				hh.PB );
			// IC is the least of CC, GC and HC, and JC adds PB to it.
			hh.IC = hh.CC;
			if (hh.IC > hh.GC )
				hh.IC = hh.GC ;
			if (hh.IC > hh.HC )
				hh.IC = hh.HC ;
			hh.JC = hh.IC + hh.PB ;
			QF.G = hh.JC ;
			hh.KC = HT (hh.YB ,
				hh.IC );
		}
		public bool VBB {
			get {
				TaxQCDataRep.EXC nh = 
				FWY.B (FF)
					.Rows[0] as TaxQCDataRep.EXC ;
				return
					LS (nh.Q) ||
					LS (nh.Y) ||
					LS (nh.Z) ||
					LS (nh.AB)||
					LS (nh.BB)||
					LS (nh.CB);
			}
		}
		void WBB(){
			TaxQCDataRep.EXC nh = 
			FWY.B (FF)
				.Rows[0] as TaxQCDataRep.EXC ;
			// G is HT of IF.DE against IF.WE + IF.TC, and P comes from IT of G with 0.3.
			nh.C = IF.DE ;
			nh.D = IF.WE ;
			nh.E = IF.TC ;
			nh.F = nh.D + nh.E ;
			nh.G = HT (nh.C ,
				nh.F );
			nh.M = nh.H +
				nh.I +
				nh.J +
				nh.K +
				nh.L;
			nh.N = BT (GWY.B (FF),
				BID.B(19321)); 
			nh.O = nh.M + nh.N ;
			nh.P = IT (nh.G ,
				0.3 );
			// When the KT check passes, an entered Q is kept, and it is capped at P only when N.JD
			// is false. Otherwise Q is recomputed as O capped at P, with N.UD set true for that
			// step and then restored.
			if (KT (nh, BID.B(73789)))
			{
				if (!N.JD)
				{
					if (nh.Q > nh.P )
						nh.Q = nh.P ;
				}
			}
			else
			{
				bool NWB = N.UD ;
				N.UD = true;
				nh.Q = nh.O ;
				if (nh.Q > nh.P )
					nh.Q = nh.P ;
				N.UD = NWB;
			}
			IF.LE = nh.Q ;
			// Spreads Q over H, I, J, K, L and N in that order into S, T, U, V, W and X. Each
			// takes its full amount while enough remains, and otherwise takes the rest, leaving
			// later ones 0. For example, Q 700 with H 300 and I 500 gives S 300, T 400 and the
			// rest 0.
			double num = nh.Q ;
			if (nh.H <= num )
			{
				nh.S = nh.H ;
				num -= nh.S ;
			}
			else
			{
				nh.S = num ;
				num = 0;
			}
			if (nh.I <= num )
			{
				nh.T = nh.I ;
				num -= nh.T ;
			}
			else
			{
				nh.T = num ;
				num = 0;
			}
			if (nh.J <= num )
			{
				nh.U = nh.J ;
				num -= nh.U ;
			}
			else
			{
				nh.U = num ;
				num = 0;
			}
			if (nh.K <= num )
			{
				nh.V = nh.K ;
				num -= nh.V ;
			}
			else
			{
				nh.V = num ;
				num = 0;
			}
			if (nh.L <= num )
			{
				nh.W = nh.L ;
				num -= nh.W ;
			}
			else
			{
				nh.W = num ;
				num = 0;
			}
			if (nh.N <= num )
			{
				nh.X = nh.N ;
				num -= nh.X ;
			}
			else
			{
				nh.X = num ;
				num = 0;
			}
			// When all six amounts are non-negative, DB is the lesser of Q and their total.
			nh.DB = nh.S + nh.T + 
				nh.U + nh.V + 
				nh.W + nh.X ;
		}
		#endregion
	}
}
