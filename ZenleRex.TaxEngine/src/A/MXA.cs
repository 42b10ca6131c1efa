namespace A
{
	/// <summary>
	/// Message keys of the QEA.K build; OXA holds a text and title for each. Members as OXA names them,
	/// in the order it adds them.
	/// </summary>
	public enum MXA
	{
		/// <summary>
		/// Values are implicit ints counted from 0 in declaration order, so P is 0, K is 1 and A is
		/// 2. Inserting, removing or moving a member shifts the value of every later key. Members
		/// such as DO, IF, IN, IS, AS and OR compile only because C# keywords are lower case, so
		/// lower-casing them would break the build.
		/// </summary>
		P, K, A, M, U, O, Z, D, N, W, V, Q, C, R, S, L, B, T, XP, PP, KP, AP, MP, UP, WD, VD, GD, JD, OP,
		HP, ZP, DP, YP, NP, WP, VP, GP, JP, IP, QP, RP, FP, EP, LP, BP, TP, XK, PK, KK, AK, MK, UK, HK, ZK,
		WH, DK, YK, NK, WK, VK, GK, YD, ND, JK, IK, QK, CK, RK, FK, EK, BK, TK, XA, PA, KA, AA, OA, HA, NA,
		ZA, DA, YA, NH, WA, VA, GA, RA, FA, EA, BA, JA, IA, QA, CA, TA, XM, PM, KM, AM, UM, OM, HM, ZM, DM,
		YM, NM, WM, VM, GM, JM, SD, IM, CM, QM, RM, SM, AZ, MZ, UZ, FM, EM, LM, BM, TM, XU, PU, KU, AU, MU,
		UU, OU, VH, GH, JH, IH, QH, CH, RH, SH, FH, EH, BH, TH, XZ, PZ, HU, ZU, DU, YU, WU, KZ, VU, GU, JU,
		IU, CU, RU, SU, FU, EU, LU, BU, TU, XO, PO, KO, AO, MO, UO, OO, HO, ZO, DO, YO, NO, WO, VO, GO, JO,
		IO, QO, CO, RO, SO, FO, EO, BO, TO, XH, PH, KH, AH, MH, DH, UH, OH, HH, ZH, YH, WZ, OZ, HZ, DZ, YZ,
		NZ, VZ, GZ, JZ, IZ, QZ, CZ, RZ, SZ, FZ, EZ, LZ, BZ, TZ, XD, PD, KD, AD, MD, UD, OD, HD, ZD, DD, QD,
		CD, RD, FD, ED, KY, JC, AY, MY, UY, OY, DY, HY, ZY, YY, JY, NY, WY, VY, GY, IY, QY, CY, SY, RY, LY,
		BY, TY, XN, AN, PN, KN, FY, EY, MN, UN, HN, ZN, DN, YN, WN, VN, GN, JN, IN, QN, CN, RN, FN, EN, TN,
		XW, PW, KW, AW, MW, UW, OW, HW, ZW, DW, YW, NW, WW, VW, GW, JW, IW, QW, CW, RW, SW, FW, EW, LW, BW,
		TW, XV, PV, KV, AV, MV, UV, BD, TD, XY, PY, OV, HV, ZV, DV, YV, NV, WV, VV, GV, JV, IV, QV, CV, RV,
		SV, FV, EV, BV, TV, XG, PG, KG, AG, MG, OG, HG, DG, YG, NG, WG, VG, GG, JG, IG, QG, CG, RG, SG, FG,
		EG, BG, TG, XJ, PJ, KJ, AJ, MJ, UJ, OJ, HJ, ZJ, DJ, YJ, NJ, WJ, VJ, GJ, JJ, IJ, QJ, CJ, RJ, SJ, FJ,
		EJ, BJ, TJ, XI, PI, KI, AI, MI, UI, OI, HI, ZI, DI, YI, NI, WI, JI, VI, GI, II, QI, CI, RI, FI, EI,
		BI, TI, XQ, KQ, AQ, MQ, UQ, OQ, HQ, ZQ, DQ, YQ, NQ, WQ, VQ, GQ, JQ, IQ, QQ, CQ, RQ, SQ, FQ, EQ, LQ,
		BQ, TQ, KC, MC, XC, UC, OC, HC, ZC, DC, YC, NC, WC, VC, GC, CC, RC, SC, FC, EC, TC, XR, KR, AR, MR,
		UR, OR, HR, ZR, DR, YR, NR, WR, VR, GR, JR, IR, QR, CR, FR, ER, BR, XS, PS, KS, AS, MS, OS, HS, ZS,
		YS, WS, VS, GS, JS, IS, QS, CS, RS, SS, FS, ES, LS, BS, TS, XF, PF, KF, AF, MF, UF, OF, HF, ZF, DF,
		YF, WF, VF, GF, JF, IF, QF, CF, RF, SF, FF, BF, TF, XE, KE, AE, ME, UE, HE, ZE, DE, YE, NE, WE, VE,
		GE, JE, IE, QE, CE, RE, SE, FE, EE, BE, TE, XL, PL, KL, ML, UL, OL, HL, ZL, DL, YL, WL, VL, GL, JL,
		IL, QL, RL, SL, FL, EL, BL, TL, XB, PB, KB, UB, OB, HB, ZB, DB, YB, WB, VB, GB, JB, IB, QB, CB, RB,
		SB, FB, EB, BB, TB, XT, KT, MT, HT, ZT, DT, WT, VT, UXP, GT, JT, IT, QT, RT, ST, FT, ET, LT, TT,
		XXP, PXP, KXP, AXP, MXP, OXP, HXP, ZXP, DXP, YXP, NXP, WXP, VXP, GXP, JXP, IXP, QXP, CXP, RXP, SXP,
		FXP, EXP, LXP, BXP, TXP, XPP, PPP, KPP, APP, MPP, UPP, OPP, HPP, ZPP, DPP, YPP, NPP, WPP, VPP, GPP,
		JPP, IPP, QPP, CPP, RPP, SPP, FPP, EPP, LPP, BPP, TPP, XKP, PKP, KKP, AKP, MKP, UKP, OKP, HKP, ZKP,
		DKP, YKP, NKP, WKP, VKP, GKP, JKP, IKP, QKP
	}
}
