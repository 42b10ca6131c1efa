/*
 * Computes a set of tax forms for one filer: the constructor loads fixed amounts and limits, and
 * the many overrides give the base class WEZ its rates, thresholds and source fields. OPX drives
 * the main pass. It fills the P428 row from income T.FX through five rate tiers, totals the
 * credits, and works out net tax, then runs MGX and UPX. UPX fills the P479 row and calls
 * ComputeFirstNationCredit, which writes into E. Every form row is read from A.BM tables at index
 * V, so all methods share that row and the HX, BX, UX and E objects. The validation getters VE, YE
 * and HE only add messages to collections and leave the form values unchanged.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using ZenleRex.Calculation;
using static ZenleRex.TaxEngine.TaxDataRep;

namespace A
{

public class SEZ : WEZ
{
	/// <summary>
	/// DefaultLimit is static, so it is already 2352 when this constructor copies it into OX.VP.
	/// </summary>
	public SEZ(NTZ owner, int index) : base(owner, index)
	{
		GN.K = 1275;
		GN.P = 650;
		GN.Z = 0;
		GN.M = 0.75;
		GN.O = 0;
		GN.B = 400;
		GN.U = 0.50;
		GN.S = 300;
		GN.R = 750;
		GN.Q = 0.3333;
		GN.W = 475;

		OX.VP = DefaultLimit;
		OX.JP = 100000000;
		OX.AX = OX.DX = XV.KO;
		OX.EX = XV.ZO;
		OX.YX = XV.XO;
		OX.VX = XV.PO;

		AN.K = XV.VM;
		AN.P = 2000;

        YN.K = 0;
        YN.P = 0;
		YN.Z = 5000;

		HX.LZ = 0;
	}

	/// <summary>
	/// Also caps form.RM in OPX: 3% of 50000 is 1500 and stays, but 3% of 100000 is 3000 and drops
	/// to 2352.
	/// </summary>
	private static double DefaultLimit = 2352;

	/// <summary>
	/// Clears the amounts this class owns before recalculation. The PS2 row is fetched with "as",
	/// so a row that is not an ILP skips both the zeroing and CFX.
	/// </summary>
	public override void OKX()
	{
		HX.XZ = 0;
		HX.PZ = "";
		BX.SX = 0;
		BX.RX = 0;
		BX.JX = 0;
		BX.NX = 0;
		BX.DX = 0;
		BX.EX = 0;
		BX.XP = 0;
		BX.QP = 0;
		BX.WP = 0;
		BX.GP = 0;
		BX.AP = 0;
		BX.FZ = 0;
		BX.C = "";
		BX.D = "";
		BX.E = "";
		// Goes through the BKX setter, so this zeroes HX.HM.
		BKX = 0;
		ILP row = A.BM.PS2.Rows[V] as ILP;
		if (row == null)
		{
			return;
		}
		row.Z = row.M = row.O = row.B = row.S = row.Q = 0;
		row.U = row.W = row.L = 0;
		CFX();
	}

	public override double BKX
	{
		get
		{
			return HX.HM;
		}
		set
		{
			HX.HM = value;
		}
	}

	protected override double QKX()
	{
		return 0;
	}

	/// <summary>
	/// Adds a percentage rate to the base result, picked by where HX.Z falls against the ascending
	/// limits HX.A, HX.KX, HX.BX and HX.WX. For example, HX.Z just above HX.A gives 9.00, and
	/// anything above HX.WX gives 15.00.
	/// </summary>
	protected override double ET(double amount)
	{
		double baseAmount = base.ET(amount);
		
		double rate = 0;
		if (HX.Z <= HX.A)
		{
			rate = 6.40;
		}
		else if (HX.Z <= HX.KX && HX.Z > HX.A)
		{
			rate = 9.00;
		}
		else if (HX.Z <= HX.BX && HX.Z > HX.KX)
		{
			rate = 10.90;
		}
		else if (HX.Z <= HX.WX && HX.Z > HX.BX)
		{
			rate = 12.80;
		}
        else
        {
			rate = 15.00;
		}

		return rate + baseAmount;
	}

	/// <summary>
	/// The highest and lowest tier rates here (0.15 and 0.064) match the top and bottom tiers that
	/// OPX applies.
	/// </summary>
	protected override double EKX
	{
		get
		{
			return 0.15;
		}
	}

	protected override double TKX
	{
		get
		{
			return 0.064;
		}
	}

	protected override double KXX
	{
		set
		{
			HX.OO = value;
		}
	}

	/// <summary>
	/// These two rates match the arguments that OPX passes to WZP for form.FO.
	/// </summary>
	protected override double XXX
	{
		get
		{
			return 0.1202;
		}
	}

	protected override double PXX
	{
		get
		{
			return 0.023;
		}
	}

	protected override double ZXX
	{
		get
		{
			return HX.SB;
		}
	}

	protected override double MXX
	{
		get
		{
			return HX.WB;
		}
	}

	protected override double OXX
	{
		get
		{
			return IX.S;
		}
	}

	protected override double BXX
	{
		get
		{
			return GX.N;
		}
	}

	protected override double HXX
	{
		get
		{
            return HX.XM;
		}
	}

	protected override double UXX
	{
		get
		{
			return HX.PM;
		}
	}

	protected override double XE
	{
		get
		{
			return HX.PM;
		}
	}

	/// <summary>
	/// Contributes UX.PM only when A.EP is set, and 0 otherwise.
	/// </summary>
	protected override double ZE
	{
		get
		{
			if (A.EP)
			{
			    return UX.PM;
			}
			return 0;
		}
	}

	protected override double NXX
	{
		get
		{
			return HX.QH;
		}
	}

	protected override double IKX
	{
		get
		{
			return 48;
		}
	}

	protected override double GT
	{
		get
		{
			return HX.XO;
		}
	}

	public override string KT
	{
		get
		{
			return "NS";
		}
	}

	protected override string TE
	{
		get
		{
			return "P479-FORM2";
		}
	}

	protected override StringCollection VE
	{
		get
		{
			DataRow row = (DataRow)A.BM.MB428A.Rows[V];
			StringCollection messages = base.VE;
			// Each warning needs its amount to pass ZHX, UUX to be set and A.EP to be clear. When
			// A.EP is set, the linked-form checks below handle these credits instead.
			if (ZHX(HX.UZ) && UUX)
			{
				if (!A.EP)
				{
					messages.Add(YZZ.S(LZZ.ArtsClaimed));
				}
			}
			if (ZHX(BX.OX))
			{
				if (UUX)
				{
					if (!A.EP)
					{
						messages.Add(YZZ.R(LZZ.FitnessClaimed, "FitnessCredit"));
					}
				}
			}
			return messages;
		}
	}

	/// <summary>
	/// Runs only when A.EP is set. GZP runs before UC is read, then the amount on form YT field
	/// LNK15_30_3 plus BX.OX is compared with UC, and a message is added if the sum exceeds it.
	/// </summary>
	private void CheckFitnessCreditLink(StringCollection messages)
	{
		if (A.EP)
		{
			GZP();
			if (A.AO(A.TP, "YT", "LNK15_30_3") + BX.OX > UC)
			{
				messages.Add(YZZ.R(LZZ.LNK_L365, "FitnessCredit"));
			}
		}
	}

	/// <summary>
	/// Same pattern as the fitness check, using LZP, the Line150Worksheet field and RC.
	/// </summary>
	private void CheckArtsCreditLink(StringCollection messages)
	{
		if (A.EP)
		{
			LZP();
			if (A.AO(A.TP, "Line150Worksheet", "11LnkWkSht") + HX.UZ > RC)
			{
				messages.Add(YZZ.R(LZZ.LNK_L370, "ArtsCreditWorksheet"));
			}
		}
	}

	private void CheckSchedule14(StringCollection messages)
	{
		QNP schedule = (QNP)A.BM.YTS14.Rows[V];
		// StartsWith is case-sensitive, so only "Yes" and "yes" prefixes pass. For example, "YES"
		// still adds the message.
		if (schedule.SX() || !schedule.Z.StartsWith("Yes") && !schedule.Z.StartsWith("yes"))
		{
			messages.Add(YZZ.S(LZZ.YT_S14_F63790));
		}
		bool hasSelfEmployment = ZHX(XX.FP) || ZHX(XX.IP) || ZHX(XX.LP) || ZHX(XX.YP) || ZHX(XX.DP) || ZHX(XX.GX) || ZHX(XX.JX) || ZHX(XX.CX) || ZHX(XX.EX) || ZHX(XX.PP) || ZHX(XX.BX) || ZHX(XX.FP) || ZHX(XX.MX);
		// The second message needs both conditions: OHX must fail on the claimed amount OX, and
		// none of the listed self-employment fields may pass ZHX.
		if (!OHX(schedule.OX) && !hasSelfEmployment)
		{
			messages.Add(YZZ.S(LZZ.YT_S14_63855_NOSELFEMP));
		}
	}

	/// <summary>
	/// Runs the single check that belongs to the named form. Any other name returns an empty
	/// collection.
	/// </summary>
	protected override StringCollection HE(string formName)
	{
		StringCollection messages = new StringCollection();
		if (formName == "Line150Worksheet")
		{
			CheckArtsCreditLink(messages);
		}
		else if (formName == "YT")
		{
			CheckFitnessCreditLink(messages);
		}
		else if (formName == "P479-FORM2")
		{
			CheckSchedule14(messages);
		}
		return messages;
	}

	protected override StringCollection YE
	{
		get
		{
            StringCollection messages = base.YE;
            // Because && binds tighter than ||, the error fires in two cases: T1-311 has length 5
            // and Option1 is "no", or Option1 is empty, whatever T1-311 holds.
            if ((XHX((DataRow)KX, "T1-311") as string).Length == 5 && (XHX("YFN", "Option1") as string).Equals("no") || (XHX("YFN", "Option1") as string).Length == 0)
            {
                messages.Add(YZZ.S(LZZ.YukonFirstNationError));
            }
            // The comparison is case-sensitive. An answer of exactly "yes" then needs a non-empty
            // Option7 and a T1-311 of exactly 5 characters.
            if ((XHX("YFN", "Option1") as string).Equals("yes"))
            {
                if ((XHX("YFN", "Option7") as string).Length == 0 || (XHX((DataRow)KX, "T1-311") as string).Length != 5)
                {
                    messages.Add(YZZ.S(LZZ.YukonFirstNationQuestion));
                }
            }
            CheckArtsCreditLink(messages);
            CheckFitnessCreditLink(messages);
            FZP(messages);
            CheckSchedule14(messages);
            return messages;
        }
	}

	public override void XKX(bool value) {}

	protected override double BPX
	{
		get
		{
			return IKM.U;
		}
	}

	protected override double CXX()
	{
		return UX.WP;
	}

	protected override double DXX()
	{
		return UX.XM;
	}

	/// <summary>
	/// When JX.FX is above HX.A, the result comes from UX.ZO passed to OUX with 15.625, which is
	/// the reciprocal of 0.064. Otherwise the income is returned unchanged.
	/// </summary>
	protected override double EXX()
	{
		double income = JX.FX;
		if (income > HX.A)
		{
			return OUX(UX.ZO, 15.625);
		}
		return income;
	}

	protected override double TXX()
	{
		return UX.QP;
	}

	protected override double KPX()
	{
		return UX.ZO;
	}

	protected override double XPX()
	{
		return UX.AH + NFX;
	}

	protected override double PPX()
	{
		return UX.BM;
	}

	protected override double ZPX()
	{
		return HX.YH + JFX;
	}

	protected override void FZX(RLP line)
	{
		QJP schedule = (QJP)A.BM.UserSchedule11.Rows[V];
		line.A = schedule.M + schedule.O;
	}

	/// <summary>
	/// Uses the same split as EXX but reads T.FX and HX.ZO, and adds T.WX in both branches.
	/// </summary>
	protected override double MPX
	{
		get
		{
			if (T.FX > HX.A)
			{
				return OUX(HX.ZO, 15.625) + T.WX;
			}
			return T.FX + T.WX;
		}
	}

	public override void MKX(bool value) {}

	protected override double QZX
	{
		get
		{
			return 1000;
		}
	}

	/// <summary>
	/// Must run after the P428 values exist, since OPX calls it last. The P479 credits it computes
	/// feed E.LX.
	/// </summary>
	protected override void UPX()
	{
		ZLP form = (ZLP)A.BM.P479.Rows[V];
		if (form == null)
		{
			return;
		}
        var age = VBX();
        if (age < 19)
        {
            if (ZHX(form.SX))
            {
                form.SX = 0;
            }
        }
        if (form.AH() || !WUX(form.T))
		{
			// When UUX and A.EP are both set, eligibility depends on N.ZP exceeding KX.CX; in
			// every other case it is true. A.VM is forced true around the write and restored
			// afterwards.
			bool eligible = UUX && A.EP ? (A.EP && N.ZP > KX.CX) : true;
			GZP();
			double maximum = UC;
			bool previous = A.VM;
			A.VM = true;
			if (eligible)
			{
				if (!HHX(form.OX, maximum))
				{
					form.OX = maximum;
				}
			}
			else if (!HHX(form.OX, 0))
			{
				form.OX = 0;
			}
			A.VM = previous;
		}
		else if (form.OX > 500)
		{
			if (RH.Equals("LNK15_30_3"))
			{
				if (SH.Equals("YT"))
				{
					A.DB(GZZ.K, LZZ.FitnessArtMaxClaimed, "line functional187", "line learningbook188");
					// Clearing RH makes this notice fire once per matching link.
					RH = "";
				}
			}
		}
		form.MX = OUX(form.OX, 0.064);
		form.BX = E.B;
		form.FX = form.SX + form.RX;
		form.AX = form.FX;
		// AX is the smallest of FX, BX and 25000. For example, SX 20000 and RX 10000 give FX
		// 30000; with BX at 40000, AX is capped to 25000.
		if (form.AX > form.BX)
		{
			form.AX = form.BX;
		}
		if (form.AX > 25000)
		{
			form.AX = 25000;
		}
		form.CX = MUX(form.FX, form.AX);
		form.YP = form.MX + form.AX + form.AP + form.VP;
		// Must follow the YP total, because ComputeFirstNationCredit copies form.YP into form.AZ.
		// The VZ it sets is then read back into NP.
		ComputeFirstNationCredit();
		form.NP = form.VZ;
		form.DP = form.YP + form.NP;
		E.LX = form.DP;
		// The part of FX above AX is handed out to JX, then NX, then DX, each cut to what is left.
		// For example, 5000 left, JX 3000 and NX 2500 give NX 2000 and DX 0.
		double remaining = form.FX - form.AX;
		form.UP = remaining;
		if (!A.OM)
		{
			if (form.JX > remaining)
			{
				form.JX = remaining;
				form.NX = form.DX = 0;
			}
			else
			{
				remaining -= form.JX;
				if (form.NX > remaining)
				{
					form.NX = remaining;
					form.DX = 0;
				}
				else
				{
					remaining -= form.NX;
					if (form.DX > remaining)
					{
						form.DX = remaining;
					}
				}
			}
		}
		BQX();
	}

	/// <summary>
	/// Unlike OKX, this casts the PS2 row directly with no null check.
	/// </summary>
	protected override double WZX
	{
		get
		{
			return ((ILP)A.BM.PS2.Rows[V]).D;
		}
		set
		{
			((ILP)A.BM.PS2.Rows[V]).D = value;
		}
	}

	protected override bool IZX
	{
		get
		{
			return !HHX(UX.QP, XV.JP);
		}
	}

	/// <summary>
	/// When included, row.D takes VX.KP scaled by PQX through OUX only while IZX is false. When
	/// excluded, row.V is zeroed before the base runs.
	/// </summary>
	protected override void MZX(ILP row, bool include)
	{
		if (include)
		{
			DataRow worksheetRow = (DataRow)UFX.BM.PWS.Rows[V];
			float factor = PQX;
			if (!IZX)
			{
				row.D = OUX(VX.KP, factor);
			}
			else
			{
				row.D = VX.KP;
			}
			base.MZX(row, include);
		}
		else
		{
			row.V = 0;
			base.MZX(row, include);
		}
	}

	protected override void BZX(RLP line)
	{
		line.S = 0;
		line.L = 0;
	}

	protected override void OPX()
	{
		XLP form = (XLP)A.BM.P428.Rows[V];
		if (form == null)
		{
			return;
		}
		CPX();
		IZP();
		// The thresholds A, KX, BX and WX and the base amounts C, ZX, SX and LX are rewritten on
		// every run. Each tier adds its base amount to its rate applied to the income above the
		// tier's lower threshold.
		form.A = 48535;
		form.C = 3106;
		form.KX = 97069;
		form.ZX = 7474;
		form.BX = 150473;
		form.SX = 13295;
		form.WX = 500000;
		form.LX = 58035;
        form.Z = T.FX;
        if (form.Z <= form.A)
		{
			form.O = form.Z;
			form.U = form.O - form.B;
			form.S = OUX(form.U, 0.064);
			form.Q = form.S + form.R;
			form.ZO = form.Q;
		}
		else if (form.Z <= form.KX && form.Z > form.A)
		{
			form.L = form.Z;
			form.V = form.L - form.A;
			form.N = OUX(form.V, 0.09);
			form.D = form.N + form.C;
			form.ZO = form.D;
		}
		else if (form.Z <= form.BX && form.Z > form.KX)
		{
			form.T = form.Z;
			form.XX = form.T - form.KX;
			form.PX = OUX(form.XX, 0.109);
			form.MX = form.PX + form.ZX;
			form.ZO = form.MX;
		}
		else if (form.Z <= form.WX && form.Z > form.BX)
		{
			form.OX = form.Z;
			form.HX = form.OX - form.BX;
			form.UX = OUX(form.HX, 0.128);
			form.RX = form.UX + form.SX;
			form.ZO = form.RX;
		}
		else
		{
			form.QX = form.Z;
			form.IX = form.QX - form.WX;
			form.GX = OUX(form.IX, 0.150);
			form.AX = form.GX + form.LX;
			form.ZO = form.AX;
		}
		float factor = PQX;
		form.QP = C.GX;
		form.WP = C.LX;
		form.YP = C.YX;
		form.VP = C.NX;
		form.JP = C.PP;
		form.LZ = C.ZP;
		form.AZ = C.OP;
		form.YZ = C.HP;
		form.VZ = C.IP;
		form.MZ = C.YP;
		form.CZ = form.MZ;
		form.EZ = C.JP;
		form.KM = C.MP;
		form.XM = C.NP;
		form.PM = GetFederalWorksheetAmount();
		form.OM = C.KZ;
		form.BM = GX.PX;
		form.UM = OUX(IX.N, A.YP ? factor : 1);
		// Only the larger of VP and YP is kept. A tie zeroes VP.
		if (form.VP > form.YP)
		{
			form.YP = 0;
		}
		else
		{
			form.VP = 0;
		}
		form.SM = C.UZ;
		double total = N.ZP;
		// A negative XX.UX is subtracted, which raises the total by its size before the 3% is
		// taken.
		if (XX.UX < 0)
		{
			total -= XX.UX;
		}
		total = total * 0.03;
		form.RM = total < DefaultLimit ? total : DefaultLimit;
		form.QM = MUX(form.SM, form.RM);
		form.IM = C.ZM;
		form.GM = form.QM + form.IM;
		AZP();
		total = form.QP;
		total += form.WP;
		total += form.YP;
		total += form.VP;
		total += C.PP;
		total += C.MP;
		total += C.KP;
		form.GH = total;
		total = form.LZ;
		total += form.AZ;
		total += form.YZ;
		total += C.UP;
		total += form.VZ;
		total += form.UZ;
		total += form.MZ;
		form.AH = total;
		form.YH = form.GH + form.AH + form.EZ + form.XM + form.PM;
		form.VH = form.YH + form.OM + form.BM + form.IZ + form.UM;
		form.AM = form.VH + form.GM + JFX;
		form.NM = OUX(form.AM, 0.064);
		form.DM = OUX(KHX(YFX.UserSchedule9, YFX.UserSchedule9.Line16Column), 0.064);
		form.TM = OUX(KHX(YFX.UserSchedule9, YFX.UserSchedule9.Line17Column), 0.128);
		form.KO = form.DM + form.TM;
		form.SO = form.XO = form.NM + form.KO;
		form.HO = form.ZO + form.OO;
		form.FO = WZP(0.1202, 0.023, true);
		form.WO = OUX(D.S, 0.4267);
		form.AO = form.SO + form.FO + form.WO;
		form.YO = MUX(form.HO, form.AO);
		if (ZHX(KHX(YFX.T691, YFX.T691.L95Column)))
		{
			form.IO = KHX(YFX.T691, YFX.T691.L117Column);
		}
		else
		{
			form.IO = 0;
		}
		form.VO = OUX(form.IO, 0.4267);
		form.NO = form.YO + form.VO;
		form.QB = OX.DP;
		form.SB = 0;
		// DIX receives net tax computed with SB at 0. The T2209 amount then goes into SB and net
		// tax is recomputed into WB. ComputeNetTax also writes RB, so RB ends up matching WB.
		DIX(ComputeNetTax(form));
		form.SB = KHX(YFX.T2209, YFX.T2209.LP5Column);
		form.WB = ComputeNetTax(form);
		MGX();
		UPX();
	}

	/// <summary>
	/// Reduces NO by SB through MUX, stores that in RB, then reduces it by QB.
	/// </summary>
	private double ComputeNetTax(XLP form)
	{
		form.RB = MUX(form.NO, form.SB);
		return MUX(form.RB, form.QB);
	}

	private double GetFederalWorksheetAmount()
	{
		OJP worksheet = (OJP)A.BM.UserFedWorkSheet.Rows[V];
		return TQX(worksheet, false);
	}

	protected override double NKX
	{
		get
		{
			// The T183 form is prepared first because ComputeFirstNationCredit reads its fields.
			// With the T691 check passing, the full OPX pass sets E.E; otherwise the rate is
			// applied to D.W directly.
			A.JB("T183", 0).QE();
			if (OHX(KHX(YFX.T691, YFX.T691.L95Column)))
			{
				OPX();
				return E.E;
			}
			else
			{
				bool applies = false;
				double rate = GetFirstNationRate(out applies);
				if (applies)
				{
					return OUX(D.W, rate / 100);
				}
			}
			return 0;
		}
	}

	/// <summary>
	/// A non-empty KX.GP always sets applies, but only codes "01" to "13" give 95. For example,
	/// "14" gives applies true with rate 0. Any exception is swallowed, and the values set so far
	/// are returned.
	/// </summary>
	private double GetFirstNationRate(out bool applies)
	{
		double rate = 0;
		applies = false;
		try
		{
			if (!KX.CH())
			{
				if (KX.GP.ToString().Length != 0)
				{
					applies = true;
					switch (KX.GP)
					{
					case "01":
					case "02":
					case "03":
					case "04":
					case "05":
					case "06":
					case "07":
					case "08":
					case "09":
					case "10":
					case "11":
					case "12":
					case "13":
					{
						rate = 95;
						break;
					}
					}
				}
			}
		}
		catch (Exception)
		{
		}
		return rate;
	}

	private void ComputeFirstNationCredit()
	{
		ZLP form = (ZLP)A.BM.P479.Rows[V];
		if (form == null)
		{
			return;
		}

		bool applies = false;
		double rate = GetFirstNationRate(out applies);
		// Stored as a whole number, so 95 is kept and 0 stays 0.
		form.GX = (int)rate;
		if (applies)
		{
			if (ZHX(KHX("T183", "6Line"))) {
				form.IZ = KHX("T183", "10LineDec");
			} else {
				form.IZ = D.W;
			}
			// The percent is turned into a fraction, so 95 becomes 0.95.
			form.GZ = OUX(form.IZ, rate / 100);
			E.E = form.GZ;
			form.LZ = HX.RB;
			form.AZ = form.YP;
			form.YZ = MUX(form.LZ, form.AZ);
			form.VZ = OUX(form.YZ, 0.95);
			form.JZ = form.GZ + form.VZ;
			E.S = form.JZ;
		}
		else
		{
			// Clears every credit field and both E outputs, so stale values do not carry over when
			// the rate no longer applies.
			form.IZ = form.GZ = form.LZ = form.AZ = form.YZ = form.VZ = form.JZ = E.S = 0;
			E.E = 0;
		}
	}

	private void ComputeSchedule14()
	{
		QNP schedule = (QNP)A.BM.YTS14.Rows[V];
		schedule.B = schedule.M + schedule.O;
		schedule.U = OUX(schedule.B, 0.5);
		schedule.Q = schedule.S + schedule.R;
		schedule.A = schedule.W + schedule.L;
		// A zero or negative N gives a ratio of 0 instead of dividing.
		schedule.C = schedule.N > 0 ? schedule.V / schedule.N : 0;
		schedule.D = OUX(schedule.A, schedule.C);
		schedule.E = schedule.Q + schedule.D;
		schedule.T = OUX(schedule.E, 2.5);
		schedule.PX = schedule.KX + schedule.XX;
		schedule.ZX = OUX(schedule.PX, 5);
		schedule.MX = schedule.U + schedule.T + schedule.ZX;
		double maximum = OUX(schedule.MX, 0.0069);
		// OX is forced to the computed maximum when BZ() holds or WUX rejects BX, and it is capped
		// at that maximum in every case. BX.VP mirrors the final OX.
		if (schedule.BZ() || !WUX(schedule.BX))
		{
			schedule.OX = maximum;
		}
		if (schedule.OX > maximum)
		{
			schedule.OX = maximum;
		}
		BX.VP = schedule.OX;
	}

	/// <summary>
	/// For P479-FORM2, the schedule is recomputed first and the base then runs for "YT". Every
	/// other form name goes straight to the base.
	/// </summary>
	public override bool PKX(string formName)
	{
		if (formName == "P479-FORM2")
		{
			ComputeSchedule14();
			return base.PKX("YT");
		}
		return base.PKX(formName);
	}
}
}
