/*
 * Fills one NMB form row, found by K in the table for J.GD, from the return's income and loss
 * figures: a name and address, a gain field and a loss field for each net amount, two sums over
 * numbered fields, then capped and netted totals. Later lines read values that earlier lines wrote
 * into the same row.
 */
namespace A {
using System;
using static ZenleRex.TaxEngine.TaxDataRep;
public sealed class FUB : GN {
public FUB(ZUB A) : base(A) {
}
public override string FG() {
	NMB form = URQ.B(J.GD).Rows[K] as NMB;
	if (form == null) return PWB.B(105517);
	form.C = Q.C + PWB.B(104466) + Q.D;
	form.C = form.C.ToUpper();
	if (!Q.UD()) {
		form.D = Q.N + PWB.B(116382) + Q.Q + PWB.B(104466) + Q.R + PWB.B(116382) + Q.S;
	}
	double amount;
	// Each net amount is split into a pair: a positive value goes to the first field, anything
	// else goes negated to the second, and the other field is zeroed. For example 500 gives E =
	// 500, S = 0, and -300 gives E = 0, S = 300.
	amount = R.D + R.F - L.D - L.I - L.W - L.Y;
	if (amount > 0) {
		form.E = amount;
		form.S = 0;
	} else {
		form.E = 0;
		form.S = -amount;
	}
	amount = R.M + R.O - L.R;
	if (amount > 0) {
		form.F = amount;
		form.T = 0;
	} else {
		form.F = 0;
		form.T = -amount;
	}
	amount = R.P;
	if (amount > 0) {
		form.G = amount;
		form.U = 0;
	} else {
		form.G = 0;
		form.U = -amount;
	}
	amount = R.R;
	if (amount > 0) {
		form.H = amount;
		form.V = 0;
	} else {
		form.H = 0;
		form.V = -amount;
	}
	amount = R.Z;
	if (amount > 0) {
		form.I = amount;
		form.W = 0;
	} else {
		form.I = 0;
		form.W = -amount;
	}
	amount = R.DB;
	if (amount > 0) {
		form.J = amount;
		form.X = 0;
	} else {
		form.J = 0;
		form.X = -amount;
	}
	amount = R.FB;
	if (amount > 0) {
		form.K = amount;
		form.Y = 0;
	} else {
		form.K = 0;
		form.Y = -amount;
	}
	amount = R.HB;
	if (amount > 0) {
		form.L = amount;
		form.Z = 0;
	} else {
		form.L = 0;
		form.Z = -amount;
	}
	amount = R.KB;
	if (amount > 0) {
		form.M = amount;
		form.AB = 0;
	} else {
		form.M = 0;
		form.AB = -amount;
	}
	form.N = R.T;
	form.O = R.PB;
	form.BB = P.P;
	form.CB = P.Q;
	form.DB = L.O;
	form.FB = P.D;
	form.GB = P.E;
	form.HB = P.H;
	form.IB = P.T + P.X;
	form.EB = P.C;
	form.P = R.G + R.H + R.J + R.I + R.K + R.L + R.Q + R.U + R.V + R.BB;
	amount = 0;
	// Reads the fields named by this prefix plus 1 through 12.
	for (int i = 1; i <= 12; i++) {
		amount += NJ(form[PWB.B(887106) + Convert.ToString(i)]);
	}
	form.Q = amount;
	amount = 0;
	for (int i = 1; i <= 17; i++) {
		amount += NJ(form[PWB.B(887113) + Convert.ToString(i)]);
	}
	form.KB = amount;
	amount = L.F + L.G + L.H + L.K + L.L + L.M + L.P + L.Q + L.S + L.T + L.Z + L.LB - L.BB;
	form.R = amount;
	form.JB = JJ(form.Q, form.R);
	form.LB = JJ(form.KB, form.JB);
	form.VB = JJ(form.TB, form.UB);
	form.MB = form.VB;
	// MB takes VB but no more than LB, so VB = 800 and LB = 600 leave MB at 600.
	if (form.MB > form.LB) {
		form.MB = form.LB;
	}
	form.NB = JJ(form.LB, form.MB);
	form.RB = form.OB + form.PB + form.QB;
	form.SB = JJ(form.NB, form.RB);
	form.WB = form.MB;
	form.AC = form.XB + form.YB + form.ZB;
	form.BC = JJ(form.WB, form.AC);
	form.CC = PI(PWB.B(108104), PWB.B(140546));
	// Only a negative value survives, as its size: -250 becomes 250, and zero or more becomes 0.
	if (form.CC < 0) {
		form.CC = -form.CC;
	} else {
		form.CC = 0;
	}
	// EC, HC and IC are tested in that order against CC, each one together with the fields before
	// it.
	if (!J.FD) {
		if (form.EC > form.CC) {
			form.EC = form.CC;
		}
		if (form.EC + form.HC > form.CC) {
			form.HC = JJ(form.CC, form.EC);
		}
		if (form.EC + form.HC + form.IC > form.CC) {
			form.IC = JJ(form.CC, form.EC + form.HC);
		}
	}
	form.GC = form.EC + form.HC + form.IC;
	form.KC = JJ(form.CC, form.GC);
	form.MC = form.NC + form.OC + form.PC;
	form.QC = JJ(form.LC, form.MC);
	form.VC = form.SC + form.TC + form.UC;
	form.WC = JJ(form.RC, form.VC);
	return (PWB.B(105517));
}
}
}
